/*
 * Maps one row of dbo.tabarticoli_varianti: a variant combination of an article, together with a
 * status and three optional stock quantities. The row is identified by four integer columns taken
 * together. All setters share one sequence: equality check, changing hook, PropertyChanging,
 * store, PropertyChanged, changed hook. The change-notification events are how a DataContext
 * learns which rows to write back. The class keeps no state beyond its column fields and the two
 * event delegates.
 */
namespace ZalreTor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabarticoli_varianti")]
	public partial class tabarticoli_varianti : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The same static args instance is reused for every PropertyChanging raise; its empty name
		/// does not identify the column being changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// First of four key fields. idArticolo, idVariante1, idVariante2 and idVariante3 together
		/// form the primary key, so one article can have many rows, one per distinct triple. For
		/// example, (10, 1, 2, 0) and (10, 1, 3, 0) are separate rows.
		/// </summary>
		private int _idArticolo;
		
		private int _idVariante1;
		
		private int _idVariante2;
		
		private int _idVariante3;
		
		private System.Nullable<int> _idStatoVariante;
		
		/// <summary>
		/// The three thresholds are nullable, so a variant can leave any of them unset (null)
		/// instead of storing 0.
		/// </summary>
		private System.Nullable<double> _ScortaMinima;
		
		private System.Nullable<double> _ScortaMassima;
		
		private System.Nullable<double> _LottoRiordino;
		
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private string _UtenteUltimoAccesso;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Paired hooks for each column. The changing hook sees the new value while the old one is
    /// still stored.
    /// </summary>
    partial void OnCreated();
    partial void OnidArticoloChanging(int value);
    partial void OnidArticoloChanged();
    partial void OnidVariante1Changing(int value);
    partial void OnidVariante1Changed();
    partial void OnidVariante2Changing(int value);
    partial void OnidVariante2Changed();
    partial void OnidVariante3Changing(int value);
    partial void OnidVariante3Changed();
    partial void OnidStatoVarianteChanging(System.Nullable<int> value);
    partial void OnidStatoVarianteChanged();
    partial void OnScortaMinimaChanging(System.Nullable<double> value);
    partial void OnScortaMinimaChanged();
    partial void OnScortaMassimaChanging(System.Nullable<double> value);
    partial void OnScortaMassimaChanged();
    partial void OnLottoRiordinoChanging(System.Nullable<double> value);
    partial void OnLottoRiordinoChanged();
    partial void OnDataCreazChanging(System.Nullable<System.DateTime> value);
    partial void OnDataCreazChanged();
    partial void OnDataAggChanging(System.Nullable<System.DateTime> value);
    partial void OnDataAggChanged();
    partial void OnUtenteUltimoAccessoChanging(string value);
    partial void OnUtenteUltimoAccessoChanged();
    #endregion
		
		/// <summary>
		/// Key fields start at 0 and every other field starts at null; OnCreated runs after that.
		/// </summary>
		public tabarticoli_varianti()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Because this is part of the identity, LINQ to SQL will not submit a change to it on a
		/// row it already tracks. To change the key, delete the row and insert a new one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticolo", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idArticolo
		{
			get
			{
				return this._idArticolo;
			}
			set
			{
				// The early return means assigning the same key again raises no events and marks
				// nothing as changed.
				if ((this._idArticolo != value))
				{
					// The hook runs before any event, so it sees the old value in _idArticolo and
					// the new one in value.
					this.OnidArticoloChanging(value);
					this.SendPropertyChanging();
					this._idArticolo = value;
					this.SendPropertyChanged("idArticolo");
					this.OnidArticoloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariante1", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnidVariante1Changing(value);
					this.SendPropertyChanging();
					this._idVariante1 = value;
					this.SendPropertyChanged("idVariante1");
					this.OnidVariante1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariante2", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnidVariante2Changing(value);
					this.SendPropertyChanging();
					this._idVariante2 = value;
					this.SendPropertyChanged("idVariante2");
					this.OnidVariante2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idVariante3", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnidVariante3Changing(value);
					this.SendPropertyChanging();
					this._idVariante3 = value;
					this.SendPropertyChanged("idVariante3");
					this.OnidVariante3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idStatoVariante", DbType="Int")]
		public System.Nullable<int> idStatoVariante
		{
			get
			{
				return this._idStatoVariante;
			}
			set
			{
				if ((this._idStatoVariante != value))
				{
					this.OnidStatoVarianteChanging(value);
					this.SendPropertyChanging();
					this._idStatoVariante = value;
					this.SendPropertyChanged("idStatoVariante");
					this.OnidStatoVarianteChanged();
				}
			}
		}
		
		/// <summary>
		/// DbType Float is SQL Server's double-precision type and matches double? here without
		/// rounding.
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
				// Lifted double comparison: null against null is equal, but NaN against NaN is
				// unequal. Assigning NaN again therefore raises both events every time.
				if ((this._ScortaMinima != value))
				{
					this.OnScortaMinimaChanging(value);
					this.SendPropertyChanging();
					this._ScortaMinima = value;
					this.SendPropertyChanged("ScortaMinima");
					this.OnScortaMinimaChanged();
				}
			}
		}
		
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
					this.OnScortaMassimaChanging(value);
					this.SendPropertyChanging();
					this._ScortaMassima = value;
					this.SendPropertyChanged("ScortaMassima");
					this.OnScortaMassimaChanged();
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
					this.OnLottoRiordinoChanging(value);
					this.SendPropertyChanging();
					this._LottoRiordino = value;
					this.SendPropertyChanged("LottoRiordino");
					this.OnLottoRiordinoChanged();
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
				// String != compares content, not reference. A null and an empty string are
				// different, so switching between them counts as a change.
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
		/// A DataContext that tracks this row subscribes to these two events. Rows that are never
		/// attached have no subscribers.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises only when a listener is attached, always with the shared nameless args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object names the property; the name passed in matches the property literally.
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
