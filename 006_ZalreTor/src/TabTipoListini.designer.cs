namespace ZalreTor {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TabTipoListini")]
	public partial class TabTipoListini : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdListino;
		
		private string _NomeListino;
		
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _OraCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private System.Nullable<System.DateTime> _OraAgg;
		
		private string _note_listino;
		
		private string _tipoListino;
		
		private bool _predefinito;
		
		private string _Locked;
		
		private System.Nullable<System.DateTime> _DataInizioVal;
		
		private System.Nullable<System.DateTime> _DataFineVal;
		
		private string _UtenteUltimoAccesso;
		
		private System.Nullable<int> _idTipoValenza;
		
		private System.Nullable<bool> _NascondiMenoImportante;
		
		private string _Valuta;
		
		private bool _isWeb;
		
		private bool _isWebDefault;
		
		private bool _toPrint;
		
		private System.Nullable<int> _PrezzoDaSincronizzare;
		
		private EntitySet<tabPrezziVendita> _tabPrezziVenditas;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnIdListinoChanging(int value);
		partial void OnIdListinoChanged();
		partial void OnNomeListinoChanging(string value);
		partial void OnNomeListinoChanged();
		partial void OnDataCreazChanging(System.Nullable<System.DateTime> value);
		partial void OnDataCreazChanged();
		partial void OnOraCreazChanging(System.Nullable<System.DateTime> value);
		partial void OnOraCreazChanged();
		partial void OnDataAggChanging(System.Nullable<System.DateTime> value);
		partial void OnDataAggChanged();
		partial void OnOraAggChanging(System.Nullable<System.DateTime> value);
		partial void OnOraAggChanged();
		partial void Onnote_listinoChanging(string value);
		partial void Onnote_listinoChanged();
		partial void OntipoListinoChanging(string value);
		partial void OntipoListinoChanged();
		partial void OnpredefinitoChanging(bool value);
		partial void OnpredefinitoChanged();
		partial void OnLockedChanging(string value);
		partial void OnLockedChanged();
		partial void OnDataInizioValChanging(System.Nullable<System.DateTime> value);
		partial void OnDataInizioValChanged();
		partial void OnDataFineValChanging(System.Nullable<System.DateTime> value);
		partial void OnDataFineValChanged();
		partial void OnUtenteUltimoAccessoChanging(string value);
		partial void OnUtenteUltimoAccessoChanged();
		partial void OnidTipoValenzaChanging(System.Nullable<int> value);
		partial void OnidTipoValenzaChanged();
		partial void OnNascondiMenoImportanteChanging(System.Nullable<bool> value);
		partial void OnNascondiMenoImportanteChanged();
		partial void OnValutaChanging(string value);
		partial void OnValutaChanged();
		partial void OnisWebChanging(bool value);
		partial void OnisWebChanged();
		partial void OnisWebDefaultChanging(bool value);
		partial void OnisWebDefaultChanged();
		partial void OntoPrintChanging(bool value);
		partial void OntoPrintChanged();
		partial void OnPrezzoDaSincronizzareChanging(System.Nullable<int> value);
		partial void OnPrezzoDaSincronizzareChanged();
		#endregion
		
		public TabTipoListini()
		{
			this._tabPrezziVenditas = new EntitySet<tabPrezziVendita>(new Action<tabPrezziVendita>(this.attach_tabPrezziVenditas), new Action<tabPrezziVendita>(this.detach_tabPrezziVenditas));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdListino", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdListino
		{
			get
			{
				return this._IdListino;
			}
			set
			{
				if ((this._IdListino != value))
				{
					this.OnIdListinoChanging(value);
					this.SendPropertyChanging();
					this._IdListino = value;
					this.SendPropertyChanged("IdListino");
					this.OnIdListinoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NomeListino", DbType="NVarChar(100)")]
		public string NomeListino
		{
			get
			{
				return this._NomeListino;
			}
			set
			{
				if ((this._NomeListino != value))
				{
					this.OnNomeListinoChanging(value);
					this.SendPropertyChanging();
					this._NomeListino = value;
					this.SendPropertyChanged("NomeListino");
					this.OnNomeListinoChanged();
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
					this.OnDataCreazChanging(value);
					this.SendPropertyChanging();
					this._DataCreaz = value;
					this.SendPropertyChanged("DataCreaz");
					this.OnDataCreazChanged();
				}
			}
		}
		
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
					this.OnOraCreazChanging(value);
					this.SendPropertyChanging();
					this._OraCreaz = value;
					this.SendPropertyChanged("OraCreaz");
					this.OnOraCreazChanged();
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
					this.OnDataAggChanging(value);
					this.SendPropertyChanging();
					this._DataAgg = value;
					this.SendPropertyChanged("DataAgg");
					this.OnDataAggChanged();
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
					this.OnOraAggChanging(value);
					this.SendPropertyChanging();
					this._OraAgg = value;
					this.SendPropertyChanged("OraAgg");
					this.OnOraAggChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_note_listino", DbType="NVarChar(MAX)")]
		public string note_listino
		{
			get
			{
				return this._note_listino;
			}
			set
			{
				if ((this._note_listino != value))
				{
					this.Onnote_listinoChanging(value);
					this.SendPropertyChanging();
					this._note_listino = value;
					this.SendPropertyChanged("note_listino");
					this.Onnote_listinoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipoListino", DbType="NVarChar(2)")]
		public string tipoListino
		{
			get
			{
				return this._tipoListino;
			}
			set
			{
				if ((this._tipoListino != value))
				{
					this.OntipoListinoChanging(value);
					this.SendPropertyChanging();
					this._tipoListino = value;
					this.SendPropertyChanged("tipoListino");
					this.OntipoListinoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_predefinito", DbType="Bit NOT NULL")]
		public bool predefinito
		{
			get
			{
				return this._predefinito;
			}
			set
			{
				if ((this._predefinito != value))
				{
					this.OnpredefinitoChanging(value);
					this.SendPropertyChanging();
					this._predefinito = value;
					this.SendPropertyChanged("predefinito");
					this.OnpredefinitoChanged();
				}
			}
		}
		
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
					this.OnLockedChanging(value);
					this.SendPropertyChanging();
					this._Locked = value;
					this.SendPropertyChanged("Locked");
					this.OnLockedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataInizioVal", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataInizioVal
		{
			get
			{
				return this._DataInizioVal;
			}
			set
			{
				if ((this._DataInizioVal != value))
				{
					this.OnDataInizioValChanging(value);
					this.SendPropertyChanging();
					this._DataInizioVal = value;
					this.SendPropertyChanged("DataInizioVal");
					this.OnDataInizioValChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataFineVal", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataFineVal
		{
			get
			{
				return this._DataFineVal;
			}
			set
			{
				if ((this._DataFineVal != value))
				{
					this.OnDataFineValChanging(value);
					this.SendPropertyChanging();
					this._DataFineVal = value;
					this.SendPropertyChanged("DataFineVal");
					this.OnDataFineValChanged();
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
					this.OnUtenteUltimoAccessoChanging(value);
					this.SendPropertyChanging();
					this._UtenteUltimoAccesso = value;
					this.SendPropertyChanged("UtenteUltimoAccesso");
					this.OnUtenteUltimoAccessoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoValenza", DbType="Int")]
		public System.Nullable<int> idTipoValenza
		{
			get
			{
				return this._idTipoValenza;
			}
			set
			{
				if ((this._idTipoValenza != value))
				{
					this.OnidTipoValenzaChanging(value);
					this.SendPropertyChanging();
					this._idTipoValenza = value;
					this.SendPropertyChanged("idTipoValenza");
					this.OnidTipoValenzaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NascondiMenoImportante", DbType="Bit")]
		public System.Nullable<bool> NascondiMenoImportante
		{
			get
			{
				return this._NascondiMenoImportante;
			}
			set
			{
				if ((this._NascondiMenoImportante != value))
				{
					this.OnNascondiMenoImportanteChanging(value);
					this.SendPropertyChanging();
					this._NascondiMenoImportante = value;
					this.SendPropertyChanged("NascondiMenoImportante");
					this.OnNascondiMenoImportanteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valuta", DbType="NVarChar(20)")]
		public string Valuta
		{
			get
			{
				return this._Valuta;
			}
			set
			{
				if ((this._Valuta != value))
				{
					this.OnValutaChanging(value);
					this.SendPropertyChanging();
					this._Valuta = value;
					this.SendPropertyChanged("Valuta");
					this.OnValutaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isWeb", DbType="Bit NOT NULL")]
		public bool isWeb
		{
			get
			{
				return this._isWeb;
			}
			set
			{
				if ((this._isWeb != value))
				{
					this.OnisWebChanging(value);
					this.SendPropertyChanging();
					this._isWeb = value;
					this.SendPropertyChanged("isWeb");
					this.OnisWebChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isWebDefault", DbType="Bit NOT NULL")]
		public bool isWebDefault
		{
			get
			{
				return this._isWebDefault;
			}
			set
			{
				if ((this._isWebDefault != value))
				{
					this.OnisWebDefaultChanging(value);
					this.SendPropertyChanging();
					this._isWebDefault = value;
					this.SendPropertyChanged("isWebDefault");
					this.OnisWebDefaultChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_toPrint", DbType="Bit NOT NULL")]
		public bool toPrint
		{
			get
			{
				return this._toPrint;
			}
			set
			{
				if ((this._toPrint != value))
				{
					this.OntoPrintChanging(value);
					this.SendPropertyChanging();
					this._toPrint = value;
					this.SendPropertyChanged("toPrint");
					this.OntoPrintChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoDaSincronizzare", DbType="Int")]
		public System.Nullable<int> PrezzoDaSincronizzare
		{
			get
			{
				return this._PrezzoDaSincronizzare;
			}
			set
			{
				if ((this._PrezzoDaSincronizzare != value))
				{
					this.OnPrezzoDaSincronizzareChanging(value);
					this.SendPropertyChanging();
					this._PrezzoDaSincronizzare = value;
					this.SendPropertyChanged("PrezzoDaSincronizzare");
					this.OnPrezzoDaSincronizzareChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TabTipoListini_tabPrezziVendita", Storage="_tabPrezziVenditas", ThisKey="IdListino", OtherKey="IdListino")]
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
		
		private void attach_tabPrezziVenditas(tabPrezziVendita entity)
		{
			this.SendPropertyChanging();
			entity.TabTipoListini = this;
		}
		
		private void detach_tabPrezziVenditas(tabPrezziVendita entity)
		{
			this.SendPropertyChanging();
			entity.TabTipoListini = null;
		}
	}
}
#pragma warning restore 1591
