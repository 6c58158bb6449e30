namespace ZalreTor {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="due_core.CultureInfoDefinitions")]
	public class CultureInfoDefinition : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _CultureName;
		
		private string _LanguageCode2;
		
		private string _CountryRegion2;
		
		private string _DisplayName;
		
		private string _EnglishName;
		
		private string _NativeName;
		
		private string _SimpleDisplayName;
		
		private string _SimpleEnglishName;
		
		private string _SimpleNativeName;
		
		private System.DateTime _CreatedOn;
		
		private int _CreatedBy;
		
		private System.DateTime _UpdatedOn;
		
		private int _UpdatedBy;

		private EntitySet<I18NData> _I18NDatas;

		public CultureInfoDefinition()
		{
			this._I18NDatas = new EntitySet<I18NData>(new Action<I18NData>(this.attach_I18NDatas), new Action<I18NData>(this.detach_I18NDatas));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CultureName", DbType="Char(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CultureName
		{
			get
			{
				return this._CultureName;
			}
			set
			{
				if ((this._CultureName != value))
				{
					this.SendPropertyChanging();
					this._CultureName = value;
					this.SendPropertyChanged("CultureName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LanguageCode2", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string LanguageCode2
		{
			get
			{
				return this._LanguageCode2;
			}
			set
			{
				if ((this._LanguageCode2 != value))
				{
					this.SendPropertyChanging();
					this._LanguageCode2 = value;
					this.SendPropertyChanged("LanguageCode2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryRegion2", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string CountryRegion2
		{
			get
			{
				return this._CountryRegion2;
			}
			set
			{
				if ((this._CountryRegion2 != value))
				{
					this.SendPropertyChanging();
					this._CountryRegion2 = value;
					this.SendPropertyChanged("CountryRegion2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string DisplayName
		{
			get
			{
				return this._DisplayName;
			}
			set
			{
				if ((this._DisplayName != value))
				{
					this.SendPropertyChanging();
					this._DisplayName = value;
					this.SendPropertyChanged("DisplayName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnglishName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string EnglishName
		{
			get
			{
				return this._EnglishName;
			}
			set
			{
				if ((this._EnglishName != value))
				{
					this.SendPropertyChanging();
					this._EnglishName = value;
					this.SendPropertyChanged("EnglishName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NativeName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string NativeName
		{
			get
			{
				return this._NativeName;
			}
			set
			{
				if ((this._NativeName != value))
				{
					this.SendPropertyChanging();
					this._NativeName = value;
					this.SendPropertyChanged("NativeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SimpleDisplayName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SimpleDisplayName
		{
			get
			{
				return this._SimpleDisplayName;
			}
			set
			{
				if ((this._SimpleDisplayName != value))
				{
					this.SendPropertyChanging();
					this._SimpleDisplayName = value;
					this.SendPropertyChanged("SimpleDisplayName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SimpleEnglishName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SimpleEnglishName
		{
			get
			{
				return this._SimpleEnglishName;
			}
			set
			{
				if ((this._SimpleEnglishName != value))
				{
					this.SendPropertyChanging();
					this._SimpleEnglishName = value;
					this.SendPropertyChanged("SimpleEnglishName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SimpleNativeName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string SimpleNativeName
		{
			get
			{
				return this._SimpleNativeName;
			}
			set
			{
				if ((this._SimpleNativeName != value))
				{
					this.SendPropertyChanging();
					this._SimpleNativeName = value;
					this.SendPropertyChanged("SimpleNativeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedOn", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedOn
		{
			get
			{
				return this._CreatedOn;
			}
			set
			{
				if ((this._CreatedOn != value))
				{
					this.SendPropertyChanging();
					this._CreatedOn = value;
					this.SendPropertyChanged("CreatedOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="Int NOT NULL")]
		public int CreatedBy
		{
			get
			{
				return this._CreatedBy;
			}
			set
			{
				if ((this._CreatedBy != value))
				{
					this.SendPropertyChanging();
					this._CreatedBy = value;
					this.SendPropertyChanged("CreatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedOn", DbType="DateTime NOT NULL")]
		public System.DateTime UpdatedOn
		{
			get
			{
				return this._UpdatedOn;
			}
			set
			{
				if ((this._UpdatedOn != value))
				{
					this.SendPropertyChanging();
					this._UpdatedOn = value;
					this.SendPropertyChanged("UpdatedOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedBy", DbType="Int NOT NULL")]
		public int UpdatedBy
		{
			get
			{
				return this._UpdatedBy;
			}
			set
			{
				if ((this._UpdatedBy != value))
				{
					this.SendPropertyChanging();
					this._UpdatedBy = value;
					this.SendPropertyChanged("UpdatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CultureInfoDefinition_I18NData", Storage="_I18NDatas", ThisKey="CultureName", OtherKey="CultureName")]
		public EntitySet<I18NData> I18NDatas
		{
			get
			{
				return this._I18NDatas;
			}
			set
			{
				this._I18NDatas.Assign(value);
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

		private void attach_I18NDatas(I18NData entity)
		{
			this.SendPropertyChanging();
			entity.CultureInfoDefinition = this;
		}
		
		private void detach_I18NDatas(I18NData entity)
		{
			this.SendPropertyChanging();
			entity.CultureInfoDefinition = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="due_core.I18NData")]
	public class I18NData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DataID;
		
		private string _CultureName;
		
		private string _Description;
		
		private System.DateTime _CreatedOn;
		
		private int _CreatedBy;
		
		private System.DateTime _UpdatedOn;
		
		private int _UpdatedBy;

		private EntityRef<CultureInfoDefinition> _CultureInfoDefinition;

		public I18NData()
		{
			this._CultureInfoDefinition = default(EntityRef<CultureInfoDefinition>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int DataID
		{
			get
			{
				return this._DataID;
			}
			set
			{
				if ((this._DataID != value))
				{
					this.SendPropertyChanging();
					this._DataID = value;
					this.SendPropertyChanged("DataID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CultureName", DbType="Char(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CultureName
		{
			get
			{
				return this._CultureName;
			}
			set
			{
				if ((this._CultureName != value))
				{
					if (this._CultureInfoDefinition.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CultureName = value;
					this.SendPropertyChanged("CultureName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedOn", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedOn
		{
			get
			{
				return this._CreatedOn;
			}
			set
			{
				if ((this._CreatedOn != value))
				{
					this.SendPropertyChanging();
					this._CreatedOn = value;
					this.SendPropertyChanged("CreatedOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="Int NOT NULL")]
		public int CreatedBy
		{
			get
			{
				return this._CreatedBy;
			}
			set
			{
				if ((this._CreatedBy != value))
				{
					this.SendPropertyChanging();
					this._CreatedBy = value;
					this.SendPropertyChanged("CreatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedOn", DbType="DateTime NOT NULL")]
		public System.DateTime UpdatedOn
		{
			get
			{
				return this._UpdatedOn;
			}
			set
			{
				if ((this._UpdatedOn != value))
				{
					this.SendPropertyChanging();
					this._UpdatedOn = value;
					this.SendPropertyChanged("UpdatedOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedBy", DbType="Int NOT NULL")]
		public int UpdatedBy
		{
			get
			{
				return this._UpdatedBy;
			}
			set
			{
				if ((this._UpdatedBy != value))
				{
					this.SendPropertyChanging();
					this._UpdatedBy = value;
					this.SendPropertyChanged("UpdatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CultureInfoDefinition_I18NData", Storage="_CultureInfoDefinition", ThisKey="CultureName", OtherKey="CultureName", IsForeignKey=true)]
		public CultureInfoDefinition CultureInfoDefinition
		{
			get
			{
				return this._CultureInfoDefinition.Entity;
			}
			set
			{
				CultureInfoDefinition previousValue = this._CultureInfoDefinition.Entity;
				if (((previousValue != value) 
							|| (this._CultureInfoDefinition.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CultureInfoDefinition.Entity = null;
						previousValue.I18NDatas.Remove(this);
					}
					this._CultureInfoDefinition.Entity = value;
					if ((value != null))
					{
						value.I18NDatas.Add(this);
						this._CultureName = value.CultureName;
					}
					else
					{
						this._CultureName = default(string);
					}
					this.SendPropertyChanged("CultureInfoDefinition");
				}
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabArticoliCorrelati")]
	public class tabArticoliCorrelati : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private System.Nullable<int> _idArticolo;
		
		private System.Nullable<int> _idArticoloCorrelato;
		
		private System.Nullable<int> _Ordinamento;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private string _UtenteUltimoAccesso;
		
		private EntityRef<tabArticoli> _tabArticoli;
		
		private EntityRef<tabArticoli> _tabArticoli1;
		
		public tabArticoliCorrelati()
		{
			this._tabArticoli = default(EntityRef<tabArticoli>);
			this._tabArticoli1 = default(EntityRef<tabArticoli>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticolo", DbType="Int")]
		public System.Nullable<int> idArticolo
		{
			get
			{
				return this._idArticolo;
			}
			set
			{
				if ((this._idArticolo != value))
				{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticoloCorrelato", DbType="Int")]
		public System.Nullable<int> idArticoloCorrelato
		{
			get
			{
				return this._idArticoloCorrelato;
			}
			set
			{
				if ((this._idArticoloCorrelato != value))
				{
					if (this._tabArticoli1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._idArticoloCorrelato = value;
					this.SendPropertyChanged("idArticoloCorrelato");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabArticoli_tabArticoliCorrelati", Storage="_tabArticoli", ThisKey="idArticolo", OtherKey="idArticolo", IsForeignKey=true)]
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
						previousValue.tabArticoliCorrelatis.Remove(this);
					}
					this._tabArticoli.Entity = value;
					if ((value != null))
					{
						value.tabArticoliCorrelatis.Add(this);
						this._idArticolo = value.idArticolo;
					}
					else
					{
						this._idArticolo = default(Nullable<int>);
					}
					this.SendPropertyChanged("tabArticoli");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabArticoli_tabArticoliCorrelati1", Storage="_tabArticoli1", ThisKey="idArticoloCorrelato", OtherKey="idArticolo", IsForeignKey=true)]
		public tabArticoli tabArticoli1
		{
			get
			{
				return this._tabArticoli1.Entity;
			}
			set
			{
				tabArticoli previousValue = this._tabArticoli1.Entity;
				if (((previousValue != value) 
							|| (this._tabArticoli1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tabArticoli1.Entity = null;
						previousValue.tabArticoliCorrelatis1.Remove(this);
					}
					this._tabArticoli1.Entity = value;
					if ((value != null))
					{
						value.tabArticoliCorrelatis1.Add(this);
						this._idArticoloCorrelato = value.idArticolo;
					}
					else
					{
						this._idArticoloCorrelato = default(Nullable<int>);
					}
					this.SendPropertyChanged("tabArticoli1");
				}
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
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabAnagraficaVarianti")]
	public class tabAnagraficaVarianti : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _Livello;
		
		private string _Sigla;
		
		private string _descrizione;
		
		private System.Nullable<int> _idGruppo;
		
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private string _UtenteUltimoAccesso;
		
		private System.Nullable<int> _Ordinamento;
		
		private string _ImageURI;
		
		private System.Nullable<int> _DescriptionID;
		
		private System.Nullable<int> _IdAttributeValue;

		private EntitySet<tabBarcode> _tabBarcodes;

		private EntitySet<tabBarcode> _tabBarcodes1;

		private EntitySet<tabBarcode> _tabBarcodes2;

		public tabAnagraficaVarianti()
		{
			this._tabBarcodes = new EntitySet<tabBarcode>(new Action<tabBarcode>(this.attach_tabBarcodes), new Action<tabBarcode>(this.detach_tabBarcodes));
			this._tabBarcodes1 = new EntitySet<tabBarcode>(new Action<tabBarcode>(this.attach_tabBarcodes1), new Action<tabBarcode>(this.detach_tabBarcodes1));
			this._tabBarcodes2 = new EntitySet<tabBarcode>(new Action<tabBarcode>(this.attach_tabBarcodes2), new Action<tabBarcode>(this.detach_tabBarcodes2));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Livello", DbType="Int")]
		public System.Nullable<int> Livello
		{
			get
			{
				return this._Livello;
			}
			set
			{
				if ((this._Livello != value))
				{
					this.SendPropertyChanging();
					this._Livello = value;
					this.SendPropertyChanged("Livello");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sigla", DbType="NVarChar(100)")]
		public string Sigla
		{
			get
			{
				return this._Sigla;
			}
			set
			{
				if ((this._Sigla != value))
				{
					this.SendPropertyChanging();
					this._Sigla = value;
					this.SendPropertyChanged("Sigla");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizione", DbType="NVarChar(100)")]
		public string descrizione
		{
			get
			{
				return this._descrizione;
			}
			set
			{
				if ((this._descrizione != value))
				{
					this.SendPropertyChanging();
					this._descrizione = value;
					this.SendPropertyChanged("descrizione");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idGruppo", DbType="Int")]
		public System.Nullable<int> idGruppo
		{
			get
			{
				return this._idGruppo;
			}
			set
			{
				if ((this._idGruppo != value))
				{
					this.SendPropertyChanging();
					this._idGruppo = value;
					this.SendPropertyChanged("idGruppo");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageURI", DbType="NVarChar(MAX)")]
		public string ImageURI
		{
			get
			{
				return this._ImageURI;
			}
			set
			{
				if ((this._ImageURI != value))
				{
					this.SendPropertyChanging();
					this._ImageURI = value;
					this.SendPropertyChanged("ImageURI");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdAttributeValue", DbType="Int")]
		public System.Nullable<int> IdAttributeValue
		{
			get
			{
				return this._IdAttributeValue;
			}
			set
			{
				if ((this._IdAttributeValue != value))
				{
					this.SendPropertyChanging();
					this._IdAttributeValue = value;
					this.SendPropertyChanged("IdAttributeValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabAnagraficaVarianti_tabBarcode", Storage="_tabBarcodes", ThisKey="ID", OtherKey="idVariante1")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabAnagraficaVarianti_tabBarcode1", Storage="_tabBarcodes1", ThisKey="ID", OtherKey="idVariante2")]
		public EntitySet<tabBarcode> tabBarcodes1
		{
			get
			{
				return this._tabBarcodes1;
			}
			set
			{
				this._tabBarcodes1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabAnagraficaVarianti_tabBarcode2", Storage="_tabBarcodes2", ThisKey="ID", OtherKey="idVariante3")]
		public EntitySet<tabBarcode> tabBarcodes2
		{
			get
			{
				return this._tabBarcodes2;
			}
			set
			{
				this._tabBarcodes2.Assign(value);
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
			entity.tabAnagraficaVarianti = this;
		}
		
		private void detach_tabBarcodes(tabBarcode entity)
		{
			this.SendPropertyChanging();
			entity.tabAnagraficaVarianti = null;
		}

		private void attach_tabBarcodes1(tabBarcode entity)
		{
			this.SendPropertyChanging();
			entity.tabAnagraficaVarianti1 = this;
		}
		
		private void detach_tabBarcodes1(tabBarcode entity)
		{
			this.SendPropertyChanging();
			entity.tabAnagraficaVarianti1 = null;
		}

		private void attach_tabBarcodes2(tabBarcode entity)
		{
			this.SendPropertyChanging();
			entity.tabAnagraficaVarianti2 = this;
		}
		
		private void detach_tabBarcodes2(tabBarcode entity)
		{
			this.SendPropertyChanging();
			entity.tabAnagraficaVarianti2 = null;
		}
	}
}
#pragma warning restore 1591
