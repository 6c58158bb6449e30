/*
 * Maps one row of dbo.tabGiacenze, the stock figures for one article and barcode in one warehouse.
 * Each row is keyed by a database identity column. The quantity columns are non-nullable doubles,
 * so a new row holds 0 in each until it is set. Every setter follows the same sequence: it checks
 * for equality, runs the changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and runs the changed hook. Those events let a DataContext track the row's edits.
 */
namespace ZalreTor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabGiacenze")]
	public partial class tabGiacenze : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static args object is shared by all raises; its empty property name does not say
		/// which column is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The identity key is filled in by the database on insert, not by the importer.
		/// </summary>
		private int _IdGiacenza;
		
		private int _IdMagazzino;
		
		private string _Barcode;
		
		private int _IdArticolo;
		
		/// <summary>
		/// The five quantity fields are plain double, matching Float NOT NULL columns. None of them
		/// can hold null, so a new row stores 0 in each until a value is assigned.
		/// </summary>
		private double _Giacenza;
		
		private double _Ordinato;
		
		private double _Arrivato;
		
		private double _Impegnato;
		
		private double _Disponibile;
		
		private double _ScortaMinima;
		
		/// <summary>
		/// This row's update timestamp is the only nullable column besides UtenteUltimoAccesso. Its
		/// name starts lowercase, unlike DataAgg in the other two tables.
		/// </summary>
		private System.Nullable<System.DateTime> _dataAgg;
		
		private string _UtenteUltimoAccesso;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIdGiacenzaChanging(int value);
    partial void OnIdGiacenzaChanged();
    partial void OnIdMagazzinoChanging(int value);
    partial void OnIdMagazzinoChanged();
    partial void OnBarcodeChanging(string value);
    partial void OnBarcodeChanged();
    partial void OnIdArticoloChanging(int value);
    partial void OnIdArticoloChanged();
    partial void OnGiacenzaChanging(double value);
    partial void OnGiacenzaChanged();
    partial void OnOrdinatoChanging(double value);
    partial void OnOrdinatoChanged();
    partial void OnArrivatoChanging(double value);
    partial void OnArrivatoChanged();
    partial void OnImpegnatoChanging(double value);
    partial void OnImpegnatoChanged();
    partial void OnDisponibileChanging(double value);
    partial void OnDisponibileChanged();
    partial void OnScortaMinimaChanging(double value);
    partial void OnScortaMinimaChanged();
    partial void OndataAggChanging(System.Nullable<System.DateTime> value);
    partial void OndataAggChanged();
    partial void OnUtenteUltimoAccessoChanging(string value);
    partial void OnUtenteUltimoAccessoChanged();
    #endregion
		
		/// <summary>
		/// Barcode starts as null even though its column is NOT NULL, so it must be assigned before
		/// the row is inserted.
		/// </summary>
		public tabGiacenze()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of the INSERT statement, so a value set beforehand
		/// is not sent. AutoSync.OnInsert makes LINQ to SQL read the new identity back after the
		/// insert. Because Storage names _IdGiacenza, that value is written straight to the field,
		/// bypassing this setter and its events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdGiacenza", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdGiacenza
		{
			get
			{
				return this._IdGiacenza;
			}
			set
			{
				// Assigning the current value returns early: no hooks run, no events fire, and the
				// row is not marked as changed.
				if ((this._IdGiacenza != value))
				{
					this.OnIdGiacenzaChanging(value);
					this.SendPropertyChanging();
					this._IdGiacenza = value;
					this.SendPropertyChanged("IdGiacenza");
					this.OnIdGiacenzaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdMagazzino", DbType="Int NOT NULL")]
		public int IdMagazzino
		{
			get
			{
				return this._IdMagazzino;
			}
			set
			{
				if ((this._IdMagazzino != value))
				{
					this.OnIdMagazzinoChanging(value);
					this.SendPropertyChanging();
					this._IdMagazzino = value;
					this.SendPropertyChanged("IdMagazzino");
					this.OnIdMagazzinoChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL both reject null, and the column holds at most 50
		/// characters. A longer barcode fails at the database when the row is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Barcode
		{
			get
			{
				return this._Barcode;
			}
			set
			{
				// String comparison is by content, so re-assigning an equal barcode read from a
				// different XML node counts as no change.
				if ((this._Barcode != value))
				{
					this.OnBarcodeChanging(value);
					this.SendPropertyChanging();
					this._Barcode = value;
					this.SendPropertyChanged("Barcode");
					this.OnBarcodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdArticolo", DbType="Int NOT NULL")]
		public int IdArticolo
		{
			get
			{
				return this._IdArticolo;
			}
			set
			{
				if ((this._IdArticolo != value))
				{
					this.OnIdArticoloChanging(value);
					this.SendPropertyChanging();
					this._IdArticolo = value;
					this.SendPropertyChanged("IdArticolo");
					this.OnIdArticoloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Giacenza", DbType="Float NOT NULL")]
		public double Giacenza
		{
			get
			{
				return this._Giacenza;
			}
			set
			{
				// A double compared with != treats NaN as unequal to itself, so assigning NaN
				// always raises both events. Values such as 0.0 and -0.0 compare equal, so
				// switching between them does nothing.
				if ((this._Giacenza != value))
				{
					this.OnGiacenzaChanging(value);
					this.SendPropertyChanging();
					this._Giacenza = value;
					this.SendPropertyChanged("Giacenza");
					this.OnGiacenzaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ordinato", DbType="Float NOT NULL")]
		public double Ordinato
		{
			get
			{
				return this._Ordinato;
			}
			set
			{
				if ((this._Ordinato != value))
				{
					this.OnOrdinatoChanging(value);
					this.SendPropertyChanging();
					this._Ordinato = value;
					this.SendPropertyChanged("Ordinato");
					this.OnOrdinatoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Arrivato", DbType="Float NOT NULL")]
		public double Arrivato
		{
			get
			{
				return this._Arrivato;
			}
			set
			{
				if ((this._Arrivato != value))
				{
					this.OnArrivatoChanging(value);
					this.SendPropertyChanging();
					this._Arrivato = value;
					this.SendPropertyChanged("Arrivato");
					this.OnArrivatoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Impegnato", DbType="Float NOT NULL")]
		public double Impegnato
		{
			get
			{
				return this._Impegnato;
			}
			set
			{
				if ((this._Impegnato != value))
				{
					this.OnImpegnatoChanging(value);
					this.SendPropertyChanging();
					this._Impegnato = value;
					this.SendPropertyChanged("Impegnato");
					this.OnImpegnatoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disponibile", DbType="Float NOT NULL")]
		public double Disponibile
		{
			get
			{
				return this._Disponibile;
			}
			set
			{
				if ((this._Disponibile != value))
				{
					this.OnDisponibileChanging(value);
					this.SendPropertyChanging();
					this._Disponibile = value;
					this.SendPropertyChanged("Disponibile");
					this.OnDisponibileChanged();
				}
			}
		}
		
		/// <summary>
		/// Not nullable here, unlike ScortaMinima in tabarticoli_varianti, so a stock row always
		/// carries a value, defaulting to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScortaMinima", DbType="Float NOT NULL")]
		public double ScortaMinima
		{
			get
			{
				return this._ScortaMinima;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataAgg", DbType="DateTime")]
		public System.Nullable<System.DateTime> dataAgg
		{
			get
			{
				return this._dataAgg;
			}
			set
			{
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
		
		/// <summary>
		/// Limited to 50 characters in this table, against 255 in the other two. A user name that
		/// fits elsewhere can fail here on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UtenteUltimoAccesso", DbType="NVarChar(50)")]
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

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This does nothing until something subscribes, which is normally the DataContext after
		/// the row is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name passed by each setter is the literal property name, and a new args object
		/// carries it to listeners.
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
