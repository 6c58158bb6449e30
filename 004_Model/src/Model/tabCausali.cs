/*
 * Maps rows of the dbo.tabCausali table to tabCausali objects for LINQ to SQL. Each public
 * property stands for one column, and its ColumnAttribute names the SQL type and the private field
 * that LINQ to SQL reads and writes directly. Every setter follows the same path: it stops if the
 * new value equals the stored one. Otherwise it calls the partial Changing hook with the new
 * value, raises PropertyChanging, stores the value, raises PropertyChanged with the property name
 * and then calls the partial Changed hook. The two events let a DataContext track changes for
 * updates and let bound UI refresh.
 */
namespace Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabCausali")]
	public partial class tabCausali : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// One static instance is shared by all tabCausali objects and reused for every
		/// PropertyChanging event. Its property name is empty, so listeners learn that something is
		/// about to change but not which property, unlike PropertyChanged, which carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field of the key column. Because the attribute names it as Storage, LINQ to SQL
		/// fills it directly when loading a row, so loading raises no events and calls no hooks.
		/// </summary>
		private int _IdCausale;
		
		private string _Causale;
		
		private string _CausaleMovimentoSecondario;
		
		private string _TipoCausale;
		
		private string _TipoMovimento;
		
		private string _Memo;
		
		/// <summary>
		/// Fields for Bit NOT NULL columns are plain bool. A new object therefore starts with false
		/// in each of them, and false is what gets inserted unless a caller sets them.
		/// </summary>
		private bool _Gestionale;
		
		private bool _Ddt;
		
		private bool _Fatture;
		
		private bool _RiferimentoDDT;
		
		private bool _Magazzino;
		
		private bool _Cliente;
		
		private bool _FlagVendita;
		
		private bool _CausaleDiSistema;
		
		/// <summary>
		/// SmallInt columns map to short?, so the type itself limits values to -32768 through
		/// 32767. Null here stands for SQL NULL, which is not the same as 0.
		/// </summary>
		private System.Nullable<short> _StatFatturato;
		
		private System.Nullable<short> _StatVendutoCassa;
		
		private System.Nullable<short> _StatAcquistato;
		
		/// <summary>
		/// Nullable Bit columns have three states, null, false and true. Code reading them must
		/// handle null on its own, for example with GetValueOrDefault() or a comparison such as ==
		/// true.
		/// </summary>
		private System.Nullable<bool> _MovimentaDistinta;
		
		private System.Nullable<bool> _IsMagDestinazionePrincipale;
		
		private System.Nullable<bool> _AggiornaCosti;
		
		private System.Nullable<int> _IdMagazzinoPartenza;
		
		private System.Nullable<int> _IdMagazzinoDestinazione;
		
		private System.Nullable<System.DateTime> _dataAgg;
		
		private System.Nullable<bool> _Preventivo;
		
		private System.Nullable<bool> _CausalePrincipale;
		
		private string _UtenteUltimoAccesso;
		
		private System.Nullable<bool> _isPredefinita;
		
		private string _GestioneVuoti;
		
		private System.Nullable<bool> _AggiornaPrezziAcquisto;
		
		private System.Nullable<bool> _Nascosta;
		
		private string _CausaleEsterna;
		
		private string _CausaleEsternaTrasporto;
		
		private System.Nullable<bool> _isMovimentaCodiceSN;
		
		private System.Nullable<bool> _OC;
		
		private string _TipoDocumentoPA;
		
		private System.Nullable<bool> _ConcorrePMA;
		
		private bool _CausaleDiContoVendita;
		
		private System.Nullable<int> _DescriptionID;
		
		private System.Nullable<bool> _IsCausaleDaValidare;
		
		private string _ReportPredefinito;
		
		private System.Nullable<int> _TipoTrasformazione;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Under C# partial-method rules, each declaration here is an optional hook. When it has no
    /// implementing declaration, the call and the evaluation of its arguments disappear, so the
    /// setters pay nothing for them.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Changing hooks receive the proposed value while the field still holds the old one. Throwing
    /// from a hook stops the assignment before any event fires, which makes it the place for
    /// validation.
    /// </summary>
    partial void OnIdCausaleChanging(int value);
    partial void OnIdCausaleChanged();
    partial void OnCausaleChanging(string value);
    partial void OnCausaleChanged();
    partial void OnCausaleMovimentoSecondarioChanging(string value);
    partial void OnCausaleMovimentoSecondarioChanged();
    partial void OnTipoCausaleChanging(string value);
    partial void OnTipoCausaleChanged();
    partial void OnTipoMovimentoChanging(string value);
    partial void OnTipoMovimentoChanged();
    partial void OnMemoChanging(string value);
    partial void OnMemoChanged();
    partial void OnGestionaleChanging(bool value);
    partial void OnGestionaleChanged();
    partial void OnDdtChanging(bool value);
    partial void OnDdtChanged();
    partial void OnFattureChanging(bool value);
    partial void OnFattureChanged();
    partial void OnRiferimentoDDTChanging(bool value);
    partial void OnRiferimentoDDTChanged();
    partial void OnMagazzinoChanging(bool value);
    partial void OnMagazzinoChanged();
    partial void OnClienteChanging(bool value);
    partial void OnClienteChanged();
    partial void OnFlagVenditaChanging(bool value);
    partial void OnFlagVenditaChanged();
    partial void OnCausaleDiSistemaChanging(bool value);
    partial void OnCausaleDiSistemaChanged();
    partial void OnStatFatturatoChanging(System.Nullable<short> value);
    partial void OnStatFatturatoChanged();
    partial void OnStatVendutoCassaChanging(System.Nullable<short> value);
    partial void OnStatVendutoCassaChanged();
    partial void OnStatAcquistatoChanging(System.Nullable<short> value);
    partial void OnStatAcquistatoChanged();
    partial void OnMovimentaDistintaChanging(System.Nullable<bool> value);
    partial void OnMovimentaDistintaChanged();
    partial void OnIsMagDestinazionePrincipaleChanging(System.Nullable<bool> value);
    partial void OnIsMagDestinazionePrincipaleChanged();
    partial void OnAggiornaCostiChanging(System.Nullable<bool> value);
    partial void OnAggiornaCostiChanged();
    partial void OnIdMagazzinoPartenzaChanging(System.Nullable<int> value);
    partial void OnIdMagazzinoPartenzaChanged();
    partial void OnIdMagazzinoDestinazioneChanging(System.Nullable<int> value);
    partial void OnIdMagazzinoDestinazioneChanged();
    partial void OndataAggChanging(System.Nullable<System.DateTime> value);
    partial void OndataAggChanged();
    partial void OnPreventivoChanging(System.Nullable<bool> value);
    partial void OnPreventivoChanged();
    partial void OnCausalePrincipaleChanging(System.Nullable<bool> value);
    partial void OnCausalePrincipaleChanged();
    partial void OnUtenteUltimoAccessoChanging(string value);
    partial void OnUtenteUltimoAccessoChanged();
    partial void OnisPredefinitaChanging(System.Nullable<bool> value);
    partial void OnisPredefinitaChanged();
    partial void OnGestioneVuotiChanging(string value);
    partial void OnGestioneVuotiChanged();
    partial void OnAggiornaPrezziAcquistoChanging(System.Nullable<bool> value);
    partial void OnAggiornaPrezziAcquistoChanged();
    partial void OnNascostaChanging(System.Nullable<bool> value);
    partial void OnNascostaChanged();
    partial void OnCausaleEsternaChanging(string value);
    partial void OnCausaleEsternaChanged();
    partial void OnCausaleEsternaTrasportoChanging(string value);
    partial void OnCausaleEsternaTrasportoChanged();
    partial void OnisMovimentaCodiceSNChanging(System.Nullable<bool> value);
    partial void OnisMovimentaCodiceSNChanged();
    partial void OnOCChanging(System.Nullable<bool> value);
    partial void OnOCChanged();
    partial void OnTipoDocumentoPAChanging(string value);
    partial void OnTipoDocumentoPAChanged();
    partial void OnConcorrePMAChanging(System.Nullable<bool> value);
    partial void OnConcorrePMAChanged();
    partial void OnCausaleDiContoVenditaChanging(bool value);
    partial void OnCausaleDiContoVenditaChanged();
    partial void OnDescriptionIDChanging(System.Nullable<int> value);
    partial void OnDescriptionIDChanged();
    partial void OnIsCausaleDaValidareChanging(System.Nullable<bool> value);
    partial void OnIsCausaleDaValidareChanged();
    partial void OnReportPredefinitoChanging(string value);
    partial void OnReportPredefinitoChanged();
    partial void OnTipoTrasformazioneChanging(System.Nullable<int> value);
    partial void OnTipoTrasformazioneChanged();
    #endregion
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor and also uses it when it materializes
		/// rows. OnCreated therefore runs for loaded objects too, before the storage fields receive
		/// the column values.
		/// </summary>
		public tabCausali()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IdCausale is the only key column and is not marked IsDbGenerated. The caller must assign
		/// a value that is unique in the table before insert, otherwise the default 0 is sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCausale", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdCausale
		{
			get
			{
				return this._IdCausale;
			}
			set
			{
				// An assignment of the value already stored does nothing: no hook, no event.
				// Setting 5 twice raises the events only the first time.
				if ((this._IdCausale != value))
				{
					// This runs first so that a hook can reject the value before listeners hear
					// about a change.
					this.OnIdCausaleChanging(value);
					// PropertyChanging fires before the field is written, so a handler reading
					// IdCausale at this point still sees the old value.
					this.SendPropertyChanging();
					this._IdCausale = value;
					// The literal must match the property name exactly, since binding and
					// listeners compare against it. It has to change together with any rename of
					// the property.
					this.SendPropertyChanged("IdCausale");
					// This runs last, after all PropertyChanged handlers, so the hook sees the new
					// value already stored.
					this.OnIdCausaleChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(200) allows NULL. The setter accepts strings of any length, so only the column
		/// limits it when the row is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Causale", DbType="NVarChar(200)")]
		public string Causale
		{
			get
			{
				return this._Causale;
			}
			set
			{
				// For strings, != compares contents ordinally and case-sensitively. Changing null
				// to "" or "A" to "a" counts as a change and raises both events.
				if ((this._Causale != value))
				{
					this.OnCausaleChanging(value);
					this.SendPropertyChanging();
					this._Causale = value;
					this.SendPropertyChanged("Causale");
					this.OnCausaleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CausaleMovimentoSecondario", DbType="NVarChar(200)")]
		public string CausaleMovimentoSecondario
		{
			get
			{
				return this._CausaleMovimentoSecondario;
			}
			set
			{
				if ((this._CausaleMovimentoSecondario != value))
				{
					this.OnCausaleMovimentoSecondarioChanging(value);
					this.SendPropertyChanging();
					this._CausaleMovimentoSecondario = value;
					this.SendPropertyChanged("CausaleMovimentoSecondario");
					this.OnCausaleMovimentoSecondarioChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(60). The setter does not trim or check the length of the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoCausale", DbType="NVarChar(60)")]
		public string TipoCausale
		{
			get
			{
				return this._TipoCausale;
			}
			set
			{
				if ((this._TipoCausale != value))
				{
					this.OnTipoCausaleChanging(value);
					this.SendPropertyChanging();
					this._TipoCausale = value;
					this.SendPropertyChanged("TipoCausale");
					this.OnTipoCausaleChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(2) holds at most two characters. The setter accepts longer strings, so the
		/// mismatch surfaces only when the database receives the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoMovimento", DbType="NVarChar(2)")]
		public string TipoMovimento
		{
			get
			{
				return this._TipoMovimento;
			}
			set
			{
				if ((this._TipoMovimento != value))
				{
					this.OnTipoMovimentoChanging(value);
					this.SendPropertyChanging();
					this._TipoMovimento = value;
					this.SendPropertyChanged("TipoMovimento");
					this.OnTipoMovimentoChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no practical length limit, and null maps to SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(MAX)")]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.OnMemoChanging(value);
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
					this.OnMemoChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so this property can never send NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gestionale", DbType="Bit NOT NULL")]
		public bool Gestionale
		{
			get
			{
				return this._Gestionale;
			}
			set
			{
				if ((this._Gestionale != value))
				{
					this.OnGestionaleChanging(value);
					this.SendPropertyChanging();
					this._Gestionale = value;
					this.SendPropertyChanged("Gestionale");
					this.OnGestionaleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ddt", DbType="Bit NOT NULL")]
		public bool Ddt
		{
			get
			{
				return this._Ddt;
			}
			set
			{
				if ((this._Ddt != value))
				{
					this.OnDdtChanging(value);
					this.SendPropertyChanging();
					this._Ddt = value;
					this.SendPropertyChanged("Ddt");
					this.OnDdtChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatture", DbType="Bit NOT NULL")]
		public bool Fatture
		{
			get
			{
				return this._Fatture;
			}
			set
			{
				if ((this._Fatture != value))
				{
					this.OnFattureChanging(value);
					this.SendPropertyChanging();
					this._Fatture = value;
					this.SendPropertyChanged("Fatture");
					this.OnFattureChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RiferimentoDDT", DbType="Bit NOT NULL")]
		public bool RiferimentoDDT
		{
			get
			{
				return this._RiferimentoDDT;
			}
			set
			{
				if ((this._RiferimentoDDT != value))
				{
					this.OnRiferimentoDDTChanging(value);
					this.SendPropertyChanging();
					this._RiferimentoDDT = value;
					this.SendPropertyChanged("RiferimentoDDT");
					this.OnRiferimentoDDTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Magazzino", DbType="Bit NOT NULL")]
		public bool Magazzino
		{
			get
			{
				return this._Magazzino;
			}
			set
			{
				if ((this._Magazzino != value))
				{
					this.OnMagazzinoChanging(value);
					this.SendPropertyChanging();
					this._Magazzino = value;
					this.SendPropertyChanged("Magazzino");
					this.OnMagazzinoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cliente", DbType="Bit NOT NULL")]
		public bool Cliente
		{
			get
			{
				return this._Cliente;
			}
			set
			{
				if ((this._Cliente != value))
				{
					this.OnClienteChanging(value);
					this.SendPropertyChanging();
					this._Cliente = value;
					this.SendPropertyChanged("Cliente");
					this.OnClienteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlagVendita", DbType="Bit NOT NULL")]
		public bool FlagVendita
		{
			get
			{
				return this._FlagVendita;
			}
			set
			{
				if ((this._FlagVendita != value))
				{
					this.OnFlagVenditaChanging(value);
					this.SendPropertyChanging();
					this._FlagVendita = value;
					this.SendPropertyChanged("FlagVendita");
					this.OnFlagVenditaChanged();
				}
			}
		}
		
		/// <summary>
		/// Like the other Bit NOT NULL columns, this property holds only true or false, and false
		/// is the default for a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CausaleDiSistema", DbType="Bit NOT NULL")]
		public bool CausaleDiSistema
		{
			get
			{
				return this._CausaleDiSistema;
			}
			set
			{
				if ((this._CausaleDiSistema != value))
				{
					this.OnCausaleDiSistemaChanging(value);
					this.SendPropertyChanging();
					this._CausaleDiSistema = value;
					this.SendPropertyChanged("CausaleDiSistema");
					this.OnCausaleDiSistemaChanged();
				}
			}
		}
		
		/// <summary>
		/// The SmallInt column accepts NULL, so the property is short? rather than short.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatFatturato", DbType="SmallInt")]
		public System.Nullable<short> StatFatturato
		{
			get
			{
				return this._StatFatturato;
			}
			set
			{
				// Lifted != on short? treats null and 0 as different, so switching between them
				// raises the events. Two nulls count as equal.
				if ((this._StatFatturato != value))
				{
					this.OnStatFatturatoChanging(value);
					this.SendPropertyChanging();
					this._StatFatturato = value;
					this.SendPropertyChanged("StatFatturato");
					this.OnStatFatturatoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatVendutoCassa", DbType="SmallInt")]
		public System.Nullable<short> StatVendutoCassa
		{
			get
			{
				return this._StatVendutoCassa;
			}
			set
			{
				if ((this._StatVendutoCassa != value))
				{
					this.OnStatVendutoCassaChanging(value);
					this.SendPropertyChanging();
					this._StatVendutoCassa = value;
					this.SendPropertyChanged("StatVendutoCassa");
					this.OnStatVendutoCassaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatAcquistato", DbType="SmallInt")]
		public System.Nullable<short> StatAcquistato
		{
			get
			{
				return this._StatAcquistato;
			}
			set
			{
				if ((this._StatAcquistato != value))
				{
					this.OnStatAcquistatoChanging(value);
					this.SendPropertyChanging();
					this._StatAcquistato = value;
					this.SendPropertyChanged("StatAcquistato");
					this.OnStatAcquistatoChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit columns without NOT NULL map to bool?, which allows the third, null state.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MovimentaDistinta", DbType="Bit")]
		public System.Nullable<bool> MovimentaDistinta
		{
			get
			{
				return this._MovimentaDistinta;
			}
			set
			{
				// For bool?, null != false is true, so replacing null with false counts as a
				// change and notifies listeners.
				if ((this._MovimentaDistinta != value))
				{
					this.OnMovimentaDistintaChanging(value);
					this.SendPropertyChanging();
					this._MovimentaDistinta = value;
					this.SendPropertyChanged("MovimentaDistinta");
					this.OnMovimentaDistintaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMagDestinazionePrincipale", DbType="Bit")]
		public System.Nullable<bool> IsMagDestinazionePrincipale
		{
			get
			{
				return this._IsMagDestinazionePrincipale;
			}
			set
			{
				if ((this._IsMagDestinazionePrincipale != value))
				{
					this.OnIsMagDestinazionePrincipaleChanging(value);
					this.SendPropertyChanging();
					this._IsMagDestinazionePrincipale = value;
					this.SendPropertyChanged("IsMagDestinazionePrincipale");
					this.OnIsMagDestinazionePrincipaleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AggiornaCosti", DbType="Bit")]
		public System.Nullable<bool> AggiornaCosti
		{
			get
			{
				return this._AggiornaCosti;
			}
			set
			{
				if ((this._AggiornaCosti != value))
				{
					this.OnAggiornaCostiChanging(value);
					this.SendPropertyChanging();
					this._AggiornaCosti = value;
					this.SendPropertyChanged("AggiornaCosti");
					this.OnAggiornaCostiChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain nullable Int column. No association attribute is declared on this class, so it
		/// exposes no navigation to another entity and holds only the number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdMagazzinoPartenza", DbType="Int")]
		public System.Nullable<int> IdMagazzinoPartenza
		{
			get
			{
				return this._IdMagazzinoPartenza;
			}
			set
			{
				if ((this._IdMagazzinoPartenza != value))
				{
					this.OnIdMagazzinoPartenzaChanging(value);
					this.SendPropertyChanging();
					this._IdMagazzinoPartenza = value;
					this.SendPropertyChanged("IdMagazzinoPartenza");
					this.OnIdMagazzinoPartenzaChanged();
				}
			}
		}
		
		/// <summary>
		/// Same mapping as IdMagazzinoPartenza: a nullable int with no association attribute, and
		/// no check that the number exists anywhere.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdMagazzinoDestinazione", DbType="Int")]
		public System.Nullable<int> IdMagazzinoDestinazione
		{
			get
			{
				return this._IdMagazzinoDestinazione;
			}
			set
			{
				if ((this._IdMagazzinoDestinazione != value))
				{
					this.OnIdMagazzinoDestinazioneChanging(value);
					this.SendPropertyChanging();
					this._IdMagazzinoDestinazione = value;
					this.SendPropertyChanged("IdMagazzinoDestinazione");
					this.OnIdMagazzinoDestinazioneChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Server datetime covers only 1753-01-01 through 9999-12-31 and rounds to about 3.33
		/// ms. DateTime.MinValue fails on submit, and a reloaded value can differ slightly from the
		/// one assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataAgg", DbType="DateTime")]
		public System.Nullable<System.DateTime> dataAgg
		{
			get
			{
				return this._dataAgg;
			}
			set
			{
				// DateTime equality compares only ticks and ignores Kind. Assigning the same
				// instant with a different Kind raises no events and keeps the old Kind.
				if ((this._dataAgg != value))
				{
					this.OndataAggChanging(value);
					this.SendPropertyChanging();
					this._dataAgg = value;
					this.SendPropertyChanged("dataAgg");
					this.OndataAggChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Preventivo", DbType="Bit")]
		public System.Nullable<bool> Preventivo
		{
			get
			{
				return this._Preventivo;
			}
			set
			{
				if ((this._Preventivo != value))
				{
					this.OnPreventivoChanging(value);
					this.SendPropertyChanging();
					this._Preventivo = value;
					this.SendPropertyChanged("Preventivo");
					this.OnPreventivoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CausalePrincipale", DbType="Bit")]
		public System.Nullable<bool> CausalePrincipale
		{
			get
			{
				return this._CausalePrincipale;
			}
			set
			{
				if ((this._CausalePrincipale != value))
				{
					this.OnCausalePrincipaleChanging(value);
					this.SendPropertyChanging();
					this._CausalePrincipale = value;
					this.SendPropertyChanged("CausalePrincipale");
					this.OnCausalePrincipaleChanged();
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class fills this column or dataAgg on its own. They change only when a
		/// caller assigns them.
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
					this.OnUtenteUltimoAccessoChanging(value);
					this.SendPropertyChanging();
					this._UtenteUltimoAccesso = value;
					this.SendPropertyChanged("UtenteUltimoAccesso");
					this.OnUtenteUltimoAccessoChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable Bit column. The lowercase property name must stay as written, because the
		/// string in SendPropertyChanged and the hook names use it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPredefinita", DbType="Bit")]
		public System.Nullable<bool> isPredefinita
		{
			get
			{
				return this._isPredefinita;
			}
			set
			{
				if ((this._isPredefinita != value))
				{
					this.OnisPredefinitaChanging(value);
					this.SendPropertyChanging();
					this._isPredefinita = value;
					this.SendPropertyChanged("isPredefinita");
					this.OnisPredefinitaChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(2), the same two-character limit as TipoMovimento, also not checked by the
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GestioneVuoti", DbType="NVarChar(2)")]
		public string GestioneVuoti
		{
			get
			{
				return this._GestioneVuoti;
			}
			set
			{
				if ((this._GestioneVuoti != value))
				{
					this.OnGestioneVuotiChanging(value);
					this.SendPropertyChanging();
					this._GestioneVuoti = value;
					this.SendPropertyChanged("GestioneVuoti");
					this.OnGestioneVuotiChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AggiornaPrezziAcquisto", DbType="Bit")]
		public System.Nullable<bool> AggiornaPrezziAcquisto
		{
			get
			{
				return this._AggiornaPrezziAcquisto;
			}
			set
			{
				if ((this._AggiornaPrezziAcquisto != value))
				{
					this.OnAggiornaPrezziAcquistoChanging(value);
					this.SendPropertyChanging();
					this._AggiornaPrezziAcquisto = value;
					this.SendPropertyChanged("AggiornaPrezziAcquisto");
					this.OnAggiornaPrezziAcquistoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nascosta", DbType="Bit")]
		public System.Nullable<bool> Nascosta
		{
			get
			{
				return this._Nascosta;
			}
			set
			{
				if ((this._Nascosta != value))
				{
					this.OnNascostaChanging(value);
					this.SendPropertyChanging();
					this._Nascosta = value;
					this.SendPropertyChanged("Nascosta");
					this.OnNascostaChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(200) with NULL allowed, checked only by the column on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CausaleEsterna", DbType="NVarChar(200)")]
		public string CausaleEsterna
		{
			get
			{
				return this._CausaleEsterna;
			}
			set
			{
				if ((this._CausaleEsterna != value))
				{
					this.OnCausaleEsternaChanging(value);
					this.SendPropertyChanging();
					this._CausaleEsterna = value;
					this.SendPropertyChanged("CausaleEsterna");
					this.OnCausaleEsternaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CausaleEsternaTrasporto", DbType="NVarChar(200)")]
		public string CausaleEsternaTrasporto
		{
			get
			{
				return this._CausaleEsternaTrasporto;
			}
			set
			{
				if ((this._CausaleEsternaTrasporto != value))
				{
					this.OnCausaleEsternaTrasportoChanging(value);
					this.SendPropertyChanging();
					this._CausaleEsternaTrasporto = value;
					this.SendPropertyChanged("CausaleEsternaTrasporto");
					this.OnCausaleEsternaTrasportoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isMovimentaCodiceSN", DbType="Bit")]
		public System.Nullable<bool> isMovimentaCodiceSN
		{
			get
			{
				return this._isMovimentaCodiceSN;
			}
			set
			{
				if ((this._isMovimentaCodiceSN != value))
				{
					this.OnisMovimentaCodiceSNChanging(value);
					this.SendPropertyChanging();
					this._isMovimentaCodiceSN = value;
					this.SendPropertyChanged("isMovimentaCodiceSN");
					this.OnisMovimentaCodiceSNChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OC", DbType="Bit")]
		public System.Nullable<bool> OC
		{
			get
			{
				return this._OC;
			}
			set
			{
				if ((this._OC != value))
				{
					this.OnOCChanging(value);
					this.SendPropertyChanging();
					this._OC = value;
					this.SendPropertyChanged("OC");
					this.OnOCChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX) is non-Unicode. Characters outside the database code page may not survive a
		/// round trip, unlike the NVarChar columns of this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoDocumentoPA", DbType="VarChar(MAX)")]
		public string TipoDocumentoPA
		{
			get
			{
				return this._TipoDocumentoPA;
			}
			set
			{
				if ((this._TipoDocumentoPA != value))
				{
					this.OnTipoDocumentoPAChanging(value);
					this.SendPropertyChanging();
					this._TipoDocumentoPA = value;
					this.SendPropertyChanged("TipoDocumentoPA");
					this.OnTipoDocumentoPAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConcorrePMA", DbType="Bit")]
		public System.Nullable<bool> ConcorrePMA
		{
			get
			{
				return this._ConcorrePMA;
			}
			set
			{
				if ((this._ConcorrePMA != value))
				{
					this.OnConcorrePMAChanging(value);
					this.SendPropertyChanging();
					this._ConcorrePMA = value;
					this.SendPropertyChanged("ConcorrePMA");
					this.OnConcorrePMAChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL, so it starts false on a new object even though it is declared among
		/// nullable columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CausaleDiContoVendita", DbType="Bit NOT NULL")]
		public bool CausaleDiContoVendita
		{
			get
			{
				return this._CausaleDiContoVendita;
			}
			set
			{
				if ((this._CausaleDiContoVendita != value))
				{
					this.OnCausaleDiContoVenditaChanging(value);
					this.SendPropertyChanging();
					this._CausaleDiContoVendita = value;
					this.SendPropertyChanged("CausaleDiContoVendita");
					this.OnCausaleDiContoVenditaChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int with no association attribute. Its setter compares values with lifted !=,
		/// so null and 0 count as different.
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
					this.OnDescriptionIDChanging(value);
					this.SendPropertyChanging();
					this._DescriptionID = value;
					this.SendPropertyChanged("DescriptionID");
					this.OnDescriptionIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCausaleDaValidare", DbType="Bit")]
		public System.Nullable<bool> IsCausaleDaValidare
		{
			get
			{
				return this._IsCausaleDaValidare;
			}
			set
			{
				if ((this._IsCausaleDaValidare != value))
				{
					this.OnIsCausaleDaValidareChanging(value);
					this.SendPropertyChanging();
					this._IsCausaleDaValidare = value;
					this.SendPropertyChanged("IsCausaleDaValidare");
					this.OnIsCausaleDaValidareChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(255). The setter stores the string as given and does not check it against
		/// anything.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportPredefinito", DbType="NVarChar(255)")]
		public string ReportPredefinito
		{
			get
			{
				return this._ReportPredefinito;
			}
			set
			{
				if ((this._ReportPredefinito != value))
				{
					this.OnReportPredefinitoChanging(value);
					this.SendPropertyChanging();
					this._ReportPredefinito = value;
					this.SendPropertyChanged("ReportPredefinito");
					this.OnReportPredefinitoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int. The class defines no fixed set of allowed values, so any int or null is
		/// accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoTrasformazione", DbType="Int")]
		public System.Nullable<int> TipoTrasformazione
		{
			get
			{
				return this._TipoTrasformazione;
			}
			set
			{
				if ((this._TipoTrasformazione != value))
				{
					this.OnTipoTrasformazioneChanging(value);
					this.SendPropertyChanging();
					this._TipoTrasformazione = value;
					this.SendPropertyChanged("TipoTrasformazione");
					this.OnTipoTrasformazioneChanged();
				}
			}
		}
		
		/// <summary>
		/// The DataContext subscribes to this event to learn that a tracked object is about to
		/// change. Each setter raises it only when the value actually differs.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can change how notifications are sent. Each setter calls it just
		/// before writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared empty-name args are passed every time, so no allocation happens per
				// change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is written, with the property name. A new args object is created
		/// for each notification.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
	}
}
