/*
 * Maps each row of table dbo.tabDichiarazioneIntenti to a LINQ to SQL entity whose properties
 * mirror its columns. Each property setter ignores writes of an equal value. A real change raises
 * PropertyChanging, then stores the new value, then raises PropertyChanged with the property name.
 * A DataContext that tracks the entity listens to these events to learn which rows to write back
 * on submit. Because every column names a Storage field, LINQ to SQL fills the backing fields
 * directly when it loads rows, so loading raises no events.
 */
namespace Model {
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabDichiarazioneIntenti")]
	public class tabDichiarazioneIntenti : INotifyPropertyChanging, INotifyPropertyChanged {

        /// <summary>
        /// One static instance is shared by every entity and every PropertyChanging call. Its empty
        /// property name tells listeners only that some property is about to change, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Id;

        private System.Nullable<int> _IdCliente;

        private string _Dichiarazione;

        private System.Nullable<int> _NumDichiarazione;

        private System.Nullable<System.DateTime> _DataDichiarazione;

        private System.Nullable<int> _NumRegistrazione;

        private System.Nullable<System.DateTime> _DataRegistrazione;

        private string _UtenteUltimoAccesso;

        private System.Nullable<System.DateTime> _DataAgg;

        private System.Nullable<long> _IdCloud;

        public tabDichiarazioneIntenti()
		{
		}

		/// <summary>
		/// IsDbGenerated is not set, so the caller must assign Id before an insert, and LINQ to SQL
		/// sends the value as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// The equality guard stops repeated assignments of the same value from raising
				// events or marking the entity as modified.
				if ((this._Id != value))
				{
					// Changing must fire while the field still holds the old value, so a tracker
					// can take a snapshot of the original before it is overwritten.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCliente", DbType="Int")]
		public System.Nullable<int> IdCliente
		{
			get
			{
				return this._IdCliente;
			}
			set
			{
				// Comparing nullable ints uses lifted operators: null against 5 is unequal and
				// fires events, while null against null is equal and does nothing.
				if ((this._IdCliente != value))
				{
					this.SendPropertyChanging();
					this._IdCliente = value;
					this.SendPropertyChanged("IdCliente");
				}
			}
		}

		/// <summary>
		/// The setter does not check the 3000-character column limit, so an over-long value is
		/// accepted here and only meets the database limit on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dichiarazione", DbType="NVarChar(3000)")]
		public string Dichiarazione
		{
			get
			{
				return this._Dichiarazione;
			}
			set
			{
				// String != compares content, not references, so assigning an equal string built
				// elsewhere still counts as no change.
				if ((this._Dichiarazione != value))
				{
					this.SendPropertyChanging();
					this._Dichiarazione = value;
					this.SendPropertyChanged("Dichiarazione");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumDichiarazione", DbType="Int")]
		public System.Nullable<int> NumDichiarazione
		{
			get
			{
				return this._NumDichiarazione;
			}
			set
			{
				if ((this._NumDichiarazione != value))
				{
					this.SendPropertyChanging();
					this._NumDichiarazione = value;
					this.SendPropertyChanged("NumDichiarazione");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataDichiarazione", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataDichiarazione
		{
			get
			{
				return this._DataDichiarazione;
			}
			set
			{
				if ((this._DataDichiarazione != value))
				{
					this.SendPropertyChanging();
					this._DataDichiarazione = value;
					this.SendPropertyChanged("DataDichiarazione");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumRegistrazione", DbType="Int")]
		public System.Nullable<int> NumRegistrazione
		{
			get
			{
				return this._NumRegistrazione;
			}
			set
			{
				if ((this._NumRegistrazione != value))
				{
					this.SendPropertyChanging();
					this._NumRegistrazione = value;
					this.SendPropertyChanged("NumRegistrazione");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataRegistrazione", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataRegistrazione
		{
			get
			{
				return this._DataRegistrazione;
			}
			set
			{
				if ((this._DataRegistrazione != value))
				{
					this.SendPropertyChanging();
					this._DataRegistrazione = value;
					this.SendPropertyChanged("DataRegistrazione");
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

		/// <summary>
		/// BigInt maps to long, unlike the Int columns in this class, which map to int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCloud", DbType="BigInt")]
		public System.Nullable<long> IdCloud
		{
			get
			{
				return this._IdCloud;
			}
			set
			{
				if ((this._IdCloud != value))
				{
					this.SendPropertyChanging();
					this._IdCloud = value;
					this.SendPropertyChanged("IdCloud");
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An event with no subscribers is null, so the check skips the call rather than throwing.
        /// </summary>
        protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one builds a new args object on each call so that it can
		/// carry the name of the changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
