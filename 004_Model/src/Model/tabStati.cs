/*
 * Maps rows of the dbo.tabStati table to tabStati objects for LINQ to SQL. Each property mirrors a
 * column through its private storage field, and every setter follows the same path: it skips equal
 * values, calls the Changing hook, raises PropertyChanging, writes the field, raises
 * PropertyChanged with the property name and calls the Changed hook. Unlike the other tables here,
 * the key ID is an IDENTITY column filled by the database.
 */
namespace Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabStati")]
	public partial class tabStati : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// One shared args object with an empty name, reused for every PropertyChanging event of
		/// every instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<double> _Codice;
		
		private string _Descrizione;
		
		private System.Nullable<System.DateTime> _dataAgg;
		
		private string _UtenteUltimoAccesso;
		
		private string _CodiceISO;
		
		private string _CodiceContabilita;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnCodiceChanging(System.Nullable<double> value);
    partial void OnCodiceChanged();
    partial void OnDescrizioneChanging(string value);
    partial void OnDescrizioneChanged();
    partial void OndataAggChanging(System.Nullable<System.DateTime> value);
    partial void OndataAggChanged();
    partial void OnUtenteUltimoAccessoChanging(string value);
    partial void OnUtenteUltimoAccessoChanged();
    partial void OnCodiceISOChanging(string value);
    partial void OnCodiceISOChanged();
    partial void OnCodiceContabilitaChanging(string value);
    partial void OnCodiceContabilitaChanged();
    #endregion
		
		public tabStati()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns ID on insert. AutoSync.OnInsert makes LINQ to SQL read the
		/// generated value back into _ID after the insert, writing the storage field directly, so
		/// the setter's hooks and events do not run. Until then a new object's ID is 0, and values
		/// set by callers are not what gets stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The Float column maps to double?, so codes with a fraction are possible and whole
		/// numbers compare exactly only while they stay within double precision.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Codice", DbType="Float")]
		public System.Nullable<double> Codice
		{
			get
			{
				return this._Codice;
			}
			set
			{
				// For double, NaN != NaN is true. Assigning NaN again therefore always counts as a
				// change and raises both events.
				if ((this._Codice != value))
				{
					this.OnCodiceChanging(value);
					this.SendPropertyChanging();
					this._Codice = value;
					this.SendPropertyChanged("Codice");
					this.OnCodiceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione", DbType="NVarChar(255)")]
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
					this.OnDescrizioneChanging(value);
					this.SendPropertyChanging();
					this._Descrizione = value;
					this.SendPropertyChanged("Descrizione");
					this.OnDescrizioneChanged();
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
				// Nullable DateTime compares ticks only. SQL datetime limits apply on submit: no
				// dates before 1753, with about 3.33 ms rounding.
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
		/// VarChar(MAX), non-Unicode, so only characters of the database code page survive. The
		/// setter does not check the format or length of the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceISO", DbType="VarChar(MAX)")]
		public string CodiceISO
		{
			get
			{
				return this._CodiceISO;
			}
			set
			{
				if ((this._CodiceISO != value))
				{
					this.OnCodiceISOChanging(value);
					this.SendPropertyChanging();
					this._CodiceISO = value;
					this.SendPropertyChanged("CodiceISO");
					this.OnCodiceISOChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50). Longer strings pass the setter and meet the column limit only on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceContabilita", DbType="NVarChar(50)")]
		public string CodiceContabilita
		{
			get
			{
				return this._CodiceContabilita;
			}
			set
			{
				if ((this._CodiceContabilita != value))
				{
					this.OnCodiceContabilitaChanging(value);
					this.SendPropertyChanging();
					this._CodiceContabilita = value;
					this.SendPropertyChanged("CodiceContabilita");
					this.OnCodiceContabilitaChanged();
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
