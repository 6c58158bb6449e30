/*
 * Maps one row of the dbo.tabArticoli table to an object that LINQ to SQL can read, track and
 * write back. Each column has a private backing field and a public property; the property's
 * ColumnAttribute names that field as Storage and gives the column's SQL type and nullability.
 * When a DataContext loads a row, it writes straight into the fields, so no events fire. When
 * application code assigns a different value, the setter raises PropertyChanging, stores the value
 * and then raises PropertyChanged with the property name. The change tracker depends on
 * PropertyChanging arriving before the field changes, so it can keep the original values and later
 * build an UPDATE that sets only the columns that changed.
 */
namespace Model
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;

	/// <summary>
	/// The schema-qualified Name is what LINQ to SQL puts into generated SELECT, INSERT, UPDATE and
	/// DELETE statements. Renaming the class has no effect on the table it targets, but changing
	/// Name points every query and every submit made through this type at a different table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabArticoli")]
	public class tabArticoli : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single args object is shared by every instance and every property, so each
		/// PropertyChanging event carries an empty property name. A handler cannot tell from this
		/// event which member is about to change; only the later PropertyChanged event names it.
		/// Sharing works because the args object holds nothing except that name and never changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Backing field for the primary key. On a newly constructed object it holds 0 until the
		/// caller assigns a value; LINQ to SQL fills it directly, through the Storage setting, when
		/// it reads a row.
		/// </summary>
		private int _idArticolo;

		/// <summary>
		/// Nullable backing fields such as this one start as null on a new object, and an INSERT
		/// then writes SQL NULL for the column unless the property is set first.
		/// </summary>
		private System.Nullable<int> _idTipoArticolo;

		private System.Nullable<int> _idFamiglia;

		private System.Nullable<int> _idSottoFamiglia;

		private System.Nullable<int> _IdCategoria;

		private System.Nullable<int> _IdSottoCategoria;

		private System.Nullable<int> _IdUbicazione;

		private string _CodiceFornitore;

		private System.Nullable<int> _IdProduttore;

		private string _Descrizione;

		private string _UM;

		private string _Immagine;

		private string _SchedaTecnica;

		private System.Nullable<double> _Quantita;

		/// <summary>
		/// Non-nullable bool fields like this one start as false, so a new row is inserted with 0
		/// in the Bit NOT NULL column unless the property is set to true beforehand.
		/// </summary>
		private bool _QuantitaManuale;

		private System.Nullable<System.DateTime> _DataCreaz;

		private System.Nullable<System.DateTime> _OraCreaz;

		private System.Nullable<System.DateTime> _DataAgg;

		private System.Nullable<System.DateTime> _OraAgg;

		private System.Nullable<double> _ScortaMinima;

		private System.Nullable<double> _ScortaRange;

		private string _Locked;

		private bool _AggiornaGiacenze;

		private bool _Attivo;

		private bool _Acquisto;

		private bool _Vendita;

		private bool _Movimentato;

		private string _CodiceArticolo;

		private bool _Visibile;

		private string _CodiceArticoloStampa;

		private string _Variante;

		private string _CodiceIva;

		private string _REI_CodCertificato;

		private System.Nullable<System.DateTime> _REI_DataEmissione;

		private string _REI_Note;

		private System.Nullable<System.DateTime> _SSICUR_DataEmissione;

		private string _SSICUR_Note;

		private System.Nullable<System.DateTime> _STECNICA_DataEmissione;

		private string _STECNICA_Note;

		private System.Nullable<int> _idClienteContoTerzi;

		private System.Nullable<double> _NumConfezioni;

		private string _UmConfezioni;

		private string _UM2;

		private System.Nullable<double> _CoeffConversione;

		private System.Nullable<int> _IdAlternativo;

		private System.Nullable<double> _LottoRiordino;

		private string _UtenteUltimoAccesso;

		private System.Nullable<bool> _NonStampare;

		private System.Nullable<double> _imponibileUltimoAcquisto;

		private System.Nullable<System.DateTime> _dataUltimoAcquisto;

		private System.Nullable<System.DateTime> _dataUltimoMovimento;

		private System.Nullable<double> _importoUltimoAcquisto;

		private System.Nullable<bool> _isVuoto;

		private System.Nullable<int> _idArticoloVuoto;

		private System.Nullable<int> _idTipoVuoto;

		private System.Nullable<double> _ImportoCauzioneCliente;

		private System.Nullable<double> _ImportoCauzioneFornitore;

		private string _NoteVuoto;

		private System.Nullable<double> _CapacitaContenitore;

		private System.Nullable<int> _TipoUmAcq;

		private System.Nullable<int> _TipoUmVen;

		private System.Nullable<int> _TipoUmMag;

		private System.Nullable<bool> _StampaCauzioneRiepilogoDDT;

		private System.Nullable<double> _CoefficienteLitriVino;

		private System.Nullable<int> _idConto;

		private System.Nullable<bool> _iscontratto;

		private System.Nullable<int> _MesiContratto;

		private System.Nullable<bool> _isAcconto;

		private System.Nullable<bool> _ScontriniNonStampare;

		private System.Nullable<bool> _hasDistinta;

		private System.Nullable<int> _VariantiAttive;

		private System.Nullable<double> _ScortaMassima;

		private System.Nullable<int> _IdOrdineStampa;

		private System.Nullable<bool> _UsaCodiceSeriale;

		private System.Nullable<bool> _isOnline;

		private System.Nullable<int> _Ordinamento;

		private string _DescrizioneWeb;

		private string _PathPdf;

		private System.Nullable<double> _Peso;

		private System.Nullable<double> _Volume;

		private System.Nullable<bool> _isNovita;

		private System.Nullable<bool> _isOfferta;

		private string _Immagine2;

		private string _Immagine3;

		private string _Immagine4;

		private string _Immagine5;

		private System.Nullable<int> _IdCategoriaWeb;

		private System.Nullable<int> _IdSottoCategoriaWeb;

		private System.Nullable<bool> _isGestioneLotti;

		private string _DescrizioneCassa;

		private System.Nullable<double> _Giacenza;

		private System.Nullable<double> _Disponibile;

		private System.Nullable<double> _PrezzoVenditaPredefinito;

		private System.Nullable<double> _PrezzoAcquistoPredefinito;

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

		private System.Nullable<int> _ColoreSfondo;

		private System.Nullable<int> _ColoreTesto;

		private string _Stagione_Anno;

		private string _Stagione_Periodicita;

		private System.Nullable<bool> _Web_SempreDisponibile;

		private System.Nullable<int> _idArticoloRAEE;

		private System.Nullable<bool> _CodiceBilancia;

		private string _CodicePluBilancia;

		private System.Nullable<double> _AliquotaIva;

		private System.Nullable<int> _NumeroEtichette;

		private string _FormatoEtichetta;

		private string _NomeEtichetta;

		private System.Nullable<bool> _StampaAutomaticaEtichetta;

		private string _TipoPrezzoVendita;

		private System.Nullable<int> _idMaterialeProduzione;

		private System.Nullable<int> _idManifattura;

		private System.Nullable<double> _PesoMaterialeProduzione;

		private System.Nullable<double> _CostoMaterialeProduzioneAPeso;

		private System.Nullable<double> _CostoConfezionamento;

		private System.Nullable<double> _CostoManifatturaAPeso;

		private System.Nullable<double> _CostoUnitarioManifattura;

		private System.Nullable<bool> _BloccaConGiacenzaAZero;

		private System.Nullable<double> _RicaricoGestioneMetallo;

		private System.Nullable<double> _CostoMaterialeProduzioneAPesoPrecedente;

		private System.Nullable<double> _ImponibileAcquistoNettoScontiAPesoPrecedente;

		private System.Nullable<bool> _EscludiDaFidelity;

		private System.Nullable<double> _RicaricoMinimo;

		private string _SES_StatoEtichetta;

		private System.Nullable<int> _SES_AttivaFlagPromo;

		private System.Nullable<bool> _SES_AttivaFlagFidelity;

		private System.Nullable<int> _SES_isPrezzoFidelity;

		private string _SES_NumeroPuntiFidelity;

		private System.Nullable<double> _SES_PrezzoBase;

		private string _SES_FlagTipoOfferta;

		private string _SES_FlagSegnalazioneDifferenziata;

		private System.Nullable<System.DateTime> _SES_DataFinePromo;

		private string _SES_StringaXperY;

		private System.Nullable<double> _SES_PrezzoUnita;

		private string _SES_TipologiaOfferta;

		private System.Nullable<bool> _SES_AttivaSES;

		private string _SES_SegnalazioneDifferenziata;

		private System.Nullable<int> _DescriptionID;

		private System.Nullable<int> _ShortDescriptionID;

		private System.Nullable<int> _WebDescriptionId;

		private System.Nullable<int> _WebLongDescriptionId;

		private System.Nullable<int> _WebMetaTagsKeywordsID;

		private System.Nullable<int> _WebMetaTagsDescriptionID;

		private string _WebSourceUri;

		private string _WebPubblicationUri;

		private System.Nullable<double> _Ricarico;

		private System.Nullable<double> _Margine;

		private System.Nullable<int> _RepartoBilancia;

		private System.Nullable<double> _Tara;

		private bool _Tracciabilita;

		private int _GiorniScadenza;

		private System.Nullable<int> _LunghezzaSerialNumber;

		private string _ShortDescriptionWeb;

		private System.Nullable<int> _idRecursiveCategories;

		private bool _Mutuabile;

		private string _WebRiferimento;

		private System.Nullable<int> _WebShortDescriptionId;

		/// <summary>
		/// Unlike most numeric fields here, this one is a plain double, so a new object carries 0.0
		/// rather than null and the row is inserted with 0 in the column.
		/// </summary>
		private double _QuantitaRiservataPerNegoziFisici;

		private System.Nullable<double> _Altezza;

		private System.Nullable<double> _Larghezza;

		private System.Nullable<double> _Profondita;

		private System.Nullable<int> _WebUrlRewritingLocalizationID;

		private System.Nullable<double> _WEB_QuantitaMinimaAcquistabile;

		private string _WebMetaTitle;

		private System.Nullable<int> _WebMetaTitleDescriptionID;

		private System.Nullable<int> _OrdinamentoRepartoPuntoCassa;

		private bool _GestioneLotti;

		private System.Nullable<int> _GruppoLotto;

		private System.Nullable<int> _ContoVendita;

		private System.Nullable<int> _DurataServizio;

		private System.Nullable<int> _AttesaServizio;

		private string _DescrizioneApp;

		private bool _FlagExport;

		private System.Nullable<bool> _isAllergene;

		private System.Nullable<bool> _IsGestioneScontoTotale;

		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor so it can create instances while
		/// reading query results; it then fills the private fields named by each Storage setting.
		/// Nothing runs here, so every field keeps its default of 0, false or null until something
		/// assigns it.
		/// </summary>
		public tabArticoli()
		{
		}

		/// <summary>
		/// IsPrimaryKey makes this column the identity of the object. The DataContext keeps one
		/// instance per key value it has loaded, so two queries that return the same row give back
		/// the same object, and UPDATE and DELETE statements find the row by this value.
		/// IsDbGenerated is not set, so an INSERT sends whatever value the property holds, which is
		/// 0 if the caller never set it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticolo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idArticolo
		{
			// Getters return the backing field as it is. No member of this class is declared as
			// deferred, so each value is present as soon as the row has been read.
			get
			{
				return this._idArticolo;
			}
			set
			{
				// The guard lets an equal assignment pass silently. For an object the DataContext
				// already tracks, LINQ to SQL refuses a changed identity member when SubmitChanges
				// runs and throws InvalidOperationException. A new key is therefore only usable on
				// an object that has not yet been attached or inserted.
				if ((this._idArticolo != value))
				{
					// The ordering is required. SendPropertyChanging runs before the field is
					// written, and on the first change after loading, the change tracker uses that
					// moment to save a copy of the entity's current values as the original state.
					// If the assignment came first, the saved copy would already hold the new
					// value, and the modification could not be detected against it.
					this.SendPropertyChanging();
					this._idArticolo = value;
					// The string must match the property name exactly. Data binding and other
					// listeners compare it with property names, so a misspelling would leave bound
					// controls showing the old value even though the field has changed.
					this.SendPropertyChanged("idArticolo");
				}
			}
		}

		/// <summary>
		/// A column declared Int without NOT NULL maps to int?. A SQL NULL loads as null rather
		/// than 0, and assigning null writes NULL back on the next submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoArticolo", DbType="Int")]
		public System.Nullable<int> idTipoArticolo
		{
			get
			{
				return this._idTipoArticolo;
			}
			set
			{
				// On Nullable<int>, the != operator is lifted. Two nulls count as equal, and null
				// against any number counts as different. For example, with the field at null,
				// assigning 5 raises both events; assigning 5 again compares 5 != 5, which is
				// false, so nothing happens; assigning null afterwards raises both events again.
				if ((this._idTipoArticolo != value))
				{
					this.SendPropertyChanging();
					this._idTipoArticolo = value;
					this.SendPropertyChanged("idTipoArticolo");
				}
			}
		}

		/// <summary>
		/// The class declares no AssociationAttribute members, so id columns like this are plain
		/// integers. Related rows are not loaded through navigation properties; they have to be
		/// fetched by a separate query or a join on the value. Nothing here checks that the value
		/// matches an existing row.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdUbicazione", DbType="Int")]
		public System.Nullable<int> IdUbicazione
		{
			get
			{
				return this._IdUbicazione;
			}
			set
			{
				if ((this._IdUbicazione != value))
				{
					this.SendPropertyChanging();
					this._IdUbicazione = value;
					this.SendPropertyChanged("IdUbicazione");
				}
			}
		}

		/// <summary>
		/// NVarChar(50) tells LINQ to SQL the column's type and length, but the setter does not
		/// check the length. A 51-character string is accepted here; the database normally rejects
		/// it only when the change is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceFornitore", DbType="NVarChar(50)")]
		public string CodiceFornitore
		{
			get
			{
				return this._CodiceFornitore;
			}
			set
			{
				// For string, != compares contents ordinally, not references. Assigning a
				// different string instance with the same characters, such as "A1" built at run
				// time over a stored "A1", counts as equal and raises no events. "A1" against "a1"
				// counts as different because the case differs.
				if ((this._CodiceFornitore != value))
				{
					this.SendPropertyChanging();
					this._CodiceFornitore = value;
					this.SendPropertyChanged("CodiceFornitore");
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

		/// <summary>
		/// NVarChar(4000) is the largest fixed length an nvarchar column can declare. Longer text
		/// has to fit within 4000 UTF-16 code units, and this class does not enforce that limit.
		/// </summary>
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
				// An empty string and null are stored differently: "" becomes an empty NVarChar
				// value, while null becomes SQL NULL. The setter treats them as different, so
				// switching between them raises both events.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SchedaTecnica", DbType="NVarChar(4000)")]
		public string SchedaTecnica
		{
			get
			{
				return this._SchedaTecnica;
			}
			set
			{
				if ((this._SchedaTecnica != value))
				{
					this.SendPropertyChanging();
					this._SchedaTecnica = value;
					this.SendPropertyChanged("SchedaTecnica");
				}
			}
		}

		/// <summary>
		/// SQL Float, which here means float(53), is an 8-byte IEEE value like .NET double, so a
		/// value read back from the column matches the one written. Null stands for SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantita", DbType="Float")]
		public System.Nullable<double> Quantita
		{
			get
			{
				return this._Quantita;
			}
			set
			{
				// The lifted != on double? compares exact bit values. For example, if 0.1 + 0.2 is
				// stored and 0.3 is then assigned, the two are not equal, so events fire and the
				// column is updated. NaN compares unequal even to itself, so assigning NaN raises
				// the events every time.
				if ((this._Quantita != value))
				{
					this.SendPropertyChanging();
					this._Quantita = value;
					this.SendPropertyChanged("Quantita");
				}
			}
		}

		/// <summary>
		/// Bit NOT NULL maps to a plain bool. A loaded row always produces true or false here,
		/// never null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantitaManuale", DbType="Bit NOT NULL")]
		public bool QuantitaManuale
		{
			get
			{
				return this._QuantitaManuale;
			}
			set
			{
				// With a plain bool, the only possible change is a flip between true and false.
				// Assigning the current value raises nothing and leaves the object unmodified in
				// the tracker's view.
				if ((this._QuantitaManuale != value))
				{
					this.SendPropertyChanging();
					this._QuantitaManuale = value;
					this.SendPropertyChanged("QuantitaManuale");
				}
			}
		}

		/// <summary>
		/// SQL Server's datetime type cannot hold dates before 1753. Leaving this as
		/// default(DateTime), which is year 1, rather than null causes the submit to fail. The type
		/// also rounds times to steps of about 3.33 milliseconds, so a value read back can differ
		/// slightly in ticks from the one written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCreaz", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataCreaz
		{
			get
			{
				return this._DataCreaz;
			}
			set
			{
				if ((this._DataCreaz != value))
				{
					this.SendPropertyChanging();
					this._DataCreaz = value;
					this.SendPropertyChanged("DataCreaz");
				}
			}
		}

		/// <summary>
		/// This DateTime column is separate from DataCreaz, and nothing in this class keeps the two
		/// consistent. Each is assigned and tracked independently, and either can be null while the
		/// other holds a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraCreaz", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraCreaz
		{
			get
			{
				return this._OraCreaz;
			}
			set
			{
				if ((this._OraCreaz != value))
				{
					this.SendPropertyChanging();
					this._OraCreaz = value;
					this.SendPropertyChanged("OraCreaz");
				}
			}
		}

		/// <summary>
		/// Assigning other properties does not touch DataAgg or OraAgg. This class stamps no time
		/// by itself, so any such value has to be set by the caller before SubmitChanges.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraAgg", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraAgg
		{
			get
			{
				return this._OraAgg;
			}
			set
			{
				if ((this._OraAgg != value))
				{
					this.SendPropertyChanging();
					this._OraAgg = value;
					this.SendPropertyChanged("OraAgg");
				}
			}
		}

		/// <summary>
		/// A nullable double with no range check. Negative values, zero and null are all accepted
		/// here and written as they are.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScortaMinima", DbType="Float")]
		public System.Nullable<double> ScortaMinima
		{
			get
			{
				return this._ScortaMinima;
			}
			set
			{
				if ((this._ScortaMinima != value))
				{
					this.SendPropertyChanging();
					this._ScortaMinima = value;
					this.SendPropertyChanged("ScortaMinima");
				}
			}
		}

		/// <summary>
		/// The setter does not relate this value to ScortaMinima or any other column. Consistency
		/// between them depends entirely on the code that assigns them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScortaRange", DbType="Float")]
		public System.Nullable<double> ScortaRange
		{
			get
			{
				return this._ScortaRange;
			}
			set
			{
				if ((this._ScortaRange != value))
				{
					this.SendPropertyChanging();
					this._ScortaRange = value;
					this.SendPropertyChanged("ScortaRange");
				}
			}
		}

		/// <summary>
		/// Despite the name, this is an ordinary NVarChar(255) column. Assigning it changes only
		/// this field; the class takes no lock of any kind and raises the same two events as every
		/// other property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Locked", DbType="NVarChar(255)")]
		public string Locked
		{
			get
			{
				return this._Locked;
			}
			set
			{
				if ((this._Locked != value))
				{
					this.SendPropertyChanging();
					this._Locked = value;
					this.SendPropertyChanged("Locked");
				}
			}
		}

		/// <summary>
		/// Stored as a flag only. Changing it does not recompute Giacenza, Disponibile or any other
		/// member of this object.
		/// </summary>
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
					// As in every setter here, no validation runs between the two notifications. A
					// PropertyChanging handler that throws stops the assignment, because the
					// exception leaves the setter before the field is written.
					this.SendPropertyChanging();
					this._AggiornaGiacenze = value;
					this.SendPropertyChanged("AggiornaGiacenze");
				}
			}
		}

		/// <summary>
		/// Bit NOT NULL columns such as this are inserted as 0 when a new object leaves them at
		/// their default of false.
		/// </summary>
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

		/// <summary>
		/// Only idArticolo takes part in the DataContext identity map. CodiceArticolo is an
		/// ordinary nullable NVarChar(255) column, and nothing in this class prevents two rows from
		/// holding the same value or leaves it non-null.
		/// </summary>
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

		/// <summary>
		/// A non-nullable bool. A query filtering on it compares against 0 or 1 in SQL, since no
		/// row can hold NULL here.
		/// </summary>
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

		/// <summary>
		/// Stored independently of CodiceArticolo. Assigning one does not copy or derive the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceArticoloStampa", DbType="NVarChar(255)")]
		public string CodiceArticoloStampa
		{
			get
			{
				return this._CodiceArticoloStampa;
			}
			set
			{
				if ((this._CodiceArticoloStampa != value))
				{
					this.SendPropertyChanging();
					this._CodiceArticoloStampa = value;
					this.SendPropertyChanged("CodiceArticoloStampa");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Variante", DbType="NVarChar(100)")]
		public string Variante
		{
			get
			{
				return this._Variante;
			}
			set
			{
				if ((this._Variante != value))
				{
					this.SendPropertyChanging();
					this._Variante = value;
					this.SendPropertyChanged("Variante");
				}
			}
		}

		/// <summary>
		/// The code is held as text of at most 100 characters. This class does not look it up or
		/// relate it to AliquotaIva.
		/// </summary>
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

		/// <summary>
		/// This column and the two that follow form a trio of columns with the same prefix, but
		/// each property is tracked on its own. Setting the date without the code, or the other way
		/// round, is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REI_CodCertificato", DbType="NVarChar(50)")]
		public string REI_CodCertificato
		{
			get
			{
				return this._REI_CodCertificato;
			}
			set
			{
				if ((this._REI_CodCertificato != value))
				{
					this.SendPropertyChanging();
					this._REI_CodCertificato = value;
					this.SendPropertyChanged("REI_CodCertificato");
				}
			}
		}

		/// <summary>
		/// A nullable DateTime. null writes SQL NULL, which avoids the 1753 lower bound that a
		/// default DateTime would violate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REI_DataEmissione", DbType="DateTime")]
		public System.Nullable<System.DateTime> REI_DataEmissione
		{
			get
			{
				return this._REI_DataEmissione;
			}
			set
			{
				if ((this._REI_DataEmissione != value))
				{
					this.SendPropertyChanging();
					this._REI_DataEmissione = value;
					this.SendPropertyChanged("REI_DataEmissione");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REI_Note", DbType="NVarChar(4000)")]
		public string REI_Note
		{
			get
			{
				return this._REI_Note;
			}
			set
			{
				if ((this._REI_Note != value))
				{
					this.SendPropertyChanging();
					this._REI_Note = value;
					this.SendPropertyChanged("REI_Note");
				}
			}
		}

		/// <summary>
		/// Another date column with no link to its paired note column. The class applies no rule
		/// about which of the two must be present.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SSICUR_DataEmissione", DbType="DateTime")]
		public System.Nullable<System.DateTime> SSICUR_DataEmissione
		{
			get
			{
				return this._SSICUR_DataEmissione;
			}
			set
			{
				if ((this._SSICUR_DataEmissione != value))
				{
					this.SendPropertyChanging();
					this._SSICUR_DataEmissione = value;
					this.SendPropertyChanged("SSICUR_DataEmissione");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SSICUR_Note", DbType="NVarChar(4000)")]
		public string SSICUR_Note
		{
			get
			{
				return this._SSICUR_Note;
			}
			set
			{
				// The setter's string comparison is ordinal. Trailing spaces count, so "x" and "x
				// " are different and assigning one over the other raises both events.
				if ((this._SSICUR_Note != value))
				{
					this.SendPropertyChanging();
					this._SSICUR_Note = value;
					this.SendPropertyChanged("SSICUR_Note");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STECNICA_DataEmissione", DbType="DateTime")]
		public System.Nullable<System.DateTime> STECNICA_DataEmissione
		{
			get
			{
				return this._STECNICA_DataEmissione;
			}
			set
			{
				if ((this._STECNICA_DataEmissione != value))
				{
					this.SendPropertyChanging();
					this._STECNICA_DataEmissione = value;
					this.SendPropertyChanged("STECNICA_DataEmissione");
				}
			}
		}

		/// <summary>
		/// Like the other note columns, this is NVarChar(4000). Text beyond that limit is not
		/// trimmed here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STECNICA_Note", DbType="NVarChar(4000)")]
		public string STECNICA_Note
		{
			get
			{
				return this._STECNICA_Note;
			}
			set
			{
				if ((this._STECNICA_Note != value))
				{
					this.SendPropertyChanging();
					this._STECNICA_Note = value;
					this.SendPropertyChanged("STECNICA_Note");
				}
			}
		}

		/// <summary>
		/// A nullable integer reference with no declared association. null and an id that matches
		/// no row are both accepted by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idClienteContoTerzi", DbType="Int")]
		public System.Nullable<int> idClienteContoTerzi
		{
			get
			{
				return this._idClienteContoTerzi;
			}
			set
			{
				if ((this._idClienteContoTerzi != value))
				{
					this.SendPropertyChanging();
					this._idClienteContoTerzi = value;
					this.SendPropertyChanged("idClienteContoTerzi");
				}
			}
		}

		/// <summary>
		/// Stored as Float even though a count might be expected, so fractional values such as 2.5
		/// are kept exactly as assigned.
		/// </summary>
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

		/// <summary>
		/// Only eight characters fit. A nine-character string passes the setter and normally fails
		/// only when the change reaches the database at submit time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UmConfezioni", DbType="NVarChar(8)")]
		public string UmConfezioni
		{
			get
			{
				return this._UmConfezioni;
			}
			set
			{
				if ((this._UmConfezioni != value))
				{
					this.SendPropertyChanging();
					this._UmConfezioni = value;
					this.SendPropertyChanged("UmConfezioni");
				}
			}
		}

		/// <summary>
		/// Also limited to eight characters. This class does not compare it with UM or
		/// UmConfezioni.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UM2", DbType="NVarChar(8)")]
		public string UM2
		{
			get
			{
				return this._UM2;
			}
			set
			{
				if ((this._UM2 != value))
				{
					this.SendPropertyChanging();
					this._UM2 = value;
					this.SendPropertyChanged("UM2");
				}
			}
		}

		/// <summary>
		/// A nullable double with no constraint. It may be null, zero or negative, and every caller
		/// that uses it as a factor must handle those cases itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CoeffConversione", DbType="Float")]
		public System.Nullable<double> CoeffConversione
		{
			get
			{
				return this._CoeffConversione;
			}
			set
			{
				if ((this._CoeffConversione != value))
				{
					this.SendPropertyChanging();
					this._CoeffConversione = value;
					this.SendPropertyChanged("CoeffConversione");
				}
			}
		}

		/// <summary>
		/// A nullable int that may refer to another row of this same table. The class does not
		/// check that, and nothing stops a row from naming its own idArticolo here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdAlternativo", DbType="Int")]
		public System.Nullable<int> IdAlternativo
		{
			get
			{
				return this._IdAlternativo;
			}
			set
			{
				if ((this._IdAlternativo != value))
				{
					this.SendPropertyChanging();
					this._IdAlternativo = value;
					this.SendPropertyChanged("IdAlternativo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LottoRiordino", DbType="Float")]
		public System.Nullable<double> LottoRiordino
		{
			get
			{
				return this._LottoRiordino;
			}
			set
			{
				if ((this._LottoRiordino != value))
				{
					this.SendPropertyChanging();
					this._LottoRiordino = value;
					this.SendPropertyChanged("LottoRiordino");
				}
			}
		}

		/// <summary>
		/// A free NVarChar(255) value. This class does not fill it automatically when the object is
		/// loaded or changed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UtenteUltimoAccesso", DbType="NVarChar(255)")]
		public string UtenteUltimoAccesso
		{
			get
			{
				return this._UtenteUltimoAccesso;
			}
			set
			{
				if ((this._UtenteUltimoAccesso != value))
				{
					this.SendPropertyChanging();
					this._UtenteUltimoAccesso = value;
					this.SendPropertyChanged("UtenteUltimoAccesso");
				}
			}
		}

		/// <summary>
		/// Bit without NOT NULL gives three states. A test such as NonStampare == true treats null
		/// as false, while !(NonStampare == false) treats null as true, so the choice of test
		/// decides what an unset row does.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NonStampare", DbType="Bit")]
		public System.Nullable<bool> NonStampare
		{
			get
			{
				return this._NonStampare;
			}
			set
			{
				// Lifted comparison on bool?: going from null to false counts as a change and
				// raises both events, even though code that reads null as false sees no
				// difference.
				if ((this._NonStampare != value))
				{
					this.SendPropertyChanging();
					this._NonStampare = value;
					this.SendPropertyChanged("NonStampare");
				}
			}
		}

		/// <summary>
		/// This double? and the related last-purchase columns that follow are independent. The
		/// class does not update dataUltimoAcquisto when this amount changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imponibileUltimoAcquisto", DbType="Float")]
		public System.Nullable<double> imponibileUltimoAcquisto
		{
			get
			{
				return this._imponibileUltimoAcquisto;
			}
			set
			{
				if ((this._imponibileUltimoAcquisto != value))
				{
					this.SendPropertyChanging();
					this._imponibileUltimoAcquisto = value;
					this.SendPropertyChanged("imponibileUltimoAcquisto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataUltimoAcquisto", DbType="DateTime")]
		public System.Nullable<System.DateTime> dataUltimoAcquisto
		{
			get
			{
				return this._dataUltimoAcquisto;
			}
			set
			{
				if ((this._dataUltimoAcquisto != value))
				{
					this.SendPropertyChanging();
					this._dataUltimoAcquisto = value;
					this.SendPropertyChanged("dataUltimoAcquisto");
				}
			}
		}

		/// <summary>
		/// A nullable date that the class never sets by itself. Saving a stock movement elsewhere
		/// does not change it unless that code assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataUltimoMovimento", DbType="DateTime")]
		public System.Nullable<System.DateTime> dataUltimoMovimento
		{
			get
			{
				return this._dataUltimoMovimento;
			}
			set
			{
				if ((this._dataUltimoMovimento != value))
				{
					this.SendPropertyChanging();
					this._dataUltimoMovimento = value;
					this.SendPropertyChanged("dataUltimoMovimento");
				}
			}
		}

		/// <summary>
		/// Held apart from imponibileUltimoAcquisto. Nothing here computes one from the other or
		/// from AliquotaIva.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_importoUltimoAcquisto", DbType="Float")]
		public System.Nullable<double> importoUltimoAcquisto
		{
			get
			{
				return this._importoUltimoAcquisto;
			}
			set
			{
				if ((this._importoUltimoAcquisto != value))
				{
					this.SendPropertyChanging();
					this._importoUltimoAcquisto = value;
					this.SendPropertyChanged("importoUltimoAcquisto");
				}
			}
		}

		/// <summary>
		/// A tri-state flag: null, true or false. The related id and type columns below can be
		/// filled whatever its value is, because this class links none of them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isVuoto", DbType="Bit")]
		public System.Nullable<bool> isVuoto
		{
			get
			{
				return this._isVuoto;
			}
			set
			{
				if ((this._isVuoto != value))
				{
					this.SendPropertyChanging();
					this._isVuoto = value;
					this.SendPropertyChanged("isVuoto");
				}
			}
		}

		/// <summary>
		/// A nullable int naming another row, with no association. Following it means running a
		/// second query by idArticolo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticoloVuoto", DbType="Int")]
		public System.Nullable<int> idArticoloVuoto
		{
			get
			{
				return this._idArticoloVuoto;
			}
			set
			{
				if ((this._idArticoloVuoto != value))
				{
					this.SendPropertyChanging();
					this._idArticoloVuoto = value;
					this.SendPropertyChanged("idArticoloVuoto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoVuoto", DbType="Int")]
		public System.Nullable<int> idTipoVuoto
		{
			get
			{
				return this._idTipoVuoto;
			}
			set
			{
				if ((this._idTipoVuoto != value))
				{
					this.SendPropertyChanging();
					this._idTipoVuoto = value;
					this.SendPropertyChanged("idTipoVuoto");
				}
			}
		}

		/// <summary>
		/// Two separate deposit amounts, this one and the next, each a nullable double with no sign
		/// or range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoCauzioneCliente", DbType="Float")]
		public System.Nullable<double> ImportoCauzioneCliente
		{
			get
			{
				return this._ImportoCauzioneCliente;
			}
			set
			{
				if ((this._ImportoCauzioneCliente != value))
				{
					this.SendPropertyChanging();
					this._ImportoCauzioneCliente = value;
					this.SendPropertyChanged("ImportoCauzioneCliente");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoCauzioneFornitore", DbType="Float")]
		public System.Nullable<double> ImportoCauzioneFornitore
		{
			get
			{
				return this._ImportoCauzioneFornitore;
			}
			set
			{
				if ((this._ImportoCauzioneFornitore != value))
				{
					this.SendPropertyChanging();
					this._ImportoCauzioneFornitore = value;
					this.SendPropertyChanged("ImportoCauzioneFornitore");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoteVuoto", DbType="NVarChar(4000)")]
		public string NoteVuoto
		{
			get
			{
				return this._NoteVuoto;
			}
			set
			{
				if ((this._NoteVuoto != value))
				{
					this.SendPropertyChanging();
					this._NoteVuoto = value;
					this.SendPropertyChanged("NoteVuoto");
				}
			}
		}

		/// <summary>
		/// A nullable double. This class attaches no unit to it and performs no conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CapacitaContenitore", DbType="Float")]
		public System.Nullable<double> CapacitaContenitore
		{
			get
			{
				return this._CapacitaContenitore;
			}
			set
			{
				if ((this._CapacitaContenitore != value))
				{
					this.SendPropertyChanging();
					this._CapacitaContenitore = value;
					this.SendPropertyChanged("CapacitaContenitore");
				}
			}
		}

		/// <summary>
		/// This column and the next two are plain nullable ints. No enum type is mapped here, so
		/// any integer is accepted and stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoUmAcq", DbType="Int")]
		public System.Nullable<int> TipoUmAcq
		{
			get
			{
				return this._TipoUmAcq;
			}
			set
			{
				if ((this._TipoUmAcq != value))
				{
					this.SendPropertyChanging();
					this._TipoUmAcq = value;
					this.SendPropertyChanged("TipoUmAcq");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoUmVen", DbType="Int")]
		public System.Nullable<int> TipoUmVen
		{
			get
			{
				return this._TipoUmVen;
			}
			set
			{
				if ((this._TipoUmVen != value))
				{
					this.SendPropertyChanging();
					this._TipoUmVen = value;
					this.SendPropertyChanged("TipoUmVen");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoUmMag", DbType="Int")]
		public System.Nullable<int> TipoUmMag
		{
			get
			{
				return this._TipoUmMag;
			}
			set
			{
				if ((this._TipoUmMag != value))
				{
					this.SendPropertyChanging();
					this._TipoUmMag = value;
					this.SendPropertyChanged("TipoUmMag");
				}
			}
		}

		/// <summary>
		/// A nullable Bit. As with the other tri-state flags, callers choose how null is read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StampaCauzioneRiepilogoDDT", DbType="Bit")]
		public System.Nullable<bool> StampaCauzioneRiepilogoDDT
		{
			get
			{
				return this._StampaCauzioneRiepilogoDDT;
			}
			set
			{
				if ((this._StampaCauzioneRiepilogoDDT != value))
				{
					this.SendPropertyChanging();
					this._StampaCauzioneRiepilogoDDT = value;
					this.SendPropertyChanged("StampaCauzioneRiepilogoDDT");
				}
			}
		}

		/// <summary>
		/// Another unconstrained double?. A value of 0 or null stays as it is, with no
		/// substitution.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CoefficienteLitriVino", DbType="Float")]
		public System.Nullable<double> CoefficienteLitriVino
		{
			get
			{
				return this._CoefficienteLitriVino;
			}
			set
			{
				if ((this._CoefficienteLitriVino != value))
				{
					this.SendPropertyChanging();
					this._CoefficienteLitriVino = value;
					this.SendPropertyChanged("CoefficienteLitriVino");
				}
			}
		}

		/// <summary>
		/// A nullable int with no association or existence check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idConto", DbType="Int")]
		public System.Nullable<int> idConto
		{
			get
			{
				return this._idConto;
			}
			set
			{
				if ((this._idConto != value))
				{
					this.SendPropertyChanging();
					this._idConto = value;
					this.SendPropertyChanged("idConto");
				}
			}
		}

		/// <summary>
		/// The lowercase property name is the name LINQ to SQL uses in queries written against this
		/// type; renaming the property would break LINQ queries that refer to it, while the column
		/// name stays fixed unless Name is added.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iscontratto", DbType="Bit")]
		public System.Nullable<bool> iscontratto
		{
			get
			{
				return this._iscontratto;
			}
			set
			{
				if ((this._iscontratto != value))
				{
					this.SendPropertyChanging();
					this._iscontratto = value;
					this.SendPropertyChanged("iscontratto");
				}
			}
		}

		/// <summary>
		/// A nullable int. Negative numbers and zero are accepted, and nothing ties it to
		/// iscontratto.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MesiContratto", DbType="Int")]
		public System.Nullable<int> MesiContratto
		{
			get
			{
				return this._MesiContratto;
			}
			set
			{
				if ((this._MesiContratto != value))
				{
					this.SendPropertyChanging();
					this._MesiContratto = value;
					this.SendPropertyChanged("MesiContratto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAcconto", DbType="Bit")]
		public System.Nullable<bool> isAcconto
		{
			get
			{
				return this._isAcconto;
			}
			set
			{
				if ((this._isAcconto != value))
				{
					this.SendPropertyChanging();
					this._isAcconto = value;
					this.SendPropertyChanged("isAcconto");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScontriniNonStampare", DbType="Bit")]
		public System.Nullable<bool> ScontriniNonStampare
		{
			get
			{
				return this._ScontriniNonStampare;
			}
			set
			{
				if ((this._ScontriniNonStampare != value))
				{
					this.SendPropertyChanging();
					this._ScontriniNonStampare = value;
					this.SendPropertyChanged("ScontriniNonStampare");
				}
			}
		}

		/// <summary>
		/// A tri-state flag with no link to any other column in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasDistinta", DbType="Bit")]
		public System.Nullable<bool> hasDistinta
		{
			get
			{
				return this._hasDistinta;
			}
			set
			{
				if ((this._hasDistinta != value))
				{
					this.SendPropertyChanging();
					this._hasDistinta = value;
					this.SendPropertyChanged("hasDistinta");
				}
			}
		}

		/// <summary>
		/// An int rather than a Bit, so it can hold any integer or null. It is not computed from
		/// other rows by this class.
		/// </summary>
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

		/// <summary>
		/// A nullable double with no comparison against ScortaMinima. A maximum below the minimum
		/// is stored without complaint.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScortaMassima", DbType="Float")]
		public System.Nullable<double> ScortaMassima
		{
			get
			{
				return this._ScortaMassima;
			}
			set
			{
				if ((this._ScortaMassima != value))
				{
					this.SendPropertyChanging();
					this._ScortaMassima = value;
					this.SendPropertyChanged("ScortaMassima");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdOrdineStampa", DbType="Int")]
		public System.Nullable<int> IdOrdineStampa
		{
			get
			{
				return this._IdOrdineStampa;
			}
			set
			{
				if ((this._IdOrdineStampa != value))
				{
					this.SendPropertyChanging();
					this._IdOrdineStampa = value;
					this.SendPropertyChanged("IdOrdineStampa");
				}
			}
		}

		/// <summary>
		/// Stored separately from LunghezzaSerialNumber. Turning the flag on does not require a
		/// length to be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsaCodiceSeriale", DbType="Bit")]
		public System.Nullable<bool> UsaCodiceSeriale
		{
			get
			{
				return this._UsaCodiceSeriale;
			}
			set
			{
				if ((this._UsaCodiceSeriale != value))
				{
					this.SendPropertyChanging();
					this._UsaCodiceSeriale = value;
					this.SendPropertyChanged("UsaCodiceSeriale");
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

		/// <summary>
		/// A nullable int used as a plain value. Duplicate values across rows are not prevented
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ordinamento", DbType="Int")]
		public System.Nullable<int> Ordinamento
		{
			get
			{
				return this._Ordinamento;
			}
			set
			{
				if ((this._Ordinamento != value))
				{
					this.SendPropertyChanging();
					this._Ordinamento = value;
					this.SendPropertyChanged("Ordinamento");
				}
			}
		}

		/// <summary>
		/// Holds up to 4000 characters, the same limit as Descrizione. The two columns are
		/// independent of each other.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PathPdf", DbType="NVarChar(4000)")]
		public string PathPdf
		{
			get
			{
				return this._PathPdf;
			}
			set
			{
				if ((this._PathPdf != value))
				{
					this.SendPropertyChanging();
					this._PathPdf = value;
					this.SendPropertyChanged("PathPdf");
				}
			}
		}

		/// <summary>
		/// This column and Volume are nullable doubles with no unit or sign constraint in this
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Peso", DbType="Float")]
		public System.Nullable<double> Peso
		{
			get
			{
				return this._Peso;
			}
			set
			{
				if ((this._Peso != value))
				{
					this.SendPropertyChanging();
					this._Peso = value;
					this.SendPropertyChanged("Peso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Volume", DbType="Float")]
		public System.Nullable<double> Volume
		{
			get
			{
				return this._Volume;
			}
			set
			{
				if ((this._Volume != value))
				{
					this.SendPropertyChanging();
					this._Volume = value;
					this.SendPropertyChanged("Volume");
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

		/// <summary>
		/// This column and the Immagine3 to Immagine5 columns that follow allow 4000 characters
		/// each, while Immagine holds only 150. Code that moves a value from one of these into
		/// Immagine can exceed that shorter limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Immagine2", DbType="NVarChar(4000)")]
		public string Immagine2
		{
			get
			{
				return this._Immagine2;
			}
			set
			{
				if ((this._Immagine2 != value))
				{
					this.SendPropertyChanging();
					this._Immagine2 = value;
					this.SendPropertyChanged("Immagine2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Immagine3", DbType="NVarChar(4000)")]
		public string Immagine3
		{
			get
			{
				return this._Immagine3;
			}
			set
			{
				if ((this._Immagine3 != value))
				{
					this.SendPropertyChanging();
					this._Immagine3 = value;
					this.SendPropertyChanged("Immagine3");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Immagine4", DbType="NVarChar(4000)")]
		public string Immagine4
		{
			get
			{
				return this._Immagine4;
			}
			set
			{
				if ((this._Immagine4 != value))
				{
					this.SendPropertyChanging();
					this._Immagine4 = value;
					this.SendPropertyChanged("Immagine4");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Immagine5", DbType="NVarChar(4000)")]
		public string Immagine5
		{
			get
			{
				return this._Immagine5;
			}
			set
			{
				if ((this._Immagine5 != value))
				{
					this.SendPropertyChanging();
					this._Immagine5 = value;
					this.SendPropertyChanged("Immagine5");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCategoriaWeb", DbType="Int")]
		public System.Nullable<int> IdCategoriaWeb
		{
			get
			{
				return this._IdCategoriaWeb;
			}
			set
			{
				if ((this._IdCategoriaWeb != value))
				{
					this.SendPropertyChanging();
					this._IdCategoriaWeb = value;
					this.SendPropertyChanged("IdCategoriaWeb");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdSottoCategoriaWeb", DbType="Int")]
		public System.Nullable<int> IdSottoCategoriaWeb
		{
			get
			{
				return this._IdSottoCategoriaWeb;
			}
			set
			{
				if ((this._IdSottoCategoriaWeb != value))
				{
					this.SendPropertyChanging();
					this._IdSottoCategoriaWeb = value;
					this.SendPropertyChanged("IdSottoCategoriaWeb");
				}
			}
		}

		/// <summary>
		/// Separate from the GestioneLotti column further down. Setting one leaves the other
		/// unchanged, so the two can disagree.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isGestioneLotti", DbType="Bit")]
		public System.Nullable<bool> isGestioneLotti
		{
			get
			{
				return this._isGestioneLotti;
			}
			set
			{
				if ((this._isGestioneLotti != value))
				{
					this.SendPropertyChanging();
					this._isGestioneLotti = value;
					this.SendPropertyChanged("isGestioneLotti");
				}
			}
		}

		/// <summary>
		/// Limited to 255 characters, unlike the 4000 allowed for Descrizione. Copying one into the
		/// other can therefore fail at submit time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneCassa", DbType="NVarChar(255)")]
		public string DescrizioneCassa
		{
			get
			{
				return this._DescrizioneCassa;
			}
			set
			{
				if ((this._DescrizioneCassa != value))
				{
					this.SendPropertyChanging();
					this._DescrizioneCassa = value;
					this.SendPropertyChanged("DescrizioneCassa");
				}
			}
		}

		/// <summary>
		/// An ordinary stored column, not a computed one. The value is whatever was last written,
		/// and this class does not adjust it when quantities change elsewhere.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Giacenza", DbType="Float")]
		public System.Nullable<double> Giacenza
		{
			get
			{
				return this._Giacenza;
			}
			set
			{
				if ((this._Giacenza != value))
				{
					this.SendPropertyChanging();
					this._Giacenza = value;
					this.SendPropertyChanged("Giacenza");
				}
			}
		}

		/// <summary>
		/// Like Giacenza, an independent nullable double. No rule here keeps it at or below
		/// Giacenza.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disponibile", DbType="Float")]
		public System.Nullable<double> Disponibile
		{
			get
			{
				return this._Disponibile;
			}
			set
			{
				if ((this._Disponibile != value))
				{
					this.SendPropertyChanging();
					this._Disponibile = value;
					this.SendPropertyChanged("Disponibile");
				}
			}
		}

		/// <summary>
		/// This column and the next hold default prices as nullable doubles. Doubles are binary
		/// fractions, so an amount such as 0.1 is not held exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoVenditaPredefinito", DbType="Float")]
		public System.Nullable<double> PrezzoVenditaPredefinito
		{
			get
			{
				return this._PrezzoVenditaPredefinito;
			}
			set
			{
				if ((this._PrezzoVenditaPredefinito != value))
				{
					this.SendPropertyChanging();
					this._PrezzoVenditaPredefinito = value;
					this.SendPropertyChanged("PrezzoVenditaPredefinito");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoAcquistoPredefinito", DbType="Float")]
		public System.Nullable<double> PrezzoAcquistoPredefinito
		{
			get
			{
				return this._PrezzoAcquistoPredefinito;
			}
			set
			{
				if ((this._PrezzoAcquistoPredefinito != value))
				{
					this.SendPropertyChanging();
					this._PrezzoAcquistoPredefinito = value;
					this.SendPropertyChanged("PrezzoAcquistoPredefinito");
				}
			}
		}

		/// <summary>
		/// HTMLCode1 through HTMLCode20 are twenty parallel NVarChar(4000) columns with no array or
		/// indexer over them. Code that loops over them has to name each property, and each one
		/// raises its own pair of events.
		/// </summary>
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
				// With a string, a change from null to "" counts as a change, so a form that
				// replaces nulls with empty strings marks the object as modified and causes the
				// column to be included in the UPDATE.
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

		/// <summary>
		/// An int column. The class attaches no format to the number; this column and ColoreTesto
		/// are stored as whatever integer is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColoreSfondo", DbType="Int")]
		public System.Nullable<int> ColoreSfondo
		{
			get
			{
				return this._ColoreSfondo;
			}
			set
			{
				if ((this._ColoreSfondo != value))
				{
					this.SendPropertyChanging();
					this._ColoreSfondo = value;
					this.SendPropertyChanged("ColoreSfondo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColoreTesto", DbType="Int")]
		public System.Nullable<int> ColoreTesto
		{
			get
			{
				return this._ColoreTesto;
			}
			set
			{
				if ((this._ColoreTesto != value))
				{
					this.SendPropertyChanging();
					this._ColoreTesto = value;
					this.SendPropertyChanged("ColoreTesto");
				}
			}
		}

		/// <summary>
		/// This column and Stagione_Periodicita below hold at most 50 characters each, kept as text
		/// rather than numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stagione_Anno", DbType="NVarChar(50)")]
		public string Stagione_Anno
		{
			get
			{
				return this._Stagione_Anno;
			}
			set
			{
				if ((this._Stagione_Anno != value))
				{
					this.SendPropertyChanging();
					this._Stagione_Anno = value;
					this.SendPropertyChanged("Stagione_Anno");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stagione_Periodicita", DbType="NVarChar(50)")]
		public string Stagione_Periodicita
		{
			get
			{
				return this._Stagione_Periodicita;
			}
			set
			{
				if ((this._Stagione_Periodicita != value))
				{
					this.SendPropertyChanging();
					this._Stagione_Periodicita = value;
					this.SendPropertyChanged("Stagione_Periodicita");
				}
			}
		}

		/// <summary>
		/// A nullable Bit, independent of Giacenza and Disponibile. No value of one changes the
		/// others here.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticoloRAEE", DbType="Int")]
		public System.Nullable<int> idArticoloRAEE
		{
			get
			{
				return this._idArticoloRAEE;
			}
			set
			{
				if ((this._idArticoloRAEE != value))
				{
					this.SendPropertyChanging();
					this._idArticoloRAEE = value;
					this.SendPropertyChanged("idArticoloRAEE");
				}
			}
		}

		/// <summary>
		/// The name suggests a code, but the column is a Bit, so the property is a bool?. The text
		/// code lives in CodicePluBilancia, which is a separate column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceBilancia", DbType="Bit")]
		public System.Nullable<bool> CodiceBilancia
		{
			get
			{
				return this._CodiceBilancia;
			}
			set
			{
				if ((this._CodiceBilancia != value))
				{
					this.SendPropertyChanging();
					this._CodiceBilancia = value;
					this.SendPropertyChanged("CodiceBilancia");
				}
			}
		}

		/// <summary>
		/// Up to 50 characters. An empty string and null are stored differently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodicePluBilancia", DbType="NVarChar(50)")]
		public string CodicePluBilancia
		{
			get
			{
				return this._CodicePluBilancia;
			}
			set
			{
				if ((this._CodicePluBilancia != value))
				{
					this.SendPropertyChanging();
					this._CodicePluBilancia = value;
					this.SendPropertyChanged("CodicePluBilancia");
				}
			}
		}

		/// <summary>
		/// A nullable double that is not derived from CodiceIva. The two can be set to values that
		/// do not match.
		/// </summary>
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

		/// <summary>
		/// A nullable int. A value of 0, a negative number or null are all stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroEtichette", DbType="Int")]
		public System.Nullable<int> NumeroEtichette
		{
			get
			{
				return this._NumeroEtichette;
			}
			set
			{
				if ((this._NumeroEtichette != value))
				{
					this.SendPropertyChanging();
					this._NumeroEtichette = value;
					this.SendPropertyChanged("NumeroEtichette");
				}
			}
		}

		/// <summary>
		/// NVarChar(1) holds exactly one character or nothing. "AB" passes this setter and normally
		/// fails when submitted, while "" stores an empty string distinct from NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormatoEtichetta", DbType="NVarChar(1)")]
		public string FormatoEtichetta
		{
			get
			{
				return this._FormatoEtichetta;
			}
			set
			{
				if ((this._FormatoEtichetta != value))
				{
					this.SendPropertyChanging();
					this._FormatoEtichetta = value;
					this.SendPropertyChanged("FormatoEtichetta");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomeEtichetta", DbType="NVarChar(50)")]
		public string NomeEtichetta
		{
			get
			{
				return this._NomeEtichetta;
			}
			set
			{
				if ((this._NomeEtichetta != value))
				{
					this.SendPropertyChanging();
					this._NomeEtichetta = value;
					this.SendPropertyChanged("NomeEtichetta");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StampaAutomaticaEtichetta", DbType="Bit")]
		public System.Nullable<bool> StampaAutomaticaEtichetta
		{
			get
			{
				return this._StampaAutomaticaEtichetta;
			}
			set
			{
				if ((this._StampaAutomaticaEtichetta != value))
				{
					this.SendPropertyChanging();
					this._StampaAutomaticaEtichetta = value;
					this.SendPropertyChanged("StampaAutomaticaEtichetta");
				}
			}
		}

		/// <summary>
		/// Another single-character column. Which letters are meaningful is not defined in this
		/// class, which accepts any string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoPrezzoVendita", DbType="NVarChar(1)")]
		public string TipoPrezzoVendita
		{
			get
			{
				return this._TipoPrezzoVendita;
			}
			set
			{
				if ((this._TipoPrezzoVendita != value))
				{
					this.SendPropertyChanging();
					this._TipoPrezzoVendita = value;
					this.SendPropertyChanged("TipoPrezzoVendita");
				}
			}
		}

		/// <summary>
		/// This column and idManifattura are nullable integer references with no declared
		/// association.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idMaterialeProduzione", DbType="Int")]
		public System.Nullable<int> idMaterialeProduzione
		{
			get
			{
				return this._idMaterialeProduzione;
			}
			set
			{
				if ((this._idMaterialeProduzione != value))
				{
					this.SendPropertyChanging();
					this._idMaterialeProduzione = value;
					this.SendPropertyChanged("idMaterialeProduzione");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idManifattura", DbType="Int")]
		public System.Nullable<int> idManifattura
		{
			get
			{
				return this._idManifattura;
			}
			set
			{
				if ((this._idManifattura != value))
				{
					this.SendPropertyChanging();
					this._idManifattura = value;
					this.SendPropertyChanged("idManifattura");
				}
			}
		}

		/// <summary>
		/// A nullable double with no unit attached. It is not combined with the cost columns below
		/// by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PesoMaterialeProduzione", DbType="Float")]
		public System.Nullable<double> PesoMaterialeProduzione
		{
			get
			{
				return this._PesoMaterialeProduzione;
			}
			set
			{
				if ((this._PesoMaterialeProduzione != value))
				{
					this.SendPropertyChanging();
					this._PesoMaterialeProduzione = value;
					this.SendPropertyChanged("PesoMaterialeProduzione");
				}
			}
		}

		/// <summary>
		/// This cost column and the ones that follow are stored values. Nothing here computes a
		/// total from weight and per-weight cost.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoMaterialeProduzioneAPeso", DbType="Float")]
		public System.Nullable<double> CostoMaterialeProduzioneAPeso
		{
			get
			{
				return this._CostoMaterialeProduzioneAPeso;
			}
			set
			{
				if ((this._CostoMaterialeProduzioneAPeso != value))
				{
					this.SendPropertyChanging();
					this._CostoMaterialeProduzioneAPeso = value;
					this.SendPropertyChanged("CostoMaterialeProduzioneAPeso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoConfezionamento", DbType="Float")]
		public System.Nullable<double> CostoConfezionamento
		{
			get
			{
				return this._CostoConfezionamento;
			}
			set
			{
				if ((this._CostoConfezionamento != value))
				{
					this.SendPropertyChanging();
					this._CostoConfezionamento = value;
					this.SendPropertyChanged("CostoConfezionamento");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoManifatturaAPeso", DbType="Float")]
		public System.Nullable<double> CostoManifatturaAPeso
		{
			get
			{
				return this._CostoManifatturaAPeso;
			}
			set
			{
				if ((this._CostoManifatturaAPeso != value))
				{
					this.SendPropertyChanging();
					this._CostoManifatturaAPeso = value;
					this.SendPropertyChanged("CostoManifatturaAPeso");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoUnitarioManifattura", DbType="Float")]
		public System.Nullable<double> CostoUnitarioManifattura
		{
			get
			{
				return this._CostoUnitarioManifattura;
			}
			set
			{
				if ((this._CostoUnitarioManifattura != value))
				{
					this.SendPropertyChanging();
					this._CostoUnitarioManifattura = value;
					this.SendPropertyChanged("CostoUnitarioManifattura");
				}
			}
		}

		/// <summary>
		/// A nullable Bit whose setter does not look at Giacenza. Any blocking behaviour depends on
		/// code that reads it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BloccaConGiacenzaAZero", DbType="Bit")]
		public System.Nullable<bool> BloccaConGiacenzaAZero
		{
			get
			{
				return this._BloccaConGiacenzaAZero;
			}
			set
			{
				if ((this._BloccaConGiacenzaAZero != value))
				{
					this.SendPropertyChanging();
					this._BloccaConGiacenzaAZero = value;
					this.SendPropertyChanged("BloccaConGiacenzaAZero");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RicaricoGestioneMetallo", DbType="Float")]
		public System.Nullable<double> RicaricoGestioneMetallo
		{
			get
			{
				return this._RicaricoGestioneMetallo;
			}
			set
			{
				if ((this._RicaricoGestioneMetallo != value))
				{
					this.SendPropertyChanging();
					this._RicaricoGestioneMetallo = value;
					this.SendPropertyChanged("RicaricoGestioneMetallo");
				}
			}
		}

		/// <summary>
		/// Holds a previous value only when some caller copies it in. Changing
		/// CostoMaterialeProduzioneAPeso does not shift the old value here automatically.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoMaterialeProduzioneAPesoPrecedente", DbType="Float")]
		public System.Nullable<double> CostoMaterialeProduzioneAPesoPrecedente
		{
			get
			{
				return this._CostoMaterialeProduzioneAPesoPrecedente;
			}
			set
			{
				if ((this._CostoMaterialeProduzioneAPesoPrecedente != value))
				{
					this.SendPropertyChanging();
					this._CostoMaterialeProduzioneAPesoPrecedente = value;
					this.SendPropertyChanged("CostoMaterialeProduzioneAPesoPrecedente");
				}
			}
		}

		/// <summary>
		/// Like the other column that keeps a previous value, this one is a plain nullable double
		/// written only by explicit assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImponibileAcquistoNettoScontiAPesoPrecedente", DbType="Float")]
		public System.Nullable<double> ImponibileAcquistoNettoScontiAPesoPrecedente
		{
			get
			{
				return this._ImponibileAcquistoNettoScontiAPesoPrecedente;
			}
			set
			{
				if ((this._ImponibileAcquistoNettoScontiAPesoPrecedente != value))
				{
					this.SendPropertyChanging();
					this._ImponibileAcquistoNettoScontiAPesoPrecedente = value;
					this.SendPropertyChanged("ImponibileAcquistoNettoScontiAPesoPrecedente");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EscludiDaFidelity", DbType="Bit")]
		public System.Nullable<bool> EscludiDaFidelity
		{
			get
			{
				return this._EscludiDaFidelity;
			}
			set
			{
				if ((this._EscludiDaFidelity != value))
				{
					this.SendPropertyChanging();
					this._EscludiDaFidelity = value;
					this.SendPropertyChanged("EscludiDaFidelity");
				}
			}
		}

		/// <summary>
		/// A nullable double. It is not compared with Ricarico in this class, so Ricarico can be
		/// below it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RicaricoMinimo", DbType="Float")]
		public System.Nullable<double> RicaricoMinimo
		{
			get
			{
				return this._RicaricoMinimo;
			}
			set
			{
				if ((this._RicaricoMinimo != value))
				{
					this.SendPropertyChanging();
					this._RicaricoMinimo = value;
					this.SendPropertyChanged("RicaricoMinimo");
				}
			}
		}

		/// <summary>
		/// A single character, one of several SES_ columns that mix Bit, Int and short NVarChar
		/// types. Each follows the column's declared SQL type rather than any shared pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_StatoEtichetta", DbType="NVarChar(1)")]
		public string SES_StatoEtichetta
		{
			get
			{
				return this._SES_StatoEtichetta;
			}
			set
			{
				if ((this._SES_StatoEtichetta != value))
				{
					this.SendPropertyChanging();
					this._SES_StatoEtichetta = value;
					this.SendPropertyChanged("SES_StatoEtichetta");
				}
			}
		}

		/// <summary>
		/// Declared as Int, not Bit. Values other than 0 and 1 are stored as they are, and a test
		/// written for a bool does not compile against it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_AttivaFlagPromo", DbType="Int")]
		public System.Nullable<int> SES_AttivaFlagPromo
		{
			get
			{
				return this._SES_AttivaFlagPromo;
			}
			set
			{
				if ((this._SES_AttivaFlagPromo != value))
				{
					this.SendPropertyChanging();
					this._SES_AttivaFlagPromo = value;
					this.SendPropertyChanged("SES_AttivaFlagPromo");
				}
			}
		}

		/// <summary>
		/// Unlike SES_AttivaFlagPromo just above, this column is a Bit, so the property is a bool?.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_AttivaFlagFidelity", DbType="Bit")]
		public System.Nullable<bool> SES_AttivaFlagFidelity
		{
			get
			{
				return this._SES_AttivaFlagFidelity;
			}
			set
			{
				if ((this._SES_AttivaFlagFidelity != value))
				{
					this.SendPropertyChanging();
					this._SES_AttivaFlagFidelity = value;
					this.SendPropertyChanged("SES_AttivaFlagFidelity");
				}
			}
		}

		/// <summary>
		/// Despite the leading "is", this is an Int column and maps to int?, not bool?.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_isPrezzoFidelity", DbType="Int")]
		public System.Nullable<int> SES_isPrezzoFidelity
		{
			get
			{
				return this._SES_isPrezzoFidelity;
			}
			set
			{
				if ((this._SES_isPrezzoFidelity != value))
				{
					this.SendPropertyChanging();
					this._SES_isPrezzoFidelity = value;
					this.SendPropertyChanged("SES_isPrezzoFidelity");
				}
			}
		}

		/// <summary>
		/// Points are kept as text of at most five characters, so a number must be formatted before
		/// assignment. "12345" fits; "100000" passes the setter but normally fails at submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_NumeroPuntiFidelity", DbType="NVarChar(5)")]
		public string SES_NumeroPuntiFidelity
		{
			get
			{
				return this._SES_NumeroPuntiFidelity;
			}
			set
			{
				if ((this._SES_NumeroPuntiFidelity != value))
				{
					this.SendPropertyChanging();
					this._SES_NumeroPuntiFidelity = value;
					this.SendPropertyChanged("SES_NumeroPuntiFidelity");
				}
			}
		}

		/// <summary>
		/// This column and SES_PrezzoUnita are nullable doubles, independent of
		/// PrezzoVenditaPredefinito.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_PrezzoBase", DbType="Float")]
		public System.Nullable<double> SES_PrezzoBase
		{
			get
			{
				return this._SES_PrezzoBase;
			}
			set
			{
				if ((this._SES_PrezzoBase != value))
				{
					this.SendPropertyChanging();
					this._SES_PrezzoBase = value;
					this.SendPropertyChanged("SES_PrezzoBase");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_FlagTipoOfferta", DbType="NVarChar(1)")]
		public string SES_FlagTipoOfferta
		{
			get
			{
				return this._SES_FlagTipoOfferta;
			}
			set
			{
				if ((this._SES_FlagTipoOfferta != value))
				{
					this.SendPropertyChanging();
					this._SES_FlagTipoOfferta = value;
					this.SendPropertyChanged("SES_FlagTipoOfferta");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_FlagSegnalazioneDifferenziata", DbType="NVarChar(1)")]
		public string SES_FlagSegnalazioneDifferenziata
		{
			get
			{
				return this._SES_FlagSegnalazioneDifferenziata;
			}
			set
			{
				if ((this._SES_FlagSegnalazioneDifferenziata != value))
				{
					this.SendPropertyChanging();
					this._SES_FlagSegnalazioneDifferenziata = value;
					this.SendPropertyChanged("SES_FlagSegnalazioneDifferenziata");
				}
			}
		}

		/// <summary>
		/// A nullable datetime with the same 1753 lower bound as the other date columns. null
		/// leaves the column as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_DataFinePromo", DbType="DateTime")]
		public System.Nullable<System.DateTime> SES_DataFinePromo
		{
			get
			{
				return this._SES_DataFinePromo;
			}
			set
			{
				if ((this._SES_DataFinePromo != value))
				{
					this.SendPropertyChanging();
					this._SES_DataFinePromo = value;
					this.SendPropertyChanged("SES_DataFinePromo");
				}
			}
		}

		/// <summary>
		/// Limited to five characters. Text longer than that is not cut here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_StringaXperY", DbType="NVarChar(5)")]
		public string SES_StringaXperY
		{
			get
			{
				return this._SES_StringaXperY;
			}
			set
			{
				if ((this._SES_StringaXperY != value))
				{
					this.SendPropertyChanging();
					this._SES_StringaXperY = value;
					this.SendPropertyChanged("SES_StringaXperY");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_PrezzoUnita", DbType="Float")]
		public System.Nullable<double> SES_PrezzoUnita
		{
			get
			{
				return this._SES_PrezzoUnita;
			}
			set
			{
				if ((this._SES_PrezzoUnita != value))
				{
					this.SendPropertyChanging();
					this._SES_PrezzoUnita = value;
					this.SendPropertyChanged("SES_PrezzoUnita");
				}
			}
		}

		/// <summary>
		/// Three characters at most. Any string, including one longer than three, passes the
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_TipologiaOfferta", DbType="NVarChar(3)")]
		public string SES_TipologiaOfferta
		{
			get
			{
				return this._SES_TipologiaOfferta;
			}
			set
			{
				if ((this._SES_TipologiaOfferta != value))
				{
					this.SendPropertyChanging();
					this._SES_TipologiaOfferta = value;
					this.SendPropertyChanged("SES_TipologiaOfferta");
				}
			}
		}

		/// <summary>
		/// A tri-state flag. Nothing here disables or clears the other SES_ columns when it is
		/// false or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_AttivaSES", DbType="Bit")]
		public System.Nullable<bool> SES_AttivaSES
		{
			get
			{
				return this._SES_AttivaSES;
			}
			set
			{
				if ((this._SES_AttivaSES != value))
				{
					this.SendPropertyChanging();
					this._SES_AttivaSES = value;
					this.SendPropertyChanged("SES_AttivaSES");
				}
			}
		}

		/// <summary>
		/// A five-character column, separate from the single-character
		/// SES_FlagSegnalazioneDifferenziata above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SES_SegnalazioneDifferenziata", DbType="NVarChar(5)")]
		public string SES_SegnalazioneDifferenziata
		{
			get
			{
				return this._SES_SegnalazioneDifferenziata;
			}
			set
			{
				if ((this._SES_SegnalazioneDifferenziata != value))
				{
					this.SendPropertyChanging();
					this._SES_SegnalazioneDifferenziata = value;
					this.SendPropertyChanged("SES_SegnalazioneDifferenziata");
				}
			}
		}

		/// <summary>
		/// This column and the five that follow are plain nullable ints holding ids, with no
		/// association and no existence check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescriptionID", DbType="Int")]
		public System.Nullable<int> DescriptionID
		{
			get
			{
				return this._DescriptionID;
			}
			set
			{
				if ((this._DescriptionID != value))
				{
					this.SendPropertyChanging();
					this._DescriptionID = value;
					this.SendPropertyChanged("DescriptionID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortDescriptionID", DbType="Int")]
		public System.Nullable<int> ShortDescriptionID
		{
			get
			{
				return this._ShortDescriptionID;
			}
			set
			{
				if ((this._ShortDescriptionID != value))
				{
					this.SendPropertyChanging();
					this._ShortDescriptionID = value;
					this.SendPropertyChanged("ShortDescriptionID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebDescriptionId", DbType="Int")]
		public System.Nullable<int> WebDescriptionId
		{
			get
			{
				return this._WebDescriptionId;
			}
			set
			{
				if ((this._WebDescriptionId != value))
				{
					this.SendPropertyChanging();
					this._WebDescriptionId = value;
					this.SendPropertyChanged("WebDescriptionId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebLongDescriptionId", DbType="Int")]
		public System.Nullable<int> WebLongDescriptionId
		{
			get
			{
				return this._WebLongDescriptionId;
			}
			set
			{
				if ((this._WebLongDescriptionId != value))
				{
					this.SendPropertyChanging();
					this._WebLongDescriptionId = value;
					this.SendPropertyChanged("WebLongDescriptionId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebMetaTagsKeywordsID", DbType="Int")]
		public System.Nullable<int> WebMetaTagsKeywordsID
		{
			get
			{
				return this._WebMetaTagsKeywordsID;
			}
			set
			{
				if ((this._WebMetaTagsKeywordsID != value))
				{
					this.SendPropertyChanging();
					this._WebMetaTagsKeywordsID = value;
					this.SendPropertyChanged("WebMetaTagsKeywordsID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebMetaTagsDescriptionID", DbType="Int")]
		public System.Nullable<int> WebMetaTagsDescriptionID
		{
			get
			{
				return this._WebMetaTagsDescriptionID;
			}
			set
			{
				if ((this._WebMetaTagsDescriptionID != value))
				{
					this.SendPropertyChanging();
					this._WebMetaTagsDescriptionID = value;
					this.SendPropertyChanged("WebMetaTagsDescriptionID");
				}
			}
		}

		/// <summary>
		/// Allows 254 characters, while WebPubblicationUri below allows only 200. The setter
		/// validates neither the length nor the format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebSourceUri", DbType="NVarChar(254)")]
		public string WebSourceUri
		{
			get
			{
				return this._WebSourceUri;
			}
			set
			{
				if ((this._WebSourceUri != value))
				{
					this.SendPropertyChanging();
					this._WebSourceUri = value;
					this.SendPropertyChanged("WebSourceUri");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebPubblicationUri", DbType="NVarChar(200)")]
		public string WebPubblicationUri
		{
			get
			{
				return this._WebPubblicationUri;
			}
			set
			{
				if ((this._WebPubblicationUri != value))
				{
					this.SendPropertyChanging();
					this._WebPubblicationUri = value;
					this.SendPropertyChanged("WebPubblicationUri");
				}
			}
		}

		/// <summary>
		/// Stored independently of Margine and of the prices. The class computes neither value from
		/// the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ricarico", DbType="Float")]
		public System.Nullable<double> Ricarico
		{
			get
			{
				return this._Ricarico;
			}
			set
			{
				if ((this._Ricarico != value))
				{
					this.SendPropertyChanging();
					this._Ricarico = value;
					this.SendPropertyChanged("Ricarico");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Margine", DbType="Float")]
		public System.Nullable<double> Margine
		{
			get
			{
				return this._Margine;
			}
			set
			{
				if ((this._Margine != value))
				{
					this.SendPropertyChanging();
					this._Margine = value;
					this.SendPropertyChanged("Margine");
				}
			}
		}

		/// <summary>
		/// A nullable int with no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepartoBilancia", DbType="Int")]
		public System.Nullable<int> RepartoBilancia
		{
			get
			{
				return this._RepartoBilancia;
			}
			set
			{
				if ((this._RepartoBilancia != value))
				{
					this.SendPropertyChanging();
					this._RepartoBilancia = value;
					this.SendPropertyChanged("RepartoBilancia");
				}
			}
		}

		/// <summary>
		/// A nullable double. No unit is attached, and zero or negative values are accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tara", DbType="Float")]
		public System.Nullable<double> Tara
		{
			get
			{
				return this._Tara;
			}
			set
			{
				if ((this._Tara != value))
				{
					this.SendPropertyChanging();
					this._Tara = value;
					this.SendPropertyChanged("Tara");
				}
			}
		}

		/// <summary>
		/// Bit NOT NULL maps to a plain bool, inserted as 0 on a new object unless it is set.
		/// </summary>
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

		/// <summary>
		/// Int NOT NULL maps to int, so a new object is inserted with 0 unless a value is assigned.
		/// There is no null to signal an unset value.
		/// </summary>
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

		/// <summary>
		/// A nullable int not tied to UsaCodiceSeriale. A length can be set while the flag is
		/// false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LunghezzaSerialNumber", DbType="Int")]
		public System.Nullable<int> LunghezzaSerialNumber
		{
			get
			{
				return this._LunghezzaSerialNumber;
			}
			set
			{
				if ((this._LunghezzaSerialNumber != value))
				{
					this.SendPropertyChanging();
					this._LunghezzaSerialNumber = value;
					this.SendPropertyChanged("LunghezzaSerialNumber");
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) has no practical length limit, unlike the 4000-character text columns
		/// elsewhere in this class.
		/// </summary>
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

		/// <summary>
		/// A single nullable int. This class does not walk any hierarchy from it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idRecursiveCategories", DbType="Int")]
		public System.Nullable<int> idRecursiveCategories
		{
			get
			{
				return this._idRecursiveCategories;
			}
			set
			{
				if ((this._idRecursiveCategories != value))
				{
					this.SendPropertyChanging();
					this._idRecursiveCategories = value;
					this.SendPropertyChanged("idRecursiveCategories");
				}
			}
		}

		/// <summary>
		/// Another non-nullable Bit, inserted as 0 unless it is set.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebShortDescriptionId", DbType="Int")]
		public System.Nullable<int> WebShortDescriptionId
		{
			get
			{
				return this._WebShortDescriptionId;
			}
			set
			{
				if ((this._WebShortDescriptionId != value))
				{
					this.SendPropertyChanging();
					this._WebShortDescriptionId = value;
					this.SendPropertyChanged("WebShortDescriptionId");
				}
			}
		}

		/// <summary>
		/// Float NOT NULL maps to a plain double, so the column can never be NULL. A new object
		/// inserts 0.0 here unless it is assigned.
		/// </summary>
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

		/// <summary>
		/// This column, Larghezza and Profondita are nullable doubles with no unit and no link to
		/// Volume; the class does not compute Volume from them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Altezza", DbType="Float")]
		public System.Nullable<double> Altezza
		{
			get
			{
				return this._Altezza;
			}
			set
			{
				if ((this._Altezza != value))
				{
					this.SendPropertyChanging();
					this._Altezza = value;
					this.SendPropertyChanged("Altezza");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Larghezza", DbType="Float")]
		public System.Nullable<double> Larghezza
		{
			get
			{
				return this._Larghezza;
			}
			set
			{
				if ((this._Larghezza != value))
				{
					this.SendPropertyChanging();
					this._Larghezza = value;
					this.SendPropertyChanged("Larghezza");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Profondita", DbType="Float")]
		public System.Nullable<double> Profondita
		{
			get
			{
				return this._Profondita;
			}
			set
			{
				if ((this._Profondita != value))
				{
					this.SendPropertyChanging();
					this._Profondita = value;
					this.SendPropertyChanged("Profondita");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebUrlRewritingLocalizationID", DbType="Int")]
		public System.Nullable<int> WebUrlRewritingLocalizationID
		{
			get
			{
				return this._WebUrlRewritingLocalizationID;
			}
			set
			{
				if ((this._WebUrlRewritingLocalizationID != value))
				{
					this.SendPropertyChanging();
					this._WebUrlRewritingLocalizationID = value;
					this.SendPropertyChanged("WebUrlRewritingLocalizationID");
				}
			}
		}

		/// <summary>
		/// A nullable double. A value of 0 or null is stored as given, and nothing here compares it
		/// with Giacenza.
		/// </summary>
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

		/// <summary>
		/// VarChar(MAX), unlike the NVarChar columns elsewhere in this class, is non-Unicode in SQL
		/// Server. Characters outside the column's code page can be replaced when stored.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebMetaTitleDescriptionID", DbType="Int")]
		public System.Nullable<int> WebMetaTitleDescriptionID
		{
			get
			{
				return this._WebMetaTitleDescriptionID;
			}
			set
			{
				if ((this._WebMetaTitleDescriptionID != value))
				{
					this.SendPropertyChanging();
					this._WebMetaTitleDescriptionID = value;
					this.SendPropertyChanged("WebMetaTitleDescriptionID");
				}
			}
		}

		/// <summary>
		/// A nullable int used for ordering. Duplicate values across rows are not prevented here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrdinamentoRepartoPuntoCassa", DbType="Int")]
		public System.Nullable<int> OrdinamentoRepartoPuntoCassa
		{
			get
			{
				return this._OrdinamentoRepartoPuntoCassa;
			}
			set
			{
				if ((this._OrdinamentoRepartoPuntoCassa != value))
				{
					this.SendPropertyChanging();
					this._OrdinamentoRepartoPuntoCassa = value;
					this.SendPropertyChanged("OrdinamentoRepartoPuntoCassa");
				}
			}
		}

		/// <summary>
		/// A non-nullable Bit, kept separately from the nullable isGestioneLotti above.
		/// </summary>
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

		/// <summary>
		/// A nullable int. Any value, including one with no matching group, is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GruppoLotto", DbType="Int")]
		public System.Nullable<int> GruppoLotto
		{
			get
			{
				return this._GruppoLotto;
			}
			set
			{
				if ((this._GruppoLotto != value))
				{
					this.SendPropertyChanging();
					this._GruppoLotto = value;
					this.SendPropertyChanged("GruppoLotto");
				}
			}
		}

		/// <summary>
		/// Despite a name that might suggest an account or flag, the column is an Int and maps to
		/// int?.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContoVendita", DbType="Int")]
		public System.Nullable<int> ContoVendita
		{
			get
			{
				return this._ContoVendita;
			}
			set
			{
				if ((this._ContoVendita != value))
				{
					this.SendPropertyChanging();
					this._ContoVendita = value;
					this.SendPropertyChanged("ContoVendita");
				}
			}
		}

		/// <summary>
		/// This column and AttesaServizio are nullable ints. No unit is attached here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DurataServizio", DbType="Int")]
		public System.Nullable<int> DurataServizio
		{
			get
			{
				return this._DurataServizio;
			}
			set
			{
				if ((this._DurataServizio != value))
				{
					this.SendPropertyChanging();
					this._DurataServizio = value;
					this.SendPropertyChanged("DurataServizio");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttesaServizio", DbType="Int")]
		public System.Nullable<int> AttesaServizio
		{
			get
			{
				return this._AttesaServizio;
			}
			set
			{
				if ((this._AttesaServizio != value))
				{
					this.SendPropertyChanging();
					this._AttesaServizio = value;
					this.SendPropertyChanged("AttesaServizio");
				}
			}
		}

		/// <summary>
		/// Holds up to 4000 characters, separate from Descrizione, DescrizioneWeb and
		/// DescrizioneCassa.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneApp", DbType="NVarChar(4000)")]
		public string DescrizioneApp
		{
			get
			{
				return this._DescrizioneApp;
			}
			set
			{
				if ((this._DescrizioneApp != value))
				{
					this.SendPropertyChanging();
					this._DescrizioneApp = value;
					this.SendPropertyChanged("DescrizioneApp");
				}
			}
		}

		/// <summary>
		/// A non-nullable Bit. The class never sets or resets it on its own.
		/// </summary>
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

		/// <summary>
		/// A tri-state flag. Code that tests == true treats a null as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAllergene", DbType="Bit")]
		public System.Nullable<bool> isAllergene
		{
			get
			{
				return this._isAllergene;
			}
			set
			{
				if ((this._isAllergene != value))
				{
					this.SendPropertyChanging();
					this._isAllergene = value;
					this.SendPropertyChanged("isAllergene");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsGestioneScontoTotale", DbType="Bit")]
		public System.Nullable<bool> IsGestioneScontoTotale
		{
			get
			{
				return this._IsGestioneScontoTotale;
			}
			set
			{
				if ((this._IsGestioneScontoTotale != value))
				{
					this.SendPropertyChanging();
					this._IsGestioneScontoTotale = value;
					this.SendPropertyChanged("IsGestioneScontoTotale");
				}
			}
		}

		/// <summary>
		/// The DataContext subscribes here when it starts tracking an instance it loaded or
		/// attached. Other subscribers receive the same args object with an empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after the field has been updated, so handlers reading the property see the new
		/// value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The method is virtual, so a subclass can add behaviour. An override that neither raises
		/// the event nor calls the base hides changes from LINQ to SQL, because a type implementing
		/// INotifyPropertyChanging is expected to announce every change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, for example on a new object that is neither attached nor bound,
			// nothing is raised and the setter still stores the value.
			if ((this.PropertyChanging != null))
			{
				// Passes the shared args object, so no allocation takes place per change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called only after the backing field holds the new value, and only when the value
		/// actually changed, because every setter checks for equality first.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Skipped when nobody listens, so assigning properties on an unbound object costs only
			// the comparison and the store.
			if ((this.PropertyChanged != null))
			{
				// A new args object is created on each call so that it can carry the name of the
				// property that changed, which the shared PropertyChanging args cannot do.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
