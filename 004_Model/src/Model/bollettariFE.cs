/*
 * Maps each row of table bollettariFE in schema due_sync to a LINQ to SQL entity with change
 * notification. Each setter does nothing when the new value equals the current one. Otherwise it
 * raises PropertyChanging, stores the value and then raises PropertyChanged with the property's
 * name, and a tracking DataContext relies on that order. Loaded rows are written straight into the
 * Storage fields, so materialisation raises no events.
 */
namespace Model
{
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="due_sync.bollettariFE")]
	public class bollettariFE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single cached args instance with an empty name is reused for every changing
		/// notification, so no allocation happens on each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<bool> _AbilitaFatturaElettronica;
		
		private string _Username;
		
		private string _Password;
		
		private System.Nullable<int> _idCliente;

        private string _CodiceUnivocoUfficio;

        #region Costruttori
        public bollettariFE()
		{
		}
		#endregion

		/// <summary>
		/// This is the only NOT NULL column and it is the key, so every other property may hold
		/// null.
		/// </summary>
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
		
        /// <summary>
        /// A SQL Bit column that allows null maps to bool?, which gives three states: true, false
        /// and null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AbilitaFatturaElettronica", DbType="Bit")]
		public System.Nullable<bool> AbilitaFatturaElettronica
		{
			get
			{
				return this._AbilitaFatturaElettronica;
			}
			set
			{
				// Lifted comparison treats null and false as different, so changing from null to
				// false still fires both events.
				if ((this._AbilitaFatturaElettronica != value))
				{
					this.SendPropertyChanging();
					this._AbilitaFatturaElettronica = value;
					this.SendPropertyChanged("AbilitaFatturaElettronica");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Username", DbType="NVarChar(255)")]
		public string Username
		{
			get
			{
				return this._Username;
			}
			set
			{
				if ((this._Username != value))
				{
					this.SendPropertyChanging();
					this._Username = value;
					this.SendPropertyChanged("Username");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(255)")]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCliente", DbType="Int")]
		public System.Nullable<int> idCliente
		{
			get
			{
				return this._idCliente;
			}
			set
			{
				if ((this._idCliente != value))
				{
					this.SendPropertyChanging();
					this._idCliente = value;
					this.SendPropertyChanged("idCliente");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodiceUnivocoUfficio", DbType = "NVarChar(255)")]
        public string CodiceUnivocoUfficio
        {
            get
            {
                return this._CodiceUnivocoUfficio;
            }
            set
            {
                // Each setter in this class is built the same way, so a new column needs the same
                // guard, event order and property name string to be tracked.
                if ((this._CodiceUnivocoUfficio != value))
                {
                    this.SendPropertyChanging();
                    this._CodiceUnivocoUfficio = value;
                    this.SendPropertyChanged("CodiceUnivocoUfficio");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Derived classes can override this to hook into notifications, but they should keep
        /// raising the event or tracking stops.
        /// </summary>
        protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

}
