/*
 * dbo.tabArticoli for the ZalreTor context, written from Model.tabArticoli (004_Model): the columns the
 * import reads or writes and the NOT NULL ones (so that an inserted row carries them), plus the four
 * associations whose other side (tabBarcode, tabArticoliCorrelati, tabPrezziVendita) names this class.
 */
namespace ZalreTor
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabArticoli")]
	public class tabArticoli : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _idArticolo;

		private System.Nullable<int> _idFamiglia;

		private System.Nullable<int> _idSottoFamiglia;

		private System.Nullable<int> _IdCategoria;

		private System.Nullable<int> _IdSottoCategoria;

		private System.Nullable<int> _IdProduttore;

		private string _Descrizione;

		private string _UM;

		private string _Immagine;

		private bool _QuantitaManuale;

		private System.Nullable<System.DateTime> _DataAgg;

		private bool _AggiornaGiacenze;

		private bool _Attivo;

		private bool _Acquisto;

		private bool _Vendita;

		private bool _Movimentato;

		private string _CodiceArticolo;

		private bool _Visibile;

		private string _CodiceIva;

		private System.Nullable<double> _NumConfezioni;

		private System.Nullable<int> _VariantiAttive;

		private System.Nullable<bool> _isOnline;

		private string _DescrizioneWeb;

		private System.Nullable<bool> _isNovita;

		private System.Nullable<bool> _isOfferta;

		private string _HTMLCode1;

		private string _HTMLCode2;

		private string _HTMLCode3;

		private string _HTMLCode4;

		private string _HTMLCode5;

		private string _HTMLCode6;

		private string _HTMLCode7;

		private string _HTMLCode8;

		private string _HTMLCode9;

		private string _HTMLCode10;

		private string _HTMLCode11;

		private string _HTMLCode12;

		private string _HTMLCode13;

		private string _HTMLCode14;

		private string _HTMLCode15;

		private string _HTMLCode16;

		private string _HTMLCode17;

		private string _HTMLCode18;

		private string _HTMLCode19;

		private string _HTMLCode20;

		private System.Nullable<bool> _Web_SempreDisponibile;

		private System.Nullable<double> _AliquotaIva;

		private bool _Tracciabilita;

		private int _GiorniScadenza;

		private string _ShortDescriptionWeb;

		private bool _Mutuabile;

		private string _WebRiferimento;

		private double _QuantitaRiservataPerNegoziFisici;

		private System.Nullable<double> _WEB_QuantitaMinimaAcquistabile;

		private string _WebMetaTitle;

		private bool _GestioneLotti;

		private bool _FlagExport;

		private EntitySet<tabBarcode> _tabBarcodes;

		private EntitySet<tabArticoliCorrelati> _tabArticoliCorrelatis;

		private EntitySet<tabArticoliCorrelati> _tabArticoliCorrelatis1;

		private EntitySet<tabPrezziVendita> _tabPrezziVenditas;

		public tabArticoli()
		{
			this._tabBarcodes = new EntitySet<tabBarcode>(new Action<tabBarcode>(this.attach_tabBarcodes), new Action<tabBarcode>(this.detach_tabBarcodes));
			this._tabArticoliCorrelatis = new EntitySet<tabArticoliCorrelati>(new Action<tabArticoliCorrelati>(this.attach_tabArticoliCorrelatis), new Action<tabArticoliCorrelati>(this.detach_tabArticoliCorrelatis));
			this._tabArticoliCorrelatis1 = new EntitySet<tabArticoliCorrelati>(new Action<tabArticoliCorrelati>(this.attach_tabArticoliCorrelatis1), new Action<tabArticoliCorrelati>(this.detach_tabArticoliCorrelatis1));
			this._tabPrezziVenditas = new EntitySet<tabPrezziVendita>(new Action<tabPrezziVendita>(this.attach_tabPrezziVenditas), new Action<tabPrezziVendita>(this.detach_tabPrezziVenditas));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticolo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idArticolo
		{
			get
			{
				return this._idArticolo;
			}
			set
			{
				if ((this._idArticolo != value))
				{
					this.SendPropertyChanging();
					this._idArticolo = value;
					this.SendPropertyChanged("idArticolo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idFamiglia", DbType="Int")]
		public System.Nullable<int> idFamiglia
		{
			get
			{
				return this._idFamiglia;
			}
			set
			{
				if ((this._idFamiglia != value))
				{
					this.SendPropertyChanging();
					this._idFamiglia = value;
					this.SendPropertyChanged("idFamiglia");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idSottoFamiglia", DbType="Int")]
		public System.Nullable<int> idSottoFamiglia
		{
			get
			{
				return this._idSottoFamiglia;
			}
			set
			{
				if ((this._idSottoFamiglia != value))
				{
					this.SendPropertyChanging();
					this._idSottoFamiglia = value;
					this.SendPropertyChanged("idSottoFamiglia");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCategoria", DbType="Int")]
		public System.Nullable<int> IdCategoria
		{
			get
			{
				return this._IdCategoria;
			}
			set
			{
				if ((this._IdCategoria != value))
				{
					this.SendPropertyChanging();
					this._IdCategoria = value;
					this.SendPropertyChanged("IdCategoria");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdSottoCategoria", DbType="Int")]
		public System.Nullable<int> IdSottoCategoria
		{
			get
			{
				return this._IdSottoCategoria;
			}
			set
			{
				if ((this._IdSottoCategoria != value))
				{
					this.SendPropertyChanging();
					this._IdSottoCategoria = value;
					this.SendPropertyChanged("IdSottoCategoria");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdProduttore", DbType="Int")]
		public System.Nullable<int> IdProduttore
		{
			get
			{
				return this._IdProduttore;
			}
			set
			{
				if ((this._IdProduttore != value))
				{
					this.SendPropertyChanging();
					this._IdProduttore = value;
					this.SendPropertyChanged("IdProduttore");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione", DbType="NVarChar(4000)")]
		public string Descrizione
		{
			get
			{
				return this._Descrizione;
			}
			set
			{
				if ((this._Descrizione != value))
				{
					this.SendPropertyChanging();
					this._Descrizione = value;
					this.SendPropertyChanged("Descrizione");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UM", DbType="NVarChar(50)")]
		public string UM
		{
			get
			{
				return this._UM;
			}
			set
			{
				if ((this._UM != value))
				{
					this.SendPropertyChanging();
					this._UM = value;
					this.SendPropertyChanged("UM");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Immagine", DbType="NVarChar(150)")]
		public string Immagine
		{
			get
			{
				return this._Immagine;
			}
			set
			{
				if ((this._Immagine != value))
				{
					this.SendPropertyChanging();
					this._Immagine = value;
					this.SendPropertyChanged("Immagine");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantitaManuale", DbType="Bit NOT NULL")]
		public bool QuantitaManuale
		{
			get
			{
				return this._QuantitaManuale;
			}
			set
			{
				if ((this._QuantitaManuale != value))
				{
					this.SendPropertyChanging();
					this._QuantitaManuale = value;
					this.SendPropertyChanged("QuantitaManuale");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataAgg", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataAgg
		{
			get
			{
				return this._DataAgg;
			}
			set
			{
				if ((this._DataAgg != value))
				{
					this.SendPropertyChanging();
					this._DataAgg = value;
					this.SendPropertyChanged("DataAgg");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AggiornaGiacenze", DbType="Bit NOT NULL")]
		public bool AggiornaGiacenze
		{
			get
			{
				return this._AggiornaGiacenze;
			}
			set
			{
				if ((this._AggiornaGiacenze != value))
				{
					this.SendPropertyChanging();
					this._AggiornaGiacenze = value;
					this.SendPropertyChanged("AggiornaGiacenze");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attivo", DbType="Bit NOT NULL")]
		public bool Attivo
		{
			get
			{
				return this._Attivo;
			}
			set
			{
				if ((this._Attivo != value))
				{
					this.SendPropertyChanging();
					this._Attivo = value;
					this.SendPropertyChanged("Attivo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Acquisto", DbType="Bit NOT NULL")]
		public bool Acquisto
		{
			get
			{
				return this._Acquisto;
			}
			set
			{
				if ((this._Acquisto != value))
				{
					this.SendPropertyChanging();
					this._Acquisto = value;
					this.SendPropertyChanged("Acquisto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vendita", DbType="Bit NOT NULL")]
		public bool Vendita
		{
			get
			{
				return this._Vendita;
			}
			set
			{
				if ((this._Vendita != value))
				{
					this.SendPropertyChanging();
					this._Vendita = value;
					this.SendPropertyChanged("Vendita");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Movimentato", DbType="Bit NOT NULL")]
		public bool Movimentato
		{
			get
			{
				return this._Movimentato;
			}
			set
			{
				if ((this._Movimentato != value))
				{
					this.SendPropertyChanging();
					this._Movimentato = value;
					this.SendPropertyChanged("Movimentato");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceArticolo", DbType="NVarChar(255)")]
		public string CodiceArticolo
		{
			get
			{
				return this._CodiceArticolo;
			}
			set
			{
				if ((this._CodiceArticolo != value))
				{
					this.SendPropertyChanging();
					this._CodiceArticolo = value;
					this.SendPropertyChanged("CodiceArticolo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visibile", DbType="Bit NOT NULL")]
		public bool Visibile
		{
			get
			{
				return this._Visibile;
			}
			set
			{
				if ((this._Visibile != value))
				{
					this.SendPropertyChanging();
					this._Visibile = value;
					this.SendPropertyChanged("Visibile");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceIva", DbType="NVarChar(100)")]
		public string CodiceIva
		{
			get
			{
				return this._CodiceIva;
			}
			set
			{
				if ((this._CodiceIva != value))
				{
					this.SendPropertyChanging();
					this._CodiceIva = value;
					this.SendPropertyChanged("CodiceIva");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumConfezioni", DbType="Float")]
		public System.Nullable<double> NumConfezioni
		{
			get
			{
				return this._NumConfezioni;
			}
			set
			{
				if ((this._NumConfezioni != value))
				{
					this.SendPropertyChanging();
					this._NumConfezioni = value;
					this.SendPropertyChanged("NumConfezioni");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VariantiAttive", DbType="Int")]
		public System.Nullable<int> VariantiAttive
		{
			get
			{
				return this._VariantiAttive;
			}
			set
			{
				if ((this._VariantiAttive != value))
				{
					this.SendPropertyChanging();
					this._VariantiAttive = value;
					this.SendPropertyChanged("VariantiAttive");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOnline", DbType="Bit")]
		public System.Nullable<bool> isOnline
		{
			get
			{
				return this._isOnline;
			}
			set
			{
				if ((this._isOnline != value))
				{
					this.SendPropertyChanging();
					this._isOnline = value;
					this.SendPropertyChanged("isOnline");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneWeb", DbType="NVarChar(4000)")]
		public string DescrizioneWeb
		{
			get
			{
				return this._DescrizioneWeb;
			}
			set
			{
				if ((this._DescrizioneWeb != value))
				{
					this.SendPropertyChanging();
					this._DescrizioneWeb = value;
					this.SendPropertyChanged("DescrizioneWeb");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNovita", DbType="Bit")]
		public System.Nullable<bool> isNovita
		{
			get
			{
				return this._isNovita;
			}
			set
			{
				if ((this._isNovita != value))
				{
					this.SendPropertyChanging();
					this._isNovita = value;
					this.SendPropertyChanged("isNovita");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOfferta", DbType="Bit")]
		public System.Nullable<bool> isOfferta
		{
			get
			{
				return this._isOfferta;
			}
			set
			{
				if ((this._isOfferta != value))
				{
					this.SendPropertyChanging();
					this._isOfferta = value;
					this.SendPropertyChanged("isOfferta");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode1", DbType="NVarChar(4000)")]
		public string HTMLCode1
		{
			get
			{
				return this._HTMLCode1;
			}
			set
			{
				if ((this._HTMLCode1 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode1 = value;
					this.SendPropertyChanged("HTMLCode1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode2", DbType="NVarChar(4000)")]
		public string HTMLCode2
		{
			get
			{
				return this._HTMLCode2;
			}
			set
			{
				if ((this._HTMLCode2 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode2 = value;
					this.SendPropertyChanged("HTMLCode2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode3", DbType="NVarChar(4000)")]
		public string HTMLCode3
		{
			get
			{
				return this._HTMLCode3;
			}
			set
			{
				if ((this._HTMLCode3 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode3 = value;
					this.SendPropertyChanged("HTMLCode3");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode4", DbType="NVarChar(4000)")]
		public string HTMLCode4
		{
			get
			{
				return this._HTMLCode4;
			}
			set
			{
				if ((this._HTMLCode4 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode4 = value;
					this.SendPropertyChanged("HTMLCode4");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode5", DbType="NVarChar(4000)")]
		public string HTMLCode5
		{
			get
			{
				return this._HTMLCode5;
			}
			set
			{
				if ((this._HTMLCode5 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode5 = value;
					this.SendPropertyChanged("HTMLCode5");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode6", DbType="NVarChar(4000)")]
		public string HTMLCode6
		{
			get
			{
				return this._HTMLCode6;
			}
			set
			{
				if ((this._HTMLCode6 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode6 = value;
					this.SendPropertyChanged("HTMLCode6");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode7", DbType="NVarChar(4000)")]
		public string HTMLCode7
		{
			get
			{
				return this._HTMLCode7;
			}
			set
			{
				if ((this._HTMLCode7 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode7 = value;
					this.SendPropertyChanged("HTMLCode7");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode8", DbType="NVarChar(4000)")]
		public string HTMLCode8
		{
			get
			{
				return this._HTMLCode8;
			}
			set
			{
				if ((this._HTMLCode8 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode8 = value;
					this.SendPropertyChanged("HTMLCode8");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode9", DbType="NVarChar(4000)")]
		public string HTMLCode9
		{
			get
			{
				return this._HTMLCode9;
			}
			set
			{
				if ((this._HTMLCode9 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode9 = value;
					this.SendPropertyChanged("HTMLCode9");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode10", DbType="NVarChar(4000)")]
		public string HTMLCode10
		{
			get
			{
				return this._HTMLCode10;
			}
			set
			{
				if ((this._HTMLCode10 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode10 = value;
					this.SendPropertyChanged("HTMLCode10");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode11", DbType="NVarChar(4000)")]
		public string HTMLCode11
		{
			get
			{
				return this._HTMLCode11;
			}
			set
			{
				if ((this._HTMLCode11 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode11 = value;
					this.SendPropertyChanged("HTMLCode11");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode12", DbType="NVarChar(4000)")]
		public string HTMLCode12
		{
			get
			{
				return this._HTMLCode12;
			}
			set
			{
				if ((this._HTMLCode12 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode12 = value;
					this.SendPropertyChanged("HTMLCode12");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode13", DbType="NVarChar(4000)")]
		public string HTMLCode13
		{
			get
			{
				return this._HTMLCode13;
			}
			set
			{
				if ((this._HTMLCode13 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode13 = value;
					this.SendPropertyChanged("HTMLCode13");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode14", DbType="NVarChar(4000)")]
		public string HTMLCode14
		{
			get
			{
				return this._HTMLCode14;
			}
			set
			{
				if ((this._HTMLCode14 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode14 = value;
					this.SendPropertyChanged("HTMLCode14");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode15", DbType="NVarChar(4000)")]
		public string HTMLCode15
		{
			get
			{
				return this._HTMLCode15;
			}
			set
			{
				if ((this._HTMLCode15 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode15 = value;
					this.SendPropertyChanged("HTMLCode15");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode16", DbType="NVarChar(4000)")]
		public string HTMLCode16
		{
			get
			{
				return this._HTMLCode16;
			}
			set
			{
				if ((this._HTMLCode16 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode16 = value;
					this.SendPropertyChanged("HTMLCode16");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode17", DbType="NVarChar(4000)")]
		public string HTMLCode17
		{
			get
			{
				return this._HTMLCode17;
			}
			set
			{
				if ((this._HTMLCode17 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode17 = value;
					this.SendPropertyChanged("HTMLCode17");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode18", DbType="NVarChar(4000)")]
		public string HTMLCode18
		{
			get
			{
				return this._HTMLCode18;
			}
			set
			{
				if ((this._HTMLCode18 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode18 = value;
					this.SendPropertyChanged("HTMLCode18");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode19", DbType="NVarChar(4000)")]
		public string HTMLCode19
		{
			get
			{
				return this._HTMLCode19;
			}
			set
			{
				if ((this._HTMLCode19 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode19 = value;
					this.SendPropertyChanged("HTMLCode19");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HTMLCode20", DbType="NVarChar(4000)")]
		public string HTMLCode20
		{
			get
			{
				return this._HTMLCode20;
			}
			set
			{
				if ((this._HTMLCode20 != value))
				{
					this.SendPropertyChanging();
					this._HTMLCode20 = value;
					this.SendPropertyChanged("HTMLCode20");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Web_SempreDisponibile", DbType="Bit")]
		public System.Nullable<bool> Web_SempreDisponibile
		{
			get
			{
				return this._Web_SempreDisponibile;
			}
			set
			{
				if ((this._Web_SempreDisponibile != value))
				{
					this.SendPropertyChanging();
					this._Web_SempreDisponibile = value;
					this.SendPropertyChanged("Web_SempreDisponibile");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliquotaIva", DbType="Float")]
		public System.Nullable<double> AliquotaIva
		{
			get
			{
				return this._AliquotaIva;
			}
			set
			{
				if ((this._AliquotaIva != value))
				{
					this.SendPropertyChanging();
					this._AliquotaIva = value;
					this.SendPropertyChanged("AliquotaIva");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tracciabilita", DbType="Bit NOT NULL")]
		public bool Tracciabilita
		{
			get
			{
				return this._Tracciabilita;
			}
			set
			{
				if ((this._Tracciabilita != value))
				{
					this.SendPropertyChanging();
					this._Tracciabilita = value;
					this.SendPropertyChanged("Tracciabilita");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiorniScadenza", DbType="Int NOT NULL")]
		public int GiorniScadenza
		{
			get
			{
				return this._GiorniScadenza;
			}
			set
			{
				if ((this._GiorniScadenza != value))
				{
					this.SendPropertyChanging();
					this._GiorniScadenza = value;
					this.SendPropertyChanged("GiorniScadenza");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortDescriptionWeb", DbType="NVarChar(MAX)")]
		public string ShortDescriptionWeb
		{
			get
			{
				return this._ShortDescriptionWeb;
			}
			set
			{
				if ((this._ShortDescriptionWeb != value))
				{
					this.SendPropertyChanging();
					this._ShortDescriptionWeb = value;
					this.SendPropertyChanged("ShortDescriptionWeb");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mutuabile", DbType="Bit NOT NULL")]
		public bool Mutuabile
		{
			get
			{
				return this._Mutuabile;
			}
			set
			{
				if ((this._Mutuabile != value))
				{
					this.SendPropertyChanging();
					this._Mutuabile = value;
					this.SendPropertyChanged("Mutuabile");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebRiferimento", DbType="NVarChar(MAX)")]
		public string WebRiferimento
		{
			get
			{
				return this._WebRiferimento;
			}
			set
			{
				if ((this._WebRiferimento != value))
				{
					this.SendPropertyChanging();
					this._WebRiferimento = value;
					this.SendPropertyChanged("WebRiferimento");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantitaRiservataPerNegoziFisici", DbType="Float NOT NULL")]
		public double QuantitaRiservataPerNegoziFisici
		{
			get
			{
				return this._QuantitaRiservataPerNegoziFisici;
			}
			set
			{
				if ((this._QuantitaRiservataPerNegoziFisici != value))
				{
					this.SendPropertyChanging();
					this._QuantitaRiservataPerNegoziFisici = value;
					this.SendPropertyChanged("QuantitaRiservataPerNegoziFisici");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WEB_QuantitaMinimaAcquistabile", DbType="Float")]
		public System.Nullable<double> WEB_QuantitaMinimaAcquistabile
		{
			get
			{
				return this._WEB_QuantitaMinimaAcquistabile;
			}
			set
			{
				if ((this._WEB_QuantitaMinimaAcquistabile != value))
				{
					this.SendPropertyChanging();
					this._WEB_QuantitaMinimaAcquistabile = value;
					this.SendPropertyChanged("WEB_QuantitaMinimaAcquistabile");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebMetaTitle", DbType="VarChar(MAX)")]
		public string WebMetaTitle
		{
			get
			{
				return this._WebMetaTitle;
			}
			set
			{
				if ((this._WebMetaTitle != value))
				{
					this.SendPropertyChanging();
					this._WebMetaTitle = value;
					this.SendPropertyChanged("WebMetaTitle");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GestioneLotti", DbType="Bit NOT NULL")]
		public bool GestioneLotti
		{
			get
			{
				return this._GestioneLotti;
			}
			set
			{
				if ((this._GestioneLotti != value))
				{
					this.SendPropertyChanging();
					this._GestioneLotti = value;
					this.SendPropertyChanged("GestioneLotti");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlagExport", DbType="Bit NOT NULL")]
		public bool FlagExport
		{
			get
			{
				return this._FlagExport;
			}
			set
			{
				if ((this._FlagExport != value))
				{
					this.SendPropertyChanging();
					this._FlagExport = value;
					this.SendPropertyChanged("FlagExport");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabArticoli_tabBarcode", Storage="_tabBarcodes", ThisKey="idArticolo", OtherKey="idArticolo")]
		public EntitySet<tabBarcode> tabBarcodes
		{
			get
			{
				return this._tabBarcodes;
			}
			set
			{
				this._tabBarcodes.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabArticoli_tabArticoliCorrelati", Storage="_tabArticoliCorrelatis", ThisKey="idArticolo", OtherKey="idArticolo")]
		public EntitySet<tabArticoliCorrelati> tabArticoliCorrelatis
		{
			get
			{
				return this._tabArticoliCorrelatis;
			}
			set
			{
				this._tabArticoliCorrelatis.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabArticoli_tabArticoliCorrelati1", Storage="_tabArticoliCorrelatis1", ThisKey="idArticolo", OtherKey="idArticoloCorrelato")]
		public EntitySet<tabArticoliCorrelati> tabArticoliCorrelatis1
		{
			get
			{
				return this._tabArticoliCorrelatis1;
			}
			set
			{
				this._tabArticoliCorrelatis1.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabArticoli_tabPrezziVendita", Storage="_tabPrezziVenditas", ThisKey="idArticolo", OtherKey="IdArticolo")]
		public EntitySet<tabPrezziVendita> tabPrezziVenditas
		{
			get
			{
				return this._tabPrezziVenditas;
			}
			set
			{
				this._tabPrezziVenditas.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_tabBarcodes(tabBarcode entity)
		{
			this.SendPropertyChanging();
			entity.tabArticoli = this;
		}

		private void detach_tabBarcodes(tabBarcode entity)
		{
			this.SendPropertyChanging();
			entity.tabArticoli = null;
		}

		private void attach_tabArticoliCorrelatis(tabArticoliCorrelati entity)
		{
			this.SendPropertyChanging();
			entity.tabArticoli = this;
		}

		private void detach_tabArticoliCorrelatis(tabArticoliCorrelati entity)
		{
			this.SendPropertyChanging();
			entity.tabArticoli = null;
		}

		private void attach_tabArticoliCorrelatis1(tabArticoliCorrelati entity)
		{
			this.SendPropertyChanging();
			entity.tabArticoli1 = this;
		}

		private void detach_tabArticoliCorrelatis1(tabArticoliCorrelati entity)
		{
			this.SendPropertyChanging();
			entity.tabArticoli1 = null;
		}

		private void attach_tabPrezziVenditas(tabPrezziVendita entity)
		{
			this.SendPropertyChanging();
			entity.tabArticoli = this;
		}

		private void detach_tabPrezziVenditas(tabPrezziVendita entity)
		{
			this.SendPropertyChanging();
			entity.tabArticoli = null;
		}
	}
}
