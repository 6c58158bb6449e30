/*
 * Maps each row of dbo.tabAliquoteIva to one object whose properties mirror its columns, so LINQ
 * to SQL can read, track and write them. Every setter follows the same path. It returns early when
 * the value is unchanged. Otherwise it calls the matching partial Changing hook, raises
 * PropertyChanging, stores the field, raises PropertyChanged with the property name and ends with
 * the Changed hook. A DataContext listens to these two events to learn that an object has become
 * dirty and must be written on SubmitChanges.
 */
namespace ZalreTor
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabAliquoteIva")]
	public partial class tabAliquoteIva : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed with every PropertyChanging
		/// event, so nothing is allocated per change. Listeners learn only that this object is
		/// about to change, not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each ColumnAttribute names one of these fields as its Storage. LINQ to SQL therefore
		/// fills the fields directly when it loads a row, and no hooks or events fire while it does
		/// so.
		/// </summary>
		private string _Codice;
		
		private string _Descrizione;
		
		private string _NoteAliquota;
		
		private System.Nullable<System.DateTime> _dataAgg;
		
		private string _UtenteUltimoAccesso;
		
		private System.Nullable<double> _IvaIndeducibile;
		
		private System.Nullable<int> _IdTipoAliquota;

		private string _CodiceContabilita;

		private System.Nullable<double> _AliquotaIva;

    #region Extensibility Method Definitions
    /// <summary>
    /// A partial method that has no body anywhere in the class is removed together with every call
    /// to it, so these hooks cost nothing unless they are implemented.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// The Changing hook receives the new value while the field still holds the old one. An
    /// implementation can compare the two, or throw to reject the change before any event has been
    /// raised.
    /// </summary>
    partial void OnCodiceChanging(string value);
    partial void OnCodiceChanged();
    partial void OnDescrizioneChanging(string value);
    partial void OnDescrizioneChanged();
    partial void OnNoteAliquotaChanging(string value);
    partial void OnNoteAliquotaChanged();
    partial void OndataAggChanging(System.Nullable<System.DateTime> value);
    partial void OndataAggChanged();
    partial void OnUtenteUltimoAccessoChanging(string value);
    partial void OnUtenteUltimoAccessoChanged();
    partial void OnIvaIndeducibileChanging(System.Nullable<double> value);
    partial void OnIvaIndeducibileChanged();
    partial void OnIdTipoAliquotaChanging(System.Nullable<int> value);
    partial void OnIdTipoAliquotaChanged();
    partial void OnCodiceContabilitaChanging(string value);
    partial void OnCodiceContabilitaChanged();
    partial void OnAliquotaIvaChanging(System.Nullable<double> value);
    partial void OnAliquotaIvaChanged();
    #endregion

		public tabAliquoteIva()
		{
			// Runs for every instance, including those LINQ to SQL creates when it loads rows, and
			// it runs before any field is filled.
			OnCreated();
		}

		/// <summary>
		/// Codice is the primary key: at most four characters and never null in the table. LINQ to
		/// SQL uses it to identify the row when it updates or deletes this object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Codice", DbType="NVarChar(4) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Codice
		{
			get
			{
				return this._Codice;
			}
			set
			{
				// String inequality compares content, so assigning an equal string, or null over
				// null, leaves the object clean and raises no events.
				if ((this._Codice != value))
				{
					this.OnCodiceChanging(value);
					// PropertyChanging must be raised before the field is overwritten, because a
					// listening change tracker can still capture the original values at that
					// moment.
					this.SendPropertyChanging();
					this._Codice = value;
					this.SendPropertyChanged("Codice");
					this.OnCodiceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoteAliquota", DbType="NVarChar(100)")]
		public string NoteAliquota
		{
			get
			{
				return this._NoteAliquota;
			}
			set
			{
				if ((this._NoteAliquota != value))
				{
					this.OnNoteAliquotaChanging(value);
					this.SendPropertyChanging();
					this._NoteAliquota = value;
					this.SendPropertyChanged("NoteAliquota");
					this.OnNoteAliquotaChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IvaIndeducibile", DbType="Float")]
		public System.Nullable<double> IvaIndeducibile
		{
			get
			{
				return this._IvaIndeducibile;
			}
			set
			{
				if ((this._IvaIndeducibile != value))
				{
					this.OnIvaIndeducibileChanging(value);
					this.SendPropertyChanging();
					this._IvaIndeducibile = value;
					this.SendPropertyChanged("IvaIndeducibile");
					this.OnIvaIndeducibileChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdTipoAliquota", DbType="Int")]
		public System.Nullable<int> IdTipoAliquota
		{
			get
			{
				return this._IdTipoAliquota;
			}
			set
			{
				// For nullable types != is true when exactly one side is null or the values
				// differ. For example, null to 0 raises both events, while 5 to 5 raises none.
				if ((this._IdTipoAliquota != value))
				{
					this.OnIdTipoAliquotaChanging(value);
					this.SendPropertyChanging();
					this._IdTipoAliquota = value;
					this.SendPropertyChanged("IdTipoAliquota");
					this.OnIdTipoAliquotaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CodiceContabilita", DbType = "NVarChar(100)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AliquotaIva", DbType = "Float")]
		public System.Nullable<double> AliquotaIva
		{
			get
			{
				return this._AliquotaIva;
			}
			set
			{
				if ((this._AliquotaIva != value))
				{
					this.OnAliquotaIvaChanging(value);
					this.SendPropertyChanging();
					this._AliquotaIva = value;
					this.SendPropertyChanged("AliquotaIva");
					this.OnAliquotaIvaChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can change how notifications are sent. When no listener is
		/// attached, nothing is raised.
		/// </summary>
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
