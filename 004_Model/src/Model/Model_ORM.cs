/*
 * Maps three SQL Server tables (dbo.tabAliquoteIva, dbo.tabScadenzePagamenti and
 * dbo.tabBollettari) to LINQ to SQL entity classes, with one property per column whose name,
 * storage field and SQL type come from the Table and Column attributes. Each class keeps column
 * values in private fields and exposes them through properties whose setters share one sequence:
 * skip if the value is unchanged, run a partial OnXChanging hook, raise PropertyChanging, store
 * the value, raise PropertyChanged with the property name, then run the partial OnXChanged hook.
 * The two events are how a DataContext or a data-bound view learns that an entity was modified, so
 * writing straight to a private field bypasses them. The partial OnCreated and per-property hooks
 * let other declarations of these partial classes add checks or defaults.
 */
namespace Model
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
		/// One shared args object with an empty property name is passed on every PropertyChanging
		/// raise, so listeners learn that some property of this entity is about to change but not
		/// which one; being static, it avoids an allocation per assignment.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Backing field of the primary key; the mapping declares the column NOT NULL with
		/// CanBeNull=false, so it must hold a value before the row is inserted even though a C#
		/// string can be null.
		/// </summary>
		private string _Codice;

		private string _Descrizione;

		private string _NoteAliquota;

		private System.Nullable<System.DateTime> _dataAgg;

		private string _UtenteUltimoAccesso;

		/// <summary>
		/// Nullable doubles carry SQL Float columns; null stands for a database NULL and is
		/// distinct from 0.
		/// </summary>
		private System.Nullable<double> _IvaIndeducibile;

		private System.Nullable<int> _IdTipoAliquota;

		private string _CodiceContabilita;

		private System.Nullable<double> _AliquotaIva;

		private string _Natura;

		/// <summary>
		/// Only OnCreated runs here, so every field keeps its default (null for strings and
		/// nullables) until a property is set or the row is loaded.
		/// </summary>
		public tabAliquoteIva()
		{
			OnCreated();
		}

		/// <summary>
		/// Codice is the row identity (NVarChar(4)); LINQ to SQL does not allow an identity member
		/// of an entity already attached to a DataContext to change, so it should be set before
		/// attaching.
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
				// String != compares by value, so assigning an equal string, or null over null,
				// raises no events and leaves the entity unmodified; null and the empty string
				// count as different values.
				if ((this._Codice != value))
				{
					// The Changing hook runs first, so an implementation can throw to reject the
					// value before any listener is notified or the field is touched.
					this.OnCodiceChanging(value);
					// PropertyChanging must fire while the field still holds the old value, so a
					// listener such as a change tracker can record the original state before it is
					// overwritten.
					this.SendPropertyChanging();
					this._Codice = value;
					// The string passed must match the property name exactly, because binding
					// listeners use it to pick which value to refresh.
					this.SendPropertyChanged("Codice");
					// The Changed hook sees the stored value and runs after listeners were
					// notified, so its side effects follow the notification.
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
				// Lifted != on Nullable<DateTime>: two nulls compare equal and a null against any
				// date compares unequal, so clearing a set date does raise both events.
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
				// The comparison follows floating-point rules: NaN never equals itself, so
				// assigning NaN raises the events every time, while 0.0 and -0.0 compare equal and
				// assigning -0.0 over 0.0 is ignored.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceContabilita", DbType="NVarChar(100)")]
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

		/// <summary>
		/// The value is a double from a Float column and the setter compares exactly, so 0.1 + 0.2
		/// assigned over 0.3 counts as a change because the two doubles differ in their last bits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliquotaIva", DbType="Float")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Natura", DbType="NVarChar(255)")]
		public string Natura
		{
			get
			{
				return this._Natura;
			}
			set
			{
				if ((this._Natura != value))
				{
					this.OnNaturaChanging(value);
					this.SendPropertyChanging();
					this._Natura = value;
					this.SendPropertyChanged("Natura");
					this.OnNaturaChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised with an empty property name just before any mapped property is stored; when no
		/// handler is attached the event is null and the raise is skipped.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can add to or replace how the pending change is announced.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates a new args object per call carrying the changed property's name, unlike
		/// SendPropertyChanging, which reuses the one empty-name instance.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Partial method declarations: when no other part of the class supplies a body, each call
		/// to them does nothing and its arguments are not evaluated.
		/// </summary>
		partial void OnCreated();
		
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
		
		partial void OnNaturaChanging(string value);
		
		partial void OnNaturaChanged();
	}

		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabScadenzePagamenti")]
	public partial class tabScadenzePagamenti : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same empty-name args as in tabAliquoteIva, held separately because each class declares
		/// its own static field.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// IdTestata and IdPagamento are plain NOT NULL ints with no association attributes, so
		/// links to other rows are kept as raw ids that this class neither loads nor checks.
		/// </summary>
		private int _IdTestata;

		private int _IdPagamento;

		/// <summary>
		/// Non-nullable value fields start at their defaults on a new object: 0 for ints and money,
		/// false for bits and DateTime.MinValue here; DateTime.MinValue lies outside the range of
		/// the SQL DateTime type, so DataPagamento needs a real date before the row is written.
		/// </summary>
		private System.DateTime _DataPagamento;

		/// <summary>
		/// A Money column carried as decimal, whereas ImportoPagato is a Float carried as double,
		/// so comparing or adding the two needs an explicit conversion and can differ in the last
		/// digits.
		/// </summary>
		private decimal _ImportoPagamento;

		private bool _SaldatoPagamento;

		private string _RifPagamento;

		private System.Nullable<int> _RifRiba;

		private System.Nullable<double> _ImportoPagato;

		private System.Nullable<System.DateTime> _dataAgg;

		private string _UtenteUltimoAccesso;

		/// <summary>
		/// Primary key of this table; the mapping does not mark it as generated by the database, so
		/// the value held here is what identifies the row on insert and update.
		/// </summary>
		private int _ID;

		private System.Nullable<int> _IdPrimaNota;

		private System.Nullable<bool> _isCliente;

		private System.Nullable<bool> _isFornitore;

		private System.Nullable<int> _idTipologiaPagamento;

		private string _Ingenico_AuthCode;

		private string _Ingenico_Ticket;

		private System.Nullable<int> _Ingenico_CardType;

		/// <summary>
		/// As in the other classes, only the OnCreated hook runs, leaving every field at its
		/// default.
		/// </summary>
		public tabScadenzePagamenti()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdTestata", DbType="Int NOT NULL")]
		public int IdTestata
		{
			get
			{
				return this._IdTestata;
			}
			set
			{
				if ((this._IdTestata != value))
				{
					this.OnIdTestataChanging(value);
					this.SendPropertyChanging();
					this._IdTestata = value;
					this.SendPropertyChanged("IdTestata");
					this.OnIdTestataChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento", DbType="Int NOT NULL")]
		public int IdPagamento
		{
			get
			{
				return this._IdPagamento;
			}
			set
			{
				if ((this._IdPagamento != value))
				{
					this.OnIdPagamentoChanging(value);
					this.SendPropertyChanging();
					this._IdPagamento = value;
					this.SendPropertyChanged("IdPagamento");
					this.OnIdPagamentoChanged();
				}
			}
		}

		/// <summary>
		/// DateTime equality compares ticks only and ignores Kind, so the same tick value tagged
		/// local instead of UTC is treated as unchanged and raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataPagamento", DbType="DateTime NOT NULL")]
		public System.DateTime DataPagamento
		{
			get
			{
				return this._DataPagamento;
			}
			set
			{
				if ((this._DataPagamento != value))
				{
					this.OnDataPagamentoChanging(value);
					this.SendPropertyChanging();
					this._DataPagamento = value;
					this.SendPropertyChanged("DataPagamento");
					this.OnDataPagamentoChanged();
				}
			}
		}

		/// <summary>
		/// decimal equality ignores trailing zeros, so assigning 10.50m over 10.5m is treated as no
		/// change and raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoPagamento", DbType="Money NOT NULL")]
		public decimal ImportoPagamento
		{
			get
			{
				return this._ImportoPagamento;
			}
			set
			{
				if ((this._ImportoPagamento != value))
				{
					this.OnImportoPagamentoChanging(value);
					this.SendPropertyChanging();
					this._ImportoPagamento = value;
					this.SendPropertyChanged("ImportoPagamento");
					this.OnImportoPagamentoChanged();
				}
			}
		}

		/// <summary>
		/// The events fire only when the flag actually flips, for example false to true; assigning
		/// true again is ignored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaldatoPagamento", DbType="Bit NOT NULL")]
		public bool SaldatoPagamento
		{
			get
			{
				return this._SaldatoPagamento;
			}
			set
			{
				if ((this._SaldatoPagamento != value))
				{
					this.OnSaldatoPagamentoChanging(value);
					this.SendPropertyChanging();
					this._SaldatoPagamento = value;
					this.SendPropertyChanged("SaldatoPagamento");
					this.OnSaldatoPagamentoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RifPagamento", DbType="NVarChar(1000)")]
		public string RifPagamento
		{
			get
			{
				return this._RifPagamento;
			}
			set
			{
				if ((this._RifPagamento != value))
				{
					this.OnRifPagamentoChanging(value);
					this.SendPropertyChanging();
					this._RifPagamento = value;
					this.SendPropertyChanged("RifPagamento");
					this.OnRifPagamentoChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RifRiba", DbType="Int")]
		public System.Nullable<int> RifRiba
		{
			get
			{
				return this._RifRiba;
			}
			set
			{
				if ((this._RifRiba != value))
				{
					this.OnRifRibaChanging(value);
					this.SendPropertyChanging();
					this._RifRiba = value;
					this.SendPropertyChanged("RifRiba");
					this.OnRifRibaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoPagato", DbType="Float")]
		public System.Nullable<double> ImportoPagato
		{
			get
			{
				return this._ImportoPagato;
			}
			set
			{
				if ((this._ImportoPagato != value))
				{
					this.OnImportoPagatoChanging(value);
					this.SendPropertyChanging();
					this._ImportoPagato = value;
					this.SendPropertyChanged("ImportoPagato");
					this.OnImportoPagatoChanged();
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

		/// <summary>
		/// Being the row identity, ID should be set before the entity is attached, since LINQ to
		/// SQL does not allow an attached entity's identity member to change.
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPrimaNota", DbType="Int")]
		public System.Nullable<int> IdPrimaNota
		{
			get
			{
				return this._IdPrimaNota;
			}
			set
			{
				if ((this._IdPrimaNota != value))
				{
					this.OnIdPrimaNotaChanging(value);
					this.SendPropertyChanging();
					this._IdPrimaNota = value;
					this.SendPropertyChanged("IdPrimaNota");
					this.OnIdPrimaNotaChanged();
				}
			}
		}

		/// <summary>
		/// isCliente and isFornitore are independent nullable bits; nothing here keeps them
		/// exclusive, so any of the nine null/true/false pairs can be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCliente", DbType="Bit")]
		public System.Nullable<bool> isCliente
		{
			get
			{
				return this._isCliente;
			}
			set
			{
				if ((this._isCliente != value))
				{
					this.OnisClienteChanging(value);
					this.SendPropertyChanging();
					this._isCliente = value;
					this.SendPropertyChanged("isCliente");
					this.OnisClienteChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isFornitore", DbType="Bit")]
		public System.Nullable<bool> isFornitore
		{
			get
			{
				return this._isFornitore;
			}
			set
			{
				if ((this._isFornitore != value))
				{
					this.OnisFornitoreChanging(value);
					this.SendPropertyChanging();
					this._isFornitore = value;
					this.SendPropertyChanged("isFornitore");
					this.OnisFornitoreChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipologiaPagamento", DbType="Int")]
		public System.Nullable<int> idTipologiaPagamento
		{
			get
			{
				return this._idTipologiaPagamento;
			}
			set
			{
				if ((this._idTipologiaPagamento != value))
				{
					this.OnidTipologiaPagamentoChanging(value);
					this.SendPropertyChanging();
					this._idTipologiaPagamento = value;
					this.SendPropertyChanged("idTipologiaPagamento");
					this.OnidTipologiaPagamentoChanged();
				}
			}
		}

		/// <summary>
		/// DbType lengths such as NVarChar(50) are not checked by the setter; an over-long string
		/// is accepted here and only rejected when the database receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ingenico_AuthCode", DbType="NVarChar(50)")]
		public string Ingenico_AuthCode
		{
			get
			{
				return this._Ingenico_AuthCode;
			}
			set
			{
				if ((this._Ingenico_AuthCode != value))
				{
					this.OnIngenico_AuthCodeChanging(value);
					this.SendPropertyChanging();
					this._Ingenico_AuthCode = value;
					this.SendPropertyChanged("Ingenico_AuthCode");
					this.OnIngenico_AuthCodeChanged();
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) sets no length bound in the mapping, so this field can hold arbitrarily
		/// long text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ingenico_Ticket", DbType="NVarChar(MAX)")]
		public string Ingenico_Ticket
		{
			get
			{
				return this._Ingenico_Ticket;
			}
			set
			{
				if ((this._Ingenico_Ticket != value))
				{
					this.OnIngenico_TicketChanging(value);
					this.SendPropertyChanging();
					this._Ingenico_Ticket = value;
					this.SendPropertyChanged("Ingenico_Ticket");
					this.OnIngenico_TicketChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ingenico_CardType", DbType="Int")]
		public System.Nullable<int> Ingenico_CardType
		{
			get
			{
				return this._Ingenico_CardType;
			}
			set
			{
				if ((this._Ingenico_CardType != value))
				{
					this.OnIngenico_CardTypeChanging(value);
					this.SendPropertyChanging();
					this._Ingenico_CardType = value;
					this.SendPropertyChanged("Ingenico_CardType");
					this.OnIngenico_CardTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Both events are declared per class with the same pattern as in tabAliquoteIva; a handler
		/// attached here sees only this entity's changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter after its Changing hook and before the field is assigned.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter right after the field is assigned, with the exact property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Unimplemented hooks cost nothing at the call sites; an implementation of OnCreated runs
		/// on every construction, including when a row is loaded.
		/// </summary>
		partial void OnCreated();
		
		partial void OnIdTestataChanging(int value);
		
		partial void OnIdTestataChanged();
		
		partial void OnIdPagamentoChanging(int value);
		
		partial void OnIdPagamentoChanged();
		
		partial void OnDataPagamentoChanging(System.DateTime value);
		
		partial void OnDataPagamentoChanged();
		
		partial void OnImportoPagamentoChanging(decimal value);
		
		partial void OnImportoPagamentoChanged();
		
		partial void OnSaldatoPagamentoChanging(bool value);
		
		partial void OnSaldatoPagamentoChanged();
		
		partial void OnRifPagamentoChanging(string value);
		
		partial void OnRifPagamentoChanged();
		
		partial void OnRifRibaChanging(System.Nullable<int> value);
		
		partial void OnRifRibaChanged();
		
		partial void OnImportoPagatoChanging(System.Nullable<double> value);
		
		partial void OnImportoPagatoChanged();
		
		partial void OndataAggChanging(System.Nullable<System.DateTime> value);
		
		partial void OndataAggChanged();
		
		partial void OnUtenteUltimoAccessoChanging(string value);
		
		partial void OnUtenteUltimoAccessoChanged();
		
		partial void OnIDChanging(int value);
		
		partial void OnIDChanged();
		
		partial void OnIdPrimaNotaChanging(System.Nullable<int> value);
		
		partial void OnIdPrimaNotaChanged();
		
		partial void OnisClienteChanging(System.Nullable<bool> value);
		
		partial void OnisClienteChanged();
		
		partial void OnisFornitoreChanging(System.Nullable<bool> value);
		
		partial void OnisFornitoreChanged();
		
		partial void OnidTipologiaPagamentoChanging(System.Nullable<int> value);
		
		partial void OnidTipologiaPagamentoChanged();
		
		partial void OnIngenico_AuthCodeChanging(string value);
		
		partial void OnIngenico_AuthCodeChanged();
		
		partial void OnIngenico_TicketChanging(string value);
		
		partial void OnIngenico_TicketChanged();
		
		partial void OnIngenico_CardTypeChanging(System.Nullable<int> value);
		
		partial void OnIngenico_CardTypeChanged();
	}

		[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabBollettari")]
	public partial class tabBollettari : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Separate static args for this class, again with an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// ID is the only NOT NULL column and the primary key of this table; every other field may
		/// stay null.
		/// </summary>
		private int _ID;

		private string _Bollettario;

		private string _UtenteUltimoAccesso;

		private System.Nullable<System.DateTime> _DataAgg;

		private string _CodiceContabilita;

		private string _Descrizione;

		/// <summary>
		/// Only OnCreated runs; ID starts at 0 until set or loaded.
		/// </summary>
		public tabBollettari()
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
		/// The column holds at most 10 characters, enforced only by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bollettario", DbType="NVarChar(10)")]
		public string Bollettario
		{
			get
			{
				return this._Bollettario;
			}
			set
			{
				if ((this._Bollettario != value))
				{
					this.OnBollettarioChanging(value);
					this.SendPropertyChanging();
					this._Bollettario = value;
					this.SendPropertyChanged("Bollettario");
					this.OnBollettarioChanged();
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
		/// This class names the property DataAgg while the other two use dataAgg, so the name sent
		/// with PropertyChanged differs by case between classes and code that listens by name must
		/// match each one exactly.
		/// </summary>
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

		/// <summary>
		/// NVarChar(50) here but NVarChar(100) in tabAliquoteIva, so a code that fits one table can
		/// be too long for the other.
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
		
		/// <summary>
		/// Raised before any of the six mapped properties changes, again without naming the
		/// property.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same null check as the other classes: with no subscribers nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name reported is the property name, which here matches the column name given in the
		/// attribute.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Hooks for this class; each Changing hook receives the new value while the field still
		/// holds the old one.
		/// </summary>
		partial void OnCreated();
		
		partial void OnIDChanging(int value);
		
		partial void OnIDChanged();
		
		partial void OnBollettarioChanging(string value);
		
		partial void OnBollettarioChanged();
		
		partial void OnUtenteUltimoAccessoChanging(string value);
		
		partial void OnUtenteUltimoAccessoChanged();
		
		partial void OnDataAggChanging(System.Nullable<System.DateTime> value);
		
		partial void OnDataAggChanged();
		
		partial void OnCodiceContabilitaChanging(string value);
		
		partial void OnCodiceContabilitaChanged();
		
		partial void OnDescrizioneChanging(string value);
		
		partial void OnDescrizioneChanged();
	}
}
#pragma warning restore 1591
