/*
 * Maps rows of dbo.tabUM to objects that use the same notifying property pattern as the VAT rate
 * class. An unchanged value is ignored. A new one passes, in this order, through the Changing
 * hook, PropertyChanging, the field store, PropertyChanged and the Changed hook. These events are
 * the only signal LINQ to SQL gets that a loaded unit of measure was edited and needs writing
 * back.
 */
namespace ZalreTor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabUM")]
	public partial class tabUM : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name arguments are reused for every PropertyChanging event of every
		/// instance. Listeners can tell which object changed but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Named as Storage by the column attributes, so rows loaded by LINQ to SQL set these
		/// fields without running setters, hooks or events.
		/// </summary>
		private string _UM;
		
		private string _DescrizioneUM;
		
		private string _Locked;
		
		private System.Nullable<int> _IdUM;
		
		private System.Nullable<System.DateTime> _dataAgg;
		
		private string _UtenteUltimoAccesso;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks without a body in another part of this partial class vanish along with their calls.
    /// OnCreated also runs for instances that LINQ to SQL builds while loading.
    /// </summary>
    partial void OnCreated();
    partial void OnUMChanging(string value);
    partial void OnUMChanged();
    partial void OnDescrizioneUMChanging(string value);
    partial void OnDescrizioneUMChanged();
    partial void OnLockedChanging(string value);
    partial void OnLockedChanged();
    partial void OnIdUMChanging(System.Nullable<int> value);
    partial void OnIdUMChanged();
    partial void OndataAggChanging(System.Nullable<System.DateTime> value);
    partial void OndataAggChanged();
    partial void OnUtenteUltimoAccessoChanging(string value);
    partial void OnUtenteUltimoAccessoChanged();
    #endregion
		
		public tabUM()
		{
			OnCreated();
		}
		
		/// <summary>
		/// UM alone is the primary key, up to fifty characters and never null. IdUM, despite its
		/// name, is an ordinary nullable column and plays no part in identifying the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UM", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UM
		{
			get
			{
				return this._UM;
			}
			set
			{
				// String comparison is by content: reassigning the same text or null over null
				// returns here without notifying anyone.
				if ((this._UM != value))
				{
					this.OnUMChanging(value);
					// Raised before the store, so a tracker can still record the original state.
					// Raising it after the assignment would let a change slip through without its
					// prior value being captured.
					this.SendPropertyChanging();
					this._UM = value;
					this.SendPropertyChanged("UM");
					this.OnUMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneUM", DbType="NVarChar(100)")]
		public string DescrizioneUM
		{
			get
			{
				return this._DescrizioneUM;
			}
			set
			{
				if ((this._DescrizioneUM != value))
				{
					this.OnDescrizioneUMChanging(value);
					this.SendPropertyChanging();
					this._DescrizioneUM = value;
					this.SendPropertyChanged("DescrizioneUM");
					this.OnDescrizioneUMChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdUM", DbType="Int")]
		public System.Nullable<int> IdUM
		{
			get
			{
				return this._IdUM;
			}
			set
			{
				// Nullable comparison treats null and a number as different, so clearing IdUM from
				// 3 to null notifies, while null to null does not.
				if ((this._IdUM != value))
				{
					this.OnIdUMChanging(value);
					this.SendPropertyChanging();
					this._IdUM = value;
					this.SendPropertyChanged("IdUM");
					this.OnIdUMChanged();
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
				// Unlike the changing event, the changed event carries the property name, so a
				// listener can tell which column was updated.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
