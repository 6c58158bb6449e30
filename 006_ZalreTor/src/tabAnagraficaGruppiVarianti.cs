/*
 * Maps one row of dbo.tabAnagraficaGruppiVarianti to an object whose nine column values sit in
 * private fields. LINQ to SQL reads and writes those fields through the Storage names in the
 * column attributes. Every property setter follows the same path: it ignores a value equal to the
 * current one, then runs a per-property hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and runs a second hook. The two events are what let a DataContext notice edits
 * and include them in the next save. ID is the only key column, and nothing in the mapping
 * generates it.
 */
namespace ZalreTor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabAnagraficaGruppiVarianti")]
	public partial class tabAnagraficaGruppiVarianti : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance, created once, is raised for every property, so no change allocates
		/// a new args object. Its property name is empty, so a PropertyChanging listener learns
		/// that the row is about to change but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key backing field. It is not marked as database generated, so the importer must
		/// assign ID before inserting; otherwise the row goes in with the default 0.
		/// </summary>
		private int _ID;
		
		private System.Nullable<int> _Livello;
		
		private string _Sigla;
		
		private string _descrizione;
		
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private string _UtenteUltimoAccesso;
		
		private System.Nullable<int> _idRaggruppamentoStampa;
		
		private System.Nullable<int> _DescriptionID;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Each property has two hooks, one taking the incoming value before it is stored and one
    /// running after both events. By C# rules, a call to a partial method that no part of the class
    /// implements is removed.
    /// </summary>
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnLivelloChanging(System.Nullable<int> value);
    partial void OnLivelloChanged();
    partial void OnSiglaChanging(string value);
    partial void OnSiglaChanged();
    partial void Ondescrizione_IT_Changing(string value);
    partial void Ondescrizione_IT_Changed();
    partial void OnDataCreazChanging(System.Nullable<System.DateTime> value);
    partial void OnDataCreazChanged();
    partial void OnDataAggChanging(System.Nullable<System.DateTime> value);
    partial void OnDataAggChanged();
    partial void OnUtenteUltimoAccessoChanging(string value);
    partial void OnUtenteUltimoAccessoChanged();
    partial void OnidRaggruppamentoStampaChanging(System.Nullable<int> value);
    partial void OnidRaggruppamentoStampaChanged();
    partial void OnDescriptionIDChanging(System.Nullable<int> value);
    partial void OnDescriptionIDChanged();
    #endregion
		
		/// <summary>
		/// All fields keep their defaults (0, null) until set; OnCreated runs last.
		/// </summary>
		public tabAnagraficaGruppiVarianti()
		{
			OnCreated();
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
				// Nullable comparison: null against null counts as equal and returns early, while
				// null against 0 differs, so setting Livello from null to 0 raises both events.
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					// PropertyChanging must fire before the field is overwritten, so a change
					// tracker can copy the original row values while they are still intact.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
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
					this.OnLivelloChanging(value);
					this.SendPropertyChanging();
					this._Livello = value;
					this.SendPropertyChanged("Livello");
					this.OnLivelloChanged();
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
					this.OnSiglaChanging(value);
					this.SendPropertyChanging();
					this._Sigla = value;
					this.SendPropertyChanged("Sigla");
					this.OnSiglaChanged();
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
				// This column's hooks are named Ondescrizione_IT_Changing and
				// Ondescrizione_IT_Changed rather than following the property name.
				if ((this._descrizione != value))
				{
					this.Ondescrizione_IT_Changing(value);
					this.SendPropertyChanging();
					this._descrizione = value;
					this.SendPropertyChanged("descrizione");
					this.Ondescrizione_IT_Changed();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idRaggruppamentoStampa", DbType="Int")]
		public System.Nullable<int> idRaggruppamentoStampa
		{
			get
			{
				return this._idRaggruppamentoStampa;
			}
			set
			{
				if ((this._idRaggruppamentoStampa != value))
				{
					this.OnidRaggruppamentoStampaChanging(value);
					this.SendPropertyChanging();
					this._idRaggruppamentoStampa = value;
					this.SendPropertyChanged("idRaggruppamentoStampa");
					this.OnidRaggruppamentoStampaChanged();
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscriber, for example before the row is attached to a DataContext, this does
		/// nothing. Being virtual, an override replaces the raise for every property at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this creates new args carrying the exact property name, so
		/// listeners can tell which column changed.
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
