/*
 * Maps one row of the dbo.tabTestateFatture table to a LINQ to SQL entity. Each mapped property
 * reads and writes a private backing field named in its ColumnAttribute Storage setting, so the
 * framework fills those fields directly when it loads rows and reads them back when it writes.
 * Setters compare the new value with the stored one, and only on a real change raise
 * PropertyChanging before the write and PropertyChanged after it. A tracking DataContext listens
 * to those events to find the objects it must update, and bindings can use the same notifications.
 * No totals, links or checks are computed here: each value is stored as given.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Model
{
	/// <summary>
	/// No ColumnAttribute below sets a Name, so LINQ to SQL takes each column name from the
	/// property name, and renaming a mapped property changes the column it targets. None sets
	/// UpdateCheck or IsVersion, so by default each column's original value goes into the WHERE
	/// clause of an UPDATE. A row edited elsewhere since it was loaded then makes the save report a
	/// change conflict.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tabTestateFatture")]
	public class tabTestateFatture : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification, so no arguments object is allocated per edit. PropertyChanging handlers
		/// therefore cannot learn which property is about to change and must wait for
		/// PropertyChanged to get the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Backing store for the primary key. As a non-nullable int it holds 0 in a new instance
		/// until a key is assigned. LINQ to SQL writes loaded values straight into this field
		/// through the Storage setting, bypassing the setter and its events.
		/// </summary>
		private int _IdTestata;

		/// <summary>
		/// Nullable fields such as this one start as null, which LINQ to SQL sends as SQL NULL when
		/// a new row is inserted without the property being set.
		/// </summary>
		private System.Nullable<int> _IdTestataMovimentoMagazzino;

		private System.Nullable<int> _IdCausale;

		private System.Nullable<int> _idMagazzinoPartenza;

		private System.Nullable<int> _IdBanca;

		private System.Nullable<int> _IdPagamento;

		private System.Nullable<int> _IdCliente;

		/// <summary>
		/// String fields start as null, not as an empty string, so an unset text column is inserted
		/// as NULL.
		/// </summary>
		private string _TipoFattura;

		private System.Nullable<int> _NumeroDocumento;

		private System.Nullable<System.DateTime> _DataDocumento;

		private string _RagioneSociale1;

		private string _RagioneSociale2;

		private string _Indirizzo;

		private string _Paese;

		private string _CAP;

		private string _Provincia;

		private string _Stato;

		private string _Referente;

		private string _PartitaIva;

		private string _CodiceFiscale;

		private string _DescrizionePagamento;

		private string _Banca;

		private string _Agenzia;

		private string _ABI;

		private string _CAB;

		/// <summary>
		/// This field and _STAMPATO are the two non-nullable bool fields. Both start as false, and
		/// that false is what a new row stores in their Bit NOT NULL columns unless the setter is
		/// used.
		/// </summary>
		private bool _ScontoTotale;

		/// <summary>
		/// Float columns map to double, so discount values, totals and rates here are binary
		/// floating point. A value such as 0.1 is not held exactly, and 0.1 + 0.2 yields
		/// 0.30000000000000004.
		/// </summary>
		private System.Nullable<double> _ValoreSconto;

		private bool _STAMPATO;

		private System.Nullable<System.DateTime> _DataRegistrazione;

		private System.Nullable<int> _Protocollo;

		private string _Note;

		private System.Nullable<System.DateTime> _DataCreaz;

		private System.Nullable<System.DateTime> _OraCreaz;

		private string _Locked;

		private string _Oggetto;

		private System.Nullable<double> _TotImponibile;

		private System.Nullable<double> _TotIva;

		private System.Nullable<double> _TotIvato;

		private string _ContoCorrente;

		private string _Cin;

		private System.Nullable<double> _SpeseIncasso;

		private System.Nullable<double> _SpeseTrasporto;

		private System.Nullable<double> _SpeseBollo;

		private System.Nullable<double> _Ritenuta1;

		private System.Nullable<double> _Ritenuta2;

		private System.Nullable<bool> _isAIvaForzata;

		private System.Nullable<double> _AIvaForzata;

		private System.Nullable<bool> _isAttiva_Ritenuta1;

		private System.Nullable<bool> _isAttiva_Ritenuta2;

		private System.Nullable<int> _idListino;

		private System.Nullable<int> _IdScontoListini;

		private System.Nullable<double> _sconto1;

		private System.Nullable<double> _sconto2;

		private System.Nullable<double> _sconto3;

		private System.Nullable<double> _sconto4;

		private System.Nullable<bool> _ForzaListinoTestata;

		private System.Nullable<int> _IdDichiarazioneIntento;

		private System.Nullable<bool> _isAttivaDichiarazioneIntento;

		private string _Bollettario;

		private string _NumeroDocumentoFornitore;

		private System.Nullable<System.DateTime> _DataDocumentoFornitore;

		private System.Nullable<System.DateTime> _dataAgg;

		private string _UtenteUltimoAccesso;

		private System.Nullable<int> _idCausaleContabile;

		private System.Nullable<bool> _DocumentoBloccato;

		private System.Nullable<bool> _Contabilizzato;

		private string _CodiceIvaForzata;

		private System.Nullable<int> _idAgente;

		private string _IBAN;

		private System.Nullable<double> _TotNonImponibile;

		private System.Nullable<System.DateTime> _DataCreaz_Stampa;

		private System.Nullable<System.DateTime> _DataAgg_Stampa;

		private System.Nullable<System.DateTime> _DataCreaz_Mail;

		private System.Nullable<System.DateTime> _DataAgg_Mail;

		private System.Nullable<int> _idDestinazioneCantiere;

		private string _ReferenteCantiere;

		private string _ResponsabileCantiere1;

		private string _ResponsabileCantiere2;

		private string _ResponsabileCantiere3;

		private string _ResponsabileCantiere4;

		private string _ResponsabileCantiere5;

		private System.Nullable<bool> _isExported;

		private string _RifNumeroDocumento;

		private string _RifDataDocumento;

		private System.Nullable<bool> _isRigheZero;

		private System.Nullable<double> _TotaleFiniDoganali;

		private System.Nullable<bool> _isAccorpaSconti;

		private string _CodiceIvaSpeseIncasso;

		private string _CodiceIvaSpeseTrasporto;

		private string _CodiceIvaSpeseBollo;

		private string _Swift;

		private System.Nullable<int> _idZona;

		private System.Nullable<int> _idPony;

		private System.Nullable<System.DateTime> _OraConsegna;

		private System.Nullable<int> _TipoAsporto;

		private System.Nullable<int> _idTessera;

		private System.Nullable<double> _saldoTessera;

		private System.Nullable<double> _saldoTessera_iniziale;

		private System.Nullable<int> _idTransazioneFidelity;

		private System.Nullable<int> _idUtente_Creazione;

		private System.Nullable<int> _cassa;

		private System.Nullable<int> _idSala;

		private System.Nullable<int> _idTavolo;

		private string _Sala;

		private string _Tavolo;

		private System.Nullable<System.DateTime> _DataChiusura;

		private string _Valuta2;

		private System.Nullable<double> _ImportoValuta2;

		private System.Nullable<double> _CambioValuta2;

		private string _ValutaTotDoc2;

		private System.Nullable<double> _ImportoValutaTotDoc2;

		private System.Nullable<double> _CambioValutaTotDoc2;

		private System.Nullable<int> _idIndirizzoFatturazione;

		private System.Nullable<int> _idDestinazione;

		private System.Nullable<int> _numeroComanda;

		private System.Nullable<double> _SplitPayment;

		private string _Ingenico_AuthCode;

		private string _Ingenico_Ticket;

		private System.Nullable<int> _Ingenico_CardType;

		private System.Nullable<int> _idComanda;

		private System.Nullable<int> _idContoComanda;

		/// <summary>
		/// _Peso and _NumPietanzeAsporto are the only decimal fields, matching Decimal(20,5)
		/// columns. The field itself keeps whatever scale it is given, since nothing here rounds to
		/// five places.
		/// </summary>
		private System.Nullable<decimal> _Peso;

		/// <summary>
		/// This field and _idTestataChiusura are non-nullable ints outside the key. Each holds 0 on
		/// a new instance, and that 0 is inserted into its Int NOT NULL column if nothing else is
		/// assigned.
		/// </summary>
		private int _idEsportazioneSAP;

		private System.Nullable<decimal> _NumPietanzeAsporto;

		private System.Nullable<bool> _AsportoIncassatoInAnticipo;

		private System.Nullable<System.DateTime> _DataScontrino;

		private System.Nullable<System.DateTime> _NumeroScontrino;

		private System.Nullable<int> _idCassa;

		private int _idTestataChiusura;

		private System.Nullable<bool> _isAutoConsumo;

		private System.Nullable<int> _idTestataScontrino;

		private string _CIG;

		private string _CUP;

		private string _EmailPec;

		private string _CodiceUnivocoUfficio;

		private string _XmlFileName;

		private System.Nullable<System.DateTime> _DataEsportazioneXml;

		private string _EsitoEsportazioneXml;

		private string _idSDI;

		private System.Nullable<System.DateTime> _DataInvioXml;

		private string _EsitoInvioXml;

		private System.Nullable<System.DateTime> _DataEsitoInvioXml;

		private System.Nullable<System.DateTime> _DataUltimoInvioXml;

		private string _UltimoEsitoInvioXml;

		private System.Nullable<System.DateTime> _DataUltimoEsitoInvioXml;

		#region Constructors
		/// <summary>
		/// Leaves each field at its default: ints 0, bools false, nullables and strings null. No
		/// events fire here, so a fresh object only starts notifying once callers begin assigning
		/// properties.
		/// </summary>
		public tabTestateFatture()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Primary key. IsDbGenerated is absent, so LINQ to SQL sends this value in the INSERT and
		/// the caller has to assign a unique key before submitting a new row. The DataContext also
		/// uses this key to match loaded rows to objects it already holds.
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
				// This test filters out no-op assignments. Setting IdTestata to 5 when it already
				// holds 5 raises nothing, so that call never marks the object as modified.
				if ((this._IdTestata != value))
				{
					// PropertyChanging has to fire while the field still holds the old value,
					// because a tracking DataContext can take its copy of the original values at
					// this moment. Moving this call after the assignment would hand it the new
					// value as the original.
					this.SendPropertyChanging();
					// Only assignments made through the property reach this line. Rows loaded by
					// LINQ to SQL fill the field through Storage instead, so loading raises no
					// events.
					this._IdTestata = value;
					// The string must match the property name exactly, since listeners compare
					// against it and the compiler does not check it. A renamed property needs this
					// literal updated as well.
					this.SendPropertyChanged("IdTestata");
				}
			}
		}

		/// <summary>
		/// The lifted != treats null and a number as different. Going from null to 12 raises both
		/// events; assigning null again when the field is already null raises none.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdTestataMovimentoMagazzino", DbType="Int")]
		public System.Nullable<int> IdTestataMovimentoMagazzino
		{
			get
			{
				return this._IdTestataMovimentoMagazzino;
			}
			set
			{
				if ((this._IdTestataMovimentoMagazzino != value))
				{
					this.SendPropertyChanging();
					this._IdTestataMovimentoMagazzino = value;
					this.SendPropertyChanged("IdTestataMovimentoMagazzino");
				}
			}
		}

		/// <summary>
		/// The class stores only the number. No association attribute links it to another entity
		/// here, so reading it loads nothing else and an id with no matching row is still accepted
		/// in memory.
		/// </summary>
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

		/// <summary>
		/// The lower-case first letter is part of the mapped name. Because the column name comes
		/// from the property name, this property targets a column spelled idMagazzinoPartenza.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idMagazzinoPartenza", DbType="Int")]
		public System.Nullable<int> idMagazzinoPartenza
		{
			get
			{
				return this._idMagazzinoPartenza;
			}
			set
			{
				if ((this._idMagazzinoPartenza != value))
				{
					this.SendPropertyChanging();
					this._idMagazzinoPartenza = value;
					this.SendPropertyChanged("idMagazzinoPartenza");
				}
			}
		}

		/// <summary>
		/// Setting this id leaves the separate Banca, Agenzia, ABI and CAB text columns untouched.
		/// Each has its own field and notification, so changing one does not change the others.
		/// </summary>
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

		/// <summary>
		/// Changing this id does not rewrite DescrizionePagamento. The two are stored and notified
		/// separately.
		/// </summary>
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

		/// <summary>
		/// Setting it raises notifications for IdCliente only. The name and address columns such as
		/// RagioneSociale1 and Indirizzo keep their previous text.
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
				if ((this._IdCliente != value))
				{
					this.SendPropertyChanging();
					this._IdCliente = value;
					this.SendPropertyChanged("IdCliente");
				}
			}
		}

		/// <summary>
		/// The column type is NVarChar(1), but the setter accepts a string of any length. Any
		/// length check happens only in the database when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipoFattura", DbType="NVarChar(1)")]
		public string TipoFattura
		{
			get
			{
				return this._TipoFattura;
			}
			set
			{
				if ((this._TipoFattura != value))
				{
					this.SendPropertyChanging();
					this._TipoFattura = value;
					this.SendPropertyChanged("TipoFattura");
				}
			}
		}

		/// <summary>
		/// Nullable, so a row can exist without a number. This class does no uniqueness check, and
		/// two instances may carry the same value.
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

		/// <summary>
		/// DateTime equality compares ticks only. Assigning the same instant with a different
		/// DateTimeKind raises no events, so the new Kind is not recorded as a change.
		/// </summary>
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
		/// String != is ordinal and case-sensitive. Changing "abc" to "Abc" counts as a change and
		/// raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RagioneSociale1", DbType="NVarChar(80)")]
		public string RagioneSociale1
		{
			get
			{
				return this._RagioneSociale1;
			}
			set
			{
				if ((this._RagioneSociale1 != value))
				{
					this.SendPropertyChanging();
					this._RagioneSociale1 = value;
					this.SendPropertyChanged("RagioneSociale1");
				}
			}
		}

		/// <summary>
		/// Null and empty differ under !=. Replacing null with "" raises both events, and the row
		/// then stores an empty string, not NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RagioneSociale2", DbType="NVarChar(80)")]
		public string RagioneSociale2
		{
			get
			{
				return this._RagioneSociale2;
			}
			set
			{
				if ((this._RagioneSociale2 != value))
				{
					this.SendPropertyChanging();
					this._RagioneSociale2 = value;
					this.SendPropertyChanged("RagioneSociale2");
				}
			}
		}

		/// <summary>
		/// The column holds at most 150 characters. The setter stores whitespace and length as
		/// given, with no trimming or truncation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Indirizzo", DbType="NVarChar(150)")]
		public string Indirizzo
		{
			get
			{
				return this._Indirizzo;
			}
			set
			{
				if ((this._Indirizzo != value))
				{
					this.SendPropertyChanging();
					this._Indirizzo = value;
					this.SendPropertyChanged("Indirizzo");
				}
			}
		}

		/// <summary>
		/// At 40 characters this is one of the shorter text columns. A caller copying from a longer
		/// source has to shorten the text itself, because the setter does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Paese", DbType="NVarChar(40)")]
		public string Paese
		{
			get
			{
				return this._Paese;
			}
			set
			{
				if ((this._Paese != value))
				{
					this.SendPropertyChanging();
					this._Paese = value;
					this.SendPropertyChanged("Paese");
				}
			}
		}

		/// <summary>
		/// Kept as text rather than a number, so leading zeros survive: "00100" stays five
		/// characters long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CAP", DbType="NVarChar(50)")]
		public string CAP
		{
			get
			{
				return this._CAP;
			}
			set
			{
				if ((this._CAP != value))
				{
					this.SendPropertyChanging();
					this._CAP = value;
					this.SendPropertyChanged("CAP");
				}
			}
		}

		/// <summary>
		/// The column allows at most four characters. The setter neither pads nor changes the case
		/// of the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Provincia", DbType="NVarChar(4)")]
		public string Provincia
		{
			get
			{
				return this._Provincia;
			}
			set
			{
				if ((this._Provincia != value))
				{
					this.SendPropertyChanging();
					this._Provincia = value;
					this.SendPropertyChanged("Provincia");
				}
			}
		}

		/// <summary>
		/// Free text up to 50 characters. Nothing in this class ties it to a list of allowed
		/// values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stato", DbType="NVarChar(50)")]
		public string Stato
		{
			get
			{
				return this._Stato;
			}
			set
			{
				if ((this._Stato != value))
				{
					this.SendPropertyChanging();
					this._Stato = value;
					this.SendPropertyChanged("Stato");
				}
			}
		}

		/// <summary>
		/// A 200-character column, separate from ReferenteCantiere further down, which maps to its
		/// own column and raises its own notification.
		/// </summary>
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
		/// Stored as plain text. This class applies no format validation to it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartitaIva", DbType="NVarChar(50)")]
		public string PartitaIva
		{
			get
			{
				return this._PartitaIva;
			}
			set
			{
				if ((this._PartitaIva != value))
				{
					this.SendPropertyChanging();
					this._PartitaIva = value;
					this.SendPropertyChanged("PartitaIva");
				}
			}
		}

		/// <summary>
		/// Independent of PartitaIva: each has its own field and events, and either, both or
		/// neither may be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceFiscale", DbType="NVarChar(50)")]
		public string CodiceFiscale
		{
			get
			{
				return this._CodiceFiscale;
			}
			set
			{
				if ((this._CodiceFiscale != value))
				{
					this.SendPropertyChanging();
					this._CodiceFiscale = value;
					this.SendPropertyChanged("CodiceFiscale");
				}
			}
		}

		/// <summary>
		/// Up to 80 characters. A null here is written as NULL, which is distinct from an empty
		/// string under both != and SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DescrizionePagamento", DbType="NVarChar(80)")]
		public string DescrizionePagamento
		{
			get
			{
				return this._DescrizionePagamento;
			}
			set
			{
				if ((this._DescrizionePagamento != value))
				{
					this.SendPropertyChanging();
					this._DescrizionePagamento = value;
					this.SendPropertyChanged("DescrizionePagamento");
				}
			}
		}

		/// <summary>
		/// Text up to 255 characters. Assigning it does not touch IdBanca, so the id and this text
		/// can differ if only one is updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Banca", DbType="NVarChar(255)")]
		public string Banca
		{
			get
			{
				return this._Banca;
			}
			set
			{
				if ((this._Banca != value))
				{
					this.SendPropertyChanging();
					this._Banca = value;
					this.SendPropertyChanged("Banca");
				}
			}
		}

		/// <summary>
		/// Same 255-character limit as Banca, stored and notified on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agenzia", DbType="NVarChar(255)")]
		public string Agenzia
		{
			get
			{
				return this._Agenzia;
			}
			set
			{
				if ((this._Agenzia != value))
				{
					this.SendPropertyChanging();
					this._Agenzia = value;
					this.SendPropertyChanged("Agenzia");
				}
			}
		}

		/// <summary>
		/// Text of up to 50 characters. It is kept as a string, so leading zeros are preserved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABI", DbType="NVarChar(50)")]
		public string ABI
		{
			get
			{
				return this._ABI;
			}
			set
			{
				if ((this._ABI != value))
				{
					this.SendPropertyChanging();
					this._ABI = value;
					this.SendPropertyChanged("ABI");
				}
			}
		}

		/// <summary>
		/// Up to 50 characters, independent of ABI. Neither setter reads or changes the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CAB", DbType="NVarChar(50)")]
		public string CAB
		{
			get
			{
				return this._CAB;
			}
			set
			{
				if ((this._CAB != value))
				{
					this.SendPropertyChanging();
					this._CAB = value;
					this.SendPropertyChanged("CAB");
				}
			}
		}

		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so this class can never write NULL to the column. A
		/// new instance inserts false unless it is set to true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScontoTotale", DbType="Bit NOT NULL")]
		public bool ScontoTotale
		{
			get
			{
				return this._ScontoTotale;
			}
			set
			{
				if ((this._ScontoTotale != value))
				{
					this.SendPropertyChanging();
					this._ScontoTotale = value;
					this.SendPropertyChanged("ScontoTotale");
				}
			}
		}

		/// <summary>
		/// Because NaN != NaN is true, assigning double.NaN raises both events on every assignment,
		/// even when the field already holds NaN.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValoreSconto", DbType="Float")]
		public System.Nullable<double> ValoreSconto
		{
			get
			{
				return this._ValoreSconto;
			}
			set
			{
				if ((this._ValoreSconto != value))
				{
					this.SendPropertyChanging();
					this._ValoreSconto = value;
					this.SendPropertyChanged("ValoreSconto");
				}
			}
		}

		/// <summary>
		/// The second Bit NOT NULL flag. Toggling it true, then false, then true raises a full pair
		/// of events for each step, and the DataContext sees each one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STAMPATO", DbType="Bit NOT NULL")]
		public bool STAMPATO
		{
			get
			{
				return this._STAMPATO;
			}
			set
			{
				if ((this._STAMPATO != value))
				{
					this.SendPropertyChanging();
					this._STAMPATO = value;
					this.SendPropertyChanged("STAMPATO");
				}
			}
		}

		/// <summary>
		/// SQL DateTime stores time in steps of about 3.33 ms. A value read back after saving can
		/// therefore differ in its last milliseconds from the one assigned.
		/// </summary>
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

		/// <summary>
		/// Nullable int. The class does not derive it from NumeroDocumento or any other field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Protocollo", DbType="Int")]
		public System.Nullable<int> Protocollo
		{
			get
			{
				return this._Protocollo;
			}
			set
			{
				if ((this._Protocollo != value))
				{
					this.SendPropertyChanging();
					this._Protocollo = value;
					this.SendPropertyChanged("Protocollo");
				}
			}
		}

		/// <summary>
		/// One of two 3000-character text columns, the other being Oggetto. The setter does not
		/// shorten longer text.
		/// </summary>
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
		/// Set only by callers: nothing in this class stamps the current time, so a new row keeps
		/// null here unless it is assigned.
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

		/// <summary>
		/// A separate DateTime column from DataCreaz. Each has its own field and events, and the
		/// class neither combines nor synchronizes them.
		/// </summary>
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

		/// <summary>
		/// A text column, not a bool. Any string is stored as given, and the class attaches no
		/// behaviour to its content.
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

		/// <summary>
		/// Up to 3000 characters, the same limit as Note. The two are independent.
		/// </summary>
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

		/// <summary>
		/// A stored total, not a computed one. The class never adds up amounts, so this keeps
		/// whatever was last assigned when other values change.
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
				if ((this._TotImponibile != value))
				{
					this.SendPropertyChanging();
					this._TotImponibile = value;
					this.SendPropertyChanged("TotImponibile");
				}
			}
		}

		/// <summary>
		/// Independent of TotImponibile: setting one does not update the other.
		/// </summary>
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

		/// <summary>
		/// Nothing here forces this value to equal TotImponibile plus TotIva. Each setter writes
		/// only its own field, so consistency is up to the caller.
		/// </summary>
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

		/// <summary>
		/// Up to 20 characters, stored as text so leading zeros are kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContoCorrente", DbType="NVarChar(20)")]
		public string ContoCorrente
		{
			get
			{
				return this._ContoCorrente;
			}
			set
			{
				if ((this._ContoCorrente != value))
				{
					this.SendPropertyChanging();
					this._ContoCorrente = value;
					this.SendPropertyChanged("ContoCorrente");
				}
			}
		}

		/// <summary>
		/// The column type is NVarChar(1). A longer string is accepted by the setter, and any
		/// length check happens in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cin", DbType="NVarChar(1)")]
		public string Cin
		{
			get
			{
				return this._Cin;
			}
			set
			{
				if ((this._Cin != value))
				{
					this.SendPropertyChanging();
					this._Cin = value;
					this.SendPropertyChanged("Cin");
				}
			}
		}

		/// <summary>
		/// Paired by name with CodiceIvaSpeseIncasso further down, but the two are set
		/// independently and neither setter reads the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpeseIncasso", DbType="Float")]
		public System.Nullable<double> SpeseIncasso
		{
			get
			{
				return this._SpeseIncasso;
			}
			set
			{
				if ((this._SpeseIncasso != value))
				{
					this.SendPropertyChanging();
					this._SpeseIncasso = value;
					this.SendPropertyChanged("SpeseIncasso");
				}
			}
		}

		/// <summary>
		/// A Float amount with its own column. Its code counterpart is CodiceIvaSpeseTrasporto,
		/// which is set separately.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpeseTrasporto", DbType="Float")]
		public System.Nullable<double> SpeseTrasporto
		{
			get
			{
				return this._SpeseTrasporto;
			}
			set
			{
				if ((this._SpeseTrasporto != value))
				{
					this.SendPropertyChanging();
					this._SpeseTrasporto = value;
					this.SendPropertyChanged("SpeseTrasporto");
				}
			}
		}

		/// <summary>
		/// A Float amount. CodiceIvaSpeseBollo is stored in a separate column and not derived from
		/// this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpeseBollo", DbType="Float")]
		public System.Nullable<double> SpeseBollo
		{
			get
			{
				return this._SpeseBollo;
			}
			set
			{
				if ((this._SpeseBollo != value))
				{
					this.SendPropertyChanging();
					this._SpeseBollo = value;
					this.SendPropertyChanged("SpeseBollo");
				}
			}
		}

		/// <summary>
		/// Kept apart from isAttiva_Ritenuta1. Setting that flag to false leaves this amount stored
		/// as before.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ritenuta1", DbType="Float")]
		public System.Nullable<double> Ritenuta1
		{
			get
			{
				return this._Ritenuta1;
			}
			set
			{
				if ((this._Ritenuta1 != value))
				{
					this.SendPropertyChanging();
					this._Ritenuta1 = value;
					this.SendPropertyChanged("Ritenuta1");
				}
			}
		}

		/// <summary>
		/// The second amount of the pair, with isAttiva_Ritenuta2 as its own flag. The setter
		/// neither reads nor changes that flag.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ritenuta2", DbType="Float")]
		public System.Nullable<double> Ritenuta2
		{
			get
			{
				return this._Ritenuta2;
			}
			set
			{
				if ((this._Ritenuta2 != value))
				{
					this.SendPropertyChanging();
					this._Ritenuta2 = value;
					this.SendPropertyChanged("Ritenuta2");
				}
			}
		}

		/// <summary>
		/// A nullable Bit gives three states: null, false and true. Going from null to false counts
		/// as a change and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAIvaForzata", DbType="Bit")]
		public System.Nullable<bool> isAIvaForzata
		{
			get
			{
				return this._isAIvaForzata;
			}
			set
			{
				if ((this._isAIvaForzata != value))
				{
					this.SendPropertyChanging();
					this._isAIvaForzata = value;
					this.SendPropertyChanged("isAIvaForzata");
				}
			}
		}

		/// <summary>
		/// A Float value stored on its own. Its setter ignores isAIvaForzata and CodiceIvaForzata.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AIvaForzata", DbType="Float")]
		public System.Nullable<double> AIvaForzata
		{
			get
			{
				return this._AIvaForzata;
			}
			set
			{
				if ((this._AIvaForzata != value))
				{
					this.SendPropertyChanging();
					this._AIvaForzata = value;
					this.SendPropertyChanged("AIvaForzata");
				}
			}
		}

		/// <summary>
		/// Three-state flag. It has no effect on the Ritenuta1 value inside this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAttiva_Ritenuta1", DbType="Bit")]
		public System.Nullable<bool> isAttiva_Ritenuta1
		{
			get
			{
				return this._isAttiva_Ritenuta1;
			}
			set
			{
				if ((this._isAttiva_Ritenuta1 != value))
				{
					this.SendPropertyChanging();
					this._isAttiva_Ritenuta1 = value;
					this.SendPropertyChanged("isAttiva_Ritenuta1");
				}
			}
		}

		/// <summary>
		/// Three-state flag, independent of isAttiva_Ritenuta1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAttiva_Ritenuta2", DbType="Bit")]
		public System.Nullable<bool> isAttiva_Ritenuta2
		{
			get
			{
				return this._isAttiva_Ritenuta2;
			}
			set
			{
				if ((this._isAttiva_Ritenuta2 != value))
				{
					this.SendPropertyChanging();
					this._isAttiva_Ritenuta2 = value;
					this.SendPropertyChanged("isAttiva_Ritenuta2");
				}
			}
		}

		/// <summary>
		/// Nullable int id. Assigning it does not copy any discount or price into the sconto
		/// columns.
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

		/// <summary>
		/// A separate id from idListino, with its own column and notification.
		/// </summary>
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
		/// The first of four separate discount columns, sconto1 to sconto4. The class neither
		/// combines them nor applies them to any total.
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

		/// <summary>
		/// Stored independently of sconto1. Changing it leaves the other discounts and the totals
		/// unchanged.
		/// </summary>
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

		/// <summary>
		/// Float column. As with the others, equal assignments raise no events, but NaN always
		/// does.
		/// </summary>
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

		/// <summary>
		/// The last of the four discount columns, with no extra logic.
		/// </summary>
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
		/// Three-state flag. The class reads it nowhere, so changing it affects only the stored
		/// column.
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

		/// <summary>
		/// Nullable int id. It is kept separate from its isAttivaDichiarazioneIntento flag, and
		/// neither setter updates the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdDichiarazioneIntento", DbType="Int")]
		public System.Nullable<int> IdDichiarazioneIntento
		{
			get
			{
				return this._IdDichiarazioneIntento;
			}
			set
			{
				if ((this._IdDichiarazioneIntento != value))
				{
					this.SendPropertyChanging();
					this._IdDichiarazioneIntento = value;
					this.SendPropertyChanged("IdDichiarazioneIntento");
				}
			}
		}

		/// <summary>
		/// A null, false or true flag. It does not clear or check IdDichiarazioneIntento.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAttivaDichiarazioneIntento", DbType="Bit")]
		public System.Nullable<bool> isAttivaDichiarazioneIntento
		{
			get
			{
				return this._isAttivaDichiarazioneIntento;
			}
			set
			{
				if ((this._isAttivaDichiarazioneIntento != value))
				{
					this.SendPropertyChanging();
					this._isAttivaDichiarazioneIntento = value;
					this.SendPropertyChanged("isAttivaDichiarazioneIntento");
				}
			}
		}

		/// <summary>
		/// The column holds at most 10 characters, and the setter does not enforce that limit.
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

		/// <summary>
		/// Text, unlike the int NumeroDocumento, so values with letters or separators fit. Ordering
		/// on it is by characters, so "10" sorts before "9".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroDocumentoFornitore", DbType="NVarChar(50)")]
		public string NumeroDocumentoFornitore
		{
			get
			{
				return this._NumeroDocumentoFornitore;
			}
			set
			{
				if ((this._NumeroDocumentoFornitore != value))
				{
					this.SendPropertyChanging();
					this._NumeroDocumentoFornitore = value;
					this.SendPropertyChanged("NumeroDocumentoFornitore");
				}
			}
		}

		/// <summary>
		/// A nullable DateTime, with SQL DateTime precision applying when the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataDocumentoFornitore", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataDocumentoFornitore
		{
			get
			{
				return this._DataDocumentoFornitore;
			}
			set
			{
				if ((this._DataDocumentoFornitore != value))
				{
					this.SendPropertyChanging();
					this._DataDocumentoFornitore = value;
					this.SendPropertyChanged("DataDocumentoFornitore");
				}
			}
		}

		/// <summary>
		/// Lower-case dataAgg is its own column, apart from DataAgg_Stampa and DataAgg_Mail below.
		/// The class updates none of them by itself.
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

		/// <summary>
		/// Up to 255 characters. It is set only by callers, never by this class.
		/// </summary>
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
		/// A separate id from IdCausale above. Each maps to its own column, and neither setter
		/// touches the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCausaleContabile", DbType="Int")]
		public System.Nullable<int> idCausaleContabile
		{
			get
			{
				return this._idCausaleContabile;
			}
			set
			{
				if ((this._idCausaleContabile != value))
				{
					this.SendPropertyChanging();
					this._idCausaleContabile = value;
					this.SendPropertyChanged("idCausaleContabile");
				}
			}
		}

		/// <summary>
		/// A nullable flag. None of the setters check it, so properties stay writable whatever its
		/// value.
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

		/// <summary>
		/// Three-state flag stored as given. The class applies no rule tied to it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contabilizzato", DbType="Bit")]
		public System.Nullable<bool> Contabilizzato
		{
			get
			{
				return this._Contabilizzato;
			}
			set
			{
				if ((this._Contabilizzato != value))
				{
					this.SendPropertyChanging();
					this._Contabilizzato = value;
					this.SendPropertyChanged("Contabilizzato");
				}
			}
		}

		/// <summary>
		/// The column allows four characters, and the setter accepts any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceIvaForzata", DbType="NVarChar(4)")]
		public string CodiceIvaForzata
		{
			get
			{
				return this._CodiceIvaForzata;
			}
			set
			{
				if ((this._CodiceIvaForzata != value))
				{
					this.SendPropertyChanging();
					this._CodiceIvaForzata = value;
					this.SendPropertyChanged("CodiceIvaForzata");
				}
			}
		}

		/// <summary>
		/// Nullable int id with its own column and notification.
		/// </summary>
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
		/// Text up to 50 characters, stored next to ContoCorrente and Cin without any check that
		/// they agree.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBAN", DbType="NVarChar(50)")]
		public string IBAN
		{
			get
			{
				return this._IBAN;
			}
			set
			{
				if ((this._IBAN != value))
				{
					this.SendPropertyChanging();
					this._IBAN = value;
					this.SendPropertyChanged("IBAN");
				}
			}
		}

		/// <summary>
		/// A stored Float amount. It is not part of any calculation in this class, including
		/// TotIvato.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotNonImponibile", DbType="Float")]
		public System.Nullable<double> TotNonImponibile
		{
			get
			{
				return this._TotNonImponibile;
			}
			set
			{
				if ((this._TotNonImponibile != value))
				{
					this.SendPropertyChanging();
					this._TotNonImponibile = value;
					this.SendPropertyChanged("TotNonImponibile");
				}
			}
		}

		/// <summary>
		/// The first of four timestamp columns for print and mail. Each is set only when a caller
		/// assigns it.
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

		/// <summary>
		/// Independent of DataCreaz_Stampa: updating this does not touch the creation timestamp.
		/// </summary>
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

		/// <summary>
		/// A nullable DateTime with its own column, separate from the print timestamps.
		/// </summary>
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

		/// <summary>
		/// Paired by name with DataCreaz_Mail, but written independently.
		/// </summary>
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

		/// <summary>
		/// A distinct column from idDestinazione further down. Setting one leaves the other as it
		/// was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDestinazioneCantiere", DbType="Int")]
		public System.Nullable<int> idDestinazioneCantiere
		{
			get
			{
				return this._idDestinazioneCantiere;
			}
			set
			{
				if ((this._idDestinazioneCantiere != value))
				{
					this.SendPropertyChanging();
					this._idDestinazioneCantiere = value;
					this.SendPropertyChanged("idDestinazioneCantiere");
				}
			}
		}

		/// <summary>
		/// Up to 50 characters, a separate column from Referente.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenteCantiere", DbType="NVarChar(50)")]
		public string ReferenteCantiere
		{
			get
			{
				return this._ReferenteCantiere;
			}
			set
			{
				if ((this._ReferenteCantiere != value))
				{
					this.SendPropertyChanging();
					this._ReferenteCantiere = value;
					this.SendPropertyChanged("ReferenteCantiere");
				}
			}
		}

		/// <summary>
		/// The first of five numbered text columns, each limited to 50 characters. Each is
		/// independent, and no list or array exposes them together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsabileCantiere1", DbType="NVarChar(50)")]
		public string ResponsabileCantiere1
		{
			get
			{
				return this._ResponsabileCantiere1;
			}
			set
			{
				if ((this._ResponsabileCantiere1 != value))
				{
					this.SendPropertyChanging();
					this._ResponsabileCantiere1 = value;
					this.SendPropertyChanged("ResponsabileCantiere1");
				}
			}
		}

		/// <summary>
		/// The second numbered column, with its own field and notification.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsabileCantiere2", DbType="NVarChar(50)")]
		public string ResponsabileCantiere2
		{
			get
			{
				return this._ResponsabileCantiere2;
			}
			set
			{
				if ((this._ResponsabileCantiere2 != value))
				{
					this.SendPropertyChanging();
					this._ResponsabileCantiere2 = value;
					this.SendPropertyChanged("ResponsabileCantiere2");
				}
			}
		}

		/// <summary>
		/// The third numbered column, independent of the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsabileCantiere3", DbType="NVarChar(50)")]
		public string ResponsabileCantiere3
		{
			get
			{
				return this._ResponsabileCantiere3;
			}
			set
			{
				if ((this._ResponsabileCantiere3 != value))
				{
					this.SendPropertyChanging();
					this._ResponsabileCantiere3 = value;
					this.SendPropertyChanged("ResponsabileCantiere3");
				}
			}
		}

		/// <summary>
		/// The fourth numbered column, also limited to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsabileCantiere4", DbType="NVarChar(50)")]
		public string ResponsabileCantiere4
		{
			get
			{
				return this._ResponsabileCantiere4;
			}
			set
			{
				if ((this._ResponsabileCantiere4 != value))
				{
					this.SendPropertyChanging();
					this._ResponsabileCantiere4 = value;
					this.SendPropertyChanged("ResponsabileCantiere4");
				}
			}
		}

		/// <summary>
		/// The last numbered column. Setting it does not shift values among the other four.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ResponsabileCantiere5", DbType="NVarChar(50)")]
		public string ResponsabileCantiere5
		{
			get
			{
				return this._ResponsabileCantiere5;
			}
			set
			{
				if ((this._ResponsabileCantiere5 != value))
				{
					this.SendPropertyChanging();
					this._ResponsabileCantiere5 = value;
					this.SendPropertyChanged("ResponsabileCantiere5");
				}
			}
		}

		/// <summary>
		/// Three-state flag. The class never sets it, so it changes only when a caller assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isExported", DbType="Bit")]
		public System.Nullable<bool> isExported
		{
			get
			{
				return this._isExported;
			}
			set
			{
				if ((this._isExported != value))
				{
					this.SendPropertyChanging();
					this._isExported = value;
					this.SendPropertyChanged("isExported");
				}
			}
		}

		/// <summary>
		/// Text up to 50 characters, held as a string rather than a number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RifNumeroDocumento", DbType="NVarChar(50)")]
		public string RifNumeroDocumento
		{
			get
			{
				return this._RifNumeroDocumento;
			}
			set
			{
				if ((this._RifNumeroDocumento != value))
				{
					this.SendPropertyChanging();
					this._RifNumeroDocumento = value;
					this.SendPropertyChanged("RifNumeroDocumento");
				}
			}
		}

		/// <summary>
		/// A date held as text in an NVarChar(10) column. No parsing happens here, so any string is
		/// accepted and ordering is by characters, not by date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RifDataDocumento", DbType="NVarChar(10)")]
		public string RifDataDocumento
		{
			get
			{
				return this._RifDataDocumento;
			}
			set
			{
				if ((this._RifDataDocumento != value))
				{
					this.SendPropertyChanging();
					this._RifDataDocumento = value;
					this.SendPropertyChanged("RifDataDocumento");
				}
			}
		}

		/// <summary>
		/// A null, false or true flag. It is stored only and not consulted by any code here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isRigheZero", DbType="Bit")]
		public System.Nullable<bool> isRigheZero
		{
			get
			{
				return this._isRigheZero;
			}
			set
			{
				if ((this._isRigheZero != value))
				{
					this.SendPropertyChanging();
					this._isRigheZero = value;
					this.SendPropertyChanged("isRigheZero");
				}
			}
		}

		/// <summary>
		/// A stored Float amount, not recomputed from other totals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotaleFiniDoganali", DbType="Float")]
		public System.Nullable<double> TotaleFiniDoganali
		{
			get
			{
				return this._TotaleFiniDoganali;
			}
			set
			{
				if ((this._TotaleFiniDoganali != value))
				{
					this.SendPropertyChanging();
					this._TotaleFiniDoganali = value;
					this.SendPropertyChanged("TotaleFiniDoganali");
				}
			}
		}

		/// <summary>
		/// Three-state flag. It has no effect on sconto1 to sconto4 inside this class.
		/// </summary>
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
		/// Text up to 255 characters. It is not checked against SpeseIncasso or any list of codes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceIvaSpeseIncasso", DbType="NVarChar(255)")]
		public string CodiceIvaSpeseIncasso
		{
			get
			{
				return this._CodiceIvaSpeseIncasso;
			}
			set
			{
				if ((this._CodiceIvaSpeseIncasso != value))
				{
					this.SendPropertyChanging();
					this._CodiceIvaSpeseIncasso = value;
					this.SendPropertyChanged("CodiceIvaSpeseIncasso");
				}
			}
		}

		/// <summary>
		/// The counterpart text for SpeseTrasporto, stored and notified separately.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceIvaSpeseTrasporto", DbType="NVarChar(255)")]
		public string CodiceIvaSpeseTrasporto
		{
			get
			{
				return this._CodiceIvaSpeseTrasporto;
			}
			set
			{
				if ((this._CodiceIvaSpeseTrasporto != value))
				{
					this.SendPropertyChanging();
					this._CodiceIvaSpeseTrasporto = value;
					this.SendPropertyChanged("CodiceIvaSpeseTrasporto");
				}
			}
		}

		/// <summary>
		/// The counterpart text for SpeseBollo, with the same 255-character limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceIvaSpeseBollo", DbType="NVarChar(255)")]
		public string CodiceIvaSpeseBollo
		{
			get
			{
				return this._CodiceIvaSpeseBollo;
			}
			set
			{
				if ((this._CodiceIvaSpeseBollo != value))
				{
					this.SendPropertyChanging();
					this._CodiceIvaSpeseBollo = value;
					this.SendPropertyChanged("CodiceIvaSpeseBollo");
				}
			}
		}

		/// <summary>
		/// A text column of up to 254 characters, stored as given beside the other bank text
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Swift", DbType="NVarChar(254)")]
		public string Swift
		{
			get
			{
				return this._Swift;
			}
			set
			{
				if ((this._Swift != value))
				{
					this.SendPropertyChanging();
					this._Swift = value;
					this.SendPropertyChanged("Swift");
				}
			}
		}

		/// <summary>
		/// Nullable int id with its own column.
		/// </summary>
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

		/// <summary>
		/// Nullable int id. Assigning it changes nothing else on the row.
		/// </summary>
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

		/// <summary>
		/// A nullable DateTime. A time-of-day value still carries a date part, and both are
		/// compared and stored.
		/// </summary>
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
		/// Stored as a raw int. No enum or range check limits which numbers are accepted.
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

		/// <summary>
		/// Nullable int id. Setting it does not change saldoTessera or saldoTessera_iniziale.
		/// </summary>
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
		/// A Float value kept separately from saldoTessera_iniziale. The class computes neither
		/// from the other.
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

		/// <summary>
		/// Stored on its own, so a later change to saldoTessera does not alter this value.
		/// </summary>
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

		/// <summary>
		/// Nullable int id with its own column and notification.
		/// </summary>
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

		/// <summary>
		/// Nullable int. The class never fills it in automatically.
		/// </summary>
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

		/// <summary>
		/// Its own column, distinct from idCassa further down. Setting one leaves the other
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cassa", DbType="Int")]
		public System.Nullable<int> cassa
		{
			get
			{
				return this._cassa;
			}
			set
			{
				if ((this._cassa != value))
				{
					this.SendPropertyChanging();
					this._cassa = value;
					this.SendPropertyChanged("cassa");
				}
			}
		}

		/// <summary>
		/// Numeric id stored beside the Sala text. Changing one does not update the other.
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

		/// <summary>
		/// Numeric id beside the Tavolo text, with the same independence as idSala and Sala.
		/// </summary>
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
		/// Text up to 255 characters, not filled from idSala by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sala", DbType="NVarChar(255)")]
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

		/// <summary>
		/// Text up to 255 characters, set separately from idTavolo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tavolo", DbType="NVarChar(255)")]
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

		/// <summary>
		/// A nullable DateTime separate from the int idTestataChiusura. Neither is derived from the
		/// other.
		/// </summary>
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

		/// <summary>
		/// Text up to 50 characters, stored with no lookup or validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valuta2", DbType="NVarChar(50)")]
		public string Valuta2
		{
			get
			{
				return this._Valuta2;
			}
			set
			{
				if ((this._Valuta2 != value))
				{
					this.SendPropertyChanging();
					this._Valuta2 = value;
					this.SendPropertyChanged("Valuta2");
				}
			}
		}

		/// <summary>
		/// A stored amount. The class does not compute it from CambioValuta2 or from the totals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoValuta2", DbType="Float")]
		public System.Nullable<double> ImportoValuta2
		{
			get
			{
				return this._ImportoValuta2;
			}
			set
			{
				if ((this._ImportoValuta2 != value))
				{
					this.SendPropertyChanging();
					this._ImportoValuta2 = value;
					this.SendPropertyChanged("ImportoValuta2");
				}
			}
		}

		/// <summary>
		/// The rate is stored as given. Changing it leaves ImportoValuta2 as it was, since no
		/// setter recalculates anything.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CambioValuta2", DbType="Float")]
		public System.Nullable<double> CambioValuta2
		{
			get
			{
				return this._CambioValuta2;
			}
			set
			{
				if ((this._CambioValuta2 != value))
				{
					this.SendPropertyChanging();
					this._CambioValuta2 = value;
					this.SendPropertyChanged("CambioValuta2");
				}
			}
		}

		/// <summary>
		/// The second pair of currency columns, independent of Valuta2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValutaTotDoc2", DbType="NVarChar(50)")]
		public string ValutaTotDoc2
		{
			get
			{
				return this._ValutaTotDoc2;
			}
			set
			{
				if ((this._ValutaTotDoc2 != value))
				{
					this.SendPropertyChanging();
					this._ValutaTotDoc2 = value;
					this.SendPropertyChanged("ValutaTotDoc2");
				}
			}
		}

		/// <summary>
		/// A stored Float amount, not derived from TotIvato or CambioValutaTotDoc2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportoValutaTotDoc2", DbType="Float")]
		public System.Nullable<double> ImportoValutaTotDoc2
		{
			get
			{
				return this._ImportoValutaTotDoc2;
			}
			set
			{
				if ((this._ImportoValutaTotDoc2 != value))
				{
					this.SendPropertyChanging();
					this._ImportoValutaTotDoc2 = value;
					this.SendPropertyChanged("ImportoValutaTotDoc2");
				}
			}
		}

		/// <summary>
		/// A rate kept on its own. Updating it does not touch ImportoValutaTotDoc2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CambioValutaTotDoc2", DbType="Float")]
		public System.Nullable<double> CambioValutaTotDoc2
		{
			get
			{
				return this._CambioValutaTotDoc2;
			}
			set
			{
				if ((this._CambioValutaTotDoc2 != value))
				{
					this.SendPropertyChanging();
					this._CambioValutaTotDoc2 = value;
					this.SendPropertyChanged("CambioValutaTotDoc2");
				}
			}
		}

		/// <summary>
		/// Nullable int id. It does not copy any address into Indirizzo or the other text columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idIndirizzoFatturazione", DbType="Int")]
		public System.Nullable<int> idIndirizzoFatturazione
		{
			get
			{
				return this._idIndirizzoFatturazione;
			}
			set
			{
				if ((this._idIndirizzoFatturazione != value))
				{
					this.SendPropertyChanging();
					this._idIndirizzoFatturazione = value;
					this.SendPropertyChanged("idIndirizzoFatturazione");
				}
			}
		}

		/// <summary>
		/// A distinct column from idDestinazioneCantiere, written independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idDestinazione", DbType="Int")]
		public System.Nullable<int> idDestinazione
		{
			get
			{
				return this._idDestinazione;
			}
			set
			{
				if ((this._idDestinazione != value))
				{
					this.SendPropertyChanging();
					this._idDestinazione = value;
					this.SendPropertyChanged("idDestinazione");
				}
			}
		}

		/// <summary>
		/// A number stored as int, separate from idComanda and idContoComanda.
		/// </summary>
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

		/// <summary>
		/// A stored Float amount with no link to the totals in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SplitPayment", DbType="Float")]
		public System.Nullable<double> SplitPayment
		{
			get
			{
				return this._SplitPayment;
			}
			set
			{
				if ((this._SplitPayment != value))
				{
					this.SendPropertyChanging();
					this._SplitPayment = value;
					this.SendPropertyChanged("SplitPayment");
				}
			}
		}

		/// <summary>
		/// Text up to 50 characters, stored as received.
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
					this.SendPropertyChanging();
					this._Ingenico_AuthCode = value;
					this.SendPropertyChanged("Ingenico_AuthCode");
				}
			}
		}

		/// <summary>
		/// The only column in this class declared NVarChar(MAX), so its text has no length limit in
		/// the mapping.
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
					this.SendPropertyChanging();
					this._Ingenico_Ticket = value;
					this.SendPropertyChanged("Ingenico_Ticket");
				}
			}
		}

		/// <summary>
		/// Stored as a raw int, with no enum or range applied.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Ingenico_CardType = value;
					this.SendPropertyChanged("Ingenico_CardType");
				}
			}
		}

		/// <summary>
		/// Nullable int id, separate from numeroComanda and idContoComanda.
		/// </summary>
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

		/// <summary>
		/// Its own id column. Setting it leaves idComanda unchanged.
		/// </summary>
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

		/// <summary>
		/// Decimal equality ignores trailing zeros. Replacing 1.5m with 1.50m raises no events,
		/// even though the scale differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Peso", DbType="Decimal(20,5)")]
		public System.Nullable<decimal> Peso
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

		/// <summary>
		/// An Int NOT NULL column mapped to a plain int, so it has no null state. A new instance
		/// inserts 0 unless this is assigned, and it is not part of the key.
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
		/// A Decimal(20,5) column. The setter does not round, so a value such as 1.234567m is
		/// passed on as is and the five-place limit applies only in the database.
		/// </summary>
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

		/// <summary>
		/// Three-state flag stored without side effects.
		/// </summary>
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
		/// A nullable DateTime stored as given.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumeroScontrino", DbType="DateTime")]
		public System.Nullable<System.DateTime> NumeroScontrino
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

		/// <summary>
		/// A distinct column from cassa above, with its own field and notification.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idCassa", DbType="Int")]
		public System.Nullable<int> idCassa
		{
			get
			{
				return this._idCassa;
			}
			set
			{
				if ((this._idCassa != value))
				{
					this.SendPropertyChanging();
					this._idCassa = value;
					this.SendPropertyChanged("idCassa");
				}
			}
		}

		/// <summary>
		/// An Int NOT NULL column with no null state, so 0 is the value a new instance carries into
		/// the insert.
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

		/// <summary>
		/// A null, false or true flag. The class does not read it.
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

		/// <summary>
		/// Nullable int id. It is not tied to IdTestata or any other key here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idTestataScontrino", DbType="Int")]
		public System.Nullable<int> idTestataScontrino
		{
			get
			{
				return this._idTestataScontrino;
			}
			set
			{
				if ((this._idTestataScontrino != value))
				{
					this.SendPropertyChanging();
					this._idTestataScontrino = value;
					this.SendPropertyChanged("idTestataScontrino");
				}
			}
		}

		/// <summary>
		/// Text up to 255 characters, stored without format checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CIG", DbType="NVarChar(255)")]
		public string CIG
		{
			get
			{
				return this._CIG;
			}
			set
			{
				if ((this._CIG != value))
				{
					this.SendPropertyChanging();
					this._CIG = value;
					this.SendPropertyChanged("CIG");
				}
			}
		}

		/// <summary>
		/// Same 255-character limit as CIG, and independent of it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUP", DbType="NVarChar(255)")]
		public string CUP
		{
			get
			{
				return this._CUP;
			}
			set
			{
				if ((this._CUP != value))
				{
					this.SendPropertyChanging();
					this._CUP = value;
					this.SendPropertyChanged("CUP");
				}
			}
		}

		/// <summary>
		/// Text up to 255 characters. The setter does no address syntax check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailPec", DbType="NVarChar(255)")]
		public string EmailPec
		{
			get
			{
				return this._EmailPec;
			}
			set
			{
				if ((this._EmailPec != value))
				{
					this.SendPropertyChanging();
					this._EmailPec = value;
					this.SendPropertyChanged("EmailPec");
				}
			}
		}

		/// <summary>
		/// Text up to 255 characters, stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodiceUnivocoUfficio", DbType="NVarChar(255)")]
		public string CodiceUnivocoUfficio
		{
			get
			{
				return this._CodiceUnivocoUfficio;
			}
			set
			{
				if ((this._CodiceUnivocoUfficio != value))
				{
					this.SendPropertyChanging();
					this._CodiceUnivocoUfficio = value;
					this.SendPropertyChanged("CodiceUnivocoUfficio");
				}
			}
		}

		/// <summary>
		/// Up to 4000 characters. The class only stores the string; nothing here reads or writes
		/// files.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XmlFileName", DbType="NVarChar(4000)")]
		public string XmlFileName
		{
			get
			{
				return this._XmlFileName;
			}
			set
			{
				if ((this._XmlFileName != value))
				{
					this.SendPropertyChanging();
					this._XmlFileName = value;
					this.SendPropertyChanged("XmlFileName");
				}
			}
		}

		/// <summary>
		/// A nullable DateTime set only by callers. It is not stamped when XmlFileName changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEsportazioneXml", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataEsportazioneXml
		{
			get
			{
				return this._DataEsportazioneXml;
			}
			set
			{
				if ((this._DataEsportazioneXml != value))
				{
					this.SendPropertyChanging();
					this._DataEsportazioneXml = value;
					this.SendPropertyChanged("DataEsportazioneXml");
				}
			}
		}

		/// <summary>
		/// Free text up to 4000 characters. It is stored apart from DataEsportazioneXml, and
		/// neither setter updates the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EsitoEsportazioneXml", DbType="NVarChar(4000)")]
		public string EsitoEsportazioneXml
		{
			get
			{
				return this._EsitoEsportazioneXml;
			}
			set
			{
				if ((this._EsitoEsportazioneXml != value))
				{
					this.SendPropertyChanging();
					this._EsitoEsportazioneXml = value;
					this.SendPropertyChanged("EsitoEsportazioneXml");
				}
			}
		}

		/// <summary>
		/// Text up to 255 characters, held as a string even if it looks numeric.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idSDI", DbType="NVarChar(255)")]
		public string idSDI
		{
			get
			{
				return this._idSDI;
			}
			set
			{
				if ((this._idSDI != value))
				{
					this.SendPropertyChanging();
					this._idSDI = value;
					this.SendPropertyChanged("idSDI");
				}
			}
		}

		/// <summary>
		/// The first of the send timestamps. It is kept apart from DataUltimoInvioXml, which the
		/// class does not update from this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataInvioXml", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataInvioXml
		{
			get
			{
				return this._DataInvioXml;
			}
			set
			{
				if ((this._DataInvioXml != value))
				{
					this.SendPropertyChanging();
					this._DataInvioXml = value;
					this.SendPropertyChanged("DataInvioXml");
				}
			}
		}

		/// <summary>
		/// Text up to 4000 characters. Assigning it does not copy the value into
		/// UltimoEsitoInvioXml.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EsitoInvioXml", DbType="NVarChar(4000)")]
		public string EsitoInvioXml
		{
			get
			{
				return this._EsitoInvioXml;
			}
			set
			{
				if ((this._EsitoInvioXml != value))
				{
					this.SendPropertyChanging();
					this._EsitoInvioXml = value;
					this.SendPropertyChanged("EsitoInvioXml");
				}
			}
		}

		/// <summary>
		/// A nullable DateTime, independent of DataInvioXml.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataEsitoInvioXml", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataEsitoInvioXml
		{
			get
			{
				return this._DataEsitoInvioXml;
			}
			set
			{
				if ((this._DataEsitoInvioXml != value))
				{
					this.SendPropertyChanging();
					this._DataEsitoInvioXml = value;
					this.SendPropertyChanged("DataEsitoInvioXml");
				}
			}
		}

		/// <summary>
		/// Stored separately from DataInvioXml. Any rule about which is earlier lives outside this
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataUltimoInvioXml", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataUltimoInvioXml
		{
			get
			{
				return this._DataUltimoInvioXml;
			}
			set
			{
				if ((this._DataUltimoInvioXml != value))
				{
					this.SendPropertyChanging();
					this._DataUltimoInvioXml = value;
					this.SendPropertyChanged("DataUltimoInvioXml");
				}
			}
		}

		/// <summary>
		/// Its own 4000-character column, written only when a caller assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UltimoEsitoInvioXml", DbType="NVarChar(4000)")]
		public string UltimoEsitoInvioXml
		{
			get
			{
				return this._UltimoEsitoInvioXml;
			}
			set
			{
				if ((this._UltimoEsitoInvioXml != value))
				{
					this.SendPropertyChanging();
					this._UltimoEsitoInvioXml = value;
					this.SendPropertyChanged("UltimoEsitoInvioXml");
				}
			}
		}

		/// <summary>
		/// The last of the send timestamps, again set only by callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataUltimoEsitoInvioXml", DbType="DateTime")]
		public System.Nullable<System.DateTime> DataUltimoEsitoInvioXml
		{
			get
			{
				return this._DataUltimoEsitoInvioXml;
			}
			set
			{
				if ((this._DataUltimoEsitoInvioXml != value))
				{
					this.SendPropertyChanging();
					this._DataUltimoEsitoInvioXml = value;
					this.SendPropertyChanged("DataUltimoEsitoInvioXml");
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised with the shared empty-name arguments just before a field changes. A DataContext
		/// tracking this object subscribes here to copy the original values.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after the field holds the new value, carrying that property's name. Bindings that
		/// read the property in the handler see the updated value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Protected and virtual so a subclass can add work before each change. An override that
		/// skips the base call hides the edit from a tracking DataContext.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, as for an object never attached to a DataContext, the call does
			// nothing. Setters therefore behave the same inside and outside tracking.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike the Changing side, this builds new arguments on each call, so handlers receive
		/// the exact name literal the setter passed.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			// When nothing is subscribed, the field has already been written and the change simply
			// goes unannounced.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
