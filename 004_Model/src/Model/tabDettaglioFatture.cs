/*
 * Maps one row of the dbo.tabDettaglioFatture table to a LINQ to SQL entity, with one property per
 * column and a private field behind each. Every setter compares the new value with the stored one.
 * Only when they differ does it raise PropertyChanging, store the value, then raise
 * PropertyChanged, so change tracking and any binding listener see the old state before the change
 * and the new state after. The two raise methods and one shared static event-args instance are the
 * only state the properties have in common. No column is computed from another, so totals, taxes,
 * discounts and margins are kept exactly as assigned.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace Model
{
	/// <summary>
	/// Binds the class to dbo.tabDettaglioFatture. No column sets UpdateCheck and none is a version
	/// column, so LINQ to SQL's default applies: an update puts every mapped column's original
	/// value in its WHERE clause. It reports a change conflict if another writer has altered any of
	/// them since the row was loaded.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabDettaglioFatture")]
	public class tabDettaglioFatture : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing stores named by each column's Storage value. Because Storage is given, LINQ to
		/// SQL writes these fields directly when it materializes a row. Loading from the database
		/// therefore skips the setters' comparison and raises no change events.
		/// </summary>
		private int _IdDettaglio;
		/// <summary>
		/// Every column except the key is a nullable type, matching the missing NOT NULL in their
		/// DbType strings. A database NULL comes back as null rather than as 0, false or a default
		/// date.
		/// </summary>
		private System.Nullable<int> _IdTestata;
		private System.Nullable<int> _IdDettaglioMagazzino;
		private string _DocumentoRiferimento;
		private string _DataDocumentoRiferimento;
		private System.Nullable<int> _IdArticolo;
		private System.Nullable<int> _idMagazzino;
		/// <summary>
		/// Text columns are plain strings. Their NVarChar lengths in the attributes below are not
		/// enforced by the setters.
		/// </summary>
		private string _BarCode;
		private string _Descrizione;
		private string _UM;
		private System.Nullable<double> _Quantita;
		private System.Nullable<double> _PrezzoVendita;
		private System.Nullable<double> _PrezzoVenditaNettoIva;
		private System.Nullable<double> _AliquotaIva;
		private System.Nullable<double> _Totale;
		private System.Nullable<double> _Sconto1;
		private System.Nullable<double> _Sconto2;
		private System.Nullable<double> _Sconto3;
		private System.Nullable<double> _Sconto4;
		private System.Nullable<double> _ImportoSconto;
		private System.Nullable<double> _TotaleNettoSconto;
		private System.Nullable<double> _Imponibile;
		private System.Nullable<double> _Iva;
		/// <summary>
		/// DataCreaz and OraCreaz are both full DateTime columns. Nothing here splits a date part
		/// from a time part, so each holds whatever complete value is assigned.
		/// </summary>
		private System.Nullable<System.DateTime> _DataCreaz;
		private System.Nullable<System.DateTime> _OraCreaz;
		private string _Note;
		private System.Nullable<int> _Riga;
		private System.Nullable<int> _idConto;
		private string _DescrizioneConto;
		private string _CodiceIva;
		private string _UM2;
		private System.Nullable<double> _Quantita2;
		private System.Nullable<System.DateTime> _dataAgg;
		private string _UtenteUltimoAccesso;
		private string _Annotazioni;
		private System.Nullable<double> _ProvvigionePercentuale;
		private System.Nullable<double> _ProvvigioneImporto;
		/// <summary>
		/// Bit columns map to bool?, giving three states in which null is distinct from false.
		/// </summary>
		private System.Nullable<bool> _isVuoto;
		private System.Nullable<int> _IdRifDettaglioVuoto;
		private System.Nullable<int> _idMultiRow;
		private System.Nullable<double> _CostoImponibile;
		private System.Nullable<double> _CostoImporto;
		private string _CostoCodiceIva;
		private System.Nullable<double> _CostoSconto1;
		private System.Nullable<double> _CostoSconto2;
		private System.Nullable<double> _CostoSconto3;
		private System.Nullable<double> _CostoSconto4;
		private System.Nullable<double> _CostoTotaleImponibile;
		private System.Nullable<double> _CostoTotaleIva;
		private System.Nullable<double> _CostoTotaleImporto;
		private System.Nullable<double> _MarginalitaEuro;
		private System.Nullable<double> _MarginalitaPercen;
		private System.Nullable<System.DateTime> _DataCompetenzaDa;
		private System.Nullable<System.DateTime> _DataCompetenzaA;
		private System.Nullable<double> _Volume;
		private System.Nullable<double> _Peso;
		private System.Nullable<int> _idPietanza;
		private System.Nullable<int> _idUtente_Comanda;
		/// <summary>
		/// Declared as int? to match an Int column, unlike the bool? flags around it.
		/// </summary>
		private System.Nullable<int> _isSconto;
		private System.Nullable<bool> _isOmaggio;
		private System.Nullable<double> _importoOmaggio;
		private System.Nullable<double> _TotaleScontoRigaEasypos;
		private System.Nullable<int> _IdDettaglioMagazzinoContoVendita;
		private System.Nullable<int> _idDettaglio_RifMPF;
		private System.Nullable<int> _TipoRiga;
		private System.Nullable<bool> _IsPrioritaPrezziNettoIva;
		private System.Nullable<int> _idConvenzione;
		/// <summary>
		/// The only 64-bit column, matching BigInt.
		/// </summary>
		private System.Nullable<long> _IdCloud;
		private System.Nullable<int> _idMovCaricoFranchising;
		private System.Nullable<int> _idDetMovCaricoFranchising;
		private System.Nullable<int> _idTestataDocumentoFatturato;
		private System.Nullable<int> _tipoDocumentoFatturato;
		/// <summary>
		/// Leaves every field at its default, so a new row starts with IdDettaglio 0 and every
		/// other column null. Nothing is initialised here, so callers set each needed column before
		/// inserting.
		/// </summary>
		public tabDettaglioFatture()
		{
			// The body only returns. Construction adds no subscribers and sets no values.
			return;
		}
		/// <summary>
		/// The single non-nullable column and the primary key. It has no IsDbGenerated, so LINQ to
		/// SQL inserts whatever value the property holds and reads nothing back: two new rows both
		/// left at 0 would collide on insert. LINQ to SQL also identifies tracked entities by this
		/// key, so changing it on an attached instance is refused when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdDettaglio", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int IdDettaglio
		{
			get
			{
				return this._IdDettaglio;
			}
			set
			{
				// Plain int comparison. Assigning the value already stored is a no-op and raises
				// neither event.
				if ((this._IdDettaglio != value))
				{
					// Raised before the field changes, so a subscriber can still read the old
					// value. A DataContext tracking the entity uses this notification to capture
					// the original state it later compares against.
					this.SendPropertyChanging();
					// The assignment sits between the two notifications. If it came before
					// SendPropertyChanging, a tracker capturing originals at that moment would
					// record the new value as the original, and the edit would not be detected.
					this._IdDettaglio = value;
					// The name passed must match the property name exactly. Binding layers look
					// properties up by this string, so a mismatch stops refreshes for that
					// property without any error.
					this.SendPropertyChanged("IdDettaglio");
				}
			}
		}
		/// <summary>
		/// A bare nullable Int. No AssociationAttribute is declared anywhere in the class, so there
		/// is no navigation property, and related rows must be fetched by matching this value
		/// explicitly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdTestata", DbType="Int")]
		public System.Nullable<int> IdTestata
		{
			get
			{
				return this._IdTestata;
			}
			set
			{
				// Nullable<int> inequality is lifted. Null against null counts as equal and null
				// against 0 as different, so clearing an already-null value raises nothing, while
				// setting null to 0 raises both events.
				if ((this._IdTestata != value))
				{
					this.SendPropertyChanging();
					this._IdTestata = value;
					this.SendPropertyChanged("IdTestata");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdDettaglioMagazzino", DbType="Int")]
		public System.Nullable<int> IdDettaglioMagazzino
		{
			get
			{
				return this._IdDettaglioMagazzino;
			}
			set
			{
				if ((this._IdDettaglioMagazzino != value))
				{
					this.SendPropertyChanging();
					this._IdDettaglioMagazzino = value;
					this.SendPropertyChanged("IdDettaglioMagazzino");
				}
			}
		}
		/// <summary>
		/// NVarChar(25) limits the column to 25 characters. The setter accepts any length, so an
		/// overlong string is only rejected by SQL Server when the insert or update runs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentoRiferimento", DbType="NVarChar(25)")]
		public string DocumentoRiferimento
		{
			get
			{
				return this._DocumentoRiferimento;
			}
			set
			{
				// String inequality compares content, not references. A different instance with
				// the same characters raises nothing, while null and a zero-length string count as
				// different values.
				if ((this._DocumentoRiferimento != value))
				{
					this.SendPropertyChanging();
					this._DocumentoRiferimento = value;
					this.SendPropertyChanged("DocumentoRiferimento");
				}
			}
		}
		/// <summary>
		/// Typed as text, not DateTime, because the column is NVarChar(25). Whatever format callers
		/// write is stored verbatim, and nothing here parses or validates it as a date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataDocumentoRiferimento", DbType="NVarChar(25)")]
		public string DataDocumentoRiferimento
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdArticolo", DbType="Int")]
		public System.Nullable<int> IdArticolo
		{
			get
			{
				return this._IdArticolo;
			}
			set
			{
				if ((this._IdArticolo != value))
				{
					this.SendPropertyChanging();
					this._IdArticolo = value;
					this.SendPropertyChanged("IdArticolo");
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarCode", DbType="NVarChar(30)")]
		public string BarCode
		{
			get
			{
				return this._BarCode;
			}
			set
			{
				if ((this._BarCode != value))
				{
					this.SendPropertyChanging();
					this._BarCode = value;
					this.SendPropertyChanged("BarCode");
				}
			}
		}
		/// <summary>
		/// NVarChar(4000) is the largest fixed length SQL Server allows for nvarchar. Annotazioni
		/// uses the same limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione", DbType="NVarChar(4000)")]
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
					this.SendPropertyChanging();
					this._Descrizione = value;
					this.SendPropertyChanged("Descrizione");
				}
			}
		}
		/// <summary>
		/// UM allows 50 characters, while UM2 further down allows only 8. A value that fits one
		/// unit column may not fit the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UM", DbType="NVarChar(50)")]
		public string UM
		{
			get
			{
				return this._UM;
			}
			set
			{
				if ((this._UM != value))
				{
					this.SendPropertyChanging();
					this._UM = value;
					this.SendPropertyChanged("UM");
				}
			}
		}
		/// <summary>
		/// Float maps to SQL Server float, an 8-byte type matching double, so values keep double
		/// precision through a save and reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantita", DbType="Float")]
		public System.Nullable<double> Quantita
		{
			get
			{
				return this._Quantita;
			}
			set
			{
				// Lifted double comparison: assigning 2.0 over a stored 2.0 raises nothing, while
				// null to 0.0 raises both events. NaN never equals itself, so assigning NaN raises
				// both events every time, even when NaN is already stored.
				if ((this._Quantita != value))
				{
					this.SendPropertyChanging();
					this._Quantita = value;
					this.SendPropertyChanged("Quantita");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoVendita", DbType="Float")]
		public System.Nullable<double> PrezzoVendita
		{
			get
			{
				return this._PrezzoVendita;
			}
			set
			{
				if ((this._PrezzoVendita != value))
				{
					this.SendPropertyChanging();
					this._PrezzoVendita = value;
					this.SendPropertyChanged("PrezzoVendita");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrezzoVenditaNettoIva", DbType="Float")]
		public System.Nullable<double> PrezzoVenditaNettoIva
		{
			get
			{
				return this._PrezzoVenditaNettoIva;
			}
			set
			{
				if ((this._PrezzoVenditaNettoIva != value))
				{
					this.SendPropertyChanging();
					this._PrezzoVenditaNettoIva = value;
					this.SendPropertyChanged("PrezzoVenditaNettoIva");
				}
			}
		}
		/// <summary>
		/// Stored independently. Nothing here relates it to the CodiceIva text column or to the Iva
		/// amount.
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
					this.SendPropertyChanging();
					this._AliquotaIva = value;
					this.SendPropertyChanged("AliquotaIva");
				}
			}
		}
		/// <summary>
		/// Kept exactly as assigned. No property recalculates it when Quantita, PrezzoVendita or
		/// any discount column changes, so each of these is written on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Totale", DbType="Float")]
		public System.Nullable<double> Totale
		{
			get
			{
				return this._Totale;
			}
			set
			{
				if ((this._Totale != value))
				{
					this.SendPropertyChanging();
					this._Totale = value;
					this.SendPropertyChanged("Totale");
				}
			}
		}
		/// <summary>
		/// The four discount columns are independent values. This class applies no order, cap or
		/// combination rule between them, or between them and ImportoSconto.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sconto1", DbType="Float")]
		public System.Nullable<double> Sconto1
		{
			get
			{
				return this._Sconto1;
			}
			set
			{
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoSconto", DbType="Float")]
		public System.Nullable<double> ImportoSconto
		{
			get
			{
				return this._ImportoSconto;
			}
			set
			{
				if ((this._ImportoSconto != value))
				{
					this.SendPropertyChanging();
					this._ImportoSconto = value;
					this.SendPropertyChanged("ImportoSconto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotaleNettoSconto", DbType="Float")]
		public System.Nullable<double> TotaleNettoSconto
		{
			get
			{
				return this._TotaleNettoSconto;
			}
			set
			{
				if ((this._TotaleNettoSconto != value))
				{
					this.SendPropertyChanging();
					this._TotaleNettoSconto = value;
					this.SendPropertyChanged("TotaleNettoSconto");
				}
			}
		}
		/// <summary>
		/// Imponibile and Iva are stored figures, not derived here from Totale or AliquotaIva. A
		/// change to one column leaves the others untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imponibile", DbType="Float")]
		public System.Nullable<double> Imponibile
		{
			get
			{
				return this._Imponibile;
			}
			set
			{
				if ((this._Imponibile != value))
				{
					this.SendPropertyChanging();
					this._Imponibile = value;
					this.SendPropertyChanged("Imponibile");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Iva", DbType="Float")]
		public System.Nullable<double> Iva
		{
			get
			{
				return this._Iva;
			}
			set
			{
				if ((this._Iva != value))
				{
					this.SendPropertyChanging();
					this._Iva = value;
					this.SendPropertyChanged("Iva");
				}
			}
		}
		/// <summary>
		/// DbType DateTime is SQL Server's datetime, which has a smaller range than System.DateTime
		/// and rounds to about a 1/300-second step. DateTime.MinValue cannot be saved. A reloaded
		/// value can differ slightly from the one assigned, and assigning the original back then
		/// counts as a change.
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
				// DateTime equality compares ticks only and ignores Kind. A local value and a UTC
				// value with the same ticks count as equal and raise no events.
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
		/// A plain Int. Nothing here enforces uniqueness or sequence among rows that share the same
		/// IdTestata.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Riga", DbType="Int")]
		public System.Nullable<int> Riga
		{
			get
			{
				return this._Riga;
			}
			set
			{
				if ((this._Riga != value))
				{
					this.SendPropertyChanging();
					this._Riga = value;
					this.SendPropertyChanged("Riga");
				}
			}
		}
		/// <summary>
		/// A nullable Int with no link to DescrizioneConto. Updating one column does not update the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idConto", DbType="Int")]
		public System.Nullable<int> idConto
		{
			get
			{
				return this._idConto;
			}
			set
			{
				if ((this._idConto != value))
				{
					this.SendPropertyChanging();
					this._idConto = value;
					this.SendPropertyChanged("idConto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizioneConto", DbType="NVarChar(50)")]
		public string DescrizioneConto
		{
			get
			{
				return this._DescrizioneConto;
			}
			set
			{
				if ((this._DescrizioneConto != value))
				{
					this.SendPropertyChanging();
					this._DescrizioneConto = value;
					this.SendPropertyChanged("DescrizioneConto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceIva", DbType="NVarChar(100)")]
		public string CodiceIva
		{
			get
			{
				return this._CodiceIva;
			}
			set
			{
				if ((this._CodiceIva != value))
				{
					this.SendPropertyChanging();
					this._CodiceIva = value;
					this.SendPropertyChanged("CodiceIva");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UM2", DbType="NVarChar(8)")]
		public string UM2
		{
			get
			{
				return this._UM2;
			}
			set
			{
				if ((this._UM2 != value))
				{
					this.SendPropertyChanging();
					this._UM2 = value;
					this.SendPropertyChanged("UM2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantita2", DbType="Float")]
		public System.Nullable<double> Quantita2
		{
			get
			{
				return this._Quantita2;
			}
			set
			{
				if ((this._Quantita2 != value))
				{
					this.SendPropertyChanging();
					this._Quantita2 = value;
					this.SendPropertyChanged("Quantita2");
				}
			}
		}
		/// <summary>
		/// dataAgg and UtenteUltimoAccesso are not stamped automatically by this class. They change
		/// only when a caller assigns them.
		/// </summary>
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
					this.SendPropertyChanging();
					this._dataAgg = value;
					this.SendPropertyChanged("dataAgg");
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Annotazioni", DbType="NVarChar(4000)")]
		public string Annotazioni
		{
			get
			{
				return this._Annotazioni;
			}
			set
			{
				if ((this._Annotazioni != value))
				{
					this.SendPropertyChanging();
					this._Annotazioni = value;
					this.SendPropertyChanged("Annotazioni");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvvigionePercentuale", DbType="Float")]
		public System.Nullable<double> ProvvigionePercentuale
		{
			get
			{
				return this._ProvvigionePercentuale;
			}
			set
			{
				if ((this._ProvvigionePercentuale != value))
				{
					this.SendPropertyChanging();
					this._ProvvigionePercentuale = value;
					this.SendPropertyChanged("ProvvigionePercentuale");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProvvigioneImporto", DbType="Float")]
		public System.Nullable<double> ProvvigioneImporto
		{
			get
			{
				return this._ProvvigioneImporto;
			}
			set
			{
				if ((this._ProvvigioneImporto != value))
				{
					this.SendPropertyChanging();
					this._ProvvigioneImporto = value;
					this.SendPropertyChanged("ProvvigioneImporto");
				}
			}
		}
		/// <summary>
		/// Reading code must treat null separately from false, for example with GetValueOrDefault,
		/// because a plain cast to bool throws on null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isVuoto", DbType="Bit")]
		public System.Nullable<bool> isVuoto
		{
			get
			{
				return this._isVuoto;
			}
			set
			{
				if ((this._isVuoto != value))
				{
					this.SendPropertyChanging();
					this._isVuoto = value;
					this.SendPropertyChanged("isVuoto");
				}
			}
		}
		/// <summary>
		/// A plain nullable Int. No association ties it to another row of this table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdRifDettaglioVuoto", DbType="Int")]
		public System.Nullable<int> IdRifDettaglioVuoto
		{
			get
			{
				return this._IdRifDettaglioVuoto;
			}
			set
			{
				if ((this._IdRifDettaglioVuoto != value))
				{
					this.SendPropertyChanging();
					this._IdRifDettaglioVuoto = value;
					this.SendPropertyChanged("IdRifDettaglioVuoto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idMultiRow", DbType="Int")]
		public System.Nullable<int> idMultiRow
		{
			get
			{
				return this._idMultiRow;
			}
			set
			{
				if ((this._idMultiRow != value))
				{
					this.SendPropertyChanging();
					this._idMultiRow = value;
					this.SendPropertyChanged("idMultiRow");
				}
			}
		}
		/// <summary>
		/// The Costo columns are kept apart from the sale-side columns, and none is computed from
		/// another or from the sale columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoImponibile", DbType="Float")]
		public System.Nullable<double> CostoImponibile
		{
			get
			{
				return this._CostoImponibile;
			}
			set
			{
				if ((this._CostoImponibile != value))
				{
					this.SendPropertyChanging();
					this._CostoImponibile = value;
					this.SendPropertyChanged("CostoImponibile");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoImporto", DbType="Float")]
		public System.Nullable<double> CostoImporto
		{
			get
			{
				return this._CostoImporto;
			}
			set
			{
				if ((this._CostoImporto != value))
				{
					this.SendPropertyChanging();
					this._CostoImporto = value;
					this.SendPropertyChanged("CostoImporto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoCodiceIva", DbType="NVarChar(10)")]
		public string CostoCodiceIva
		{
			get
			{
				return this._CostoCodiceIva;
			}
			set
			{
				if ((this._CostoCodiceIva != value))
				{
					this.SendPropertyChanging();
					this._CostoCodiceIva = value;
					this.SendPropertyChanged("CostoCodiceIva");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoSconto1", DbType="Float")]
		public System.Nullable<double> CostoSconto1
		{
			get
			{
				return this._CostoSconto1;
			}
			set
			{
				if ((this._CostoSconto1 != value))
				{
					this.SendPropertyChanging();
					this._CostoSconto1 = value;
					this.SendPropertyChanged("CostoSconto1");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoSconto2", DbType="Float")]
		public System.Nullable<double> CostoSconto2
		{
			get
			{
				return this._CostoSconto2;
			}
			set
			{
				if ((this._CostoSconto2 != value))
				{
					this.SendPropertyChanging();
					this._CostoSconto2 = value;
					this.SendPropertyChanged("CostoSconto2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoSconto3", DbType="Float")]
		public System.Nullable<double> CostoSconto3
		{
			get
			{
				return this._CostoSconto3;
			}
			set
			{
				if ((this._CostoSconto3 != value))
				{
					this.SendPropertyChanging();
					this._CostoSconto3 = value;
					this.SendPropertyChanged("CostoSconto3");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoSconto4", DbType="Float")]
		public System.Nullable<double> CostoSconto4
		{
			get
			{
				return this._CostoSconto4;
			}
			set
			{
				if ((this._CostoSconto4 != value))
				{
					this.SendPropertyChanging();
					this._CostoSconto4 = value;
					this.SendPropertyChanged("CostoSconto4");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoTotaleImponibile", DbType="Float")]
		public System.Nullable<double> CostoTotaleImponibile
		{
			get
			{
				return this._CostoTotaleImponibile;
			}
			set
			{
				if ((this._CostoTotaleImponibile != value))
				{
					this.SendPropertyChanging();
					this._CostoTotaleImponibile = value;
					this.SendPropertyChanged("CostoTotaleImponibile");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoTotaleIva", DbType="Float")]
		public System.Nullable<double> CostoTotaleIva
		{
			get
			{
				return this._CostoTotaleIva;
			}
			set
			{
				if ((this._CostoTotaleIva != value))
				{
					this.SendPropertyChanging();
					this._CostoTotaleIva = value;
					this.SendPropertyChanged("CostoTotaleIva");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostoTotaleImporto", DbType="Float")]
		public System.Nullable<double> CostoTotaleImporto
		{
			get
			{
				return this._CostoTotaleImporto;
			}
			set
			{
				if ((this._CostoTotaleImporto != value))
				{
					this.SendPropertyChanging();
					this._CostoTotaleImporto = value;
					this.SendPropertyChanged("CostoTotaleImporto");
				}
			}
		}
		/// <summary>
		/// Stored as assigned. Neither margin column is recomputed here when cost or sale figures
		/// change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarginalitaEuro", DbType="Float")]
		public System.Nullable<double> MarginalitaEuro
		{
			get
			{
				return this._MarginalitaEuro;
			}
			set
			{
				if ((this._MarginalitaEuro != value))
				{
					this.SendPropertyChanging();
					this._MarginalitaEuro = value;
					this.SendPropertyChanged("MarginalitaEuro");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MarginalitaPercen", DbType="Float")]
		public System.Nullable<double> MarginalitaPercen
		{
			get
			{
				return this._MarginalitaPercen;
			}
			set
			{
				if ((this._MarginalitaPercen != value))
				{
					this.SendPropertyChanging();
					this._MarginalitaPercen = value;
					this.SendPropertyChanged("MarginalitaPercen");
				}
			}
		}
		/// <summary>
		/// DataCompetenzaDa and DataCompetenzaA are set independently. Nothing here requires the
		/// first to precede the second or both to be present.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCompetenzaDa", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataCompetenzaDa
		{
			get
			{
				return this._DataCompetenzaDa;
			}
			set
			{
				if ((this._DataCompetenzaDa != value))
				{
					this.SendPropertyChanging();
					this._DataCompetenzaDa = value;
					this.SendPropertyChanged("DataCompetenzaDa");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataCompetenzaA", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataCompetenzaA
		{
			get
			{
				return this._DataCompetenzaA;
			}
			set
			{
				if ((this._DataCompetenzaA != value))
				{
					this.SendPropertyChanging();
					this._DataCompetenzaA = value;
					this.SendPropertyChanged("DataCompetenzaA");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Volume", DbType="Float")]
		public System.Nullable<double> Volume
		{
			get
			{
				return this._Volume;
			}
			set
			{
				if ((this._Volume != value))
				{
					this.SendPropertyChanging();
					this._Volume = value;
					this.SendPropertyChanged("Volume");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Peso", DbType="Float")]
		public System.Nullable<double> Peso
		{
			get
			{
				return this._Peso;
			}
			set
			{
				if ((this._Peso != value))
				{
					this.SendPropertyChanging();
					this._Peso = value;
					this.SendPropertyChanged("Peso");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idPietanza", DbType="Int")]
		public System.Nullable<int> idPietanza
		{
			get
			{
				return this._idPietanza;
			}
			set
			{
				if ((this._idPietanza != value))
				{
					this.SendPropertyChanging();
					this._idPietanza = value;
					this.SendPropertyChanged("idPietanza");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idUtente_Comanda", DbType="Int")]
		public System.Nullable<int> idUtente_Comanda
		{
			get
			{
				return this._idUtente_Comanda;
			}
			set
			{
				if ((this._idUtente_Comanda != value))
				{
					this.SendPropertyChanging();
					this._idUtente_Comanda = value;
					this.SendPropertyChanged("idUtente_Comanda");
				}
			}
		}
		/// <summary>
		/// Mapped to Int rather than Bit, unlike isVuoto and isOmaggio. It can hold any integer, so
		/// callers test numbers rather than true or false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isSconto", DbType="Int")]
		public System.Nullable<int> isSconto
		{
			get
			{
				return this._isSconto;
			}
			set
			{
				if ((this._isSconto != value))
				{
					this.SendPropertyChanging();
					this._isSconto = value;
					this.SendPropertyChanged("isSconto");
				}
			}
		}
		/// <summary>
		/// A bool? flag with no rule here tying it to importoOmaggio. Either can be set without the
		/// other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOmaggio", DbType="Bit")]
		public System.Nullable<bool> isOmaggio
		{
			get
			{
				return this._isOmaggio;
			}
			set
			{
				if ((this._isOmaggio != value))
				{
					this.SendPropertyChanging();
					this._isOmaggio = value;
					this.SendPropertyChanged("isOmaggio");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_importoOmaggio", DbType="Float")]
		public System.Nullable<double> importoOmaggio
		{
			get
			{
				return this._importoOmaggio;
			}
			set
			{
				if ((this._importoOmaggio != value))
				{
					this.SendPropertyChanging();
					this._importoOmaggio = value;
					this.SendPropertyChanged("importoOmaggio");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotaleScontoRigaEasypos", DbType="Float")]
		public System.Nullable<double> TotaleScontoRigaEasypos
		{
			get
			{
				return this._TotaleScontoRigaEasypos;
			}
			set
			{
				if ((this._TotaleScontoRigaEasypos != value))
				{
					this.SendPropertyChanging();
					this._TotaleScontoRigaEasypos = value;
					this.SendPropertyChanged("TotaleScontoRigaEasypos");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdDettaglioMagazzinoContoVendita", DbType="Int")]
		public System.Nullable<int> IdDettaglioMagazzinoContoVendita
		{
			get
			{
				return this._IdDettaglioMagazzinoContoVendita;
			}
			set
			{
				if ((this._IdDettaglioMagazzinoContoVendita != value))
				{
					this.SendPropertyChanging();
					this._IdDettaglioMagazzinoContoVendita = value;
					this.SendPropertyChanged("IdDettaglioMagazzinoContoVendita");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDettaglio_RifMPF", DbType="Int")]
		public System.Nullable<int> idDettaglio_RifMPF
		{
			get
			{
				return this._idDettaglio_RifMPF;
			}
			set
			{
				if ((this._idDettaglio_RifMPF != value))
				{
					this.SendPropertyChanging();
					this._idDettaglio_RifMPF = value;
					this.SendPropertyChanged("idDettaglio_RifMPF");
				}
			}
		}
		/// <summary>
		/// A nullable Int. The meaning of its values is not defined in this class, so any integer
		/// is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoRiga", DbType="Int")]
		public System.Nullable<int> TipoRiga
		{
			get
			{
				return this._TipoRiga;
			}
			set
			{
				if ((this._TipoRiga != value))
				{
					this.SendPropertyChanging();
					this._TipoRiga = value;
					this.SendPropertyChanged("TipoRiga");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPrioritaPrezziNettoIva", DbType="Bit")]
		public System.Nullable<bool> IsPrioritaPrezziNettoIva
		{
			get
			{
				return this._IsPrioritaPrezziNettoIva;
			}
			set
			{
				if ((this._IsPrioritaPrezziNettoIva != value))
				{
					this.SendPropertyChanging();
					this._IsPrioritaPrezziNettoIva = value;
					this.SendPropertyChanged("IsPrioritaPrezziNettoIva");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idConvenzione", DbType="Int")]
		public System.Nullable<int> idConvenzione
		{
			get
			{
				return this._idConvenzione;
			}
			set
			{
				if ((this._idConvenzione != value))
				{
					this.SendPropertyChanging();
					this._idConvenzione = value;
					this.SendPropertyChanged("idConvenzione");
				}
			}
		}
		/// <summary>
		/// BigInt maps to long. Assigning from an int widens implicitly, while reading into an int
		/// needs an explicit cast, which can overflow above int.MaxValue.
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
				// Lifted long comparison, so the same null rules apply as for the int columns:
				// null to null is equal, null to 0 is different.
				if ((this._IdCloud != value))
				{
					this.SendPropertyChanging();
					this._IdCloud = value;
					this.SendPropertyChanged("IdCloud");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idMovCaricoFranchising", DbType="Int")]
		public System.Nullable<int> idMovCaricoFranchising
		{
			get
			{
				return this._idMovCaricoFranchising;
			}
			set
			{
				if ((this._idMovCaricoFranchising != value))
				{
					this.SendPropertyChanging();
					this._idMovCaricoFranchising = value;
					this.SendPropertyChanged("idMovCaricoFranchising");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDetMovCaricoFranchising", DbType="Int")]
		public System.Nullable<int> idDetMovCaricoFranchising
		{
			get
			{
				return this._idDetMovCaricoFranchising;
			}
			set
			{
				if ((this._idDetMovCaricoFranchising != value))
				{
					this.SendPropertyChanging();
					this._idDetMovCaricoFranchising = value;
					this.SendPropertyChanged("idDetMovCaricoFranchising");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTestataDocumentoFatturato", DbType="Int")]
		public System.Nullable<int> idTestataDocumentoFatturato
		{
			get
			{
				return this._idTestataDocumentoFatturato;
			}
			set
			{
				if ((this._idTestataDocumentoFatturato != value))
				{
					this.SendPropertyChanging();
					this._idTestataDocumentoFatturato = value;
					this.SendPropertyChanged("idTestataDocumentoFatturato");
				}
			}
		}
		/// <summary>
		/// Last mapped column. It follows the same compare, notify, store, notify sequence as every
		/// other setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tipoDocumentoFatturato", DbType="Int")]
		public System.Nullable<int> tipoDocumentoFatturato
		{
			get
			{
				return this._tipoDocumentoFatturato;
			}
			set
			{
				if ((this._tipoDocumentoFatturato != value))
				{
					this.SendPropertyChanging();
					this._tipoDocumentoFatturato = value;
					this.SendPropertyChanged("tipoDocumentoFatturato");
				}
			}
		}
		/// <summary>
		/// Both events start with no subscribers. A DataContext tracking this entity subscribes to
		/// PropertyChanging, and UI binding may subscribe to PropertyChanged.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Virtual, so a derived class can intercept every column change in one place. The base
		/// version passes the shared empty-name args, so subscribers learn that some column is
		/// about to change but not which one.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null test keeps a row with no subscribers from throwing a NullReferenceException
			// on every assignment.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Virtual like its counterpart. Each setter passes its own property name here, so unlike
		/// the changing event, listeners can tell exactly which column changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Allocates a new args object per notification, because each one carries a
				// different property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// One instance reused by every SendPropertyChanging call, so no args object is allocated
		/// per change. Its empty name is what subscribers receive for all columns alike.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
	}
}
