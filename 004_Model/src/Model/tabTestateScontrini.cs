#pragma warning disable 1591

namespace Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The table name binds the class to one database table. Only properties carrying a
	/// ColumnAttribute take part in reads and writes, so the two events and the helper methods stay
	/// unmapped.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabTestateScontrini")]
	public class tabTestateScontrini : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Built once and passed with every PropertyChanging notification, so no event-args object
		/// is allocated before a change. Because its property name is empty, a listener learns
		/// which object is about to change but not which property; the name only arrives later,
		/// with PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// A plain int, so a freshly constructed instance holds 0 here until the key is assigned.
		/// </summary>
		private int _idTestata;
		
		/// <summary>
		/// Nullable fields start as null in a new instance, and null is what the nullable Int
		/// columns receive for any property the caller never sets.
		/// </summary>
		private System.Nullable<int> _IdCausale;
		
		private System.Nullable<int> _IdCliente;
		
		private System.Nullable<int> _idMagazzino;
		
		private System.Nullable<int> _idOperatore;
		
		private System.Nullable<int> _IdCassa;
		
		private System.Nullable<int> _IdListino;
		
		private System.Nullable<int> _IdScontoListini;
		
		/// <summary>
		/// The four discount fields are doubles mapped to SQL Float, so they hold binary
		/// floating-point values: a value such as 0.1 + 0.2 is stored as 0.30000000000000004, not
		/// exactly 0.3.
		/// </summary>
		private System.Nullable<double> _Sconto1;
		
		private System.Nullable<double> _Sconto2;
		
		private System.Nullable<double> _Sconto3;
		
		private System.Nullable<double> _Sconto4;
		
		private System.Nullable<int> _NumeroScontrino;
		
		private System.Nullable<System.DateTime> _DataOraScontrino;
		
		/// <summary>
		/// Payment data is spread over three groups of five slots (TipoPagamento, ImportoPagamento
		/// and IdPagamento, numbered 1 to 5). Each slot is an independent column, and nothing in
		/// this class ties slot n of one group to slot n of another or limits how many slots are
		/// filled.
		/// </summary>
		private string _TipoPagamento1;
		
		private string _TipoPagamento2;
		
		private string _TipoPagamento3;
		
		private string _TipoPagamento4;
		
		private string _TipoPagamento5;
		
		private System.Nullable<double> _ImportoPagamento1;
		
		private System.Nullable<double> _ImportoPagamento2;
		
		private System.Nullable<double> _ImportoPagamento3;
		
		private System.Nullable<double> _ImportoPagamento4;
		
		private System.Nullable<double> _ImportoPagamento5;
		
		private System.Nullable<bool> _ForzaListinoTestata;
		
		/// <summary>
		/// Neither timestamp is filled by this class; the constructor is empty and the setters only
		/// store what they are given, so callers must assign DataCreaz and DataAgg themselves.
		/// </summary>
		private System.Nullable<System.DateTime> _DataCreaz;
		
		private System.Nullable<System.DateTime> _DataAgg;
		
		private string _UtenteUltimoAccesso;
		
		private string _Bollettario;
		
		private System.Nullable<int> _idOrdineConsegna;
		
		/// <summary>
		/// The three totals are stored independently. Nothing here computes TotaleImporto or checks
		/// that it equals TotaleImponibile plus TotaleIva.
		/// </summary>
		private System.Nullable<double> _TotaleImponibile;
		
		private System.Nullable<double> _TotaleIva;
		
		private System.Nullable<double> _TotaleImporto;
		
		private System.Nullable<bool> _Printed;
		
		private System.Nullable<int> _idFidelityCard;
		
		private System.Nullable<int> _IdModoPunti;
		
		/// <summary>
		/// These loyalty figures are doubles, while Fid_ImportoSconto and Fid_PuntiSconto further
		/// down are decimals, so arithmetic that mixes the two groups needs an explicit conversion.
		/// </summary>
		private System.Nullable<double> _Fid_SaldoPunti;
		
		private System.Nullable<double> _Fid_SaldoImporto;
		
		private System.Nullable<double> _Fid_PuntiArticoli;
		
		private System.Nullable<double> _Fid_ImportoArticoli;
		
		private System.Nullable<double> _Fid_PuntiOmaggi;
		
		private System.Nullable<double> _Fid_ImportoOmaggi;
		
		private System.Nullable<double> _Fid_PuntiSpesa;
		
		private System.Nullable<double> _Fid_ImportoSpesa;
		
		private System.Nullable<System.DateTime> _DataIncasso;
		
		private System.Nullable<int> _IdPagamento1;
		
		private System.Nullable<int> _IdPagamento2;
		
		private System.Nullable<int> _IdPagamento3;
		
		private System.Nullable<int> _IdPagamento4;
		
		private System.Nullable<int> _IdPagamento5;
		
		private System.Nullable<int> _idPrimaNota;
		
		private System.Nullable<int> _idTransazioneFidelity;
		
		private System.Nullable<int> _idSospeso;
		
		private System.Nullable<int> _Numerazione;
		
		private System.Nullable<int> _IdPermuta;
		
		/// <summary>
		/// DataScontrino and OraScontrino are separate DateTime columns alongside DataOraScontrino.
		/// The class keeps no link between the three, so each must be set on its own.
		/// </summary>
		private System.Nullable<System.DateTime> _DataScontrino;
		
		private System.Nullable<System.DateTime> _OraScontrino;
		
		private System.Nullable<System.DateTime> _DataChiusura;
		
		private System.Nullable<int> _idUtente_Creazione;
		
		private System.Nullable<int> _numScontrino_NonPagato;
		
		private System.Nullable<System.DateTime> _dataScontrino_NonPagato;
		
		private System.Nullable<int> _idFatturaRiferimento;
		
		private System.Nullable<int> _idSala;
		
		private string _Sala;
		
		private System.Nullable<int> _idTavolo;
		
		private string _Tavolo;
		
		private System.Nullable<int> _idZona;
		
		private System.Nullable<int> _idPony;
		
		private System.Nullable<System.DateTime> _OraConsegna;
		
		private System.Nullable<int> _TipoAsporto;
		
		private System.Nullable<int> _idTessera;
		
		private System.Nullable<double> _saldoTessera;
		
		private System.Nullable<double> _saldoTessera_iniziale;
		
		private System.Nullable<int> _numeroComanda;
		
		private System.Nullable<int> _idComanda;
		
		private System.Nullable<int> _idContoComanda;
		
		/// <summary>
		/// Decimal rather than double, so values such as 1.25 are held exactly. The mapped column
		/// keeps at most five digits after the point.
		/// </summary>
		private System.Nullable<decimal> _Peso;
		
		/// <summary>
		/// A non-nullable int backing a NOT NULL column, so an instance that is never assigned
		/// carries 0 rather than null.
		/// </summary>
		private int _idEsportazioneSAP;
		
		/// <summary>
		/// The column is declared NOT NULL, but a string field starts as null, so CAP must be given
		/// a value before a new instance is inserted.
		/// </summary>
		private string _CAP;
		
		private System.Nullable<decimal> _NumPietanzeAsporto;
		
		private System.Nullable<bool> _AsportoIncassatoInAnticipo;
		
		/// <summary>
		/// Like idEsportazioneSAP, this is a NOT NULL int that defaults to 0 in a new instance.
		/// </summary>
		private int _idTestataChiusura;
		
		private System.Nullable<decimal> _Fid_ImportoSconto;
		
		private System.Nullable<decimal> _Fid_PuntiSconto;
		
		private System.Nullable<bool> _isAutoConsumo;
		
		private string _Valuta;
		
		/// <summary>
		/// The two cloud identifiers are longs because their columns are BigInt; values above
		/// int.MaxValue (2147483647) fit here but would overflow an int.
		/// </summary>
		private System.Nullable<long> _IdCloud;
		
		private System.Nullable<long> _IdCloudPreconto;
		
		private System.Nullable<bool> _IsExported;
		
		/// <summary>
		/// The four RT_ values are kept as text of up to 20 characters, including RT_DataScontrino,
		/// which is stored as a string rather than a DateTime; nothing here parses or validates
		/// them.
		/// </summary>
		private string _RT_numScontrino;
		
		private string _RT_numChiusura;
		
		private string _RT_DataScontrino;
		
		private string _RT_matricolaFiscale;
		
		private System.Nullable<int> _OrigineComanda;
		
		/// <summary>
		/// Sets nothing, so every field starts at its language default: null for strings and
		/// nullable types, 0 for the three plain ints.
		/// </summary>
		public tabTestateScontrini()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey makes this the identity LINQ to SQL uses to recognise the row. Storage
		/// names the field the framework reads and writes directly when loading a row, which skips
		/// the setter and so raises no change events during materialisation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTestata", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idTestata
		{
			get
			{
				return this._idTestata;
			}
			set
			{
				// Assigning the value already held is a no-op: with 5 stored, setting 5 again
				// raises no events and the object is not reported as changed.
				if ((this._idTestata != value))
				{
					// Changing must fire before the write, so a listener can still read the old
					// value, and Changed after it, so a listener sees the new one; swapping these
					// steps would hand both listeners the same value.
					this.SendPropertyChanging();
					this._idTestata = value;
					// The name string must match the property name exactly, because listeners use
					// it to find the property. A rename that leaves this literal behind would
					// report a name no property has.
					this.SendPropertyChanged("idTestata");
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
				// For nullable ints, != is lifted: null vs null counts as equal and raises
				// nothing, null vs 3 counts as different and raises both events, and 3 vs 3 raises
				// nothing.
				if ((this._IdCausale != value))
				{
					this.SendPropertyChanging();
					this._IdCausale = value;
					this.SendPropertyChanged("IdCausale");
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
				if ((this._IdCliente != value))
				{
					this.SendPropertyChanging();
					this._IdCliente = value;
					this.SendPropertyChanged("IdCliente");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idMagazzino", DbType="Int")]
		public System.Nullable<int> idMagazzino
		{
			get
			{
				return this._idMagazzino;
			}
			set
			{
				if ((this._idMagazzino != value))
				{
					this.SendPropertyChanging();
					this._idMagazzino = value;
					this.SendPropertyChanged("idMagazzino");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idOperatore", DbType="Int")]
		public System.Nullable<int> idOperatore
		{
			get
			{
				return this._idOperatore;
			}
			set
			{
				if ((this._idOperatore != value))
				{
					this.SendPropertyChanging();
					this._idOperatore = value;
					this.SendPropertyChanged("idOperatore");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdListino", DbType="Int")]
		public System.Nullable<int> IdListino
		{
			get
			{
				return this._IdListino;
			}
			set
			{
				if ((this._IdListino != value))
				{
					this.SendPropertyChanging();
					this._IdListino = value;
					this.SendPropertyChanged("IdListino");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto1", DbType="Float")]
		public System.Nullable<double> Sconto1
		{
			get
			{
				return this._Sconto1;
			}
			set
			{
				// For doubles, NaN != NaN is true, so assigning double.NaN when the field already
				// holds NaN still passes the check and raises both events every time.
				if ((this._Sconto1 != value))
				{
					this.SendPropertyChanging();
					this._Sconto1 = value;
					this.SendPropertyChanged("Sconto1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto2", DbType="Float")]
		public System.Nullable<double> Sconto2
		{
			get
			{
				return this._Sconto2;
			}
			set
			{
				if ((this._Sconto2 != value))
				{
					this.SendPropertyChanging();
					this._Sconto2 = value;
					this.SendPropertyChanged("Sconto2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto3", DbType="Float")]
		public System.Nullable<double> Sconto3
		{
			get
			{
				return this._Sconto3;
			}
			set
			{
				if ((this._Sconto3 != value))
				{
					this.SendPropertyChanging();
					this._Sconto3 = value;
					this.SendPropertyChanged("Sconto3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto4", DbType="Float")]
		public System.Nullable<double> Sconto4
		{
			get
			{
				return this._Sconto4;
			}
			set
			{
				if ((this._Sconto4 != value))
				{
					this.SendPropertyChanging();
					this._Sconto4 = value;
					this.SendPropertyChanged("Sconto4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroScontrino", DbType="Int")]
		public System.Nullable<int> NumeroScontrino
		{
			get
			{
				return this._NumeroScontrino;
			}
			set
			{
				if ((this._NumeroScontrino != value))
				{
					this.SendPropertyChanging();
					this._NumeroScontrino = value;
					this.SendPropertyChanged("NumeroScontrino");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataOraScontrino", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataOraScontrino
		{
			get
			{
				return this._DataOraScontrino;
			}
			set
			{
				// DateTime comparison looks only at ticks and ignores Kind. A value with the same
				// ticks but a different Kind counts as equal, so the setter raises nothing and
				// keeps the old Kind.
				if ((this._DataOraScontrino != value))
				{
					this.SendPropertyChanging();
					this._DataOraScontrino = value;
					this.SendPropertyChanged("DataOraScontrino");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoPagamento1", DbType="NVarChar(50)")]
		public string TipoPagamento1
		{
			get
			{
				return this._TipoPagamento1;
			}
			set
			{
				// String != compares contents ordinally. A new string instance with the same text
				// is a no-op, while "abc" vs "ABC" and null vs "" both count as changes.
				if ((this._TipoPagamento1 != value))
				{
					this.SendPropertyChanging();
					this._TipoPagamento1 = value;
					this.SendPropertyChanged("TipoPagamento1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoPagamento2", DbType="NVarChar(50)")]
		public string TipoPagamento2
		{
			get
			{
				return this._TipoPagamento2;
			}
			set
			{
				if ((this._TipoPagamento2 != value))
				{
					this.SendPropertyChanging();
					this._TipoPagamento2 = value;
					this.SendPropertyChanged("TipoPagamento2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoPagamento3", DbType="NVarChar(50)")]
		public string TipoPagamento3
		{
			get
			{
				return this._TipoPagamento3;
			}
			set
			{
				if ((this._TipoPagamento3 != value))
				{
					this.SendPropertyChanging();
					this._TipoPagamento3 = value;
					this.SendPropertyChanged("TipoPagamento3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoPagamento4", DbType="NVarChar(50)")]
		public string TipoPagamento4
		{
			get
			{
				return this._TipoPagamento4;
			}
			set
			{
				if ((this._TipoPagamento4 != value))
				{
					this.SendPropertyChanging();
					this._TipoPagamento4 = value;
					this.SendPropertyChanged("TipoPagamento4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoPagamento5", DbType="NVarChar(50)")]
		public string TipoPagamento5
		{
			get
			{
				return this._TipoPagamento5;
			}
			set
			{
				if ((this._TipoPagamento5 != value))
				{
					this.SendPropertyChanging();
					this._TipoPagamento5 = value;
					this.SendPropertyChanged("TipoPagamento5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoPagamento1", DbType="Float")]
		public System.Nullable<double> ImportoPagamento1
		{
			get
			{
				return this._ImportoPagamento1;
			}
			set
			{
				if ((this._ImportoPagamento1 != value))
				{
					this.SendPropertyChanging();
					this._ImportoPagamento1 = value;
					this.SendPropertyChanged("ImportoPagamento1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoPagamento2", DbType="Float")]
		public System.Nullable<double> ImportoPagamento2
		{
			get
			{
				return this._ImportoPagamento2;
			}
			set
			{
				if ((this._ImportoPagamento2 != value))
				{
					this.SendPropertyChanging();
					this._ImportoPagamento2 = value;
					this.SendPropertyChanged("ImportoPagamento2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoPagamento3", DbType="Float")]
		public System.Nullable<double> ImportoPagamento3
		{
			get
			{
				return this._ImportoPagamento3;
			}
			set
			{
				if ((this._ImportoPagamento3 != value))
				{
					this.SendPropertyChanging();
					this._ImportoPagamento3 = value;
					this.SendPropertyChanged("ImportoPagamento3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoPagamento4", DbType="Float")]
		public System.Nullable<double> ImportoPagamento4
		{
			get
			{
				return this._ImportoPagamento4;
			}
			set
			{
				if ((this._ImportoPagamento4 != value))
				{
					this.SendPropertyChanging();
					this._ImportoPagamento4 = value;
					this.SendPropertyChanged("ImportoPagamento4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoPagamento5", DbType="Float")]
		public System.Nullable<double> ImportoPagamento5
		{
			get
			{
				return this._ImportoPagamento5;
			}
			set
			{
				if ((this._ImportoPagamento5 != value))
				{
					this.SendPropertyChanging();
					this._ImportoPagamento5 = value;
					this.SendPropertyChanged("ImportoPagamento5");
				}
			}
		}
		
		/// <summary>
		/// Bit columns map to nullable bool, which has three states: null, false and true. A null
		/// here is neither true nor false, so callers testing the flag must decide how to treat it.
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
				if ((this._ForzaListinoTestata != value))
				{
					this.SendPropertyChanging();
					this._ForzaListinoTestata = value;
					this.SendPropertyChanged("ForzaListinoTestata");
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
					this.SendPropertyChanging();
					this._DataCreaz = value;
					this.SendPropertyChanged("DataCreaz");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bollettario", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotaleImponibile", DbType="Float")]
		public System.Nullable<double> TotaleImponibile
		{
			get
			{
				return this._TotaleImponibile;
			}
			set
			{
				if ((this._TotaleImponibile != value))
				{
					this.SendPropertyChanging();
					this._TotaleImponibile = value;
					this.SendPropertyChanged("TotaleImponibile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotaleIva", DbType="Float")]
		public System.Nullable<double> TotaleIva
		{
			get
			{
				return this._TotaleIva;
			}
			set
			{
				if ((this._TotaleIva != value))
				{
					this.SendPropertyChanging();
					this._TotaleIva = value;
					this.SendPropertyChanged("TotaleIva");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotaleImporto", DbType="Float")]
		public System.Nullable<double> TotaleImporto
		{
			get
			{
				return this._TotaleImporto;
			}
			set
			{
				if ((this._TotaleImporto != value))
				{
					this.SendPropertyChanging();
					this._TotaleImporto = value;
					this.SendPropertyChanged("TotaleImporto");
				}
			}
		}
		
		/// <summary>
		/// Printed follows the same three-state rule: moving from null to false counts as a change
		/// and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Printed", DbType="Bit")]
		public System.Nullable<bool> Printed
		{
			get
			{
				return this._Printed;
			}
			set
			{
				if ((this._Printed != value))
				{
					this.SendPropertyChanging();
					this._Printed = value;
					this.SendPropertyChanged("Printed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idFidelityCard", DbType="Int")]
		public System.Nullable<int> idFidelityCard
		{
			get
			{
				return this._idFidelityCard;
			}
			set
			{
				if ((this._idFidelityCard != value))
				{
					this.SendPropertyChanging();
					this._idFidelityCard = value;
					this.SendPropertyChanged("idFidelityCard");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdModoPunti", DbType="Int")]
		public System.Nullable<int> IdModoPunti
		{
			get
			{
				return this._IdModoPunti;
			}
			set
			{
				if ((this._IdModoPunti != value))
				{
					this.SendPropertyChanging();
					this._IdModoPunti = value;
					this.SendPropertyChanged("IdModoPunti");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_SaldoPunti", DbType="Float")]
		public System.Nullable<double> Fid_SaldoPunti
		{
			get
			{
				return this._Fid_SaldoPunti;
			}
			set
			{
				if ((this._Fid_SaldoPunti != value))
				{
					this.SendPropertyChanging();
					this._Fid_SaldoPunti = value;
					this.SendPropertyChanged("Fid_SaldoPunti");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_SaldoImporto", DbType="Float")]
		public System.Nullable<double> Fid_SaldoImporto
		{
			get
			{
				return this._Fid_SaldoImporto;
			}
			set
			{
				if ((this._Fid_SaldoImporto != value))
				{
					this.SendPropertyChanging();
					this._Fid_SaldoImporto = value;
					this.SendPropertyChanged("Fid_SaldoImporto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_PuntiArticoli", DbType="Float")]
		public System.Nullable<double> Fid_PuntiArticoli
		{
			get
			{
				return this._Fid_PuntiArticoli;
			}
			set
			{
				if ((this._Fid_PuntiArticoli != value))
				{
					this.SendPropertyChanging();
					this._Fid_PuntiArticoli = value;
					this.SendPropertyChanged("Fid_PuntiArticoli");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_ImportoArticoli", DbType="Float")]
		public System.Nullable<double> Fid_ImportoArticoli
		{
			get
			{
				return this._Fid_ImportoArticoli;
			}
			set
			{
				if ((this._Fid_ImportoArticoli != value))
				{
					this.SendPropertyChanging();
					this._Fid_ImportoArticoli = value;
					this.SendPropertyChanged("Fid_ImportoArticoli");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_PuntiOmaggi", DbType="Float")]
		public System.Nullable<double> Fid_PuntiOmaggi
		{
			get
			{
				return this._Fid_PuntiOmaggi;
			}
			set
			{
				if ((this._Fid_PuntiOmaggi != value))
				{
					this.SendPropertyChanging();
					this._Fid_PuntiOmaggi = value;
					this.SendPropertyChanged("Fid_PuntiOmaggi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_ImportoOmaggi", DbType="Float")]
		public System.Nullable<double> Fid_ImportoOmaggi
		{
			get
			{
				return this._Fid_ImportoOmaggi;
			}
			set
			{
				if ((this._Fid_ImportoOmaggi != value))
				{
					this.SendPropertyChanging();
					this._Fid_ImportoOmaggi = value;
					this.SendPropertyChanged("Fid_ImportoOmaggi");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_PuntiSpesa", DbType="Float")]
		public System.Nullable<double> Fid_PuntiSpesa
		{
			get
			{
				return this._Fid_PuntiSpesa;
			}
			set
			{
				if ((this._Fid_PuntiSpesa != value))
				{
					this.SendPropertyChanging();
					this._Fid_PuntiSpesa = value;
					this.SendPropertyChanged("Fid_PuntiSpesa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_ImportoSpesa", DbType="Float")]
		public System.Nullable<double> Fid_ImportoSpesa
		{
			get
			{
				return this._Fid_ImportoSpesa;
			}
			set
			{
				if ((this._Fid_ImportoSpesa != value))
				{
					this.SendPropertyChanging();
					this._Fid_ImportoSpesa = value;
					this.SendPropertyChanged("Fid_ImportoSpesa");
				}
			}
		}
		
		/// <summary>
		/// DataIncasso is independent of the other dates on the row; setting it does not touch
		/// DataScontrino or DataChiusura.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataIncasso", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataIncasso
		{
			get
			{
				return this._DataIncasso;
			}
			set
			{
				if ((this._DataIncasso != value))
				{
					this.SendPropertyChanging();
					this._DataIncasso = value;
					this.SendPropertyChanged("DataIncasso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento1", DbType="Int")]
		public System.Nullable<int> IdPagamento1
		{
			get
			{
				return this._IdPagamento1;
			}
			set
			{
				if ((this._IdPagamento1 != value))
				{
					this.SendPropertyChanging();
					this._IdPagamento1 = value;
					this.SendPropertyChanged("IdPagamento1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento2", DbType="Int")]
		public System.Nullable<int> IdPagamento2
		{
			get
			{
				return this._IdPagamento2;
			}
			set
			{
				if ((this._IdPagamento2 != value))
				{
					this.SendPropertyChanging();
					this._IdPagamento2 = value;
					this.SendPropertyChanged("IdPagamento2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento3", DbType="Int")]
		public System.Nullable<int> IdPagamento3
		{
			get
			{
				return this._IdPagamento3;
			}
			set
			{
				if ((this._IdPagamento3 != value))
				{
					this.SendPropertyChanging();
					this._IdPagamento3 = value;
					this.SendPropertyChanged("IdPagamento3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento4", DbType="Int")]
		public System.Nullable<int> IdPagamento4
		{
			get
			{
				return this._IdPagamento4;
			}
			set
			{
				if ((this._IdPagamento4 != value))
				{
					this.SendPropertyChanging();
					this._IdPagamento4 = value;
					this.SendPropertyChanged("IdPagamento4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPagamento5", DbType="Int")]
		public System.Nullable<int> IdPagamento5
		{
			get
			{
				return this._IdPagamento5;
			}
			set
			{
				if ((this._IdPagamento5 != value))
				{
					this.SendPropertyChanging();
					this._IdPagamento5 = value;
					this.SendPropertyChanged("IdPagamento5");
				}
			}
		}
		
		/// <summary>
		/// Each foreign-looking id here is a bare nullable int. The class declares no association,
		/// so no related object is loaded or checked when it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idPrimaNota", DbType="Int")]
		public System.Nullable<int> idPrimaNota
		{
			get
			{
				return this._idPrimaNota;
			}
			set
			{
				if ((this._idPrimaNota != value))
				{
					this.SendPropertyChanging();
					this._idPrimaNota = value;
					this.SendPropertyChanged("idPrimaNota");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTransazioneFidelity", DbType="Int")]
		public System.Nullable<int> idTransazioneFidelity
		{
			get
			{
				return this._idTransazioneFidelity;
			}
			set
			{
				if ((this._idTransazioneFidelity != value))
				{
					this.SendPropertyChanging();
					this._idTransazioneFidelity = value;
					this.SendPropertyChanged("idTransazioneFidelity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idSospeso", DbType="Int")]
		public System.Nullable<int> idSospeso
		{
			get
			{
				return this._idSospeso;
			}
			set
			{
				if ((this._idSospeso != value))
				{
					this.SendPropertyChanging();
					this._idSospeso = value;
					this.SendPropertyChanged("idSospeso");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Numerazione", DbType="Int")]
		public System.Nullable<int> Numerazione
		{
			get
			{
				return this._Numerazione;
			}
			set
			{
				if ((this._Numerazione != value))
				{
					this.SendPropertyChanging();
					this._Numerazione = value;
					this.SendPropertyChanged("Numerazione");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPermuta", DbType="Int")]
		public System.Nullable<int> IdPermuta
		{
			get
			{
				return this._IdPermuta;
			}
			set
			{
				if ((this._IdPermuta != value))
				{
					this.SendPropertyChanging();
					this._IdPermuta = value;
					this.SendPropertyChanged("IdPermuta");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataScontrino", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataScontrino
		{
			get
			{
				return this._DataScontrino;
			}
			set
			{
				if ((this._DataScontrino != value))
				{
					this.SendPropertyChanging();
					this._DataScontrino = value;
					this.SendPropertyChanged("DataScontrino");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraScontrino", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraScontrino
		{
			get
			{
				return this._OraScontrino;
			}
			set
			{
				if ((this._OraScontrino != value))
				{
					this.SendPropertyChanging();
					this._OraScontrino = value;
					this.SendPropertyChanged("OraScontrino");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataChiusura", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataChiusura
		{
			get
			{
				return this._DataChiusura;
			}
			set
			{
				if ((this._DataChiusura != value))
				{
					this.SendPropertyChanging();
					this._DataChiusura = value;
					this.SendPropertyChanged("DataChiusura");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente_Creazione", DbType="Int")]
		public System.Nullable<int> idUtente_Creazione
		{
			get
			{
				return this._idUtente_Creazione;
			}
			set
			{
				if ((this._idUtente_Creazione != value))
				{
					this.SendPropertyChanging();
					this._idUtente_Creazione = value;
					this.SendPropertyChanged("idUtente_Creazione");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_numScontrino_NonPagato", DbType="Int")]
		public System.Nullable<int> numScontrino_NonPagato
		{
			get
			{
				return this._numScontrino_NonPagato;
			}
			set
			{
				if ((this._numScontrino_NonPagato != value))
				{
					this.SendPropertyChanging();
					this._numScontrino_NonPagato = value;
					this.SendPropertyChanged("numScontrino_NonPagato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataScontrino_NonPagato", DbType="DateTime")]
		public System.Nullable<System.DateTime> dataScontrino_NonPagato
		{
			get
			{
				return this._dataScontrino_NonPagato;
			}
			set
			{
				if ((this._dataScontrino_NonPagato != value))
				{
					this.SendPropertyChanging();
					this._dataScontrino_NonPagato = value;
					this.SendPropertyChanged("dataScontrino_NonPagato");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idFatturaRiferimento", DbType="Int")]
		public System.Nullable<int> idFatturaRiferimento
		{
			get
			{
				return this._idFatturaRiferimento;
			}
			set
			{
				if ((this._idFatturaRiferimento != value))
				{
					this.SendPropertyChanging();
					this._idFatturaRiferimento = value;
					this.SendPropertyChanged("idFatturaRiferimento");
				}
			}
		}
		
		/// <summary>
		/// idSala and Sala are stored side by side, and the class does not keep the name in step
		/// with the id; changing one leaves the other as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idSala", DbType="Int")]
		public System.Nullable<int> idSala
		{
			get
			{
				return this._idSala;
			}
			set
			{
				if ((this._idSala != value))
				{
					this.SendPropertyChanging();
					this._idSala = value;
					this.SendPropertyChanged("idSala");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sala", DbType="NVarChar(50)")]
		public string Sala
		{
			get
			{
				return this._Sala;
			}
			set
			{
				if ((this._Sala != value))
				{
					this.SendPropertyChanging();
					this._Sala = value;
					this.SendPropertyChanged("Sala");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTavolo", DbType="Int")]
		public System.Nullable<int> idTavolo
		{
			get
			{
				return this._idTavolo;
			}
			set
			{
				if ((this._idTavolo != value))
				{
					this.SendPropertyChanging();
					this._idTavolo = value;
					this.SendPropertyChanged("idTavolo");
				}
			}
		}
		
		/// <summary>
		/// Tavolo, like Sala, is a separate text copy. Updating idTavolo alone leaves the old table
		/// name in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tavolo", DbType="NVarChar(50)")]
		public string Tavolo
		{
			get
			{
				return this._Tavolo;
			}
			set
			{
				if ((this._Tavolo != value))
				{
					this.SendPropertyChanging();
					this._Tavolo = value;
					this.SendPropertyChanged("Tavolo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idZona", DbType="Int")]
		public System.Nullable<int> idZona
		{
			get
			{
				return this._idZona;
			}
			set
			{
				if ((this._idZona != value))
				{
					this.SendPropertyChanging();
					this._idZona = value;
					this.SendPropertyChanged("idZona");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idPony", DbType="Int")]
		public System.Nullable<int> idPony
		{
			get
			{
				return this._idPony;
			}
			set
			{
				if ((this._idPony != value))
				{
					this.SendPropertyChanging();
					this._idPony = value;
					this.SendPropertyChanged("idPony");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OraConsegna", DbType="DateTime")]
		public System.Nullable<System.DateTime> OraConsegna
		{
			get
			{
				return this._OraConsegna;
			}
			set
			{
				if ((this._OraConsegna != value))
				{
					this.SendPropertyChanging();
					this._OraConsegna = value;
					this.SendPropertyChanged("OraConsegna");
				}
			}
		}
		
		/// <summary>
		/// An int code with no range check here; any value, including negatives, is accepted and
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoAsporto", DbType="Int")]
		public System.Nullable<int> TipoAsporto
		{
			get
			{
				return this._TipoAsporto;
			}
			set
			{
				if ((this._TipoAsporto != value))
				{
					this.SendPropertyChanging();
					this._TipoAsporto = value;
					this.SendPropertyChanged("TipoAsporto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTessera", DbType="Int")]
		public System.Nullable<int> idTessera
		{
			get
			{
				return this._idTessera;
			}
			set
			{
				if ((this._idTessera != value))
				{
					this.SendPropertyChanging();
					this._idTessera = value;
					this.SendPropertyChanged("idTessera");
				}
			}
		}
		
		/// <summary>
		/// saldoTessera and saldoTessera_iniziale are separate columns. Setting one never updates
		/// the other, so any starting balance stays as it was written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saldoTessera", DbType="Float")]
		public System.Nullable<double> saldoTessera
		{
			get
			{
				return this._saldoTessera;
			}
			set
			{
				if ((this._saldoTessera != value))
				{
					this.SendPropertyChanging();
					this._saldoTessera = value;
					this.SendPropertyChanged("saldoTessera");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saldoTessera_iniziale", DbType="Float")]
		public System.Nullable<double> saldoTessera_iniziale
		{
			get
			{
				return this._saldoTessera_iniziale;
			}
			set
			{
				if ((this._saldoTessera_iniziale != value))
				{
					this.SendPropertyChanging();
					this._saldoTessera_iniziale = value;
					this.SendPropertyChanged("saldoTessera_iniziale");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_numeroComanda", DbType="Int")]
		public System.Nullable<int> numeroComanda
		{
			get
			{
				return this._numeroComanda;
			}
			set
			{
				if ((this._numeroComanda != value))
				{
					this.SendPropertyChanging();
					this._numeroComanda = value;
					this.SendPropertyChanged("numeroComanda");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idComanda", DbType="Int")]
		public System.Nullable<int> idComanda
		{
			get
			{
				return this._idComanda;
			}
			set
			{
				if ((this._idComanda != value))
				{
					this.SendPropertyChanging();
					this._idComanda = value;
					this.SendPropertyChanged("idComanda");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idContoComanda", DbType="Int")]
		public System.Nullable<int> idContoComanda
		{
			get
			{
				return this._idContoComanda;
			}
			set
			{
				if ((this._idContoComanda != value))
				{
					this.SendPropertyChanging();
					this._idContoComanda = value;
					this.SendPropertyChanged("idContoComanda");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Peso", DbType="Decimal(20,5)")]
		public System.Nullable<decimal> Peso
		{
			get
			{
				return this._Peso;
			}
			set
			{
				// Decimal equality ignores scale: 1.5m and 1.50m are equal, so assigning 1.50m
				// over 1.5m raises nothing and the field keeps the old scale.
				if ((this._Peso != value))
				{
					this.SendPropertyChanging();
					this._Peso = value;
					this.SendPropertyChanged("Peso");
				}
			}
		}
		
		/// <summary>
		/// Not nullable in either the column or the property, so a database row can never hold null
		/// here and the property never returns null.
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
		/// CanBeNull=false marks the column as not accepting null, but the setter does not enforce
		/// it; null is stored like any other value.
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
				// Moving from null to "" counts as a change here, even though both may look empty
				// to a user.
				if ((this._CAP != value))
				{
					this.SendPropertyChanging();
					this._CAP = value;
					this.SendPropertyChanged("CAP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumPietanzeAsporto", DbType="Decimal(20,5)")]
		public System.Nullable<decimal> NumPietanzeAsporto
		{
			get
			{
				return this._NumPietanzeAsporto;
			}
			set
			{
				if ((this._NumPietanzeAsporto != value))
				{
					this.SendPropertyChanging();
					this._NumPietanzeAsporto = value;
					this.SendPropertyChanged("NumPietanzeAsporto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AsportoIncassatoInAnticipo", DbType="Bit")]
		public System.Nullable<bool> AsportoIncassatoInAnticipo
		{
			get
			{
				return this._AsportoIncassatoInAnticipo;
			}
			set
			{
				if ((this._AsportoIncassatoInAnticipo != value))
				{
					this.SendPropertyChanging();
					this._AsportoIncassatoInAnticipo = value;
					this.SendPropertyChanged("AsportoIncassatoInAnticipo");
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL Int column mapped to a plain int, so an unset value reaches the database as
		/// 0.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_ImportoSconto", DbType="Decimal(20,5)")]
		public System.Nullable<decimal> Fid_ImportoSconto
		{
			get
			{
				return this._Fid_ImportoSconto;
			}
			set
			{
				if ((this._Fid_ImportoSconto != value))
				{
					this.SendPropertyChanging();
					this._Fid_ImportoSconto = value;
					this.SendPropertyChanged("Fid_ImportoSconto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fid_PuntiSconto", DbType="Decimal(20,5)")]
		public System.Nullable<decimal> Fid_PuntiSconto
		{
			get
			{
				return this._Fid_PuntiSconto;
			}
			set
			{
				if ((this._Fid_PuntiSconto != value))
				{
					this.SendPropertyChanging();
					this._Fid_PuntiSconto = value;
					this.SendPropertyChanged("Fid_PuntiSconto");
				}
			}
		}
		
		/// <summary>
		/// Three-state like the other Bit columns: null, false and true are all distinct for the
		/// equality check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAutoConsumo", DbType="Bit")]
		public System.Nullable<bool> isAutoConsumo
		{
			get
			{
				return this._isAutoConsumo;
			}
			set
			{
				if ((this._isAutoConsumo != value))
				{
					this.SendPropertyChanging();
					this._isAutoConsumo = value;
					this.SendPropertyChanged("isAutoConsumo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valuta", DbType="NVarChar(50)")]
		public string Valuta
		{
			get
			{
				return this._Valuta;
			}
			set
			{
				if ((this._Valuta != value))
				{
					this.SendPropertyChanging();
					this._Valuta = value;
					this.SendPropertyChanged("Valuta");
				}
			}
		}
		
		/// <summary>
		/// Lifted comparison on long? behaves like the int? case: null vs null raises nothing, null
		/// vs 0 raises both events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCloudPreconto", DbType="BigInt")]
		public System.Nullable<long> IdCloudPreconto
		{
			get
			{
				return this._IdCloudPreconto;
			}
			set
			{
				if ((this._IdCloudPreconto != value))
				{
					this.SendPropertyChanging();
					this._IdCloudPreconto = value;
					this.SendPropertyChanged("IdCloudPreconto");
				}
			}
		}
		
		/// <summary>
		/// IsExported can be null, false or true. Setting it from null to false counts as a change
		/// and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsExported", DbType="Bit")]
		public System.Nullable<bool> IsExported
		{
			get
			{
				return this._IsExported;
			}
			set
			{
				if ((this._IsExported != value))
				{
					this.SendPropertyChanging();
					this._IsExported = value;
					this.SendPropertyChanged("IsExported");
				}
			}
		}
		
		/// <summary>
		/// The property does not check length. A string longer than 20 characters is accepted and
		/// stored in the field, and only the database column enforces the limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RT_numScontrino", DbType="NVarChar(20)")]
		public string RT_numScontrino
		{
			get
			{
				return this._RT_numScontrino;
			}
			set
			{
				if ((this._RT_numScontrino != value))
				{
					this.SendPropertyChanging();
					this._RT_numScontrino = value;
					this.SendPropertyChanged("RT_numScontrino");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RT_numChiusura", DbType="NVarChar(20)")]
		public string RT_numChiusura
		{
			get
			{
				return this._RT_numChiusura;
			}
			set
			{
				if ((this._RT_numChiusura != value))
				{
					this.SendPropertyChanging();
					this._RT_numChiusura = value;
					this.SendPropertyChanged("RT_numChiusura");
				}
			}
		}
		
		/// <summary>
		/// Dates held as text compare character by character, so "01/02" and "1/2" count as
		/// different values even if they mean the same day.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RT_DataScontrino", DbType="NVarChar(20)")]
		public string RT_DataScontrino
		{
			get
			{
				return this._RT_DataScontrino;
			}
			set
			{
				if ((this._RT_DataScontrino != value))
				{
					this.SendPropertyChanging();
					this._RT_DataScontrino = value;
					this.SendPropertyChanged("RT_DataScontrino");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RT_matricolaFiscale", DbType="NVarChar(20)")]
		public string RT_matricolaFiscale
		{
			get
			{
				return this._RT_matricolaFiscale;
			}
			set
			{
				if ((this._RT_matricolaFiscale != value))
				{
					this.SendPropertyChanging();
					this._RT_matricolaFiscale = value;
					this.SendPropertyChanged("RT_matricolaFiscale");
				}
			}
		}
		
		/// <summary>
		/// The last mapped column; like every property above, its setter raises events only when
		/// the value really differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrigineComanda", DbType="Int")]
		public System.Nullable<int> OrigineComanda
		{
			get
			{
				return this._OrigineComanda;
			}
			set
			{
				if ((this._OrigineComanda != value))
				{
					this.SendPropertyChanging();
					this._OrigineComanda = value;
					this.SendPropertyChanged("OrigineComanda");
				}
			}
		}
		
		/// <summary>
		/// Listeners subscribe here to hear that some property of this object is about to change,
		/// before the new value is written.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field holds the new value, carrying the name of the property that
		/// changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass override changes the notification for every property at once.
		/// When no handler is attached, the call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Handlers run synchronously inside the setter, before the write. If a handler
				// throws, the exception leaves the setter and the field keeps its old value.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by each setter only after the field has been updated, with the literal name that
		/// setter passes.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on each call so it can carry the property name. A
				// handler that throws here still leaves the new value already stored in the field.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
