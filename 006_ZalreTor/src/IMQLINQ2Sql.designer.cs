namespace ZalreTor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabDatiUlteriori_DefinizioneDati")]
	public partial class tabDatiUlteriori_DefinizioneDati : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private System.Nullable<int> _idTipoTabella;
		
		private System.Nullable<int> _idGruppo;
		
		private System.Nullable<int> _Ordine;
		
		private string _DescrizioneCampo;
		
		private System.Nullable<int> _TipoCampo;
		
		private System.Nullable<int> _TipoRappresentazione;
		
		private System.Nullable<int> _LunghezzaMax;
		
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private string _UtenteUltimoAccesso;
		
		private System.Nullable<int> _DescriptionId;
		
		private System.Nullable<int> _ParentId;
		
		private bool _isFocused;

		private EntitySet<tabDatiUlteriori_DefinizioneDati> _tabDatiUlteriori_DefinizioneDatis;
		
		private EntitySet<tabDatiUlteriori_Dati> _tabDatiUlteriori_Datis;
		
		private EntitySet<tabDatiUlteriori_datiPredefiniti> _tabDatiUlteriori_datiPredefinitis;
		
		private EntityRef<tabDatiUlteriori_DefinizioneDati> _tabDatiUlteriori_DefinizioneDati1;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnidChanging(int value);
	partial void OnidChanged();
	partial void OnidTipoTabellaChanging(System.Nullable<int> value);
	partial void OnidTipoTabellaChanged();
	partial void OnidGruppoChanging(System.Nullable<int> value);
	partial void OnidGruppoChanged();
	partial void OnOrdineChanging(System.Nullable<int> value);
	partial void OnOrdineChanged();
	partial void OnDescrizioneCampoChanging(string value);
	partial void OnDescrizioneCampoChanged();
	partial void OnTipoCampoChanging(System.Nullable<int> value);
	partial void OnTipoCampoChanged();
	partial void OnTipoRappresentazioneChanging(System.Nullable<int> value);
	partial void OnTipoRappresentazioneChanged();
	partial void OnLunghezzaMaxChanging(System.Nullable<int> value);
	partial void OnLunghezzaMaxChanged();
	partial void OnDataCreazChanging(System.Nullable<System.DateTime> value);
	partial void OnDataCreazChanged();
	partial void OnDataAggChanging(System.Nullable<System.DateTime> value);
	partial void OnDataAggChanged();
	partial void OnUtenteUltimoAccessoChanging(string value);
	partial void OnUtenteUltimoAccessoChanged();
	partial void OnDescriptionIdChanging(System.Nullable<int> value);
	partial void OnDescriptionIdChanged();
	partial void OnParentIdChanging(System.Nullable<int> value);
	partial void OnParentIdChanged();
	partial void OnisFocusedChanging(bool value);
	partial void OnisFocusedChanged();
	#endregion
		
		public tabDatiUlteriori_DefinizioneDati()
		{
			this._tabDatiUlteriori_DefinizioneDatis = new EntitySet<tabDatiUlteriori_DefinizioneDati>(new Action<tabDatiUlteriori_DefinizioneDati>(this.attach_tabDatiUlteriori_DefinizioneDatis), new Action<tabDatiUlteriori_DefinizioneDati>(this.detach_tabDatiUlteriori_DefinizioneDatis));
			this._tabDatiUlteriori_Datis = new EntitySet<tabDatiUlteriori_Dati>(new Action<tabDatiUlteriori_Dati>(this.attach_tabDatiUlteriori_Datis), new Action<tabDatiUlteriori_Dati>(this.detach_tabDatiUlteriori_Datis));
			this._tabDatiUlteriori_datiPredefinitis = new EntitySet<tabDatiUlteriori_datiPredefiniti>(new Action<tabDatiUlteriori_datiPredefiniti>(this.attach_tabDatiUlteriori_datiPredefinitis), new Action<tabDatiUlteriori_datiPredefiniti>(this.detach_tabDatiUlteriori_datiPredefinitis));
			this._tabDatiUlteriori_DefinizioneDati1 = default(EntityRef<tabDatiUlteriori_DefinizioneDati>);
			OnCreated();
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoTabella", DbType="Int")]
		public System.Nullable<int> idTipoTabella
		{
			get
			{
				return this._idTipoTabella;
			}
			set
			{
				if ((this._idTipoTabella != value))
				{
					this.OnidTipoTabellaChanging(value);
					this.SendPropertyChanging();
					this._idTipoTabella = value;
					this.SendPropertyChanged("idTipoTabella");
					this.OnidTipoTabellaChanged();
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
					this.OnidGruppoChanging(value);
					this.SendPropertyChanging();
					this._idGruppo = value;
					this.SendPropertyChanged("idGruppo");
					this.OnidGruppoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ordine", DbType="Int")]
		public System.Nullable<int> Ordine
		{
			get
			{
				return this._Ordine;
			}
			set
			{
				if ((this._Ordine != value))
				{
					this.OnOrdineChanging(value);
					this.SendPropertyChanging();
					this._Ordine = value;
					this.SendPropertyChanged("Ordine");
					this.OnOrdineChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneCampo", DbType="NVarChar(255)")]
		public string DescrizioneCampo

		{
			get
			{
				return this._DescrizioneCampo;
			}
			set
			{
				if ((this._DescrizioneCampo != value))
				{
					this.OnDescrizioneCampoChanging(value);
					this.SendPropertyChanging();
					this._DescrizioneCampo = value;
					this.SendPropertyChanged("DescrizioneCampo");
					this.OnDescrizioneCampoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoCampo", DbType="Int")]
		public System.Nullable<int> TipoCampo
		{
			get
			{
				return this._TipoCampo;
			}
			set
			{
				if ((this._TipoCampo != value))
				{
					this.OnTipoCampoChanging(value);
					this.SendPropertyChanging();
					this._TipoCampo = value;
					this.SendPropertyChanged("TipoCampo");
					this.OnTipoCampoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoRappresentazione", DbType="Int")]
		public System.Nullable<int> TipoRappresentazione
		{
			get
			{
				return this._TipoRappresentazione;
			}
			set
			{
				if ((this._TipoRappresentazione != value))
				{
					this.OnTipoRappresentazioneChanging(value);
					this.SendPropertyChanging();
					this._TipoRappresentazione = value;
					this.SendPropertyChanged("TipoRappresentazione");
					this.OnTipoRappresentazioneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LunghezzaMax", DbType="Int")]
		public System.Nullable<int> LunghezzaMax
		{
			get
			{
				return this._LunghezzaMax;
			}
			set
			{
				if ((this._LunghezzaMax != value))
				{
					this.OnLunghezzaMaxChanging(value);
					this.SendPropertyChanging();
					this._LunghezzaMax = value;
					this.SendPropertyChanged("LunghezzaMax");
					this.OnLunghezzaMaxChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescriptionId", DbType="Int")]
		public System.Nullable<int> DescriptionId
		{
			get
			{
				return this._DescriptionId;
			}
			set
			{
				if ((this._DescriptionId != value))
				{
					this.OnDescriptionIdChanging(value);
					this.SendPropertyChanging();
					this._DescriptionId = value;
					this.SendPropertyChanged("DescriptionId");
					this.OnDescriptionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentId", DbType="Int")]
		public System.Nullable<int> ParentId
		{
			get
			{
				return this._ParentId;
			}
			set
			{
				if ((this._ParentId != value))
				{
					if (this._tabDatiUlteriori_DefinizioneDati1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnParentIdChanging(value);
					this.SendPropertyChanging();
					this._ParentId = value;
					this.SendPropertyChanged("ParentId");
					this.OnParentIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isFocused", DbType="Bit NOT NULL")]
		public bool isFocused
		{
			get
			{
				return this._isFocused;
			}
			set
			{
				if ((this._isFocused != value))
				{
					this.OnisFocusedChanging(value);
					this.SendPropertyChanging();
					this._isFocused = value;
					this.SendPropertyChanged("isFocused");
					this.OnisFocusedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabDatiUlteriori_DefinizioneDati_tabDatiUlteriori_DefinizioneDati", Storage="_tabDatiUlteriori_DefinizioneDatis", ThisKey="id", OtherKey="ParentId")]
		public EntitySet<tabDatiUlteriori_DefinizioneDati> tabDatiUlteriori_DefinizioneDatis
		{
			get
			{
				return this._tabDatiUlteriori_DefinizioneDatis;
			}
			set
			{
				this._tabDatiUlteriori_DefinizioneDatis.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabDatiUlteriori_DefinizioneDati_tabDatiUlteriori_Dati", Storage="_tabDatiUlteriori_Datis", ThisKey="id", OtherKey="idDefinizioneDatoUlteriore")]
		public EntitySet<tabDatiUlteriori_Dati> tabDatiUlteriori_Datis
		{
			get
			{
				return this._tabDatiUlteriori_Datis;
			}
			set
			{
				this._tabDatiUlteriori_Datis.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabDatiUlteriori_DefinizioneDati_tabDatiUlteriori_datiPredefiniti", Storage="_tabDatiUlteriori_datiPredefinitis", ThisKey="id", OtherKey="idDefinizioneDatoUlteriore")]
		public EntitySet<tabDatiUlteriori_datiPredefiniti> tabDatiUlteriori_datiPredefinitis
		{
			get
			{
				return this._tabDatiUlteriori_datiPredefinitis;
			}
			set
			{
				this._tabDatiUlteriori_datiPredefinitis.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabDatiUlteriori_DefinizioneDati_tabDatiUlteriori_DefinizioneDati", Storage="_tabDatiUlteriori_DefinizioneDati1", ThisKey="ParentId", OtherKey="id", IsForeignKey=true)]
		public tabDatiUlteriori_DefinizioneDati tabDatiUlteriori_DefinizioneDati1
		{
			get
			{
				return this._tabDatiUlteriori_DefinizioneDati1.Entity;
			}
			set
			{
				tabDatiUlteriori_DefinizioneDati previousValue = this._tabDatiUlteriori_DefinizioneDati1.Entity;
				if (((previousValue != value) 
							|| (this._tabDatiUlteriori_DefinizioneDati1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tabDatiUlteriori_DefinizioneDati1.Entity = null;
						previousValue.tabDatiUlteriori_DefinizioneDatis.Remove(this);
					}
					this._tabDatiUlteriori_DefinizioneDati1.Entity = value;
					if ((value != null))
					{
						value.tabDatiUlteriori_DefinizioneDatis.Add(this);
						this._ParentId = value.id;
					}
					else
					{
						this._ParentId = default(Nullable<int>);
					}
					this.SendPropertyChanged("tabDatiUlteriori_DefinizioneDati1");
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
		
		private void attach_tabDatiUlteriori_DefinizioneDatis(tabDatiUlteriori_DefinizioneDati entity)
		{
			this.SendPropertyChanging();
			entity.tabDatiUlteriori_DefinizioneDati1 = this;
		}
		
		private void detach_tabDatiUlteriori_DefinizioneDatis(tabDatiUlteriori_DefinizioneDati entity)
		{
			this.SendPropertyChanging();
			entity.tabDatiUlteriori_DefinizioneDati1 = null;
		}
		
		private void attach_tabDatiUlteriori_Datis(tabDatiUlteriori_Dati entity)
		{
			this.SendPropertyChanging();
			entity.tabDatiUlteriori_DefinizioneDati = this;
		}
		
		private void detach_tabDatiUlteriori_Datis(tabDatiUlteriori_Dati entity)
		{
			this.SendPropertyChanging();
			entity.tabDatiUlteriori_DefinizioneDati = null;
		}
		
		private void attach_tabDatiUlteriori_datiPredefinitis(tabDatiUlteriori_datiPredefiniti entity)
		{
			this.SendPropertyChanging();
			entity.tabDatiUlteriori_DefinizioneDati = this;
		}
		
		private void detach_tabDatiUlteriori_datiPredefinitis(tabDatiUlteriori_datiPredefiniti entity)
		{
			this.SendPropertyChanging();
			entity.tabDatiUlteriori_DefinizioneDati = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabDatiUlteriori_Dati")]
	public partial class tabDatiUlteriori_Dati : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private System.Nullable<int> _idRiferimento;
		
		private System.Nullable<int> _idTipoTabella;
		
		private System.Nullable<int> _idDefinizioneDatoUlteriore;
		
		private string _ValoreText;
		
		private string _ValoreMemo;
		
		private System.Nullable<bool> _ValoreBoolean;
		
		private System.Nullable<System.DateTime> _ValoreDate;
		
		private System.Nullable<int> _ValoreLong;
		
		private System.Nullable<double> _ValoreFloat;
		
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private string _UtenteUltimoAccesso;
		
		private System.Nullable<int> _DescriptionID;
		
		private System.Nullable<int> _Description2ID;
		
		private string _ImageURI;
		
		private EntityRef<tabDatiUlteriori_DefinizioneDati> _tabDatiUlteriori_DefinizioneDati;
		
	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnidChanging(int value);
	partial void OnidChanged();
	partial void OnidRiferimentoChanging(System.Nullable<int> value);
	partial void OnidRiferimentoChanged();
	partial void OnidTipoTabellaChanging(System.Nullable<int> value);
	partial void OnidTipoTabellaChanged();
	partial void OnidDefinizioneDatoUlterioreChanging(System.Nullable<int> value);
	partial void OnidDefinizioneDatoUlterioreChanged();
	partial void OnValoreTextChanging(string value);
	partial void OnValoreTextChanged();
	partial void OnValoreMemoChanging(string value);
	partial void OnValoreMemoChanged();
	partial void OnValoreBooleanChanging(System.Nullable<bool> value);
	partial void OnValoreBooleanChanged();
	partial void OnValoreDateChanging(System.Nullable<System.DateTime> value);
	partial void OnValoreDateChanged();
	partial void OnValoreLongChanging(System.Nullable<int> value);
	partial void OnValoreLongChanged();
	partial void OnValoreFloatChanging(System.Nullable<double> value);
	partial void OnValoreFloatChanged();
	partial void OnDataCreazChanging(System.Nullable<System.DateTime> value);
	partial void OnDataCreazChanged();
	partial void OnDataAggChanging(System.Nullable<System.DateTime> value);
	partial void OnDataAggChanged();
	partial void OnUtenteUltimoAccessoChanging(string value);
	partial void OnUtenteUltimoAccessoChanged();
	partial void OnDescriptionIDChanging(System.Nullable<int> value);
	partial void OnDescriptionIDChanged();
	partial void OnDescription2IDChanging(System.Nullable<int> value);
	partial void OnDescription2IDChanged();
	partial void OnImageURIChanging(string value);
	partial void OnImageURIChanged();
	#endregion
		
		public tabDatiUlteriori_Dati()
		{
			this._tabDatiUlteriori_DefinizioneDati = default(EntityRef<tabDatiUlteriori_DefinizioneDati>);
			OnCreated();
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
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idRiferimento", DbType="Int")]
		public System.Nullable<int> idRiferimento
		{
			get
			{
				return this._idRiferimento;
			}
			set
			{
				if ((this._idRiferimento != value))
				{
					this.OnidRiferimentoChanging(value);
					this.SendPropertyChanging();
					this._idRiferimento = value;
					this.SendPropertyChanged("idRiferimento");
					this.OnidRiferimentoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoTabella", DbType="Int")]
		public System.Nullable<int> idTipoTabella
		{
			get
			{
				return this._idTipoTabella;
			}
			set
			{
				if ((this._idTipoTabella != value))
				{
					this.OnidTipoTabellaChanging(value);
					this.SendPropertyChanging();
					this._idTipoTabella = value;
					this.SendPropertyChanged("idTipoTabella");
					this.OnidTipoTabellaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDefinizioneDatoUlteriore", DbType="Int")]
		public System.Nullable<int> idDefinizioneDatoUlteriore
		{
			get
			{
				return this._idDefinizioneDatoUlteriore;
			}
			set
			{
				if ((this._idDefinizioneDatoUlteriore != value))
				{
					if (this._tabDatiUlteriori_DefinizioneDati.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnidDefinizioneDatoUlterioreChanging(value);
					this.SendPropertyChanging();
					this._idDefinizioneDatoUlteriore = value;
					this.SendPropertyChanged("idDefinizioneDatoUlteriore");
					this.OnidDefinizioneDatoUlterioreChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValoreText", DbType="NVarChar(255)")]
		public string ValoreText

		{
			get
			{
				return this._ValoreText;
			}
			set
			{
				if ((this._ValoreText != value))
				{
					this.OnValoreTextChanging(value);
					this.SendPropertyChanging();
					this._ValoreText = value;
					this.SendPropertyChanged("ValoreText");
					this.OnValoreTextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValoreMemo", DbType="NVarChar(3000)")]
		public string ValoreMemo

		{
			get
			{
				return this._ValoreMemo;
			}
			set
			{
				if ((this._ValoreMemo != value))
				{
					this.OnValoreMemoChanging(value);
					this.SendPropertyChanging();
					this._ValoreMemo = value;
					this.SendPropertyChanged("ValoreMemo");
					this.OnValoreMemoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValoreBoolean", DbType="Bit")]
		public System.Nullable<bool> ValoreBoolean
		{
			get
			{
				return this._ValoreBoolean;
			}
			set
			{
				if ((this._ValoreBoolean != value))
				{
					this.OnValoreBooleanChanging(value);
					this.SendPropertyChanging();
					this._ValoreBoolean = value;
					this.SendPropertyChanged("ValoreBoolean");
					this.OnValoreBooleanChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValoreDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ValoreDate
		{
			get
			{
				return this._ValoreDate;
			}
			set
			{
				if ((this._ValoreDate != value))
				{
					this.OnValoreDateChanging(value);
					this.SendPropertyChanging();
					this._ValoreDate = value;
					this.SendPropertyChanged("ValoreDate");
					this.OnValoreDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValoreLong", DbType="Int")]
		public System.Nullable<int> ValoreLong
		{
			get
			{
				return this._ValoreLong;
			}
			set
			{
				if ((this._ValoreLong != value))
				{
					this.OnValoreLongChanging(value);
					this.SendPropertyChanging();
					this._ValoreLong = value;
					this.SendPropertyChanged("ValoreLong");
					this.OnValoreLongChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValoreFloat", DbType="Float")]
		public System.Nullable<double> ValoreFloat
		{
			get
			{
				return this._ValoreFloat;
			}
			set
			{
				if ((this._ValoreFloat != value))
				{
					this.OnValoreFloatChanging(value);
					this.SendPropertyChanging();
					this._ValoreFloat = value;
					this.SendPropertyChanged("ValoreFloat");
					this.OnValoreFloatChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description2ID", DbType="Int")]
		public System.Nullable<int> Description2ID
		{
			get
			{
				return this._Description2ID;
			}
			set
			{
				if ((this._Description2ID != value))
				{
					this.OnDescription2IDChanging(value);
					this.SendPropertyChanging();
					this._Description2ID = value;
					this.SendPropertyChanged("Description2ID");
					this.OnDescription2IDChanged();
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
					this.OnImageURIChanging(value);
					this.SendPropertyChanging();
					this._ImageURI = value;
					this.SendPropertyChanged("ImageURI");
					this.OnImageURIChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tabDatiUlteriori_DefinizioneDati_tabDatiUlteriori_Dati", Storage="_tabDatiUlteriori_DefinizioneDati", ThisKey="idDefinizioneDatoUlteriore", OtherKey="id", IsForeignKey=true)]
		public tabDatiUlteriori_DefinizioneDati tabDatiUlteriori_DefinizioneDati
		{
			get
			{
				return this._tabDatiUlteriori_DefinizioneDati.Entity;
			}
			set
			{
				tabDatiUlteriori_DefinizioneDati previousValue = this._tabDatiUlteriori_DefinizioneDati.Entity;
				if (((previousValue != value) 
							|| (this._tabDatiUlteriori_DefinizioneDati.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tabDatiUlteriori_DefinizioneDati.Entity = null;
						previousValue.tabDatiUlteriori_Datis.Remove(this);
					}
					this._tabDatiUlteriori_DefinizioneDati.Entity = value;
					if ((value != null))
					{
						value.tabDatiUlteriori_Datis.Add(this);
						this._idDefinizioneDatoUlteriore = value.id;
					}
					else
					{
						this._idDefinizioneDatoUlteriore = default(Nullable<int>);
					}
					this.SendPropertyChanged("tabDatiUlteriori_DefinizioneDati");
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
}
#pragma warning restore 1591
