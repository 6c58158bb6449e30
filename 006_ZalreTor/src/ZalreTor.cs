/*
 * Maps two SQL Server tables to LINQ to SQL entity classes whose property setters carry all the
 * behaviour. Each setter compares the new value with the stored field and, only if it differs,
 * raises PropertyChanging, stores the value and then raises PropertyChanged, so a change tracker
 * sees the state both before and after each edit. tabBarcode also holds four foreign-key columns,
 * each paired with an EntityRef. The raw key and the referenced entity are kept consistent: an
 * association setter updates both sides of the link and the key field together, and a key setter
 * refuses to run once its entity is loaded or assigned. tabProduttori has only plain columns and
 * no associations.
 */
namespace ZalreTor
{
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System;
	using System.ComponentModel;


	/// <summary>
	/// Rows are identified by BarCode alone. idArticolo and idVariante1 to idVariante3 are foreign
	/// keys, and each has a matching entity property further down.
	/// </summary>
	[Table(Name="dbo.tabBarcode")]
	public class tabBarcode : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging event raised by this class, so the
		/// event never says which property is about to change. Only PropertyChanged carries the
		/// property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _BarCode;

		/// <summary>
		/// Backing field for the key behind tabArticoli. The tabArticoli setter writes it directly,
		/// so it follows whatever article is attached.
		/// </summary>
		private int _idArticolo;

		private System.Nullable<System.DateTime> _DataCreaz;

		private System.Nullable<System.DateTime> _OraCreaz;

		private System.Nullable<System.DateTime> _DataAgg;

		private System.Nullable<System.DateTime> _OraAgg;

		private string _Locked;

		private string _FlagStato;

		private string _UtenteUltimoAccesso;

		/// <summary>
		/// The three variant keys pair up with shifted names: idVariante1 goes with
		/// tabAnagraficaVarianti, idVariante2 with tabAnagraficaVarianti1, and idVariante3 with
		/// tabAnagraficaVarianti2.
		/// </summary>
		private int _idVariante1;

		private int _idVariante2;

		private int _idVariante3;

		private System.Nullable<bool> _IsBarcodeScatola;

		private string _BarcodeConversione;

		private System.Nullable<double> _QtaConversione;

		private System.Nullable<bool> _NonVisibile;

		private System.Nullable<System.DateTime> _DataScadenza;

		private System.Nullable<bool> _Annullato;

		private System.Nullable<bool> _isNumSeriale;

		private System.Nullable<int> _idLotto;

		private string _CodiceLotto;

		private System.Nullable<double> _Giacenza;

		private System.Nullable<double> _Disponibile;

		/// <summary>
		/// While an EntityRef is still at its default, HasLoadedOrAssignedValue is false. That is
		/// the state in which the matching id property may still be written directly.
		/// </summary>
		private EntityRef<tabAnagraficaVarianti> _tabAnagraficaVarianti;

		private EntityRef<tabAnagraficaVarianti> _tabAnagraficaVarianti1;

		private EntityRef<tabAnagraficaVarianti> _tabAnagraficaVarianti2;

		private EntityRef<tabArticoli> _tabArticoli;

		/// <summary>
		/// Starts every reference empty, so a new row can have its ids set as plain numbers until
		/// an entity is attached or loaded.
		/// </summary>
		public tabBarcode()
		{
			this._tabAnagraficaVarianti = default(EntityRef<tabAnagraficaVarianti>);
			this._tabAnagraficaVarianti1 = default(EntityRef<tabAnagraficaVarianti>);
			this._tabAnagraficaVarianti2 = default(EntityRef<tabAnagraficaVarianti>);
			this._tabArticoli = default(EntityRef<tabArticoli>);
		}

