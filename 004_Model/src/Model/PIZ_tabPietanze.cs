/*
 * Maps one row of the dbo.PIZ_tabPietanze table to an object that LINQ to SQL can query, insert
 * and update, with one private field and one public property per column. Rows come in through the
 * fields named in each Storage setting when they are loaded, and caller changes go through the
 * property setters. Each setter skips a value equal to the current one. Otherwise it calls
 * SendPropertyChanging, writes the field and then calls SendPropertyChanged with the property's
 * name. That order lets a change tracker see the old state before the write and lets bound
 * listeners read the new value after it. No member relates one column to another.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
namespace Model
{
	/// <summary>
	/// The Table mapping ties this class to dbo.PIZ_tabPietanze. A DataContext exposing
	/// Table&lt;PIZ_tabPietanze&gt; builds its SELECT, INSERT and UPDATE statements from the Column
	/// attributes below. No column sets UpdateCheck, so LINQ to SQL's default applies: every mapped
	/// column's original value is compared in the WHERE clause of an UPDATE. A row changed by
	/// someone else since it was loaded makes SubmitChanges report a conflict instead of
	/// overwriting it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PIZ_tabPietanze")]
	public class PIZ_tabPietanze : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing field for the primary key. It is a plain int rather than a nullable one, so a
		/// new object starts at 0 until a caller assigns the key.
		/// </summary>
		private int _idPietanza;
		/// <summary>
		/// _idTipoArticolo, _idCategoria and, further down, _idArticolo are bare nullable ints with
		/// no association mapping. Nothing in this class loads the rows they point to or checks
		/// that those rows exist.
		/// </summary>
		private System.Nullable<int> _idTipoArticolo;
		private System.Nullable<int> _idCategoria;
		/// <summary>
		/// String fields stay null until set. Null is written as SQL NULL, while an empty string is
		/// a separate stored value, so the two must not be treated as the same when filtering.
		/// </summary>
		private string _Codice;
		private string _Descrizione;
		private string _UM;
		/// <summary>
		/// Stored as a SQL float with no rounding. A rate entered as 22 is kept exactly, but one
		/// produced by arithmetic may carry binary fraction error into the database.
		/// </summary>
		private System.Nullable<double> _AliquotaIVA;
		private string _Immagine;
		private string _SchedaTecnica;
		/// <summary>
		/// Both date fields start null, and nothing in this class fills them in on insert or
		/// update. Any creation or update stamp must be assigned by the caller.
		/// </summary>
		private System.Nullable<System.DateTime> _DataCreaz;
		private System.Nullable<System.DateTime> _DataAgg;
		/// <summary>
		/// _NumColore, _coloreSfondo and _coloreTesto are raw ints. No conversion to or from a
		/// colour type happens here, so any packing of the value is up to the code that reads it.
		/// </summary>
		private System.Nullable<int> _NumColore;
		private string _Mnemonico;
		/// <summary>
		/// First of the 60 nullable double price fields. There are three base prices, nine with the
		/// _Mezzo, _Quarto and _Terzo suffixes, twelve _Libero1 to _Libero4 variants, and
		/// thirty-six that combine a Libero index with one of the three suffixes. They are all
		/// independent: none is derived from another.
		/// </summary>
		private System.Nullable<double> _Prezzo1;
		private System.Nullable<double> _Prezzo2;
		private System.Nullable<double> _Prezzo3;
		/// <summary>
		/// Nullable bools have three distinct states. Assigning false over null counts as a change
		/// and raises both notifications, and a caller testing "== true" treats null the same as
		/// false.
		/// </summary>
		private System.Nullable<bool> _visibilePDA;
		private System.Nullable<int> _ordine;
		private System.Nullable<bool> _bloccata;
		private System.Nullable<int> _coloreSfondo;
		private System.Nullable<int> _coloreTesto;
		private string _descrizionePulsante;
		private System.Nullable<int> _idArticolo;
		private System.Nullable<bool> _gestitoConRicetta;
		/// <summary>
		/// Unlike the Bit-mapped _visibilePDA, this and the next field are Int columns. Any integer
		/// is accepted, and the class gives no meaning to particular values.
		/// </summary>
		private System.Nullable<int> _preferitaPDA;
		private System.Nullable<int> _preferitaPDA_PosPulsante;
		private System.Nullable<bool> _richiediPrezzo;
		private System.Nullable<bool> _inMenu;
		/// <summary>
		/// Nine fields: one per base price (Prezzo1 to Prezzo3) for each of the suffixes _Mezzo,
		/// _Quarto and _Terzo, grouped by suffix.
		/// </summary>
		private System.Nullable<double> _Prezzo1_Mezzo;
		private System.Nullable<double> _Prezzo2_Mezzo;
		private System.Nullable<double> _Prezzo3_Mezzo;
		private System.Nullable<double> _Prezzo1_Quarto;
		private System.Nullable<double> _Prezzo2_Quarto;
		private System.Nullable<double> _Prezzo3_Quarto;
		private System.Nullable<double> _Prezzo1_Terzo;
		private System.Nullable<double> _Prezzo2_Terzo;
		private System.Nullable<double> _Prezzo3_Terzo;
		/// <summary>
		/// Twelve fields: Prezzo1 to Prezzo3 for each of _Libero1 to _Libero4. Each one is a
		/// separate column, not an offset from the base price.
		/// </summary>
		private System.Nullable<double> _Prezzo1_Libero1;
		private System.Nullable<double> _Prezzo2_Libero1;
		private System.Nullable<double> _Prezzo3_Libero1;
		private System.Nullable<double> _Prezzo1_Libero2;
		private System.Nullable<double> _Prezzo2_Libero2;
		private System.Nullable<double> _Prezzo3_Libero2;
		private System.Nullable<double> _Prezzo1_Libero3;
		private System.Nullable<double> _Prezzo2_Libero3;
		private System.Nullable<double> _Prezzo3_Libero3;
		private System.Nullable<double> _Prezzo1_Libero4;
		private System.Nullable<double> _Prezzo2_Libero4;
		private System.Nullable<double> _Prezzo3_Libero4;
		/// <summary>
		/// Four alternate descriptions with the same 100-character column width as _Descrizione.
		/// Nothing here falls back to _Descrizione when one of them is null.
		/// </summary>
		private string _Descrizione_Lingua_1;
		private string _Descrizione_Lingua_2;
		private string _Descrizione_Lingua_3;
		private string _Descrizione_Lingua_4;
		/// <summary>
		/// Four alternate button captions matching the 38-character width of _descrizionePulsante.
		/// Each one is set and stored independently.
		/// </summary>
		private string _DescrizionePulsante_Lingua_1;
		private string _DescrizionePulsante_Lingua_2;
		private string _DescrizionePulsante_Lingua_3;
		private string _DescrizionePulsante_Lingua_4;
		/// <summary>
		/// Thirty-six fields ordered by Libero index, then base price, then suffix. For example,
		/// _Prezzo2_Libero1_Quarto sits between _Prezzo2_Libero1_Mezzo and _Prezzo2_Libero1_Terzo,
		/// and the properties below follow the same order.
		/// </summary>
		private System.Nullable<double> _Prezzo1_Libero1_Mezzo;
		private System.Nullable<double> _Prezzo1_Libero1_Quarto;
		private System.Nullable<double> _Prezzo1_Libero1_Terzo;
		private System.Nullable<double> _Prezzo2_Libero1_Mezzo;
		private System.Nullable<double> _Prezzo2_Libero1_Quarto;
		private System.Nullable<double> _Prezzo2_Libero1_Terzo;
		private System.Nullable<double> _Prezzo3_Libero1_Mezzo;
		private System.Nullable<double> _Prezzo3_Libero1_Quarto;
		private System.Nullable<double> _Prezzo3_Libero1_Terzo;
		private System.Nullable<double> _Prezzo1_Libero2_Mezzo;
		private System.Nullable<double> _Prezzo1_Libero2_Quarto;
		private System.Nullable<double> _Prezzo1_Libero2_Terzo;
		private System.Nullable<double> _Prezzo2_Libero2_Mezzo;
		private System.Nullable<double> _Prezzo2_Libero2_Quarto;
		private System.Nullable<double> _Prezzo2_Libero2_Terzo;
		private System.Nullable<double> _Prezzo3_Libero2_Mezzo;
		private System.Nullable<double> _Prezzo3_Libero2_Quarto;
		private System.Nullable<double> _Prezzo3_Libero2_Terzo;
		private System.Nullable<double> _Prezzo1_Libero3_Mezzo;
		private System.Nullable<double> _Prezzo1_Libero3_Quarto;
		private System.Nullable<double> _Prezzo1_Libero3_Terzo;
		private System.Nullable<double> _Prezzo2_Libero3_Mezzo;
		private System.Nullable<double> _Prezzo2_Libero3_Quarto;
		private System.Nullable<double> _Prezzo2_Libero3_Terzo;
		private System.Nullable<double> _Prezzo3_Libero3_Mezzo;
		private System.Nullable<double> _Prezzo3_Libero3_Quarto;
		private System.Nullable<double> _Prezzo3_Libero3_Terzo;
		private System.Nullable<double> _Prezzo1_Libero4_Mezzo;
		private System.Nullable<double> _Prezzo1_Libero4_Quarto;
		private System.Nullable<double> _Prezzo1_Libero4_Terzo;
		private System.Nullable<double> _Prezzo2_Libero4_Mezzo;
		private System.Nullable<double> _Prezzo2_Libero4_Quarto;
		private System.Nullable<double> _Prezzo2_Libero4_Terzo;
		private System.Nullable<double> _Prezzo3_Libero4_Mezzo;
		private System.Nullable<double> _Prezzo3_Libero4_Quarto;
		private System.Nullable<double> _Prezzo3_Libero4_Terzo;
		/// <summary>
		/// Two Bit columns kept as independent nullable bools. Setting one does not touch the
		/// other.
		/// </summary>
		private System.Nullable<bool> _nonFiscale;
		private System.Nullable<bool> _nonStampare;
		private System.Nullable<bool> _UseGiacenzaLight;
		/// <summary>
		/// _SogliaSegnalazione and _Giacenza are separate floats. This class never compares them or
		/// changes _Giacenza on its own, so any stock logic that uses them lives elsewhere.
		/// </summary>
		private System.Nullable<double> _SogliaSegnalazione;
		private System.Nullable<double> _Giacenza;
		private System.Nullable<int> _pietanzaPeso;
		/// <summary>
		/// These three are Int columns rather than Bit, so values other than 0 and 1 pass the
		/// setter unchanged.
		/// </summary>
		private System.Nullable<int> _nonConcorreAlConto;
		private System.Nullable<int> _concorreAlBudgetMinimoTavolo;
		private System.Nullable<int> _concorreServizio;
		private System.Nullable<bool> _PietanzaAttiva;
		/// <summary>
		/// _CodicePietanza allows 100 characters, while _Codice above allows only 30. A code that
		/// fits the first may be too long for the second.
		/// </summary>
		private string _CodicePietanza;
		private string _CodiceIva;
		private System.Nullable<bool> _isSpesaTrasporto;
		/// <summary>
		/// Font settings are stored as separate columns: a name of up to 255 characters, an int
		/// size and three nullable style flags. No font object is built here.
		/// </summary>
		private string _FontName;
		private System.Nullable<int> _FontSize;
		private System.Nullable<bool> _FontBold;
		private System.Nullable<bool> _FontItalic;
		private System.Nullable<bool> _FontUnderline;
		/// <summary>
		/// _RichiediQta, _AttivaTara and _Tara are independent columns. _Tara keeps its value
		/// whether or not _AttivaTara is true.
		/// </summary>
		private System.Nullable<bool> _RichiediQta;
		private System.Nullable<bool> _AttivaTara;
		private System.Nullable<double> _Tara;
		private System.Nullable<bool> _isPietanzaServizio;
		private System.Nullable<bool> _isPietanzaSconto;
		private System.Nullable<bool> _isEmettiTallon;
		/// <summary>
		/// An int kind and a float amount with no check linking them. A row may hold a value for
		/// _ValorePremio while _TipoPremio is null.
		/// </summary>
		private System.Nullable<int> _TipoPremio;
		private System.Nullable<double> _ValorePremio;
		/// <summary>
		/// Three text slots of up to 255 characters and three int slots, each mapped to its own
		/// column. The class attaches no meaning to them.
		/// </summary>
		private string _datoExtra_Testo1;
		private string _datoExtra_Testo2;
		private string _datoExtra_Testo3;
		private System.Nullable<int> _datoExtra_Id1;
		private System.Nullable<int> _datoExtra_Id2;
		private System.Nullable<int> _datoExtra_Id3;
		private System.Nullable<bool> _isMenuGiorno;
		/// <summary>
		/// This column allows 50 characters, half of _CodiceIva's 100. A 60-character code fits
		/// _CodiceIva but not this one.
		/// </summary>
		private string _CodiceIva_Asporto;
		private System.Nullable<bool> _IsEmettiTallon_Riepilogativo;
		private System.Nullable<bool> _PremioFid_IsContributo;
		private System.Nullable<bool> _isIgnoraPrezziVariazioni;
		private System.Nullable<bool> _isEscludiDaInvioApp;
		private System.Nullable<bool> _IsEsplodiVariazioni;
		/// <summary>
		/// Two BigInt columns held as nullable Int64, so values beyond the int range are kept
		/// without loss.
		/// </summary>
		private System.Nullable<Int64> _IdCloud;
		private System.Nullable<Int64> _IdCloudProdotto;
		/// <summary>
		/// Parameterless constructor, which LINQ to SQL needs in order to create objects when it
		/// materialises rows. No field is initialised, so every nullable and string starts null and
		/// idPietanza starts at 0.
		/// </summary>
		public PIZ_tabPietanze()
		{
			// Nothing is set here, so a new object raises no change notifications until a setter
			// runs.
			return;
		}
		/// <summary>
		/// The only key column: Int NOT NULL and not marked IsDbGenerated. On insert, LINQ to SQL
		/// sends whatever value the property holds, so the caller must assign a key that is not yet
		/// in use. LINQ to SQL also rejects a change to the key of an entity it is already
		/// tracking.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idPietanza", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int idPietanza
		{
			get
			{
				return this._idPietanza;
			}
			set
			{
				// Equal values return without any notification, so reassigning the current key
				// leaves the object unmodified in the change tracker.
				if ((this._idPietanza != value))
				{
					// Raised while the field still holds the old value, so a tracker that
					// snapshots originals on this event records what was loaded. Moving it after
					// the assignment would make the new value look original and drop the column
					// from the UPDATE.
					this.SendPropertyChanging();
					this._idPietanza = value;
					// Raised after the write, so handlers reading idPietanza see the new value.
					// The literal must match the property name exactly for bindings to react.
					this.SendPropertyChanged("idPietanza");
				}
			}
		}
		/// <summary>
		/// Lifted comparison on int? treats null and 0 as different. Changing from null to 0 raises
		/// both events, while two nulls compare equal and raise nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTipoArticolo", DbType="Int")]
		public System.Nullable<int> idTipoArticolo
		{
			get
			{
				return this._idTipoArticolo;
			}
			set
			{
				if ((this._idTipoArticolo != value))
				{
					this.SendPropertyChanging();
					this._idTipoArticolo = value;
					this.SendPropertyChanged("idTipoArticolo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCategoria", DbType="Int")]
		public System.Nullable<int> idCategoria
		{
			get
			{
				return this._idCategoria;
			}
			set
			{
				if ((this._idCategoria != value))
				{
					this.SendPropertyChanging();
					this._idCategoria = value;
					this.SendPropertyChanged("idCategoria");
				}
			}
		}
		/// <summary>
		/// The column holds 30 characters, but the setter does not check length. A longer string is
		/// accepted here and only meets the column limit when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Codice", DbType="NVarChar(30)")]
		public string Codice
		{
			get
			{
				return this._Codice;
			}
			set
			{
				// String inequality is ordinal and case-sensitive. Changing "abc" to "ABC" counts
				// as a change, and so does null to "".
				if ((this._Codice != value))
				{
					this.SendPropertyChanging();
					this._Codice = value;
					this.SendPropertyChanged("Codice");
				}
			}
		}
		/// <summary>
		/// Same 100-character width as the four Descrizione_Lingua columns, so text copied between
		/// them fits.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Descrizione = value;
					this.SendPropertyChanged("Descrizione");
				}
			}
		}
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
		/// Float column mapped to double?. Whatever scale the rate uses (for example 22 or 0.22) is
		/// stored as given, with no conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliquotaIVA", DbType="Float")]
		public System.Nullable<double> AliquotaIVA
		{
			get
			{
				return this._AliquotaIVA;
			}
			set
			{
				// NaN compares unequal to itself. Assigning double.NaN therefore counts as a
				// change and raises both events every time, even when the field already holds NaN.
				if ((this._AliquotaIVA != value))
				{
					this.SendPropertyChanging();
					this._AliquotaIVA = value;
					this.SendPropertyChanged("AliquotaIVA");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Immagine", DbType="NVarChar(100)")]
		public string Immagine
		{
			get
			{
				return this._Immagine;
			}
			set
			{
				if ((this._Immagine != value))
				{
					this.SendPropertyChanging();
					this._Immagine = value;
					this.SendPropertyChanged("Immagine");
				}
			}
		}
		/// <summary>
		/// NVarChar(MAX) has no fixed length, so the whole text is loaded with the row whenever
		/// this entity is queried.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SchedaTecnica", DbType="NVarChar(MAX)")]
		public string SchedaTecnica
		{
			get
			{
				return this._SchedaTecnica;
			}
			set
			{
				if ((this._SchedaTecnica != value))
				{
					this.SendPropertyChanging();
					this._SchedaTecnica = value;
					this.SendPropertyChanged("SchedaTecnica");
				}
			}
		}
		/// <summary>
		/// SQL datetime cannot store dates before 1753 and rounds times to about 3 ms. A value such
		/// as DateTime.MinValue passes this setter but cannot be saved, and a value read back may
		/// differ from the one set by a few milliseconds.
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
				// DateTime equality compares ticks and ignores Kind, so setting the same instant
				// with a different Kind raises no notification and leaves the Kind unchanged.
				if ((this._DataCreaz != value))
				{
					this.SendPropertyChanging();
					this._DataCreaz = value;
					this.SendPropertyChanged("DataCreaz");
				}
			}
		}
		/// <summary>
		/// Like DataCreaz, this property is never written by the class itself. It changes only when
		/// a caller assigns it.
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
					this.SendPropertyChanging();
					this._DataAgg = value;
					this.SendPropertyChanged("DataAgg");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumColore", DbType="Int")]
		public System.Nullable<int> NumColore
		{
			get
			{
				return this._NumColore;
			}
			set
			{
				if ((this._NumColore != value))
				{
					this.SendPropertyChanging();
					this._NumColore = value;
					this.SendPropertyChanged("NumColore");
				}
			}
		}
		/// <summary>
		/// Only 10 characters fit in this column, the narrowest text column in the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mnemonico", DbType="NVarChar(10)")]
		public string Mnemonico
		{
			get
			{
				return this._Mnemonico;
			}
			set
			{
				if ((this._Mnemonico != value))
				{
					this.SendPropertyChanging();
					this._Mnemonico = value;
					this.SendPropertyChanged("Mnemonico");
				}
			}
		}
		/// <summary>
		/// Mapped to SQL float, so the price is kept as a binary double. A value like 0.1 is stored
		/// approximately rather than as an exact decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1", DbType="Float")]
		public System.Nullable<double> Prezzo1
		{
			get
			{
				return this._Prezzo1;
			}
			set
			{
				// Exact double comparison: a price recomputed as 0.1 + 0.2 differs from a stored
				// 0.3 in the last bits, so it counts as a change and marks the row modified.
				if ((this._Prezzo1 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1 = value;
					this.SendPropertyChanged("Prezzo1");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2", DbType="Float")]
		public System.Nullable<double> Prezzo2
		{
			get
			{
				return this._Prezzo2;
			}
			set
			{
				if ((this._Prezzo2 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2 = value;
					this.SendPropertyChanged("Prezzo2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3", DbType="Float")]
		public System.Nullable<double> Prezzo3
		{
			get
			{
				return this._Prezzo3;
			}
			set
			{
				if ((this._Prezzo3 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3 = value;
					this.SendPropertyChanged("Prezzo3");
				}
			}
		}
		/// <summary>
		/// Bit column as bool?. Null, false and true each persist as written, since no default is
		/// applied here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_visibilePDA", DbType="Bit")]
		public System.Nullable<bool> visibilePDA
		{
			get
			{
				return this._visibilePDA;
			}
			set
			{
				if ((this._visibilePDA != value))
				{
					this.SendPropertyChanging();
					this._visibilePDA = value;
					this.SendPropertyChanged("visibilePDA");
				}
			}
		}
		/// <summary>
		/// Holds an int only. This class does no sorting by it, and duplicate or null values are
		/// accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordine", DbType="Int")]
		public System.Nullable<int> ordine
		{
			get
			{
				return this._ordine;
			}
			set
			{
				if ((this._ordine != value))
				{
					this.SendPropertyChanging();
					this._ordine = value;
					this.SendPropertyChanged("ordine");
				}
			}
		}
		/// <summary>
		/// A flag column with no effect inside this class. Setting it does not change any other
		/// property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bloccata", DbType="Bit")]
		public System.Nullable<bool> bloccata
		{
			get
			{
				return this._bloccata;
			}
			set
			{
				if ((this._bloccata != value))
				{
					this.SendPropertyChanging();
					this._bloccata = value;
					this.SendPropertyChanged("bloccata");
				}
			}
		}
		/// <summary>
		/// Paired with coloreTesto. Both are plain ints with no range check, so negative values are
		/// accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coloreSfondo", DbType="Int")]
		public System.Nullable<int> coloreSfondo
		{
			get
			{
				return this._coloreSfondo;
			}
			set
			{
				if ((this._coloreSfondo != value))
				{
					this.SendPropertyChanging();
					this._coloreSfondo = value;
					this.SendPropertyChanged("coloreSfondo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coloreTesto", DbType="Int")]
		public System.Nullable<int> coloreTesto
		{
			get
			{
				return this._coloreTesto;
			}
			set
			{
				if ((this._coloreTesto != value))
				{
					this.SendPropertyChanging();
					this._coloreTesto = value;
					this.SendPropertyChanged("coloreTesto");
				}
			}
		}
		/// <summary>
		/// Button caption limited to 38 characters, the same width as the four
		/// DescrizionePulsante_Lingua columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_descrizionePulsante", DbType="NVarChar(38)")]
		public string descrizionePulsante
		{
			get
			{
				return this._descrizionePulsante;
			}
			set
			{
				if ((this._descrizionePulsante != value))
				{
					this.SendPropertyChanging();
					this._descrizionePulsante = value;
					this.SendPropertyChanged("descrizionePulsante");
				}
			}
		}
		/// <summary>
		/// Nullable reference to another row with no association mapping. Assigning an id loads
		/// nothing and checks nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idArticolo", DbType="Int")]
		public System.Nullable<int> idArticolo
		{
			get
			{
				return this._idArticolo;
			}
			set
			{
				if ((this._idArticolo != value))
				{
					this.SendPropertyChanging();
					this._idArticolo = value;
					this.SendPropertyChanged("idArticolo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gestitoConRicetta", DbType="Bit")]
		public System.Nullable<bool> gestitoConRicetta
		{
			get
			{
				return this._gestitoConRicetta;
			}
			set
			{
				if ((this._gestitoConRicetta != value))
				{
					this.SendPropertyChanging();
					this._gestitoConRicetta = value;
					this.SendPropertyChanged("gestitoConRicetta");
				}
			}
		}
		/// <summary>
		/// Int column next to the bool-typed visibilePDA, so it can hold more than two states.
		/// Values pass through unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preferitaPDA", DbType="Int")]
		public System.Nullable<int> preferitaPDA
		{
			get
			{
				return this._preferitaPDA;
			}
			set
			{
				if ((this._preferitaPDA != value))
				{
					this.SendPropertyChanging();
					this._preferitaPDA = value;
					this.SendPropertyChanged("preferitaPDA");
				}
			}
		}
		/// <summary>
		/// Int position value. The class does not keep it unique across rows or relate it to
		/// preferitaPDA.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preferitaPDA_PosPulsante", DbType="Int")]
		public System.Nullable<int> preferitaPDA_PosPulsante
		{
			get
			{
				return this._preferitaPDA_PosPulsante;
			}
			set
			{
				if ((this._preferitaPDA_PosPulsante != value))
				{
					this.SendPropertyChanging();
					this._preferitaPDA_PosPulsante = value;
					this.SendPropertyChanged("preferitaPDA_PosPulsante");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_richiediPrezzo", DbType="Bit")]
		public System.Nullable<bool> richiediPrezzo
		{
			get
			{
				return this._richiediPrezzo;
			}
			set
			{
				if ((this._richiediPrezzo != value))
				{
					this.SendPropertyChanging();
					this._richiediPrezzo = value;
					this.SendPropertyChanged("richiediPrezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inMenu", DbType="Bit")]
		public System.Nullable<bool> inMenu
		{
			get
			{
				return this._inMenu;
			}
			set
			{
				if ((this._inMenu != value))
				{
					this.SendPropertyChanging();
					this._inMenu = value;
					this.SendPropertyChanged("inMenu");
				}
			}
		}
		/// <summary>
		/// First of the nine suffixed base prices. It is stored alone and never computed from
		/// Prezzo1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Mezzo
		{
			get
			{
				return this._Prezzo1_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Mezzo
		{
			get
			{
				return this._Prezzo2_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Mezzo
		{
			get
			{
				return this._Prezzo3_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Quarto
		{
			get
			{
				return this._Prezzo1_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Quarto
		{
			get
			{
				return this._Prezzo2_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Quarto
		{
			get
			{
				return this._Prezzo3_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Terzo
		{
			get
			{
				return this._Prezzo1_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Terzo
		{
			get
			{
				return this._Prezzo2_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Terzo
		{
			get
			{
				return this._Prezzo3_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Terzo");
				}
			}
		}
		/// <summary>
		/// First of the twelve Libero prices. Setting it leaves Prezzo1 and the Libero1 suffix
		/// variants unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero1", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero1
		{
			get
			{
				return this._Prezzo1_Libero1;
			}
			set
			{
				if ((this._Prezzo1_Libero1 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero1 = value;
					this.SendPropertyChanged("Prezzo1_Libero1");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero1", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero1
		{
			get
			{
				return this._Prezzo2_Libero1;
			}
			set
			{
				if ((this._Prezzo2_Libero1 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero1 = value;
					this.SendPropertyChanged("Prezzo2_Libero1");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero1", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero1
		{
			get
			{
				return this._Prezzo3_Libero1;
			}
			set
			{
				if ((this._Prezzo3_Libero1 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero1 = value;
					this.SendPropertyChanged("Prezzo3_Libero1");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero2", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero2
		{
			get
			{
				return this._Prezzo1_Libero2;
			}
			set
			{
				if ((this._Prezzo1_Libero2 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero2 = value;
					this.SendPropertyChanged("Prezzo1_Libero2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero2", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero2
		{
			get
			{
				return this._Prezzo2_Libero2;
			}
			set
			{
				if ((this._Prezzo2_Libero2 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero2 = value;
					this.SendPropertyChanged("Prezzo2_Libero2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero2", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero2
		{
			get
			{
				return this._Prezzo3_Libero2;
			}
			set
			{
				if ((this._Prezzo3_Libero2 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero2 = value;
					this.SendPropertyChanged("Prezzo3_Libero2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero3", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero3
		{
			get
			{
				return this._Prezzo1_Libero3;
			}
			set
			{
				if ((this._Prezzo1_Libero3 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero3 = value;
					this.SendPropertyChanged("Prezzo1_Libero3");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero3", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero3
		{
			get
			{
				return this._Prezzo2_Libero3;
			}
			set
			{
				if ((this._Prezzo2_Libero3 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero3 = value;
					this.SendPropertyChanged("Prezzo2_Libero3");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero3", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero3
		{
			get
			{
				return this._Prezzo3_Libero3;
			}
			set
			{
				if ((this._Prezzo3_Libero3 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero3 = value;
					this.SendPropertyChanged("Prezzo3_Libero3");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero4", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero4
		{
			get
			{
				return this._Prezzo1_Libero4;
			}
			set
			{
				if ((this._Prezzo1_Libero4 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero4 = value;
					this.SendPropertyChanged("Prezzo1_Libero4");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero4", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero4
		{
			get
			{
				return this._Prezzo2_Libero4;
			}
			set
			{
				if ((this._Prezzo2_Libero4 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero4 = value;
					this.SendPropertyChanged("Prezzo2_Libero4");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero4", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero4
		{
			get
			{
				return this._Prezzo3_Libero4;
			}
			set
			{
				if ((this._Prezzo3_Libero4 != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero4 = value;
					this.SendPropertyChanged("Prezzo3_Libero4");
				}
			}
		}
		/// <summary>
		/// First of four alternate descriptions. The column is 100 characters wide and nullable,
		/// with no fallback to Descrizione.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione_Lingua_1", DbType="NVarChar(100)")]
		public string Descrizione_Lingua_1
		{
			get
			{
				return this._Descrizione_Lingua_1;
			}
			set
			{
				if ((this._Descrizione_Lingua_1 != value))
				{
					this.SendPropertyChanging();
					this._Descrizione_Lingua_1 = value;
					this.SendPropertyChanged("Descrizione_Lingua_1");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione_Lingua_2", DbType="NVarChar(100)")]
		public string Descrizione_Lingua_2
		{
			get
			{
				return this._Descrizione_Lingua_2;
			}
			set
			{
				if ((this._Descrizione_Lingua_2 != value))
				{
					this.SendPropertyChanging();
					this._Descrizione_Lingua_2 = value;
					this.SendPropertyChanged("Descrizione_Lingua_2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione_Lingua_3", DbType="NVarChar(100)")]
		public string Descrizione_Lingua_3
		{
			get
			{
				return this._Descrizione_Lingua_3;
			}
			set
			{
				if ((this._Descrizione_Lingua_3 != value))
				{
					this.SendPropertyChanging();
					this._Descrizione_Lingua_3 = value;
					this.SendPropertyChanged("Descrizione_Lingua_3");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descrizione_Lingua_4", DbType="NVarChar(100)")]
		public string Descrizione_Lingua_4
		{
			get
			{
				return this._Descrizione_Lingua_4;
			}
			set
			{
				if ((this._Descrizione_Lingua_4 != value))
				{
					this.SendPropertyChanging();
					this._Descrizione_Lingua_4 = value;
					this.SendPropertyChanged("Descrizione_Lingua_4");
				}
			}
		}
		/// <summary>
		/// First of four alternate button captions, each up to 38 characters and set independently
		/// of descrizionePulsante.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizionePulsante_Lingua_1", DbType="NVarChar(38)")]
		public string DescrizionePulsante_Lingua_1
		{
			get
			{
				return this._DescrizionePulsante_Lingua_1;
			}
			set
			{
				if ((this._DescrizionePulsante_Lingua_1 != value))
				{
					this.SendPropertyChanging();
					this._DescrizionePulsante_Lingua_1 = value;
					this.SendPropertyChanged("DescrizionePulsante_Lingua_1");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizionePulsante_Lingua_2", DbType="NVarChar(38)")]
		public string DescrizionePulsante_Lingua_2
		{
			get
			{
				return this._DescrizionePulsante_Lingua_2;
			}
			set
			{
				if ((this._DescrizionePulsante_Lingua_2 != value))
				{
					this.SendPropertyChanging();
					this._DescrizionePulsante_Lingua_2 = value;
					this.SendPropertyChanged("DescrizionePulsante_Lingua_2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizionePulsante_Lingua_3", DbType="NVarChar(38)")]
		public string DescrizionePulsante_Lingua_3
		{
			get
			{
				return this._DescrizionePulsante_Lingua_3;
			}
			set
			{
				if ((this._DescrizionePulsante_Lingua_3 != value))
				{
					this.SendPropertyChanging();
					this._DescrizionePulsante_Lingua_3 = value;
					this.SendPropertyChanged("DescrizionePulsante_Lingua_3");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizionePulsante_Lingua_4", DbType="NVarChar(38)")]
		public string DescrizionePulsante_Lingua_4
		{
			get
			{
				return this._DescrizionePulsante_Lingua_4;
			}
			set
			{
				if ((this._DescrizionePulsante_Lingua_4 != value))
				{
					this.SendPropertyChanging();
					this._DescrizionePulsante_Lingua_4 = value;
					this.SendPropertyChanged("DescrizionePulsante_Lingua_4");
				}
			}
		}
		/// <summary>
		/// Start of the 36 combined price properties, with the Libero1 block first. Each one maps
		/// to its own Float column and raises its own notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero1_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero1_Mezzo
		{
			get
			{
				return this._Prezzo1_Libero1_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Libero1_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero1_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Libero1_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero1_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero1_Quarto
		{
			get
			{
				return this._Prezzo1_Libero1_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Libero1_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero1_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Libero1_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero1_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero1_Terzo
		{
			get
			{
				return this._Prezzo1_Libero1_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Libero1_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero1_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Libero1_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero1_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero1_Mezzo
		{
			get
			{
				return this._Prezzo2_Libero1_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Libero1_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero1_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Libero1_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero1_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero1_Quarto
		{
			get
			{
				return this._Prezzo2_Libero1_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Libero1_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero1_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Libero1_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero1_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero1_Terzo
		{
			get
			{
				return this._Prezzo2_Libero1_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Libero1_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero1_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Libero1_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero1_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero1_Mezzo
		{
			get
			{
				return this._Prezzo3_Libero1_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Libero1_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero1_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Libero1_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero1_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero1_Quarto
		{
			get
			{
				return this._Prezzo3_Libero1_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Libero1_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero1_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Libero1_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero1_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero1_Terzo
		{
			get
			{
				return this._Prezzo3_Libero1_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Libero1_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero1_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Libero1_Terzo");
				}
			}
		}
		/// <summary>
		/// Start of the nine Libero2 combined prices, in the same Prezzo1-to-3, Mezzo-Quarto-Terzo
		/// order as the Libero1 block.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero2_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero2_Mezzo
		{
			get
			{
				return this._Prezzo1_Libero2_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Libero2_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero2_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Libero2_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero2_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero2_Quarto
		{
			get
			{
				return this._Prezzo1_Libero2_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Libero2_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero2_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Libero2_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero2_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero2_Terzo
		{
			get
			{
				return this._Prezzo1_Libero2_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Libero2_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero2_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Libero2_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero2_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero2_Mezzo
		{
			get
			{
				return this._Prezzo2_Libero2_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Libero2_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero2_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Libero2_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero2_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero2_Quarto
		{
			get
			{
				return this._Prezzo2_Libero2_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Libero2_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero2_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Libero2_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero2_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero2_Terzo
		{
			get
			{
				return this._Prezzo2_Libero2_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Libero2_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero2_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Libero2_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero2_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero2_Mezzo
		{
			get
			{
				return this._Prezzo3_Libero2_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Libero2_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero2_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Libero2_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero2_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero2_Quarto
		{
			get
			{
				return this._Prezzo3_Libero2_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Libero2_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero2_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Libero2_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero2_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero2_Terzo
		{
			get
			{
				return this._Prezzo3_Libero2_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Libero2_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero2_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Libero2_Terzo");
				}
			}
		}
		/// <summary>
		/// Start of the nine Libero3 combined prices. Nothing links them to Prezzo1_Libero3 or the
		/// other Libero3 properties.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero3_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero3_Mezzo
		{
			get
			{
				return this._Prezzo1_Libero3_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Libero3_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero3_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Libero3_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero3_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero3_Quarto
		{
			get
			{
				return this._Prezzo1_Libero3_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Libero3_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero3_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Libero3_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero3_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero3_Terzo
		{
			get
			{
				return this._Prezzo1_Libero3_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Libero3_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero3_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Libero3_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero3_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero3_Mezzo
		{
			get
			{
				return this._Prezzo2_Libero3_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Libero3_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero3_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Libero3_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero3_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero3_Quarto
		{
			get
			{
				return this._Prezzo2_Libero3_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Libero3_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero3_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Libero3_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero3_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero3_Terzo
		{
			get
			{
				return this._Prezzo2_Libero3_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Libero3_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero3_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Libero3_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero3_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero3_Mezzo
		{
			get
			{
				return this._Prezzo3_Libero3_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Libero3_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero3_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Libero3_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero3_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero3_Quarto
		{
			get
			{
				return this._Prezzo3_Libero3_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Libero3_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero3_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Libero3_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero3_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero3_Terzo
		{
			get
			{
				return this._Prezzo3_Libero3_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Libero3_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero3_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Libero3_Terzo");
				}
			}
		}
		/// <summary>
		/// Start of the last nine combined prices, for Libero4. The block ends with
		/// Prezzo3_Libero4_Terzo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero4_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero4_Mezzo
		{
			get
			{
				return this._Prezzo1_Libero4_Mezzo;
			}
			set
			{
				if ((this._Prezzo1_Libero4_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero4_Mezzo = value;
					this.SendPropertyChanged("Prezzo1_Libero4_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero4_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero4_Quarto
		{
			get
			{
				return this._Prezzo1_Libero4_Quarto;
			}
			set
			{
				if ((this._Prezzo1_Libero4_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero4_Quarto = value;
					this.SendPropertyChanged("Prezzo1_Libero4_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo1_Libero4_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo1_Libero4_Terzo
		{
			get
			{
				return this._Prezzo1_Libero4_Terzo;
			}
			set
			{
				if ((this._Prezzo1_Libero4_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo1_Libero4_Terzo = value;
					this.SendPropertyChanged("Prezzo1_Libero4_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero4_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero4_Mezzo
		{
			get
			{
				return this._Prezzo2_Libero4_Mezzo;
			}
			set
			{
				if ((this._Prezzo2_Libero4_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero4_Mezzo = value;
					this.SendPropertyChanged("Prezzo2_Libero4_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero4_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero4_Quarto
		{
			get
			{
				return this._Prezzo2_Libero4_Quarto;
			}
			set
			{
				if ((this._Prezzo2_Libero4_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero4_Quarto = value;
					this.SendPropertyChanged("Prezzo2_Libero4_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo2_Libero4_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo2_Libero4_Terzo
		{
			get
			{
				return this._Prezzo2_Libero4_Terzo;
			}
			set
			{
				if ((this._Prezzo2_Libero4_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo2_Libero4_Terzo = value;
					this.SendPropertyChanged("Prezzo2_Libero4_Terzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero4_Mezzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero4_Mezzo
		{
			get
			{
				return this._Prezzo3_Libero4_Mezzo;
			}
			set
			{
				if ((this._Prezzo3_Libero4_Mezzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero4_Mezzo = value;
					this.SendPropertyChanged("Prezzo3_Libero4_Mezzo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero4_Quarto", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero4_Quarto
		{
			get
			{
				return this._Prezzo3_Libero4_Quarto;
			}
			set
			{
				if ((this._Prezzo3_Libero4_Quarto != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero4_Quarto = value;
					this.SendPropertyChanged("Prezzo3_Libero4_Quarto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezzo3_Libero4_Terzo", DbType="Float")]
		public System.Nullable<double> Prezzo3_Libero4_Terzo
		{
			get
			{
				return this._Prezzo3_Libero4_Terzo;
			}
			set
			{
				if ((this._Prezzo3_Libero4_Terzo != value))
				{
					this.SendPropertyChanging();
					this._Prezzo3_Libero4_Terzo = value;
					this.SendPropertyChanged("Prezzo3_Libero4_Terzo");
				}
			}
		}
		/// <summary>
		/// Nullable Bit flag. Only the stored value changes here; no other property reacts to it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nonFiscale", DbType="Bit")]
		public System.Nullable<bool> nonFiscale
		{
			get
			{
				return this._nonFiscale;
			}
			set
			{
				if ((this._nonFiscale != value))
				{
					this.SendPropertyChanging();
					this._nonFiscale = value;
					this.SendPropertyChanged("nonFiscale");
				}
			}
		}
		/// <summary>
		/// Independent of nonFiscale: both flags may be true, false or null in any combination.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nonStampare", DbType="Bit")]
		public System.Nullable<bool> nonStampare
		{
			get
			{
				return this._nonStampare;
			}
			set
			{
				if ((this._nonStampare != value))
				{
					this.SendPropertyChanging();
					this._nonStampare = value;
					this.SendPropertyChanged("nonStampare");
				}
			}
		}
		/// <summary>
		/// A bool switch stored next to the float columns SogliaSegnalazione and Giacenza. The
		/// class does not read it when those columns change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseGiacenzaLight", DbType="Bit")]
		public System.Nullable<bool> UseGiacenzaLight
		{
			get
			{
				return this._UseGiacenzaLight;
			}
			set
			{
				if ((this._UseGiacenzaLight != value))
				{
					this.SendPropertyChanging();
					this._UseGiacenzaLight = value;
					this.SendPropertyChanged("UseGiacenzaLight");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SogliaSegnalazione", DbType="Float")]
		public System.Nullable<double> SogliaSegnalazione
		{
			get
			{
				return this._SogliaSegnalazione;
			}
			set
			{
				if ((this._SogliaSegnalazione != value))
				{
					this.SendPropertyChanging();
					this._SogliaSegnalazione = value;
					this.SendPropertyChanged("SogliaSegnalazione");
				}
			}
		}
		/// <summary>
		/// Float quantity that may be fractional or negative, since the setter applies no range
		/// check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Giacenza", DbType="Float")]
		public System.Nullable<double> Giacenza
		{
			get
			{
				return this._Giacenza;
			}
			set
			{
				if ((this._Giacenza != value))
				{
					this.SendPropertyChanging();
					this._Giacenza = value;
					this.SendPropertyChanged("Giacenza");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pietanzaPeso", DbType="Int")]
		public System.Nullable<int> pietanzaPeso
		{
			get
			{
				return this._pietanzaPeso;
			}
			set
			{
				if ((this._pietanzaPeso != value))
				{
					this.SendPropertyChanging();
					this._pietanzaPeso = value;
					this.SendPropertyChanged("pietanzaPeso");
				}
			}
		}
		/// <summary>
		/// Int column, not Bit. With its two neighbours, a caller comparing to 1 will treat any
		/// other integer as not set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nonConcorreAlConto", DbType="Int")]
		public System.Nullable<int> nonConcorreAlConto
		{
			get
			{
				return this._nonConcorreAlConto;
			}
			set
			{
				if ((this._nonConcorreAlConto != value))
				{
					this.SendPropertyChanging();
					this._nonConcorreAlConto = value;
					this.SendPropertyChanged("nonConcorreAlConto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_concorreAlBudgetMinimoTavolo", DbType="Int")]
		public System.Nullable<int> concorreAlBudgetMinimoTavolo
		{
			get
			{
				return this._concorreAlBudgetMinimoTavolo;
			}
			set
			{
				if ((this._concorreAlBudgetMinimoTavolo != value))
				{
					this.SendPropertyChanging();
					this._concorreAlBudgetMinimoTavolo = value;
					this.SendPropertyChanged("concorreAlBudgetMinimoTavolo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_concorreServizio", DbType="Int")]
		public System.Nullable<int> concorreServizio
		{
			get
			{
				return this._concorreServizio;
			}
			set
			{
				if ((this._concorreServizio != value))
				{
					this.SendPropertyChanging();
					this._concorreServizio = value;
					this.SendPropertyChanged("concorreServizio");
				}
			}
		}
		/// <summary>
		/// Three-state flag. A null value is persisted as NULL rather than defaulted to true or
		/// false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PietanzaAttiva", DbType="Bit")]
		public System.Nullable<bool> PietanzaAttiva
		{
			get
			{
				return this._PietanzaAttiva;
			}
			set
			{
				if ((this._PietanzaAttiva != value))
				{
					this.SendPropertyChanging();
					this._PietanzaAttiva = value;
					this.SendPropertyChanged("PietanzaAttiva");
				}
			}
		}
		/// <summary>
		/// Up to 100 characters, stored separately from the 30-character Codice. Neither is copied
		/// into the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodicePietanza", DbType="NVarChar(100)")]
		public string CodicePietanza
		{
			get
			{
				return this._CodicePietanza;
			}
			set
			{
				if ((this._CodicePietanza != value))
				{
					this.SendPropertyChanging();
					this._CodicePietanza = value;
					this.SendPropertyChanged("CodicePietanza");
				}
			}
		}
		/// <summary>
		/// 100-character text code, stored as-is with no link to the numeric AliquotaIVA.
		/// </summary>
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isSpesaTrasporto", DbType="Bit")]
		public System.Nullable<bool> isSpesaTrasporto
		{
			get
			{
				return this._isSpesaTrasporto;
			}
			set
			{
				if ((this._isSpesaTrasporto != value))
				{
					this.SendPropertyChanging();
					this._isSpesaTrasporto = value;
					this.SendPropertyChanged("isSpesaTrasporto");
				}
			}
		}
		/// <summary>
		/// Font family name of up to 255 characters. It is not validated against installed fonts
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FontName", DbType="NVarChar(255)")]
		public string FontName
		{
			get
			{
				return this._FontName;
			}
			set
			{
				if ((this._FontName != value))
				{
					this.SendPropertyChanging();
					this._FontName = value;
					this.SendPropertyChanged("FontName");
				}
			}
		}
		/// <summary>
		/// Int size with no range check, so 0 and negative values are stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FontSize", DbType="Int")]
		public System.Nullable<int> FontSize
		{
			get
			{
				return this._FontSize;
			}
			set
			{
				if ((this._FontSize != value))
				{
					this.SendPropertyChanging();
					this._FontSize = value;
					this.SendPropertyChanged("FontSize");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FontBold", DbType="Bit")]
		public System.Nullable<bool> FontBold
		{
			get
			{
				return this._FontBold;
			}
			set
			{
				if ((this._FontBold != value))
				{
					this.SendPropertyChanging();
					this._FontBold = value;
					this.SendPropertyChanged("FontBold");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FontItalic", DbType="Bit")]
		public System.Nullable<bool> FontItalic
		{
			get
			{
				return this._FontItalic;
			}
			set
			{
				if ((this._FontItalic != value))
				{
					this.SendPropertyChanging();
					this._FontItalic = value;
					this.SendPropertyChanged("FontItalic");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FontUnderline", DbType="Bit")]
		public System.Nullable<bool> FontUnderline
		{
			get
			{
				return this._FontUnderline;
			}
			set
			{
				if ((this._FontUnderline != value))
				{
					this.SendPropertyChanging();
					this._FontUnderline = value;
					this.SendPropertyChanged("FontUnderline");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RichiediQta", DbType="Bit")]
		public System.Nullable<bool> RichiediQta
		{
			get
			{
				return this._RichiediQta;
			}
			set
			{
				if ((this._RichiediQta != value))
				{
					this.SendPropertyChanging();
					this._RichiediQta = value;
					this.SendPropertyChanged("RichiediQta");
				}
			}
		}
		/// <summary>
		/// Flag stored independently of Tara. Turning it off leaves the Tara value in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttivaTara", DbType="Bit")]
		public System.Nullable<bool> AttivaTara
		{
			get
			{
				return this._AttivaTara;
			}
			set
			{
				if ((this._AttivaTara != value))
				{
					this.SendPropertyChanging();
					this._AttivaTara = value;
					this.SendPropertyChanged("AttivaTara");
				}
			}
		}
		/// <summary>
		/// Float column, so a fractional value such as 0.25 is kept. Its unit is not defined by
		/// this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tara", DbType="Float")]
		public System.Nullable<double> Tara
		{
			get
			{
				return this._Tara;
			}
			set
			{
				if ((this._Tara != value))
				{
					this.SendPropertyChanging();
					this._Tara = value;
					this.SendPropertyChanged("Tara");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPietanzaServizio", DbType="Bit")]
		public System.Nullable<bool> isPietanzaServizio
		{
			get
			{
				return this._isPietanzaServizio;
			}
			set
			{
				if ((this._isPietanzaServizio != value))
				{
					this.SendPropertyChanging();
					this._isPietanzaServizio = value;
					this.SendPropertyChanged("isPietanzaServizio");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPietanzaSconto", DbType="Bit")]
		public System.Nullable<bool> isPietanzaSconto
		{
			get
			{
				return this._isPietanzaSconto;
			}
			set
			{
				if ((this._isPietanzaSconto != value))
				{
					this.SendPropertyChanging();
					this._isPietanzaSconto = value;
					this.SendPropertyChanged("isPietanzaSconto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isEmettiTallon", DbType="Bit")]
		public System.Nullable<bool> isEmettiTallon
		{
			get
			{
				return this._isEmettiTallon;
			}
			set
			{
				if ((this._isEmettiTallon != value))
				{
					this.SendPropertyChanging();
					this._isEmettiTallon = value;
					this.SendPropertyChanged("isEmettiTallon");
				}
			}
		}
		/// <summary>
		/// Int kind with no fixed set of allowed values in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoPremio", DbType="Int")]
		public System.Nullable<int> TipoPremio
		{
			get
			{
				return this._TipoPremio;
			}
			set
			{
				if ((this._TipoPremio != value))
				{
					this.SendPropertyChanging();
					this._TipoPremio = value;
					this.SendPropertyChanged("TipoPremio");
				}
			}
		}
		/// <summary>
		/// Float amount paired with TipoPremio, with no cross-check between the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValorePremio", DbType="Float")]
		public System.Nullable<double> ValorePremio
		{
			get
			{
				return this._ValorePremio;
			}
			set
			{
				if ((this._ValorePremio != value))
				{
					this.SendPropertyChanging();
					this._ValorePremio = value;
					this.SendPropertyChanged("ValorePremio");
				}
			}
		}
		/// <summary>
		/// First of three free text columns, each up to 255 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datoExtra_Testo1", DbType="NVarChar(255)")]
		public string datoExtra_Testo1
		{
			get
			{
				return this._datoExtra_Testo1;
			}
			set
			{
				if ((this._datoExtra_Testo1 != value))
				{
					this.SendPropertyChanging();
					this._datoExtra_Testo1 = value;
					this.SendPropertyChanged("datoExtra_Testo1");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datoExtra_Testo2", DbType="NVarChar(255)")]
		public string datoExtra_Testo2
		{
			get
			{
				return this._datoExtra_Testo2;
			}
			set
			{
				if ((this._datoExtra_Testo2 != value))
				{
					this.SendPropertyChanging();
					this._datoExtra_Testo2 = value;
					this.SendPropertyChanged("datoExtra_Testo2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datoExtra_Testo3", DbType="NVarChar(255)")]
		public string datoExtra_Testo3
		{
			get
			{
				return this._datoExtra_Testo3;
			}
			set
			{
				if ((this._datoExtra_Testo3 != value))
				{
					this.SendPropertyChanging();
					this._datoExtra_Testo3 = value;
					this.SendPropertyChanged("datoExtra_Testo3");
				}
			}
		}
		/// <summary>
		/// First of three free int columns, with no association mapping, so assigning an id loads
		/// no related row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datoExtra_Id1", DbType="Int")]
		public System.Nullable<int> datoExtra_Id1
		{
			get
			{
				return this._datoExtra_Id1;
			}
			set
			{
				if ((this._datoExtra_Id1 != value))
				{
					this.SendPropertyChanging();
					this._datoExtra_Id1 = value;
					this.SendPropertyChanged("datoExtra_Id1");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datoExtra_Id2", DbType="Int")]
		public System.Nullable<int> datoExtra_Id2
		{
			get
			{
				return this._datoExtra_Id2;
			}
			set
			{
				if ((this._datoExtra_Id2 != value))
				{
					this.SendPropertyChanging();
					this._datoExtra_Id2 = value;
					this.SendPropertyChanged("datoExtra_Id2");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datoExtra_Id3", DbType="Int")]
		public System.Nullable<int> datoExtra_Id3
		{
			get
			{
				return this._datoExtra_Id3;
			}
			set
			{
				if ((this._datoExtra_Id3 != value))
				{
					this.SendPropertyChanging();
					this._datoExtra_Id3 = value;
					this.SendPropertyChanged("datoExtra_Id3");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isMenuGiorno", DbType="Bit")]
		public System.Nullable<bool> isMenuGiorno
		{
			get
			{
				return this._isMenuGiorno;
			}
			set
			{
				if ((this._isMenuGiorno != value))
				{
					this.SendPropertyChanging();
					this._isMenuGiorno = value;
					this.SendPropertyChanged("isMenuGiorno");
				}
			}
		}
		/// <summary>
		/// Separate from CodiceIva and narrower (50 versus 100 characters). The two are set
		/// independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceIva_Asporto", DbType="NVarChar(50)")]
		public string CodiceIva_Asporto
		{
			get
			{
				return this._CodiceIva_Asporto;
			}
			set
			{
				if ((this._CodiceIva_Asporto != value))
				{
					this.SendPropertyChanging();
					this._CodiceIva_Asporto = value;
					this.SendPropertyChanged("CodiceIva_Asporto");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEmettiTallon_Riepilogativo", DbType="Bit")]
		public System.Nullable<bool> IsEmettiTallon_Riepilogativo
		{
			get
			{
				return this._IsEmettiTallon_Riepilogativo;
			}
			set
			{
				if ((this._IsEmettiTallon_Riepilogativo != value))
				{
					this.SendPropertyChanging();
					this._IsEmettiTallon_Riepilogativo = value;
					this.SendPropertyChanged("IsEmettiTallon_Riepilogativo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PremioFid_IsContributo", DbType="Bit")]
		public System.Nullable<bool> PremioFid_IsContributo
		{
			get
			{
				return this._PremioFid_IsContributo;
			}
			set
			{
				if ((this._PremioFid_IsContributo != value))
				{
					this.SendPropertyChanging();
					this._PremioFid_IsContributo = value;
					this.SendPropertyChanged("PremioFid_IsContributo");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isIgnoraPrezziVariazioni", DbType="Bit")]
		public System.Nullable<bool> isIgnoraPrezziVariazioni
		{
			get
			{
				return this._isIgnoraPrezziVariazioni;
			}
			set
			{
				if ((this._isIgnoraPrezziVariazioni != value))
				{
					this.SendPropertyChanging();
					this._isIgnoraPrezziVariazioni = value;
					this.SendPropertyChanged("isIgnoraPrezziVariazioni");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isEscludiDaInvioApp", DbType="Bit")]
		public System.Nullable<bool> isEscludiDaInvioApp
		{
			get
			{
				return this._isEscludiDaInvioApp;
			}
			set
			{
				if ((this._isEscludiDaInvioApp != value))
				{
					this.SendPropertyChanging();
					this._isEscludiDaInvioApp = value;
					this.SendPropertyChanged("isEscludiDaInvioApp");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEsplodiVariazioni", DbType="Bit")]
		public System.Nullable<bool> IsEsplodiVariazioni
		{
			get
			{
				return this._IsEsplodiVariazioni;
			}
			set
			{
				if ((this._IsEsplodiVariazioni != value))
				{
					this.SendPropertyChanging();
					this._IsEsplodiVariazioni = value;
					this.SendPropertyChanged("IsEsplodiVariazioni");
				}
			}
		}
		/// <summary>
		/// BigInt mapped to Int64?, wide enough for identifiers beyond int's range of about 2.1
		/// billion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCloud", DbType="BigInt")]
		public System.Nullable<Int64> IdCloud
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
		/// <summary>
		/// Second BigInt column, independent of IdCloud. Either one may be null while the other is
		/// set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCloudProdotto", DbType="BigInt")]
		public System.Nullable<Int64> IdCloudProdotto
		{
			get
			{
				return this._IdCloudProdotto;
			}
			set
			{
				if ((this._IdCloudProdotto != value))
				{
					this.SendPropertyChanging();
					this._IdCloudProdotto = value;
					this.SendPropertyChanged("IdCloudProdotto");
				}
			}
		}
		/// <summary>
		/// One shared args object with an empty property name, used for every PropertyChanging
		/// event, so no allocation happens per change. Handlers cannot tell from it which property
		/// is about to change and must treat the whole object as changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// When this entity is tracked, LINQ to SQL subscribes here and copies the original values
		/// the first time the event fires, instead of copying every loaded object up front.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Raised after each effective change with the property's name, for data binding and other
		/// listeners.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Protected virtual, so a subclass can hook in before any column change. An override that
		/// does not raise the event stops the tracker from seeing the first change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, for example on an object not attached to a DataContext, the
			// call does nothing.
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-name args rather than the property name, since the
				// tracker needs to know only that a change is starting.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Also protected virtual, called by each setter after the field write with that property's
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is allocated per change so handlers receive the name of the
				// property that changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
