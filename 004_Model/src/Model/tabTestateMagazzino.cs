/*
 * Maps one row of the database table dbo.tabTestateMagazzino onto a LINQ to SQL entity: each
 * column is a private field exposed through a public property. Every setter follows the same path.
 * It compares the incoming value with the stored one, and only when they differ it raises
 * PropertyChanging, writes the field, then raises PropertyChanged with the property's name. Both
 * notifications go through the two protected helpers at the end, and the two events are the only
 * state those helpers share with the setters. LINQ to SQL fills the fields directly through the
 * Storage names in the mapping, so rows loaded by a query raise no events; only code assigning the
 * properties does.
 */
namespace Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The Table attribute ties the class to the named table, and every property carrying a Column
	/// attribute becomes part of the SQL that LINQ to SQL builds for reads, inserts and updates.
	/// Each Column attribute names its backing field as a string in Storage, so renaming a field
	/// without editing that string breaks the mapping.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabTestateMagazzino")]
	public class tabTestateMagazzino : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static args instance with an empty property name is reused for every
		/// PropertyChanging notification on every instance, so raising it allocates nothing.
		/// Because of this, a listener cannot tell from these args which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing fields hold the column values. LINQ to SQL writes them directly when it
		/// materialises rows, bypassing the setters. Being a plain int, this key starts at 0 on a
		/// new instance until something assigns it.
		/// </summary>
		private int _IdTestata;
		
		/// <summary>
		/// Each Nullable&lt;int&gt; field maps to a nullable Int column and starts as null on a new
		/// instance. A null here is sent to the database as SQL NULL.
		/// </summary>
		private System.Nullable<int> _IdTestataMovimentoPrimario;
		
		private System.Nullable<int> _IdTestataMovimentoSecondario;
		
		private System.Nullable<int> _IdFatturaRiferimento;
		
		private System.Nullable<int> _IdCliente;
		
		private System.Nullable<int> _IdDestinazione;
		
		private System.Nullable<int> _IdOperatore;
		
		private System.Nullable<int> _IdCassa;
		
		private System.Nullable<int> _IdBanca;
		
		private System.Nullable<int> _IdPagamento;
		
		private System.Nullable<int> _IdMagazzinoPartenza;
		
		private System.Nullable<int> _IdMagazzinoDestinazione;
		
		private System.Nullable<int> _IdCausale;
		
		private System.Nullable<int> _IdFattura;
		
		private System.Nullable<int> _NumeroDocumento;
		
		/// <summary>
		/// Nullable DateTime fields start as null, which is distinct from DateTime.MinValue. A
		/// lifted comparison treats two nulls as equal and a null against any date as different.
		/// </summary>
		private System.Nullable<System.DateTime> _DataDocumento;
		
		/// <summary>
		/// String fields start as null. The null default is what an insert sends unless a value is
		/// assigned first.
		/// </summary>
		private string _NumeroDocumentoRiferimento;
		
		private System.Nullable<System.DateTime> _DataDocumentoRiferimento;
		
		private string _Memo;
		
		/// <summary>
		/// This field and the next two are plain bool fields backing Bit NOT NULL columns, so they
		/// can never hold null and start as false.
		/// </summary>
		private bool _DDT;
		
		private bool _Stampato;
		
		private bool _Fatturato;
		
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _OraCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private System.Nullable<System.DateTime> _OraAgg;
		
		private string _Locked;
		
		private string _Referente;
		
		/// <summary>
		/// Totals are stored as independent doubles. Nothing in this class derives one total from
		/// another or keeps them consistent; whatever is assigned is what gets saved.
		/// </summary>
		private System.Nullable<double> _TotImponibile;
		
		private System.Nullable<double> _TotIva;
		
		private System.Nullable<double> _TotIvato;
		
		private string _Oggetto;
		
		private string _Note;
		
		private System.Nullable<int> _idListino;
		
		private System.Nullable<int> _IdScontoListini;
		
		private System.Nullable<double> _sconto1;
		
		private System.Nullable<double> _sconto2;
		
		private System.Nullable<double> _sconto3;
		
		private System.Nullable<double> _sconto4;
		
		private System.Nullable<bool> _ForzaListinoTestata;
		
		private System.Nullable<int> _IdTestataRiferimento;
		
		private string _Bollettario;
		
		private string _UtenteUltimoAccesso;
		
		private System.Nullable<bool> _DocumentoBloccato;
		
		private System.Nullable<int> _idAgente;
		
		private string _NumeroFatturaRiferimento;
		
		private System.Nullable<System.DateTime> _DataFatturaRiferimento;
		
		private System.Nullable<int> _idOrdineConsegna;
		
		private string _BollettarioRientroVuoti;
		
		private System.Nullable<int> _NumeroDocumentoRientroVuoti;
		
		private System.Nullable<System.DateTime> _DataDocumentoRientroVuoti;
		
		private System.Nullable<int> _IdCausaleRientroVuoti;
		
		private System.Nullable<bool> _AggiornaPrezziAcquisto;
		
		private System.Nullable<System.DateTime> _DataCreaz_Stampa;
		
		private System.Nullable<System.DateTime> _DataAgg_Stampa;
		
		private System.Nullable<System.DateTime> _DataCreaz_Mail;
		
		private System.Nullable<System.DateTime> _DataAgg_Mail;
		
		private string _NumDocRiferimento;
		
		private string _DataDocRiferimento;
		
		private string _Dest_RagioneSociale;
		
		private string _Dest_Indirizzo;
		
		private string _Dest_CAP;
		
		private string _Dest_Citta;
		
		private string _Dest_Provincia;
		
		private string _Dest_Stato;
		
		private System.Nullable<bool> _Dest_IsFatturazione;
		
		private System.Nullable<double> _SpeseExtra;
		
		private System.Nullable<double> _PercSpeseExtra;
		
		private System.Nullable<bool> _isAccorpaSconti;
		
		private string _valuta;
		
		private System.Nullable<double> _cambio;
		
		private string _ValidatoDa;
		
		private System.Nullable<bool> _isValidato;
		
		private System.Nullable<System.DateTime> _ValidatoIl;
		
		private string _ValidazioneRimossaDa;
		
		private System.Nullable<System.DateTime> _ValidazioneRimossaIl;
		
		/// <summary>
		/// This is a plain int backing an Int NOT NULL column, so a new instance carries 0 here
		/// until a value is assigned.
		/// </summary>
		private int _idEsportazioneSAP;
		
		/// <summary>
		/// Although its column is declared NOT NULL, this string field starts as null on a new
		/// instance like every other string field.
		/// </summary>
		private string _CAP;
		
		private int _idTestataChiusura;
		
		private System.Nullable<int> _idDocumentoValidato;
		
		private System.Nullable<int> _TipoSpesaExtra;
		
		private string _IdentificativoCliente;
		
		/// <summary>
		/// The constructor sets nothing, so a fresh instance holds 0 for the three plain int
		/// fields, false for the three plain bools, and null for every nullable and string field,
		/// including _CAP.
		/// </summary>
		public tabTestateMagazzino()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey marks this column as the row identity that LINQ to SQL uses to locate the
		/// row for updates and deletes. No IsDbGenerated flag is set, so an insert sends whatever
		/// the field holds, which is 0 on an instance nobody assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdTestata", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdTestata
		{
			get
			{
				return this._IdTestata;
			}
			set
			{
				// For a plain int the check is a direct value comparison. Assigning 7 when 7 is
				// stored raises no events and leaves the change tracker untouched.
				if ((this._IdTestata != value))
				{
					// PropertyChanging must fire before the field is written, so a listener can
					// still read the old value. A tracker listening here can use that moment to
					// record the original state before it is overwritten.
					this.SendPropertyChanging();
					this._IdTestata = value;
					// PropertyChanged fires only after the write, so a listener reading the
					// property sees the new value. The name is a literal string, so renaming the
					// property requires editing this string too.
					this.SendPropertyChanged("IdTestata");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdTestataMovimentoPrimario", DbType="Int")]
		public System.Nullable<int> IdTestataMovimentoPrimario
		{
			get
			{
				return this._IdTestataMovimentoPrimario;
			}
			set
			{
				// On Nullable<int>, != is lifted. Going from null to 5 counts as a change, 5 to 5
				// and null to null do not, and 5 to null does. Only the cases that count as a
				// change raise the two events and store the value.
				if ((this._IdTestataMovimentoPrimario != value))
				{
					this.SendPropertyChanging();
					this._IdTestataMovimentoPrimario = value;
					this.SendPropertyChanged("IdTestataMovimentoPrimario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdTestataMovimentoSecondario", DbType="Int")]
		public System.Nullable<int> IdTestataMovimentoSecondario
		{
			get
			{
				return this._IdTestataMovimentoSecondario;
			}
			set
			{
				if ((this._IdTestataMovimentoSecondario != value))
				{
					this.SendPropertyChanging();
					this._IdTestataMovimentoSecondario = value;
					this.SendPropertyChanged("IdTestataMovimentoSecondario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdFatturaRiferimento", DbType="Int")]
		public System.Nullable<int> IdFatturaRiferimento
		{
			get
			{
				return this._IdFatturaRiferimento;
			}
			set
			{
				if ((this._IdFatturaRiferimento != value))
				{
					this.SendPropertyChanging();
					this._IdFatturaRiferimento = value;
					this.SendPropertyChanged("IdFatturaRiferimento");
				}
			}
		}
		
		/// <summary>
		/// Like the other Id columns, this nullable Int has no association attribute in this class.
		/// The entity therefore exposes only the raw number and loads no related object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCliente", DbType="Int")]
		public System.Nullable<int> IdCliente
		{
			get
			{
				return this._IdCliente;
			}
			set
			{
				// With the stored value 3, assigning 3 skips all three steps, while assigning 4
				// raises PropertyChanging, stores 4 and raises PropertyChanged("IdCliente") in
				// that order.
				if ((this._IdCliente != value))
				{
					this.SendPropertyChanging();
					this._IdCliente = value;
					this.SendPropertyChanged("IdCliente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdDestinazione", DbType="Int")]
		public System.Nullable<int> IdDestinazione
		{
			get
			{
				return this._IdDestinazione;
			}
			set
			{
				if ((this._IdDestinazione != value))
				{
					this.SendPropertyChanging();
					this._IdDestinazione = value;
					this.SendPropertyChanged("IdDestinazione");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdOperatore", DbType="Int")]
		public System.Nullable<int> IdOperatore
		{
			get
			{
				return this._IdOperatore;
			}
			set
			{
				if ((this._IdOperatore != value))
				{
					this.SendPropertyChanging();
					this._IdOperatore = value;
					this.SendPropertyChanged("IdOperatore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCassa", DbType="Int")]
		public System.Nullable<int> IdCassa
		{
			get
			{
				return this._IdCassa;
			}
			set
			{
				if ((this._IdCassa != value))
				{
					this.SendPropertyChanging();
					this._IdCassa = value;
					this.SendPropertyChanged("IdCassa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdBanca", DbType="Int")]
		public System.Nullable<int> IdBanca
		{
			get
			{
				return this._IdBanca;
			}
			set
			{
				if ((this._IdBanca != value))
				{
					this.SendPropertyChanging();
					this._IdBanca = value;
					this.SendPropertyChanged("IdBanca");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento", DbType="Int")]
		public System.Nullable<int> IdPagamento
		{
			get
			{
				return this._IdPagamento;
			}
			set
			{
				if ((this._IdPagamento != value))
				{
					this.SendPropertyChanging();
					this._IdPagamento = value;
					this.SendPropertyChanged("IdPagamento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdMagazzinoPartenza", DbType="Int")]
		public System.Nullable<int> IdMagazzinoPartenza
		{
			get
			{
				return this._IdMagazzinoPartenza;
			}
			set
			{
				if ((this._IdMagazzinoPartenza != value))
				{
					this.SendPropertyChanging();
					this._IdMagazzinoPartenza = value;
					this.SendPropertyChanged("IdMagazzinoPartenza");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdMagazzinoDestinazione", DbType="Int")]
		public System.Nullable<int> IdMagazzinoDestinazione
		{
			get
			{
				return this._IdMagazzinoDestinazione;
			}
			set
			{
				if ((this._IdMagazzinoDestinazione != value))
				{
					this.SendPropertyChanging();
					this._IdMagazzinoDestinazione = value;
					this.SendPropertyChanged("IdMagazzinoDestinazione");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCausale", DbType="Int")]
		public System.Nullable<int> IdCausale
		{
			get
			{
				return this._IdCausale;
			}
			set
			{
				if ((this._IdCausale != value))
				{
					this.SendPropertyChanging();
					this._IdCausale = value;
					this.SendPropertyChanged("IdCausale");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdFattura", DbType="Int")]
		public System.Nullable<int> IdFattura
		{
			get
			{
				return this._IdFattura;
			}
			set
			{
				if ((this._IdFattura != value))
				{
					this.SendPropertyChanging();
					this._IdFattura = value;
					this.SendPropertyChanged("IdFattura");
				}
			}
		}
		
		/// <summary>
		/// NumeroDocumento is held as a nullable int, while the reference number columns further
		/// down are strings. Comparisons and sorting on them therefore behave differently: numeric
		/// here, text there.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroDocumento", DbType="Int")]
		public System.Nullable<int> NumeroDocumento
		{
			get
			{
				return this._NumeroDocumento;
			}
			set
			{
				if ((this._NumeroDocumento != value))
				{
					this.SendPropertyChanging();
					this._NumeroDocumento = value;
					this.SendPropertyChanged("NumeroDocumento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataDocumento", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataDocumento
		{
			get
			{
				return this._DataDocumento;
			}
			set
			{
				if ((this._DataDocumento != value))
				{
					this.SendPropertyChanging();
					this._DataDocumento = value;
					this.SendPropertyChanged("DataDocumento");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) describes the column only. The setter itself accepts a string of any
		/// length, so any length limit applies only on the database side when the value is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroDocumentoRiferimento", DbType="NVarChar(50)")]
		public string NumeroDocumentoRiferimento
		{
			get
			{
				return this._NumeroDocumentoRiferimento;
			}
			set
			{
				// Strings are compared by value with !=, so assigning a different instance with
				// the same characters raises nothing. Null and the empty string are different
				// values, though, and switching between them does raise the events.
				if ((this._NumeroDocumentoRiferimento != value))
				{
					this.SendPropertyChanging();
					this._NumeroDocumentoRiferimento = value;
					this.SendPropertyChanged("NumeroDocumentoRiferimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataDocumentoRiferimento", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataDocumentoRiferimento
		{
			get
			{
				return this._DataDocumentoRiferimento;
			}
			set
			{
				if ((this._DataDocumentoRiferimento != value))
				{
					this.SendPropertyChanging();
					this._DataDocumentoRiferimento = value;
					this.SendPropertyChanged("DataDocumentoRiferimento");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(3000) describes this column's length. This setter does no trimming or length
		/// checking of its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(3000)")]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool. Unlike the Nullable&lt;bool&gt; flags further down,
		/// this flag cannot represent an unknown state.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DDT", DbType="Bit NOT NULL")]
		public bool DDT
		{
			get
			{
				return this._DDT;
			}
			set
			{
				// With a plain bool, only a true/false flip passes this check. Assigning the value
				// already stored raises no events.
				if ((this._DDT != value))
				{
					this.SendPropertyChanging();
					this._DDT = value;
					this.SendPropertyChanged("DDT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stampato", DbType="Bit NOT NULL")]
		public bool Stampato
		{
			get
			{
				return this._Stampato;
			}
			set
			{
				if ((this._Stampato != value))
				{
					this.SendPropertyChanging();
					this._Stampato = value;
					this.SendPropertyChanged("Stampato");
				}
			}
		}
		
		/// <summary>
		/// This flag is a stored column like the others. Nothing in this class sets it from other
		/// fields, such as the Id of an invoice.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fatturato", DbType="Bit NOT NULL")]
		public bool Fatturato
		{
			get
			{
				return this._Fatturato;
			}
			set
			{
				if ((this._Fatturato != value))
				{
					this.SendPropertyChanging();
					this._Fatturato = value;
					this.SendPropertyChanged("Fatturato");
				}
			}
		}
		
		/// <summary>
		/// The creation and update date and time are kept in separate DateTime columns. This class
		/// never combines or synchronises them; each is saved as assigned.
		/// </summary>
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
					this.SendPropertyChanging();
					this._DataCreaz = value;
					this.SendPropertyChanged("DataCreaz");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraCreaz", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraCreaz
		{
			get
			{
				return this._OraCreaz;
			}
			set
			{
				if ((this._OraCreaz != value))
				{
					this.SendPropertyChanging();
					this._OraCreaz = value;
					this.SendPropertyChanged("OraCreaz");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraAgg", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraAgg
		{
			get
			{
				return this._OraAgg;
			}
			set
			{
				if ((this._OraAgg != value))
				{
					this.SendPropertyChanging();
					this._OraAgg = value;
					this.SendPropertyChanged("OraAgg");
				}
			}
		}
		
		/// <summary>
		/// Locked is stored as text of up to 255 characters. Nothing in this class reads it or
		/// restricts assignment based on it.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Locked = value;
					this.SendPropertyChanged("Locked");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Referente", DbType="NVarChar(200)")]
		public string Referente
		{
			get
			{
				return this._Referente;
			}
			set
			{
				if ((this._Referente != value))
				{
					this.SendPropertyChanging();
					this._Referente = value;
					this.SendPropertyChanged("Referente");
				}
			}
		}
		
		/// <summary>
		/// SQL Float maps to double, so amounts here carry binary floating point rounding. For
		/// example, 0.1 + 0.2 stored here is 0.30000000000000004, not 0.3.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotImponibile", DbType="Float")]
		public System.Nullable<double> TotImponibile
		{
			get
			{
				return this._TotImponibile;
			}
			set
			{
				// The lifted != on double has one odd case. If NaN is already stored, assigning
				// NaN again still counts as a change, because NaN never equals itself, so both
				// events fire on every such assignment.
				if ((this._TotImponibile != value))
				{
					this.SendPropertyChanging();
					this._TotImponibile = value;
					this.SendPropertyChanged("TotImponibile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotIva", DbType="Float")]
		public System.Nullable<double> TotIva
		{
			get
			{
				return this._TotIva;
			}
			set
			{
				if ((this._TotIva != value))
				{
					this.SendPropertyChanging();
					this._TotIva = value;
					this.SendPropertyChanged("TotIva");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotIvato", DbType="Float")]
		public System.Nullable<double> TotIvato
		{
			get
			{
				return this._TotIvato;
			}
			set
			{
				if ((this._TotIvato != value))
				{
					this.SendPropertyChanging();
					this._TotIvato = value;
					this.SendPropertyChanged("TotIvato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oggetto", DbType="NVarChar(3000)")]
		public string Oggetto
		{
			get
			{
				return this._Oggetto;
			}
			set
			{
				if ((this._Oggetto != value))
				{
					this.SendPropertyChanging();
					this._Oggetto = value;
					this.SendPropertyChanged("Oggetto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(3000)")]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				if ((this._Note != value))
				{
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		/// <summary>
		/// The lower-case name is kept exactly as the column mapping expects. LINQ to SQL maps by
		/// this property and its Storage string, not by naming convention.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idListino", DbType="Int")]
		public System.Nullable<int> idListino
		{
			get
			{
				return this._idListino;
			}
			set
			{
				if ((this._idListino != value))
				{
					this.SendPropertyChanging();
					this._idListino = value;
					this.SendPropertyChanged("idListino");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdScontoListini", DbType="Int")]
		public System.Nullable<int> IdScontoListini
		{
			get
			{
				return this._IdScontoListini;
			}
			set
			{
				if ((this._IdScontoListini != value))
				{
					this.SendPropertyChanging();
					this._IdScontoListini = value;
					this.SendPropertyChanged("IdScontoListini");
				}
			}
		}
		
		/// <summary>
		/// The four discount fields are independent nullable doubles. Nothing here combines them,
		/// limits their range or keeps them in order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sconto1", DbType="Float")]
		public System.Nullable<double> sconto1
		{
			get
			{
				return this._sconto1;
			}
			set
			{
				if ((this._sconto1 != value))
				{
					this.SendPropertyChanging();
					this._sconto1 = value;
					this.SendPropertyChanged("sconto1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sconto2", DbType="Float")]
		public System.Nullable<double> sconto2
		{
			get
			{
				return this._sconto2;
			}
			set
			{
				if ((this._sconto2 != value))
				{
					this.SendPropertyChanging();
					this._sconto2 = value;
					this.SendPropertyChanged("sconto2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sconto3", DbType="Float")]
		public System.Nullable<double> sconto3
		{
			get
			{
				return this._sconto3;
			}
			set
			{
				if ((this._sconto3 != value))
				{
					this.SendPropertyChanging();
					this._sconto3 = value;
					this.SendPropertyChanged("sconto3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sconto4", DbType="Float")]
		public System.Nullable<double> sconto4
		{
			get
			{
				return this._sconto4;
			}
			set
			{
				if ((this._sconto4 != value))
				{
					this.SendPropertyChanging();
					this._sconto4 = value;
					this.SendPropertyChanged("sconto4");
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;bool&gt; backs a nullable Bit column, so this flag has three states: true,
		/// false and null. A new instance holds null, and code reading it must handle the null
		/// case.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForzaListinoTestata", DbType="Bit")]
		public System.Nullable<bool> ForzaListinoTestata
		{
			get
			{
				return this._ForzaListinoTestata;
			}
			set
			{
				// For Nullable<bool>, null to false counts as a change and raises the events. This
				// is true even though code treating null as false would see no difference.
				if ((this._ForzaListinoTestata != value))
				{
					this.SendPropertyChanging();
					this._ForzaListinoTestata = value;
					this.SendPropertyChanged("ForzaListinoTestata");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdTestataRiferimento", DbType="Int")]
		public System.Nullable<int> IdTestataRiferimento
		{
			get
			{
				return this._IdTestataRiferimento;
			}
			set
			{
				if ((this._IdTestataRiferimento != value))
				{
					this.SendPropertyChanging();
					this._IdTestataRiferimento = value;
					this.SendPropertyChanged("IdTestataRiferimento");
				}
			}
		}
		
		/// <summary>
		/// Bollettario is limited to 10 characters by the column definition only. Longer values are
		/// accepted by this property and left to the database to reject or handle.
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
					this.SendPropertyChanging();
					this._Bollettario = value;
					this.SendPropertyChanged("Bollettario");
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
		
		/// <summary>
		/// This three-state flag is not consulted by any setter in this class, so every property
		/// stays writable whatever value it holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentoBloccato", DbType="Bit")]
		public System.Nullable<bool> DocumentoBloccato
		{
			get
			{
				return this._DocumentoBloccato;
			}
			set
			{
				if ((this._DocumentoBloccato != value))
				{
					this.SendPropertyChanging();
					this._DocumentoBloccato = value;
					this.SendPropertyChanged("DocumentoBloccato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idAgente", DbType="Int")]
		public System.Nullable<int> idAgente
		{
			get
			{
				return this._idAgente;
			}
			set
			{
				if ((this._idAgente != value))
				{
					this.SendPropertyChanging();
					this._idAgente = value;
					this.SendPropertyChanged("idAgente");
				}
			}
		}
		
		/// <summary>
		/// This reference invoice number is kept as text of at most 20 characters. Its companion
		/// date is a nullable DateTime in the next property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroFatturaRiferimento", DbType="NVarChar(20)")]
		public string NumeroFatturaRiferimento
		{
			get
			{
				return this._NumeroFatturaRiferimento;
			}
			set
			{
				if ((this._NumeroFatturaRiferimento != value))
				{
					this.SendPropertyChanging();
					this._NumeroFatturaRiferimento = value;
					this.SendPropertyChanged("NumeroFatturaRiferimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataFatturaRiferimento", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataFatturaRiferimento
		{
			get
			{
				return this._DataFatturaRiferimento;
			}
			set
			{
				if ((this._DataFatturaRiferimento != value))
				{
					this.SendPropertyChanging();
					this._DataFatturaRiferimento = value;
					this.SendPropertyChanged("DataFatturaRiferimento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idOrdineConsegna", DbType="Int")]
		public System.Nullable<int> idOrdineConsegna
		{
			get
			{
				return this._idOrdineConsegna;
			}
			set
			{
				if ((this._idOrdineConsegna != value))
				{
					this.SendPropertyChanging();
					this._idOrdineConsegna = value;
					this.SendPropertyChanged("idOrdineConsegna");
				}
			}
		}
		
		/// <summary>
		/// These columns for the second document, with its own series, number, date and Id of its
		/// causale, mirror the main document columns above but are stored independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BollettarioRientroVuoti", DbType="NVarChar(10)")]
		public string BollettarioRientroVuoti
		{
			get
			{
				return this._BollettarioRientroVuoti;
			}
			set
			{
				if ((this._BollettarioRientroVuoti != value))
				{
					this.SendPropertyChanging();
					this._BollettarioRientroVuoti = value;
					this.SendPropertyChanged("BollettarioRientroVuoti");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroDocumentoRientroVuoti", DbType="Int")]
		public System.Nullable<int> NumeroDocumentoRientroVuoti
		{
			get
			{
				return this._NumeroDocumentoRientroVuoti;
			}
			set
			{
				if ((this._NumeroDocumentoRientroVuoti != value))
				{
					this.SendPropertyChanging();
					this._NumeroDocumentoRientroVuoti = value;
					this.SendPropertyChanged("NumeroDocumentoRientroVuoti");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataDocumentoRientroVuoti", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataDocumentoRientroVuoti
		{
			get
			{
				return this._DataDocumentoRientroVuoti;
			}
			set
			{
				if ((this._DataDocumentoRientroVuoti != value))
				{
					this.SendPropertyChanging();
					this._DataDocumentoRientroVuoti = value;
					this.SendPropertyChanged("DataDocumentoRientroVuoti");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCausaleRientroVuoti", DbType="Int")]
		public System.Nullable<int> IdCausaleRientroVuoti
		{
			get
			{
				return this._IdCausaleRientroVuoti;
			}
			set
			{
				if ((this._IdCausaleRientroVuoti != value))
				{
					this.SendPropertyChanging();
					this._IdCausaleRientroVuoti = value;
					this.SendPropertyChanged("IdCausaleRientroVuoti");
				}
			}
		}
		
		/// <summary>
		/// This is a three-state flag like the others of type Nullable&lt;bool&gt;. Reading .Value
		/// when it is null throws InvalidOperationException, so callers should use
		/// GetValueOrDefault or test HasValue first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AggiornaPrezziAcquisto", DbType="Bit")]
		public System.Nullable<bool> AggiornaPrezziAcquisto
		{
			get
			{
				return this._AggiornaPrezziAcquisto;
			}
			set
			{
				if ((this._AggiornaPrezziAcquisto != value))
				{
					this.SendPropertyChanging();
					this._AggiornaPrezziAcquisto = value;
					this.SendPropertyChanged("AggiornaPrezziAcquisto");
				}
			}
		}
		
		/// <summary>
		/// The four timestamp columns for printing and mail are plain nullable DateTime columns.
		/// This class never updates them automatically when the document changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCreaz_Stampa", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataCreaz_Stampa
		{
			get
			{
				return this._DataCreaz_Stampa;
			}
			set
			{
				if ((this._DataCreaz_Stampa != value))
				{
					this.SendPropertyChanging();
					this._DataCreaz_Stampa = value;
					this.SendPropertyChanged("DataCreaz_Stampa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataAgg_Stampa", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataAgg_Stampa
		{
			get
			{
				return this._DataAgg_Stampa;
			}
			set
			{
				if ((this._DataAgg_Stampa != value))
				{
					this.SendPropertyChanging();
					this._DataAgg_Stampa = value;
					this.SendPropertyChanged("DataAgg_Stampa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCreaz_Mail", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataCreaz_Mail
		{
			get
			{
				return this._DataCreaz_Mail;
			}
			set
			{
				if ((this._DataCreaz_Mail != value))
				{
					this.SendPropertyChanging();
					this._DataCreaz_Mail = value;
					this.SendPropertyChanged("DataCreaz_Mail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataAgg_Mail", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataAgg_Mail
		{
			get
			{
				return this._DataAgg_Mail;
			}
			set
			{
				if ((this._DataAgg_Mail != value))
				{
					this.SendPropertyChanging();
					this._DataAgg_Mail = value;
					this.SendPropertyChanged("DataAgg_Mail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumDocRiferimento", DbType="NVarChar(50)")]
		public string NumDocRiferimento
		{
			get
			{
				return this._NumDocRiferimento;
			}
			set
			{
				if ((this._NumDocRiferimento != value))
				{
					this.SendPropertyChanging();
					this._NumDocRiferimento = value;
					this.SendPropertyChanged("NumDocRiferimento");
				}
			}
		}
		
		/// <summary>
		/// DataDocRiferimento is mapped as NVarChar(50) text, not DateTime. No parsing or date
		/// validation happens here, so any string up to the column size is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataDocRiferimento", DbType="NVarChar(50)")]
		public string DataDocRiferimento
		{
			get
			{
				return this._DataDocRiferimento;
			}
			set
			{
				if ((this._DataDocRiferimento != value))
				{
					this.SendPropertyChanging();
					this._DataDocRiferimento = value;
					this.SendPropertyChanged("DataDocRiferimento");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) declares no fixed length for this column, unlike the 50-character fields
		/// that follow it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dest_RagioneSociale", DbType="NVarChar(MAX)")]
		public string Dest_RagioneSociale
		{
			get
			{
				return this._Dest_RagioneSociale;
			}
			set
			{
				if ((this._Dest_RagioneSociale != value))
				{
					this.SendPropertyChanging();
					this._Dest_RagioneSociale = value;
					this.SendPropertyChanged("Dest_RagioneSociale");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dest_Indirizzo", DbType="NVarChar(150)")]
		public string Dest_Indirizzo
		{
			get
			{
				return this._Dest_Indirizzo;
			}
			set
			{
				if ((this._Dest_Indirizzo != value))
				{
					this.SendPropertyChanging();
					this._Dest_Indirizzo = value;
					this.SendPropertyChanged("Dest_Indirizzo");
				}
			}
		}
		
		/// <summary>
		/// Dest_CAP is a separate column from the non-null CAP property further down. The two are
		/// never copied into each other by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dest_CAP", DbType="NVarChar(50)")]
		public string Dest_CAP
		{
			get
			{
				return this._Dest_CAP;
			}
			set
			{
				if ((this._Dest_CAP != value))
				{
					this.SendPropertyChanging();
					this._Dest_CAP = value;
					this.SendPropertyChanged("Dest_CAP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dest_Citta", DbType="NVarChar(50)")]
		public string Dest_Citta
		{
			get
			{
				return this._Dest_Citta;
			}
			set
			{
				if ((this._Dest_Citta != value))
				{
					this.SendPropertyChanging();
					this._Dest_Citta = value;
					this.SendPropertyChanged("Dest_Citta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dest_Provincia", DbType="NVarChar(50)")]
		public string Dest_Provincia
		{
			get
			{
				return this._Dest_Provincia;
			}
			set
			{
				if ((this._Dest_Provincia != value))
				{
					this.SendPropertyChanging();
					this._Dest_Provincia = value;
					this.SendPropertyChanged("Dest_Provincia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dest_Stato", DbType="NVarChar(50)")]
		public string Dest_Stato
		{
			get
			{
				return this._Dest_Stato;
			}
			set
			{
				if ((this._Dest_Stato != value))
				{
					this.SendPropertyChanging();
					this._Dest_Stato = value;
					this.SendPropertyChanged("Dest_Stato");
				}
			}
		}
		
		/// <summary>
		/// This three-state flag is stored alongside the address columns above. It does not change
		/// any of them when set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dest_IsFatturazione", DbType="Bit")]
		public System.Nullable<bool> Dest_IsFatturazione
		{
			get
			{
				return this._Dest_IsFatturazione;
			}
			set
			{
				if ((this._Dest_IsFatturazione != value))
				{
					this.SendPropertyChanging();
					this._Dest_IsFatturazione = value;
					this.SendPropertyChanged("Dest_IsFatturazione");
				}
			}
		}
		
		/// <summary>
		/// The fixed amount and the percentage of extra charges are stored as separate doubles.
		/// Nothing here computes one from the other or from the totals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpeseExtra", DbType="Float")]
		public System.Nullable<double> SpeseExtra
		{
			get
			{
				return this._SpeseExtra;
			}
			set
			{
				if ((this._SpeseExtra != value))
				{
					this.SendPropertyChanging();
					this._SpeseExtra = value;
					this.SendPropertyChanged("SpeseExtra");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PercSpeseExtra", DbType="Float")]
		public System.Nullable<double> PercSpeseExtra
		{
			get
			{
				return this._PercSpeseExtra;
			}
			set
			{
				if ((this._PercSpeseExtra != value))
				{
					this.SendPropertyChanging();
					this._PercSpeseExtra = value;
					this.SendPropertyChanged("PercSpeseExtra");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAccorpaSconti", DbType="Bit")]
		public System.Nullable<bool> isAccorpaSconti
		{
			get
			{
				return this._isAccorpaSconti;
			}
			set
			{
				if ((this._isAccorpaSconti != value))
				{
					this.SendPropertyChanging();
					this._isAccorpaSconti = value;
					this.SendPropertyChanged("isAccorpaSconti");
				}
			}
		}
		
		/// <summary>
		/// The currency is text of up to 20 characters, and the exchange rate in the next property
		/// is a nullable double. No conversion of the totals happens in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valuta", DbType="NVarChar(20)")]
		public string valuta
		{
			get
			{
				return this._valuta;
			}
			set
			{
				if ((this._valuta != value))
				{
					this.SendPropertyChanging();
					this._valuta = value;
					this.SendPropertyChanged("valuta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cambio", DbType="Float")]
		public System.Nullable<double> cambio
		{
			get
			{
				return this._cambio;
			}
			set
			{
				if ((this._cambio != value))
				{
					this.SendPropertyChanging();
					this._cambio = value;
					this.SendPropertyChanged("cambio");
				}
			}
		}
		
		/// <summary>
		/// Unlike the NVarChar columns, this one is VarChar(MAX), a non-Unicode type. How
		/// characters outside the database code page are stored is decided by the database, not by
		/// this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidatoDa", DbType="VarChar(MAX)")]
		public string ValidatoDa
		{
			get
			{
				return this._ValidatoDa;
			}
			set
			{
				if ((this._ValidatoDa != value))
				{
					this.SendPropertyChanging();
					this._ValidatoDa = value;
					this.SendPropertyChanged("ValidatoDa");
				}
			}
		}
		
		/// <summary>
		/// The validation columns (user, flag, time, and who removed it and when) are independent.
		/// Setting isValidato here does not fill ValidatoIl or ValidatoDa.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isValidato", DbType="Bit")]
		public System.Nullable<bool> isValidato
		{
			get
			{
				return this._isValidato;
			}
			set
			{
				if ((this._isValidato != value))
				{
					this.SendPropertyChanging();
					this._isValidato = value;
					this.SendPropertyChanged("isValidato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidatoIl", DbType="DateTime")]
		public System.Nullable<System.DateTime> ValidatoIl
		{
			get
			{
				return this._ValidatoIl;
			}
			set
			{
				if ((this._ValidatoIl != value))
				{
					this.SendPropertyChanging();
					this._ValidatoIl = value;
					this.SendPropertyChanged("ValidatoIl");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidazioneRimossaDa", DbType="NVarChar(255)")]
		public string ValidazioneRimossaDa
		{
			get
			{
				return this._ValidazioneRimossaDa;
			}
			set
			{
				if ((this._ValidazioneRimossaDa != value))
				{
					this.SendPropertyChanging();
					this._ValidazioneRimossaDa = value;
					this.SendPropertyChanged("ValidazioneRimossaDa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidazioneRimossaIl", DbType="DateTime")]
		public System.Nullable<System.DateTime> ValidazioneRimossaIl
		{
			get
			{
				return this._ValidazioneRimossaIl;
			}
			set
			{
				if ((this._ValidazioneRimossaIl != value))
				{
					this.SendPropertyChanging();
					this._ValidazioneRimossaIl = value;
					this.SendPropertyChanged("ValidazioneRimossaIl");
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so this column cannot be cleared to null from code. A
		/// new instance sends 0 on insert unless assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idEsportazioneSAP", DbType="Int NOT NULL")]
		public int idEsportazioneSAP
		{
			get
			{
				return this._idEsportazioneSAP;
			}
			set
			{
				if ((this._idEsportazioneSAP != value))
				{
					this.SendPropertyChanging();
					this._idEsportazioneSAP = value;
					this.SendPropertyChanged("idEsportazioneSAP");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column is non-nullable. The setter itself does not
		/// reject null, so the NOT NULL rule lives only in the mapping and the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CAP", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string CAP
		{
			get
			{
				return this._CAP;
			}
			set
			{
				// Because _CAP starts as null, the first assignment of any string, even the empty
				// one, passes this check and raises both events.
				if ((this._CAP != value))
				{
					this.SendPropertyChanging();
					this._CAP = value;
					this.SendPropertyChanged("CAP");
				}
			}
		}
		
		/// <summary>
		/// This is another Int NOT NULL mapped to a plain int that defaults to 0. It is unrelated
		/// to the nullable IdTestataRiferimento above, despite referring to a header.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTestataChiusura", DbType="Int NOT NULL")]
		public int idTestataChiusura
		{
			get
			{
				return this._idTestataChiusura;
			}
			set
			{
				if ((this._idTestataChiusura != value))
				{
					this.SendPropertyChanging();
					this._idTestataChiusura = value;
					this.SendPropertyChanged("idTestataChiusura");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDocumentoValidato", DbType="Int")]
		public System.Nullable<int> idDocumentoValidato
		{
			get
			{
				return this._idDocumentoValidato;
			}
			set
			{
				if ((this._idDocumentoValidato != value))
				{
					this.SendPropertyChanging();
					this._idDocumentoValidato = value;
					this.SendPropertyChanged("idDocumentoValidato");
				}
			}
		}
		
		/// <summary>
		/// This nullable Int is stored next to SpeseExtra and PercSpeseExtra, but nothing in this
		/// class links its value to either of them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoSpesaExtra", DbType="Int")]
		public System.Nullable<int> TipoSpesaExtra
		{
			get
			{
				return this._TipoSpesaExtra;
			}
			set
			{
				if ((this._TipoSpesaExtra != value))
				{
					this.SendPropertyChanging();
					this._TipoSpesaExtra = value;
					this.SendPropertyChanged("TipoSpesaExtra");
				}
			}
		}
		
		/// <summary>
		/// IdentificativoCliente is free text of up to 255 characters. It is kept separately from
		/// the numeric IdCliente, and neither updates the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdentificativoCliente", DbType="NVarChar(255)")]
		public string IdentificativoCliente
		{
			get
			{
				return this._IdentificativoCliente;
			}
			set
			{
				if ((this._IdentificativoCliente != value))
				{
					this.SendPropertyChanging();
					this._IdentificativoCliente = value;
					this.SendPropertyChanged("IdentificativoCliente");
				}
			}
		}
		
		/// <summary>
		/// Subscribers to this event always receive the shared args instance with the empty name.
		/// To know which property changed, they must wait for PropertyChanged.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Subscribers to this event receive a fresh args object per change, carrying the exact
		/// property name passed by the setter.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so that a subclass can intercept every pending change in one place. Each setter
		/// calls it exactly once per effective change, before writing the field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event field is null, so the call does nothing and setting a
			// property costs only the comparison and the write.
			if ((this.PropertyChanging != null))
			{
				// Passes this instance as sender, so one handler can serve many entities and tell
				// them apart.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Virtual like its pair. It is called after the field write, so an override or listener
		/// reading the property sees the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is allocated per notification, because unlike the
				// changing args it carries the specific property name given by the setter.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