		/// <summary>
		/// The primary key, limited to 30 characters. The setter checks neither length nor null, so
		/// an over-length or null value is only rejected by the database when it is saved.
		/// </summary>
		[Column(Storage="_BarCode", DbType="NVarChar(30) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string BarCode
		{
			get
			{
				return this._BarCode;
			}
			set
			{
				// Strings are compared by value here. Assigning an equal string raises no events,
				// so the change tracker does not see an edit.
				if ((this._BarCode != value))
				{
					// Changing is raised before the field is written and Changed after it. This
					// lets a listener read the old value first.
					this.SendPropertyChanging();
					this._BarCode = value;
					this.SendPropertyChanged("BarCode");
				}
			}
		}

		[Column(Storage="_idArticolo", DbType="Int NOT NULL")]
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
					// Once the article entity has been loaded or assigned, the key may only change
					// through the tabArticoli property. Writing the id directly would leave the
					// key and the entity out of step, so the setter throws instead.
					if (this._tabArticoli.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._idArticolo = value;
					this.SendPropertyChanged("idArticolo");
				}
			}
		}

		[Column(Storage="_DataCreaz", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataCreaz
		{
			get
			{
				return this._DataCreaz;
			}
			set
			{
				// This is a lifted Nullable comparison. Two nulls count as equal and raise
				// nothing, while null against any date counts as a change.
				if ((this._DataCreaz != value))
				{
					this.SendPropertyChanging();
					this._DataCreaz = value;
					this.SendPropertyChanged("DataCreaz");
				}
			}
		}

		[Column(Storage="_OraCreaz", DbType="DateTime")]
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

		[Column(Storage="_DataAgg", DbType="DateTime")]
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

		[Column(Storage="_OraAgg", DbType="DateTime")]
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

		[Column(Storage="_Locked", DbType="NVarChar(255)")]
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
		/// The column holds at most two characters. A longer value is accepted here and fails only
		/// when it is saved.
		/// </summary>
		[Column(Storage="_FlagStato", DbType="NVarChar(2)")]
		public string FlagStato
		{
			get
			{
				return this._FlagStato;
			}
			set
			{
				if ((this._FlagStato != value))
				{
					this.SendPropertyChanging();
					this._FlagStato = value;
					this.SendPropertyChanged("FlagStato");
				}
			}
		}

		[Column(Storage="_UtenteUltimoAccesso", DbType="NVarChar(255)")]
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

		[Column(Storage="_idVariante1", DbType="Int NOT NULL")]
		public int idVariante1
		{
			get
			{
				return this._idVariante1;
			}
			set
			{
				if ((this._idVariante1 != value))
				{
					// Guards idVariante1 against tabAnagraficaVarianti, not against
					// tabAnagraficaVarianti1, following the shifted pairing.
					if (this._tabAnagraficaVarianti.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._idVariante1 = value;
					this.SendPropertyChanged("idVariante1");
				}
			}
		}

		[Column(Storage="_idVariante2", DbType="Int NOT NULL")]
		public int idVariante2
		{
			get
			{
				return this._idVariante2;
			}
			set
			{
				if ((this._idVariante2 != value))
				{
					if (this._tabAnagraficaVarianti1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._idVariante2 = value;
					this.SendPropertyChanged("idVariante2");
				}
			}
		}

		[Column(Storage="_idVariante3", DbType="Int NOT NULL")]
		public int idVariante3
		{
			get
			{
				return this._idVariante3;
			}
			set
			{
				if ((this._idVariante3 != value))
				{
					if (this._tabAnagraficaVarianti2.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._idVariante3 = value;
					this.SendPropertyChanged("idVariante3");
				}
			}
		}

		[Column(Storage="_IsBarcodeScatola", DbType="Bit")]
		public System.Nullable<bool> IsBarcodeScatola
		{
			get
			{
				return this._IsBarcodeScatola;
			}
			set
			{
				if ((this._IsBarcodeScatola != value))
				{
					this.SendPropertyChanging();
					this._IsBarcodeScatola = value;
					this.SendPropertyChanged("IsBarcodeScatola");
				}
			}
		}

		/// <summary>
		/// Allows 60 characters, twice the 30 allowed for the BarCode key.
		/// </summary>
		[Column(Storage="_BarcodeConversione", DbType="NVarChar(60)")]
		public string BarcodeConversione
		{
			get
			{
				return this._BarcodeConversione;
			}
			set
			{
				if ((this._BarcodeConversione != value))
				{
					this.SendPropertyChanging();
					this._BarcodeConversione = value;
					this.SendPropertyChanged("BarcodeConversione");
				}
			}
		}

		[Column(Storage="_QtaConversione", DbType="Float")]
		public System.Nullable<double> QtaConversione
		{
			get
			{
				return this._QtaConversione;
			}
			set
			{
				// For doubles this is a lifted comparison. NaN compared with NaN is unequal, so
				// assigning NaN over a stored NaN raises both events every time.
				if ((this._QtaConversione != value))
				{
					this.SendPropertyChanging();
					this._QtaConversione = value;
					this.SendPropertyChanged("QtaConversione");
				}
			}
		}

		[Column(Storage="_NonVisibile", DbType="Bit")]
		public System.Nullable<bool> NonVisibile
		{
			get
			{
				return this._NonVisibile;
			}
			set
			{
				if ((this._NonVisibile != value))
				{
					this.SendPropertyChanging();
					this._NonVisibile = value;
					this.SendPropertyChanged("NonVisibile");
				}
			}
		}

		[Column(Storage="_DataScadenza", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataScadenza
		{
			get
			{
				return this._DataScadenza;
			}
			set
			{
				if ((this._DataScadenza != value))
				{
					this.SendPropertyChanging();
					this._DataScadenza = value;
					this.SendPropertyChanged("DataScadenza");
				}
			}
		}

		[Column(Storage="_Annullato", DbType="Bit")]
		public System.Nullable<bool> Annullato
		{
			get
			{
				return this._Annullato;
			}
			set
			{
				if ((this._Annullato != value))
				{
					this.SendPropertyChanging();
					this._Annullato = value;
					this.SendPropertyChanged("Annullato");
				}
			}
		}

		[Column(Storage="_isNumSeriale", DbType="Bit")]
		public System.Nullable<bool> isNumSeriale
		{
			get
			{
				return this._isNumSeriale;
			}
			set
			{
				if ((this._isNumSeriale != value))
				{
					this.SendPropertyChanging();
					this._isNumSeriale = value;
					this.SendPropertyChanged("isNumSeriale");
				}
			}
		}

		/// <summary>
		/// idLotto and CodiceLotto are plain columns with no association here. idLotto therefore
		/// has no foreign-key guard, and writing it never touches an entity reference.
		/// </summary>
		[Column(Storage="_idLotto", DbType="Int")]
		public System.Nullable<int> idLotto
		{
			get
			{
				return this._idLotto;
			}
			set
			{
				if ((this._idLotto != value))
				{
					this.SendPropertyChanging();
					this._idLotto = value;
					this.SendPropertyChanged("idLotto");
				}
			}
		}

		[Column(Storage="_CodiceLotto", DbType="NVarChar(100)")]
		public string CodiceLotto
		{
			get
			{
				return this._CodiceLotto;
			}
			set
			{
				if ((this._CodiceLotto != value))
				{
					this.SendPropertyChanging();
					this._CodiceLotto = value;
					this.SendPropertyChanged("CodiceLotto");
				}
			}
		}

		[Column(Storage="_Giacenza", DbType="Float")]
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

		[Column(Storage="_Disponibile", DbType="Float")]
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
		/// The setter does its work when the entity differs, or when nothing has been loaded or
		/// assigned yet. The second case lets assigning null mark the reference as assigned even
		/// though the entity was already null.
		/// </summary>
		[Association(Name="tabAnagraficaVarianti_tabBarcode", Storage="_tabAnagraficaVarianti", ThisKey="idVariante1", OtherKey="ID", IsForeignKey=true)]
		public tabAnagraficaVarianti tabAnagraficaVarianti
		{
			get
			{
				return this._tabAnagraficaVarianti.Entity;
			}
			set
			{
				tabAnagraficaVarianti previousValue = this._tabAnagraficaVarianti.Entity;
				if (((previousValue != value) 
							|| (this._tabAnagraficaVarianti.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. If removing the row from the old
						// collection leads back into this setter, it finds no previous entity left
						// to detach.
						this._tabAnagraficaVarianti.Entity = null;
						previousValue.tabBarcodes.Remove(this);
					}
					this._tabAnagraficaVarianti.Entity = value;
					if ((value != null))
					{
						// The new parent's collection gets this row first, and then the key is
						// copied from the parent's ID.
						value.tabBarcodes.Add(this);
						// The backing field is written rather than idVariante1. The property
						// setter would throw now that the reference holds a value, and it would
						// also raise a separate idVariante1 notification.
						this._idVariante1 = value.ID;
					}
					else
					{
						// Detaching sets the key to 0. The column is NOT NULL, so a save would
						// write 0 unless another variant is attached first.
						this._idVariante1 = default(int);
					}
					this.SendPropertyChanged("tabAnagraficaVarianti");
				}
			}
		}

		[Association(Name="tabAnagraficaVarianti_tabBarcode1", Storage="_tabAnagraficaVarianti1", ThisKey="idVariante2", OtherKey="ID", IsForeignKey=true)]
		public tabAnagraficaVarianti tabAnagraficaVarianti1
		{
			get
			{
				return this._tabAnagraficaVarianti1.Entity;
			}
			set
			{
				tabAnagraficaVarianti previousValue = this._tabAnagraficaVarianti1.Entity;
				if (((previousValue != value) 
							|| (this._tabAnagraficaVarianti1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tabAnagraficaVarianti1.Entity = null;
						// The second variant association keeps its own collection on the parent,
						// tabBarcodes1. The same row can therefore sit in a different parent's
						// list for each variant slot.
						previousValue.tabBarcodes1.Remove(this);
					}
					this._tabAnagraficaVarianti1.Entity = value;
					if ((value != null))
					{
						value.tabBarcodes1.Add(this);
						this._idVariante2 = value.ID;
					}
					else
					{
						this._idVariante2 = default(int);
					}
					this.SendPropertyChanged("tabAnagraficaVarianti1");
				}
			}
		}

		[Association(Name="tabAnagraficaVarianti_tabBarcode2", Storage="_tabAnagraficaVarianti2", ThisKey="idVariante3", OtherKey="ID", IsForeignKey=true)]
		public tabAnagraficaVarianti tabAnagraficaVarianti2
		{
			get
			{
				return this._tabAnagraficaVarianti2.Entity;
			}
			set
			{
				tabAnagraficaVarianti previousValue = this._tabAnagraficaVarianti2.Entity;
				if (((previousValue != value) 
							|| (this._tabAnagraficaVarianti2.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tabAnagraficaVarianti2.Entity = null;
						// Unlinks the row from tabBarcodes2, which tracks only the third variant
						// slot.
						previousValue.tabBarcodes2.Remove(this);
					}
					this._tabAnagraficaVarianti2.Entity = value;
					if ((value != null))
					{
						value.tabBarcodes2.Add(this);
						this._idVariante3 = value.ID;
					}
					else
					{
						this._idVariante3 = default(int);
					}
					this.SendPropertyChanged("tabAnagraficaVarianti2");
				}
			}
		}

		/// <summary>
		/// Joins idArticolo here to idArticolo on tabArticoli, the one association that does not
		/// use ID on the other side.
		/// </summary>
		[Association(Name="tabArticoli_tabBarcode", Storage="_tabArticoli", ThisKey="idArticolo", OtherKey="idArticolo", IsForeignKey=true)]
		public tabArticoli tabArticoli
		{
			get
			{
				return this._tabArticoli.Entity;
			}
			set
			{
				tabArticoli previousValue = this._tabArticoli.Entity;
				if (((previousValue != value) 
							|| (this._tabArticoli.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tabArticoli.Entity = null;
						previousValue.tabBarcodes.Remove(this);
					}
					this._tabArticoli.Entity = value;
					if ((value != null))
					{
						value.tabBarcodes.Add(this);
						// The key is taken from the article's own idArticolo. For example,
						// attaching an article whose idArticolo is 42 stores 42 here and raises
						// only the tabArticoli notification.
						this._idArticolo = value.idArticolo;
					}
					else
					{
						// Detaching the article stores 0 in a NOT NULL column, the same way the
						// variant setters do.
						this._idArticolo = default(int);
					}
					this.SendPropertyChanged("tabArticoli");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises nothing when no listener is attached, so edits on an untracked instance cost only
		/// the field write. The method is virtual, so a subclass can replace how notifications go
		/// out.
		/// </summary>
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
				// Unlike the changing event, every call allocates fresh arguments carrying the
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// A flat table with IdProduttore as its key. No association is mapped, so every setter follows
	/// the same compare, notify, store and notify pattern without any guard.
	/// </summary>
	[Table(Name="dbo.tabProduttori")]
	public class tabProduttori : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same empty-name arguments as in tabBarcode, held separately by this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdProduttore;

		private string _Produttore;

		private string _CodiceProduttore;

		private string _Locked;

		private System.Nullable<System.DateTime> _DataCreaz;

		private System.Nullable<System.DateTime> _OraCreaz;

		private System.Nullable<System.DateTime> _DataAgg;

		private System.Nullable<System.DateTime> _OraAgg;

		private string _UtenteUltimoAccesso;

		/// <summary>
		/// There are no entity references to set up, so construction leaves every field at its
		/// default.
		/// </summary>
		public tabProduttori()
		{
		}

		/// <summary>
		/// The key is not marked as generated by the database. The caller must therefore supply the
		/// value before inserting a new row, and a new instance starts at 0.
		/// </summary>
		[Column(Storage="_IdProduttore", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdProduttore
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

		[Column(Storage="_Produttore", DbType="NVarChar(100)")]
		public string Produttore
		{
			get
			{
				return this._Produttore;
			}
			set
			{
				if ((this._Produttore != value))
				{
					this.SendPropertyChanging();
					this._Produttore = value;
					this.SendPropertyChanged("Produttore");
				}
			}
		}

		/// <summary>
		/// The code and the name share the same 100-character limit, and neither setter checks it.
		/// </summary>
		[Column(Storage="_CodiceProduttore", DbType="NVarChar(100)")]
		public string CodiceProduttore
		{
			get
			{
				return this._CodiceProduttore;
			}
			set
			{
				if ((this._CodiceProduttore != value))
				{
					this.SendPropertyChanging();
					this._CodiceProduttore = value;
					this.SendPropertyChanged("CodiceProduttore");
				}
			}
		}

		[Column(Storage="_Locked", DbType="NVarChar(255)")]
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
		/// Creation and update each use two DateTime columns, one mapped as DataCreaz or DataAgg
		/// and one as OraCreaz or OraAgg. Nothing here keeps a pair consistent or stamps them on
		/// save.
		/// </summary>
		[Column(Storage="_DataCreaz", DbType="DateTime")]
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

		[Column(Storage="_OraCreaz", DbType="DateTime")]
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

		[Column(Storage="_DataAgg", DbType="DateTime")]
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

		[Column(Storage="_OraAgg", DbType="DateTime")]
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
		/// Plain text up to 255 characters. Nothing in this class fills it in automatically.
		/// </summary>
		[Column(Storage="_UtenteUltimoAccesso", DbType="NVarChar(255)")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Behaves as in tabBarcode: it is skipped without listeners, and the empty-name arguments
		/// mean listeners cannot tell which property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the name given by each setter. A caller overriding this method receives exactly
		/// the property names used in the setters above.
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
#pragma warning restore 1591
