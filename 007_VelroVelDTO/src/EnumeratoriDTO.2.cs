/*
 * Defines the shared enumerations of the DTO layer as types nested in one static class, plus one
 * extension method that turns a TipoDocumento into the TipoRigaDocumento its rows take. Callers
 * reach the enums as EnumeratoriDTO.X and the extension as tipoDocumento.GetTipoRigaDocumento().
 * Every enum except EnumMessaggiPS gives its numbers explicitly, so a member is identified by its
 * integer value, not by its place in the list; several leave gaps or declare members out of
 * numeric order. Members marked ComVisible(true) are exposed to exported COM type libraries; the
 * others keep the assembly's default visibility.
 */
using VelroVel.DTO;
using System;
using System.Runtime.InteropServices;

using System.ComponentModel;



namespace VelroVel.DTO {
	/// <summary>
	/// Declared static because C# only allows extension methods in a non-generic static class. It
	/// holds no state: every other member is a nested enum, so outside code names them through the
	/// class, for example EnumeratoriDTO.TipoDocumento.DDT.
	/// </summary>
	public static class EnumeratoriDTO {
		#region Metodi di estensione
		
		/// <summary>
		/// Ritorna il tipo di riga da usare in base al tipo di documento.
		/// </summary>
		public static TipoRigaDocumento GetTipoRigaDocumento(this EnumeratoriDTO.TipoDocumento tipoDocumento) {
			// Each value needs its own case because the two enums number the same names
			// differently. ColloEtichetta is 5 in both, but ColloInventario is 6 in TipoDocumento
			// and 9 in TipoRigaDocumento, so a plain cast of 6 would give MovimentoMagazzinoCarico
			// instead.
			switch (tipoDocumento) {
				// DDT (1) and Fattura (2) both yield MovimentoMagazzinoScarico (7), so the
				// returned row type alone does not show which of the two documents it came from.
				case EnumeratoriDTO.TipoDocumento.DDT: return TipoRigaDocumento.MovimentoMagazzinoScarico;
				case EnumeratoriDTO.TipoDocumento.Fattura: return TipoRigaDocumento.MovimentoMagazzinoScarico;
				// Same name on both sides, but different numbers: 3 in TipoDocumento and 6 in
				// TipoRigaDocumento.
				case EnumeratoriDTO.TipoDocumento.MovimentoMagazzinoCarico: return TipoRigaDocumento.MovimentoMagazzinoCarico;
				// ColloGenerico (4) yields ColloCarico (3), not the TipoRigaDocumento member that
				// is also named ColloGenerico (10). Do not assume names match across the two enums
				// here.
				case EnumeratoriDTO.TipoDocumento.ColloGenerico: return TipoRigaDocumento.ColloCarico;
				case EnumeratoriDTO.TipoDocumento.ColloEtichetta: return TipoRigaDocumento.ColloEtichetta;
				case EnumeratoriDTO.TipoDocumento.ColloInventario: return TipoRigaDocumento.ColloInventario;

				// Any value without a case throws. This covers the defined members Preventivo,
				// OrdineCliente, OrdineFornitore, MovimentoMagazzino and NotaDiCredito, and also
				// any out-of-range integer cast to TipoDocumento, such as 0 from
				// default(TipoDocumento). The parameter name is passed as a literal string, so
				// renaming the parameter leaves this text unchanged. A new TipoDocumento member
				// needs a case above, or callers will reach this throw.
				default:
					throw new ArgumentOutOfRangeException("tipoDocumento");
			}
		}
		
		#endregion
		
		/// <summary>
		/// The values are character literals widened to int, so each stored number is a character
		/// code. BancaCliente is 67 ('C'), and (char)BancaAssociata.Aziendale gives back 'F'.
		/// Casting a char to this enum yields a named member only for 'C', 'F' or 'N'.
		/// default(BancaAssociata) is 0 and matches no member.
		/// </summary>
		public enum BancaAssociata {
			BancaCliente = 'C',
			Aziendale = 'F',
			NessunaBanca='N'
		}

		
		/// <summary>
		/// The numbers are sparse and not in declaration order. ScontrinoReso (6) and PrecontoReso
		/// (7) are declared near the end. 8, 13 to 18 and 38 to 61 have no member, and four members
		/// sit far out at 62, 1000, 1001 and 1100. Enum.IsDefined tells whether a number obtained
		/// elsewhere names a member. default is 0, which is not defined.
		/// </summary>
		[ComVisible(true)]
		public enum ConstCausaliDocumento {
			Rigascontrinovendita = 1,
			Rigascontrinoreso = 2,
			ScontoScontrino = 3,
			ScontrinoVendita = 4,
			PrecontoVendita = 5,
			CaricodaFornitore = 9,
			ResoaFornitore = 10,
			Vendita = 11,
			FatturaVendita = 12,
			/// <summary>
			/// Declared between 12 and 19 but valued 1000; its place in the list has no effect on
			/// its number.
			/// </summary>
			Rientrovuotidacliente = 1000,
			NotadiAccredito = 19,
			NotadiAddebito = 20,
			Preventivo = 21,
			EstrattoConto = 22,
			RettificaPositiva = 23,
			RettificaNegativa = 24,
			Scaricofattura = 25,
			CaricoMagazzino = 26,
			FatturaAccompagnatoria = 27,
			Trasferimentoaltromagazzino = 28,
			Caricointerno = 29,
			Commessa = 30,
			GiacenzaIniziale = 31,
			Resovuotiafornitore=1001,
			Fatturadascontrino = 37,
			ScontrinoReso = 6,
			PrecontoReso = 7,
			OrdineCliente=32,
			OrdineFornitore=33,
			Offertaprezzi=34,
			Sospesoacliente=35,
			RDA=36,
			Precontipizzeria=62,
            Venditanonfiscale = 1100,
		}

		/// <summary>
		/// The values are distinct powers of two, so members combine with | and can be tested with
		/// &amp; or HasFlag. For example, OnSuccess | OnFailure is 3 and OnSuccess | Delay is 5.
		/// The enum lacks the Flags attribute, so ToString on a combination prints the number, such
		/// as "3", not a list of names. None is 0, which is also the default.
		/// </summary>
		[ComVisible(true)]
		public enum EmailNotificheInvio {
			None = 0,
			OnSuccess = 1,
			OnFailure = 2,
			Delay = 4,
			/// <summary>
			/// 1 &lt;&lt; 27 is 134217728. That bit lies far above the first three, so it never
			/// overlaps them: Never | OnFailure is 134217730, and both bits can still be tested
			/// separately.
			/// </summary>
			Never = 1 << 27
		}

		/// <summary>
		/// Numbering starts at 1, so default(EnumAccettazioneDocumento), the value of any
		/// unassigned field of this type, is 0 and names no member.
		/// </summary>
		public enum EnumAccettazioneDocumento {
			Si = 1,
			No = 2,
			DaConfermare = 3
		}

		public enum EnumAreaOpzioni {
			Conto = 1,
			Comanda = 2,
			Tavoli = 3,
			Login = 4,
			Asporto = 5,
			Clienti = 6
		}

		/// <summary>
		/// Sparse values (1, 4, 6, 7). A number such as 2 or 5 casts without error but matches no
		/// member, so check a stored value with Enum.IsDefined before relying on it.
		/// </summary>
		public enum EnumDatiAggiuntiviTipoCampo {
			NumeroIntero = 1,
			Testo = 4,
			Data = 6,
			SiNo = 7
		}

		/// <summary>
		/// The numbers do not line up with the field-type enum above. Casting
		/// EnumDatiAggiuntiviTipoCampo.Data (6) into this enum gives an undefined value, and
		/// NumeroIntero (1) lands on TextBox only because both happen to be 1.
		/// </summary>
		public enum EnumDatiAggiuntiviTipoRappresentazione {
			TextBox = 1,
			ComboBox = 2,
			ComboData = 4,
			ComboSiNo = 5
		}

		public enum EnumDatiAggiuntiviTipoTabella {
			Articoli = 1,
			Cliente = 2
		}

		/// <summary>
		/// Starts at 0, so Fattura is also the default of any uninitialised field of this type. A
		/// value of Fattura alone cannot tell a chosen Fattura apart from one that was never set.
		/// </summary>
		public enum EnumFormaDiChiusuraConto {
			Fattura = 0,
			Ricevuta = 1,
			PrecontoDefinitivo = 2,
			Scontrino = 3,
			Preconto = 4,
			Sospeso = 5
		}

		/// <summary>
		/// Contiguous from 1 to 8; 0, the default, names no member.
		/// </summary>
		public enum EnumFormaDiPagamento {
			Contanti = 1,
			POS = 2,
			CartaCredito = 3,
			Assegno = 4,
			Ticket = 5,
			NonPagato = 6,
			Prepagata = 7,
			RestoTicket = 8
		}

		public enum EnumGruppoPrezzi {
			Prezzo1 = 1,
			Prezzo2 = 2,
			Prezzo3 = 3
		}

		/// <summary>
		/// The only enum here without explicit numbers, so values follow declaration order: REF_TAV
		/// is 0, CREADOC is 16 and STAMPACONS is 31, for 32 members. Inserting or reordering a
		/// member shifts every value after it. ToString returns the exact identifier, such as
		/// "PDA_TIME".
		/// </summary>
		public enum EnumMessaggiPS {
			REF_TAV,
			REFREL_TAV,
			ORDER_EXT,
			SUBTAV,
			UTAV,
			STAV,
			CREADOC_C,
			SPOSTA_PT,
			USERSTAT,
			PDA_TIME,
			MOVECOM,
			OPENDRAWER,
			UNLOCKFISCAL,
			KILLPDASVR,
			N_ECOMANDA,
			N_MCOMANDA,
			CREADOC,
			PRINTDOC,
			PONYUPDATE,
			CLICOM,
			SETPRICE,
			PRICEPRINT,
			STAMPA,
			STAMPACONF,
			STAMPAPERS,
			RICH_CONTO,
			SOSP_CONTO,
			RISTAMPA,
			GETLISTPRT,
			GETPRT,
			SMSCUCINA,
			STAMPACONS
		}

		/// <summary>
		/// The first member is 0 and is therefore the default.
		/// </summary>
		public enum EnumOrigineConsegna {
			FrontendSpeedy = 0,
			WebOrApp = 1,
			JustEat = 2,
		}

		public enum EnumRegoleCalcoloPrezzi {
			UsaRegoleTestata = 1,
			UsaRegoleRegole = 2,
			UsaRegoleUsaImpostazioni = 3
		}

		/// <summary>
		/// Outcomes sit at both ends of the byte range: 0 to 2, then InErrore 254 and Gestito 255.
		/// Every value fits in a byte, although the underlying type is int. NonGestito is 0, so an
		/// unset value reads as NonGestito.
		/// </summary>
		[ComVisible(true)]
		public enum EnumStatoOperazioneTrasformazioneBarcode {
			NonGestito = 0,
			RichiediInterazioneUtente = 1,
			UsaCallBackLegacy = 2,
			InErrore = 254,
			Gestito = 255,
		}

		/// <summary>
		/// Two disjoint groups: positive values 1 to 6 and 10 to 12, and negative values -1 to -10.
		/// The sign alone separates the groups. 0 and 7 to 9 are undefined, and 0 is the default,
		/// so an uninitialised state matches neither group.
		/// </summary>
		public enum EnumStatoTavolo {
			Stato_libero = 1,
			Stato_occupato = 2,
			Stato_disattivato = 3,
			Stato_doppio = 4,
			Stato_doppio_occupato = 5,
			Stato_doppio_disattivato = 6,
			Stato_prenotato = 10,
			Stato_prenotato_occupato = 11,
			Stato_prenotato_disattivato = 12,
			Stato_InOrdinazione = -1,
			Stato_ConConto = -2,
			Stato_AttesaConto = -3,
			Stato_SottoTavoli = -4,
			Stato_PagamentiMaggioriComanda = -5,
			Stato_TavoloTroppoOccupato = -6,
			Stato_CaffeAlTavolo = -7,
			Stato_preordine = -8,
			Stato_PortatoPreconto = -9,
            Stato_HasSoloCoperti = -10,
        }

		/// <summary>
		/// Starts at 1; default 0 is undefined.
		/// </summary>
		public enum EnumTesseraModoScadenza {
			AllaData = 1,
			DopoTotGiorni = 2
		}

		/// <summary>
		/// Punti is 0 and therefore the default card type.
		/// </summary>
		public enum EnumTesseraTipologia {
			Punti = 0,
			Borsello = 1,
			Prepagata = 2
		}

		/// <summary>
		/// Values 0 to 17 run in order, followed by three outliers: bcAcquisibile 255,
		/// bcNonAcquisibile -1 and bcSerialeSingolo 256. The last two fall outside the byte range.
		/// An unchecked byte conversion wraps them: 256 becomes 0 (bcBarcodeLetto) and -1 becomes
		/// 255 (bcAcquisibile).
		/// </summary>
		[ComVisible(true)]
		public enum EnumTipoBarcode {
			bcBarcodeLetto = 0,
			bcPesoDaConfermare = 1,
			bcPesoBilancia = 2,
			bcConfezione = 3,
			bcSeriale = 4,
			bcSacchetto = 5,
			bcCollo = 6,
			bcGenerici = 7,
			bcDistinta = 8,
			bcBuono = 9,
			bcAcconto = 10,
			bcCodiceArticolo = 11,
			bcArticoloRAEE = 12,
			bcBarcodeInesistente = 13,
			bcBarcodeParziale = 14,
			bcArticoloAlternativo = 15,
			bcDataScadenza = 16,
			bcEAN128 = 17,
			bcAcquisibile = 255,
			bcNonAcquisibile = -1,
			bcSerialeSingolo = 256,
		}

		/// <summary>
		/// AlTavolo is 0 and therefore the default.
		/// </summary>
		public enum EnumTipoComanda {
			AlTavolo = 0,
			Asporto = 1,
			Banco = 2
		}

		/// <summary>
		/// The numbers do not follow declaration order: DueMezzi 0, QuattroQuarti 2, TreTerzi 3,
		/// with Normale at -1. Sorting by value therefore puts QuattroQuarti before TreTerzi.
		/// Because DueMezzi is 0, the default is DueMezzi, not Normale.
		/// </summary>
		public enum EnumTipoComposizione {
			Normale = -1,
			DueMezzi = 0,
			TreTerzi = 3,
			QuattroQuarti = 2
		}

		/// <summary>
		/// RitiraCliente is 0 and therefore the default.
		/// </summary>
		public enum EnumTipoConsegna {
			RitiraCliente = 0,
			Domicilio = 1,
            ConsumaAlBanco = 2
		}

		/// <summary>
		/// The two member names differ in prefix (the second starts with k), so Enum.Parse or name
		/// comparisons must use each exactly as written.
		/// </summary>
		public enum EnumTipoDocumentoScadenze {
			TipoDocumentoScadenze_FatturaVendita = 1,
			kTipoDocumentoScadenze_PrimaNota = 2
		}

		/// <summary>
		/// Normale is -1 and 0 is unused, so default(EnumTipoFormato) names no member. Compared
		/// with EnumTipoPorzione below, Terzo is 7 here and 2 there, and Quarto is 2 here and 3
		/// there. Converting between the two by cast lands on the wrong member; match them by name
		/// instead.
		/// </summary>
		public enum EnumTipoFormato {
			Normale = -1,
			Mezza = 1,
			Quarto = 2,
			Personalizzato1 = 3,
			Personalizzato2 = 4,
			Personalizzato3 = 5,
			Personalizzato4 = 6,
			Terzo = 7,
			Rimuovi = 8
		}

		/// <summary>
		/// Starts at 1; default 0 is undefined.
		/// </summary>
		public enum EnumTipoGestioneMenu {
			PrezziListino = 1,
			PrezziMenu = 2,
			MenuFisso = 3,
		}

		/// <summary>
		/// Contiguous from 1 to 5; 0 is undefined.
		/// </summary>
		public enum EnumTipoIva {
			TipoIvaImponibile = 1,
			TipoIvaNonImponibile = 2,
			TipoIvaEsente = 3,
			TipoIvaNonSoggetto = 4,
            TipoIvaSplitPayment = 5
        }

		public enum EnumTipoMenu {
			MenuDelGiorno = 1,
			Pagina = 2
		}

		public enum EnumTipoModifiche {
			EliminazioneRiga = 1,
			RiduzioneQtaRiga = 2,
			ModificaPietanza = 3
		}

		/// <summary>
		/// Contiguous from 0 to 26 with no gaps. The blank lines only group members, because every
		/// value is explicit. ControlloGiacenza is 0 and therefore the default.
		/// </summary>
		[ComVisible(true)]
		public enum EnumTipoOperazioneTrasformazioneBarcode {
			ControlloGiacenza = 0,
			ControlloArticoloBloccato = 1,
			ControlloOwnerShip = 2,
			ControlloArticoloNonFiscaleSenzaModulo = 3,

			CaricaPrezzi = 4,
			CaricaPesoDaBarcode = 5,
			CaricaPesoManualmente = 6,
			RicercaAlternativi = 7,
			VisualizzaDistintaBase = 8,
			CaricaArticoloRAEE = 9,
			EsplosioneCollo = 10,
			TrasformaBarcodeConfezione = 11,
			EsplodiBarcodeScadenza = 12,
			EsplodiDistintaBase = 13,
			EsplodiSacchetto = 14,


			TrasformaEan128 = 15,
			CaricaDatiBarcodeGenerico = 16,
			SelezioneSeriale = 17,
			GestisciBarcodeInesistente = 18,
			RichiediPrezzoArticolo = 19,
			CaricaQuantita = 20,
			CaricaDatiArticolo = 21,
			ControlloGiacenzaResoSeriale = 22,
			ForzaRicorsione = 23,

			TrasformazioneAutomatica = 24,
			TrasformazioneManuale = 25,
			SelezioneSerialeSingolo = 26

		}

		/// <summary>
		/// Normale is 0 here, while EnumTipoFormato and EnumTipoComposizione both give Normale -1.
		/// Casting either of those to this enum turns Normale into -1, which is undefined.
		/// </summary>
		public enum EnumTipoPorzione {
			Normale = 0,
			Mezzo = 1,
			Terzo = 2,
			Quarto = 3
		}

		/// <summary>
		/// Each combined value equals the sum of the single ones: Cliente 1 + Fornitore 3 =
		/// CliOrForn 4, 1 + Contatto 5 = CliORCont 6, 3 + 5 = FornOrCont 8, and 1 + 3 + 5 = Tutti
		/// 9. Bitwise | does not reproduce these, since 1 | 3 is 3. FornitoriBuoniPasto 10 and
		/// CliNomeCognome 11 do not follow the sum pattern.
		/// </summary>
		public enum EnumTipoProfilo {
			Cliente = 1,
			Fornitore = 3,
			Contatto = 5,
			CliOrForn = 4,
			CliORCont = 6,
			FornOrCont = 8,
			Tutti = 9,
            FornitoriBuoniPasto = 10,
            CliNomeCognome = 11
		}

		/// <summary>
		/// Three bands: 0 to 3, 11 to 14 and 20. The numbers between bands are undefined.
		/// TrcRigaComanda is 0 and therefore the default.
		/// </summary>
		public enum EnumTipoRiga {
			TrcRigaComanda = 0,
			TrcRigaComandaPromo = 1,
			TrcRigaComandaAcconto = 2,
			TrcRigaComandaPremio = 3,
			TrcRigaScontoManuale = 11,
			TrcRigaScontoFidelity = 12,
			TrcRigaScontoPromo = 13,
			TrcRigaScontoConvenzione = 14,
			TrcRigaServizio=20 
		}
		
		public enum EnumTipoRigaGenericoComanda {
			Principale = 1,
			PrincipaleComposta = 2,
			SecondariaComposta = 3,
			Variazione = 4
		}

		/// <summary>
		/// TurnoVeloce is 0. For each TurnoN member, the value equals the digit in its name, from
		/// Turno1 = 1 to Turno6 = 6.
		/// </summary>
		public enum EnumTipoTurno {
			TurnoVeloce = 0,
			Turno1 = 1,
			Turno2 = 2,
			Turno3 = 3,
			Turno4 = 4,
			Turno5 = 5,
			Turno6 = 6
		}

		/// <summary>
		/// The values are +1 and -1, so casting a member to int gives a sign that can multiply a
		/// quantity. 0, the default, names no member.
		/// </summary>
		public enum EnumTipoVariazione {
			Aggiunta = 1,
			Diminuzione = -1
		}

		/// <summary>
		/// This enum and the four that follow have small explicit values under their own prefixes.
		/// Only the listed numbers are defined, and 0 is undefined in all five.
		/// </summary>
		public enum ExcelMsoAutomationSecurity {
			msoAutomationSecurityLow = 1,
			msoAutomationSecurityByUI = 2,
			msoAutomationSecurityForceDisable = 3
		}

		/// <summary>
		/// Only 46, 51 and 52 are defined; any other integer cast here is unnamed.
		/// </summary>
		public enum ExcelXlFileFormat {
			xlXMLSpreadsheet = 46,
			xlWorkbookDefault = 51,
			xlOpenXMLWorkbookMacroEnabled = 52
		}

		public enum ExcelXlRunAutoMacro {
			xlAutoOpen = 1,
			xlAutoClose = 2,
			xlAutoActivate = 3,
			xlAutoDeactivate = 4
		}

		public enum ExcelXlSaveAsAccessMode {
			xlNoChange = 1,
			xlShared = 2,
			xlExclusive = 3
		}

		public enum ExcelXlSaveConflictResolution {
			xlUserResolution = 1,
			xlLocalSessionChanges = 2,
			xlOtherSessionChanges = 3
		}

		/// <summary>
		/// Starts at 1; default 0 is undefined.
		/// </summary>
		public enum ImputazioneCausaleContabile {
			TotaleRegistrazione = 1,
			TotaleImponibile = 2,
			TotaleIva = 3
		}

		/// <summary>
		/// Sparse values from 187 to 205: 194 to 198 and 201 to 204 have no member. A loop from the
		/// first to the last value therefore visits undefined numbers, while Enum.GetValues returns
		/// just the ten named ones.
		/// </summary>
		public enum LicenzePosizioneModulo {
			EasyPosMobile = 187,
			DueMobileRetail_EvasioneOrdiniCliente = 188,
			DueMobileRetail_EvasioneOrdiniFornitore = 189,
			DueMobileRetail_StampaEtichette = 190,
			DueMobileRetail_Inventario = 191,
			DueMobileRetail_GestioneCollo = 192,
			DueMobileRetail_ValidazioneMovimentiMagazzino = 193,
			DueMobileRetail_CreazioneDocumentiCliente = 199,
			DueMobileRetail_CreazioneDocumentiFornitore = 200,
			DueMobileRetail_InterrogazioneGiacenze = 205
		}

		/// <summary>
		/// NonSpecificato is -1, while Sito is 0. An uninitialised value therefore reads as Sito,
		/// not as NonSpecificato.
		/// </summary>
		public enum OriginePrenotazione {
			Sito = 0,
			Telefono = 1,
			Mail = 2,
			Verbale = 3,
			NonSpecificato = -1
		}

		/// <summary>
		/// Permissions are numbered in blocks per area (1 to 5, 101 to 110, 150 to 158, 200 to 253,
		/// then mostly by hundreds up to 5066), followed by a 90031 to 90219 block and a 100001 to
		/// 100007 block. Values are explicit, so a member's position never sets its number. C#
		/// accepts two names with one value, and this enum has such pairs, marked below.
		/// </summary>
		[ComVisible(true)]
		public enum PermessiUtente {
			kPermAziendaModifica = 1,
			kPermAziendaElimina = 2,
			kPermAziendaAccediFrontEnd = 3,
			kPermAziendaAccediDispositiviMobili = 4,
			kPermAziendaAccediBackoffice = 5,
			kPermClienteNuovo = 101,
			kPermClienteModifica = 102,
			kPermClienteElimina = 103,
			kPermClienteMostraPagamenti = 104,
			kPermClienteMostraStoricoDoc = 105,
			kPermClienteMostraMessaggi = 106,
			kPermClienteMostraScadenze = 107,
			kPermClienteEsportaExcel = 108,
			kPermClienteStampaLista = 109,
			kPermClienteVisualizzaAttivita = 110,
			kPermfornitoreNuovo = 150,
			kPermFornitoreModifica = 151,
			kPermFornitoreElimina = 152,
			kPermFornitoreMostraPagamenti = 153,
			kPermFornitoreMostraStoricoDoc = 154,
			kPermFornitoreMostraMessaggi = 155,
			kPermFornitoreMostraScadenze = 156,
			kPermFornitoreEsportaExcel = 157,
			kPermFornitoreStampaLista = 158,
			kPermPuntoCassaScontriniSospesi = 200,
			kPermPuntoCassaResoMerce = 201,
			kPermPuntoCassaAnnullaScontrino = 202,
			kPermPuntoCassaScontiRiga = 203,
			kPermPuntoCassaChiusuraFiscale = 206,
			kPermPuntoCassaScorporoIva = 207,
			kPermPuntoCassaAzzeraScontriniSospesi = 210,
			kPermPuntoCassaSincronizzazioniCassa = 211,
			KPermPuntoCassaModificaPrezzoInRiga = 212,
			KPermPuntoCassaMostraListiniAcquisto = 213,
			KPermPuntoCassaNonPagato = 214,
			KPermPuntoCassaCreazioneDocumento = 215,
			kPermPuntoCassaScontiTotaleValore = 217,
			kPermPuntoCassaScontiTotalePercentuale = 218,
			kPermPuntoCassaAperturaCassetto = 219,
			kPermPuntoCassaNuovoCliente = 220,
			kPermPuntoCassaModificaCliente = 221,
			KPermPuntoCassaCreazioneDocumento_DDT = 222,
			KPermPuntoCassaCreazioneDocumento_FATTURA = 223,
			KPermPuntoCassaCreazioneDocumento_Movimento = 224,
			KPermPuntoCassaCreazioneDocumento_OrdineCliente = 225,
			KPermPuntoCassaCreazioneDocumento_OrdineFornitore = 226,
			KPermPuntoCassaCreazioneDocumento_Preventivo = 227,
			KPermPuntoCassaCreazioneDocumento_RDA = 228,
			KPermPuntoCassaCreazioneDocumento_SospesoCliente = 229,
			KPermPuntoCassaPagamentiMultipli = 230,
			KPermPuntoCassaEliminaRiga = 231,
			KPermPuntoCassaPrelievoCassetto0 = 240,
			KPermPuntoCassaPrelievoCassetto1 = 241,
			KPermPuntoCassaPrelievoCassetto2 = 242,
			KPermPuntoCassaPrelievoCassetto3 = 243,
			KPermPuntoCassaPrelievoCassetto4 = 244,
			KPermPuntoCassaVersamentoCassetto0 = 245,
			KPermPuntoCassaVersamentoCassetto1 = 246,
			KPermPuntoCassaVersamentoCassetto2 = 247,
			KPermPuntoCassaVersamentoCassetto3 = 248,
			KPermPuntoCassaVersamentoCassetto4 = 249,
			KPermPuntoCassaSuperamentoSoglia1000Euro = 250,
			KPermPuntoCassaSuperamentoSoglia3600Euro = 251,
			KPermPuntoCassaRistampaFiscale = 252,
			KPermPuntoCassaStornaERistampa = 253,
			kPermArticoliNuovo = 300,
			kPermArticoliModifica = 301,
			kPermArticoliElimina = 302,
			kPermArticoliMostraListiniAcquisto = 303,
			kPermArticoliMostraMovimenti = 304,
			kPermUsaArticoliBlocccati = 305,
			kPermArticoliModificaDurataServizio = 306,
			kPermListiniNuovo = 400,
			kPermListiniModificaListinoAcquisto = 401,
			kPermListiniModificaListinoVendita = 402,
			kPermListiniElimina = 403,
			kPermOrdineFornitoreNuovo = 501,
			kPermOrdineFornitoreModifica = 502,
			kPermOrdineFornitoreElimina = 503,
			kPermOrdineClienteNuovo = 504,
			kPermOrdineClienteModifica = 505,
			kPermOrdineClienteElimina = 506,
			kPermOrdiniClienteVisualizza = 507,
			kPermOrdiniFornitoreVisualizza = 508,
			kPermOrdineClienteCreaDaPreventivo = 509,
			kPermFatturaFornitoreNuovo = 601,
			kPermFatturaFornitoreModifica = 602,
			kPermFatturaFornitoreElimina = 603,
			kPermFatturaFornitoreVisualizza = 604,
			kPermFatturaFornitoreControlla = 605,
			kPermFatturaClienteNuovo = 700,
			kPermFatturaClienteModifica = 701,
			kPermFatturaClienteElimina = 702,
			kPermFatturaClienteVisualizza = 703,
			kPermPreventiviNuovo = 800,
			kPermPreventiviModifica = 801,
			kPermPreventiviElimina = 802,
			kPermPreventiviCreaFattura = 803,
			kPermPreventiviCreaEstrattoConto = 804,
			kPermPreventiviVisualizza = 805,
			kPermPreventiviCreaCommessa = 806,
			kPermPreventiviCreaDDT = 807,
			kPermDDTNuovo = 900,
			kPermDDTModifica = 901,
			kPermDDTElimina = 902,
			kPermDDTEvasioneOrdine = 903,
			kPermDDTVisualizza = 904,
			kPermEstrattoContoNuovo = 1000,
			kPermEstrattoContoModifica = 1001,
			kPermEstrattoContoElimina = 1002,
			kPermEstrattoContoCreaFattura = 1003,
			kPermEstrattoContoVisualizza = 1004,
			kPermFatturazioneDDT = 1100,
			kPermFatturazioneScontrini = 1101,
			kPermMessaggiNuovo = 1201,
			kPermMessaggiModifica = 1202,
			kPermMessaggiElimina = 1203,
			kPermMessaggiVisualizza = 1204,
			kPermMagazzinoNuovo = 1300,
			kPermMagazzinoModifica = 1301,
			kPermMagazzinoElimina = 1302,
			kPermMagazzinoVisualizza = 1303,
			kPermGiacenzeMagazzinoVisualizza = 1400,
			kPermGiacenzeMagazzinoStampa = 1401,
			kPermGiacenzaMultiMagazzino = 1402,
			kPermStampaEtichette = 1500,
			kPermInventario = 1501,
			kPermValorizzazioneMagazzino = 1600,
			kPermModPagamentoNuovo = 1700,
			kPermModPagamentoModifica = 1701,
			kPermModPagamentoElimina = 1702,
			kPermRiBaNuovo = 1800,
			kPermRiBaModifica = 1801,
			kPermRiBaElimina = 1802,
			kpermScadenziarioClienti = 1900,
			kPermScadenziarioFornitori = 1901,
			kPermCommesseNuovo = 2000,
			kPermCommesseModifica = 2001,
			kPermCommesseElimina = 2002,
			kPermCommesseVisualizza = 2003,
			kPermAnagraficheNuovo = 2100,
			kPermAnagraficheModifica = 2101,
			kPermAnagraficheElimina = 2102,
			kPermStatisticheVendutoPerCassa = 2200,
			kPermStatisticheVenduto = 2201,
			kPermStatisticheAcquistato = 2202,
			kPermStatisticheMagazzino = 2203,
			kPermStatisticheNonMovimentato = 2204,
			kPermImpostazioniStart = 2300,
			kPermImpostazioniGenerali = 2301,
			kPermImpostazioniAzienda = 2302,
			kPermImpostazioniBanche = 2303,
			kPermImpostazioniUtenti = 2304,
			kPermImpostazioniPeriferiche = 2305,
			kPermImpostazioniParametriDocumenti = 2306,
			kPermImpostazioniPuntoCassa = 2307,
			kPermImpostazioniGestioneArticoli = 2308,
			kPermImpostazioniMessaggi = 2309,
			kPermImpostazioniRegoleRicarico = 2310,
			kPermImpostazioniSincronizzaDati = 2311,
			kPermImpostazioniVistaDati = 2312,
			kPermImpostazioniManutenzione = 2313,
			kPermImpostazioniBarcode=2314,
			kPermTelemarketingCreazioneScript = 2401,
			kPermTelemarketingModificaScript = 2402,
			kPermTelemarketingEliminazioneScript = 2403,
			kPermTelemarketingCreazioneCampagna = 2404,
			kPermTelemarketingModificaCampagna = 2405,
			kPermTelemarketingEliminazioneCampagna = 2406,
			kPermTelemarketingEffettuareTelefonate = 2407,
			kPermTelemarketingAnalisiCampagne = 2408,
			kPermTelemarketingStatisticheTelefonate = 2409,
			kPermTelemarketingReportTelefonate = 2410,
			kPermTelemarketingCreazioneAgente = 2411,
			kPermTelemarketingModificaAgente = 2412,
			kPermTelemarketingEliminazioneAgente = 2413,
			kPermTelemarketingGestioneAnagrafiche = 2414,
			kPermTelemarketingGestioneAppuntamenti = 2415,
			kPermTelemarketingAppuntiContatti = 2416,
			kPermTelemarketingVisualizzaRichiamiAltriOperatori = 2417,
			kPermTelemarketingDuplicaCampagne = 2418,
			kPermTelemarketingSpostaChiamateCampagne = 2419,
			kPermTelemarketingNuovoAppuntamento = 2420,
			kPermTelemarketingEliminaAppuntamento = 2421,
			kPermTelemarketingModificaTuttoAppuntamento = 2422,
			kPermTelemarketingModificaNoteAppuntamento = 2423,
			kPermTelemarketingGestioneCampagne = 2424,
			kPermTelemarketingGestioneScript = 2425,
			kPermTelemarketingAggiornamentoZoneContatti = 2426,
			kPermTelemarketingAggiornamentoContattiDuplicati = 2427,
			kPermTelemarketingAnalisiAttivitaCommerciale = 2428,
			kPermTelemarketingEliminazioneRichiami = 2429,
			kPermTelemarketing_StoricoChiamate = 2430,
			kPermTelemarketing_StoricoAppuntamenti = 2431,
			kPermTelemarketing_StatisticheChiamate = 2432,
			kPermTelemarketing_InvioMessaggi = 2433,
			kPermTelemarketing_SaltaChiamate = 2434,
			kPermTelemarketing_MostraStoricoChiamate = 2435,
			kPermTelemarketing_RiassegnaRichiami = 2436,
			kPermContattoNuovo = 2500,
			kPermContattoModifica = 2501,
			kPermContattoElimina = 2502,
			kPermContattoMostraPagamenti = 2503,
			kPermContattoMostraStoricoDoc = 2504,
			kPermContattoMostraMessaggi = 2505,
			kPermContattoMostraScadenze = 2506,
			kPermContattoEsportaExcel = 2507,
			kPermContattoStampaLista = 2508,
			kPermTuttiClientiNuovo = 2600,
			kPermTuttiClientiModifica = 2601,
			kPermTuttiClientiElimina = 2602,
			kPermTuttiClientiMostraPagamenti = 2603,
			kPermTuttiClientiMostraStoricoDoc = 2604,
			kPermTuttiClientiMostraMessaggi = 2605,
			kPermTuttiClientiMostraScadenze = 2606,
			kPermTuttiClientiEsportaExcel = 2607,
			kPermTuttiClientiStampaLista = 2608,
			kPermQualita = 2700,
			kPermRicevuteNuovo = 2800,
			kPermRicevuteModifica = 2801,
			kPermRicevuteElimina = 2802,
			kPermRicevuteVisualizza = 2803,
			kPermPrecontoNuovo = 2900,
			kPermPrecontoModifica = 2901,
			kPermPrecontoElimina = 2902,
			kPermPrecontoVisualizza = 2903,
			kPermDistinteBase_Gestione = 3000,
			kPermPrimaNota_Gestione = 3100,
			kPermRDA_Visualizzazione = 3200,
			kPermRDA_Stampa = 3201,
			kPermRDA_CreazioneDDT = 3202,
			kPermRDA_CreazioneOrdineFornitore = 3203,
            /// <summary>
            /// Same value, 3203, as kPermRDA_CreazioneOrdineFornitore. At run time the two are one
            /// value: a check for either passes for both, ToString returns only one of the names,
            /// and a switch cannot list both as case labels.
            /// </summary>
            kPermRDA_CreazionePuntoCassa = 3203,
            kPermCruscotto_MostraCruscotto = 3300,
			kPermPlanning_Mostra = 3400,
			kPermPlanning_Inserisci = 3401,
			kPermPlanning_Modifica = 3402,
			kPermPlanning_Elimina = 3403,
			kPermPlanning_Stampa = 3404,
			kPermPlanning_Opzioni = 3405,
			kPermPlanning_InviaSMS = 3406,
			kPermPlanning_EmettiScontrino = 3407,
			/// <summary>
			/// Same value, 3407, as kPermPlanning_EmettiScontrino, with the same run-time
			/// consequences as the 3203 pair above.
			/// </summary>
			kPermPlanning_ModificaDurata = 3407,

			kPermWebPlannerSetTipoContatto = 3500,
			kPermWebPlannerUsaContatto = 3501,
			kPermWebPlannerCreaContatto = 3502,
			kPermWebPlannerModificaContatto = 3503,
			kPermWebPlannerMostraContatti = 3504,
			kPermWebPlannerCancellaContatto = 3505,
			kPermWebPlannerMostraWebPlanner = 3506,
			kPermWebPlannerModificaPlanning = 3507,
			kPermWebPlannerMostraAppuntamento = 3508,
			kPermWebPlannerCancellaAppuntamento = 3509,
			kPermWebPlannerModificaAppuntamento = 3510,
			kPermWebPlannerCreaAppuntamento = 3511,
			kPermWebPlannerModificaFlagAssegnatoAppuntamento = 3512,
			kPermWebPlannerModificaAgenteAppuntamento = 3513,
			kPermWebPlannerVisualizzaAgenda = 3514,
			kPermWebPlannerModificaAssegnazioni = 3515,
			kPermWebPlannerModificaAppuntamentiNonAssegnati = 3516,
			kPermWebPlannerModificaAppuntamentiAssegnatiE_Completati = 3517,
			kPermWebPlannerModificaAppuntamentiAssegnatiE_NonCompletati = 3518,
			kPermWebPlannerEditTipiDocumento = 3519,
			kPermWebPlannerEditClienteDocumento = 3520,
			kPermWebPlannerEditParametriDocumento = 3521,
			kPermWebPlannerEditDettagliDocumento = 3522,
			kPermWebPlannerRicercaArticoli = 3523,
			kPermWebPlannerVisualizzaElencoDocumenti = 3524,
			kPermWebPlannerVisualizzaAssegnazioniMultiple = 3525,
			kPermAnagrafiche_GestioneZone = 3600,
			kPermAnagrafiche_GestioneCategorieAttivita = 3601,
			kPermAnagrafiche_GestioneSettoriAttivita = 3602,
			kPermScontriniBackOffice_Visualizzazione = 3700,
			kPermScontriniBackOffice_Stampa = 3701,
			kPermScontriniBackOffice_Eliminazione = 3702,
			kPermBuoniMerce_EliminaBuono=4000,
			kPermBuoniMerce_ModificaBuono=4001,
			kpermPuntoCassa_Impostazioni=4002,
			kpermPuntoCassa_gestioneBuste = 4003,
			kpermPuntoCassa_GoToBackOffice = 4004,
			kPermPermuta = 4005,
			kPerCambioStatoServizioChiuso = 4006,
			kPerCambioUtenteCrezione = 4007,
			KPermPuntoCassaVenditaPerReparto = 4008,
			KPermPuntoCassaVenditaGenerica = 4009,
			kpermPuntoCassa_RecuperaScontrinoEmesso = 4010,
			kpermPuntoCassa_RecuperaClientiFuoriRangeId = 4011,
            kPermPresenze_CalcoloAutomatico = 4012,
            kPermElencoChiusureGuidateTuttiLocali = 4013,
            kPerCambioValoriSerivzio = 4014,
            kPerGestioneScontiRicarichi_Visualizza=4020,
            kPerGestionePromozioni_Visualizza=4030,
            kpermGestioneCausali = 4040,
            kpermGestioneOwnerDatiPropri = 4045,
            kpermGestioneOwnerDatiTutti = 4050,
            /// <summary>
            /// Valued 4015 but declared after 4050. Enum.GetValues sorts by value, so it lists this
            /// member right after 4014, not at its place here.
            /// </summary>
            kpermPuntoCassa_CambioOperatoreInRiga = 4015,
            kpermGestioneEsposizioneContoVendita =4100,
            kpermFidelity_Mostra_Regole = 4200,
            kpermFidelity_Mostra_Modelli = 4201,
            kpermFidelity_Mostra_Tessere = 4202,
            kpermFidelity_Mostra_Transazioni = 4203,
            kpermFidelity_Nuovo_Regole = 4210,
            kpermFidelity_Nuovo_Modelli = 4211,
            kpermFidelity_Nuovo_Tessere = 4212,
            kpermFidelity_Nuovo_Transazioni = 4213,
            kpermFidelity_Modifica_Regole = 4220,
            kpermFidelity_Modifica_Modelli = 4221,
            kpermFidelity_Modifica_Tessere = 4222,
            kpermFidelity_Modifica_Transazioni = 4223,
            kpermFidelity_Elimina_Regole = 4230,
            kpermFidelity_Elimina_Modelli = 4231,
            kpermFidelity_Elimina_Tessere = 4232,
            kpermFidelity_Elimina_Transazioni = 4233,
            kPermDocumenti_MostraGuadagno = 5001,
			kPermAnagraficheBusta = 5002,
			KPermModificaBustaQuestoMagazzino = 5003,
			KPermModificaBustaAltroMagazzino = 5004,
			KPermVedoMieiCostiBusta = 5005,
			KPermVedoTotaliAltriMagazziniBusta = 5006,
			KPermUsaLavorazioniBusta = 5007,
			KPermUsaRicambiBusta = 5008,
			KPermUsaDomandeBusta = 5009,
			KPermUsaSpeseExtraBusta = 5010,
			KPermUsaPlannerBusta = 5011,
			KPermEliminaBusta = 5012,
			kPermUsaDocumentiBusta = 5013,
			kOverloadPickingOrdineCliente = 5014,
			KPermessoModificaAcconti = 5015,
			kOverloadPickingOrdineFornitore = 5016,
			//Due Retail Mobile
			kDueRetailMobile_EvasioneCliente_ConsentiConfermaPicking = 5017,
			kDueRetailMobile_EvasioneCliente_ConsentiEvasioneDiretta = 5018,
			kDueRetailMobile_EvasioneCliente_ConsentiTastoDDT = 5019,
			kDueRetailMobile_EvasioneCliente_ConsentiTastoFattura = 5020,
			kDueRetailMobile_EvasioneCliente_ConsentiSelezioneCausale = 5021,
			kDueRetailMobile_EvasioneCliente_ConsentiSelezionaReport = 5022,
			kDueRetailMobile_EvasioneCliente_ConsentiSelezionaStampante = 5023,
			kDueRetailMobile_EvasioneCliente_ConsentiModificaNumeroCopie = 5024,
			kDueRetailMobile_EvasioneCliente_ConsentiSelezioneBollettario = 5025,
			kDueRetailMobile_EvasioneFornitore_ConsentiEvasioneDiretta = 5026,
			kDueRetailMobile_EvasioneFornitore_ConsentiSelezioneMagazzino = 5027,
			kDueRetailMobile_EvasioneFornitore_ConsentiSelezioneCausale = 5028,
			kDueRetailMobile_EvasioneFornitore_ConsentiSelezionaReport = 5029,
			kDueRetailMobile_EvasioneFornitore_ConsentiSelezionaStampante = 5030,
			kDueRetailMobile_EvasioneFornitore_ConsentiModificaNumeroCopie = 5031,
			kDueRetailMobile_EvasioneFornitore_ConsentiSelezioneBollettario = 5032,
			kDueRetailMobile_EvasioneFornitore_ConsentiAggiuntaBarcode = 5033,
			kDueRetailMobile_EvasioneCliente_ConsentiAggiuntaBarcode = 5034,
			kDueRetailMobile_InfoArticolo_ConsentiAggiuntaBarcode = 5035,
			kDueRetailMobile_ColloEtichetta_ConsentiStampaFrontalino = 5036,
			kDueRetailMobile_InfoArticolo_ConsentiVisualizzazionePrezziAcquisto = 5037,
			kDueRetailMobile_ValidazioneMovimentoMagazzino_NascondiTotaleQtaDaEvadere = 5038,
			kDueRetailMobile_ColloEtichetta_ConsentiSelezionaReport = 5039,
			kDueRetailMobile_ColloEtichetta_ConsentiSelezionaStampante = 5040,
			kDueRetailMobile_InfoArticolo_NonConsentireInserimentoArticolo = 5041,
			kDueRetailMobile_EvasioneFornitore_EvasioneAlBuio = 5042,
			kDueRetailMobile_CreaDocumento_ConsentiTastoPreventivo = 5043,
			kDueRetailMobile_CreaDocumento_ConsentiTastoOrdineCliente = 5044,
			kDueRetailMobile_CreaDocumento_ConsentiTastoOrdineFornitore = 5045,
			kDueRetailMobile_CreaDocumento_ConsentiTastoMovMagCli = 5046,
			kDueRetailMobile_CreaDocumento_ConsentiTastoMovMagForn = 5047,
			/// <summary>
			/// Unlike its neighbours, this name has no leading k, so lookups by name must spell it
			/// as written.
			/// </summary>
			DueRetailMobile_CreaDocumentoCliente_ConsentiSelezionaReport = 5048,
			kDueRetailMobile_CreaDocumentoCliente_ConsentiSelezionaStampante = 5049,
			kDueRetailMobile_CreaDocumentoFornitore_ConsentiSelezionaReport = 5050,
			kDueRetailMobile_CreaDocumentoFornitore_ConsentiSelezionaStampante = 5051,
			kPermApriSegnalazioni2bit = 5052,
			kDueRetailMobile_InfoArticolo_ConsentiVisualizzazionePrezziVendita = 5053,
			kModuloPresenze_ConsentiAccessoMascheraPresenze = 5054,
			kModuloPresenze_ConsentiModificaPresenze = 5055,
			kDueRetailMobile_ConsentiTastoImponibileIvato = 5056,
			kDueRetailMobile_InfoArticolo_ConsentiModificaPrezziVendita = 5057,
			kDueRetailMobile_InfoArticolo_ConsentiModificaPrezziAcquisto = 5058,
			kPermessoAmministratoreOwnership = 5059,
            kDueRetailMobile_EvasioneFornitore_ConsentiSuonoSeOrdineCliente = 5060,
            kDueRetailMobile_EvasioneFornitore_ConsentiColoreSeOrdineCliente = 5061,
            kDueRetailMobile_EvasioneFornitore_OrdiniDaTuttiMagazzini = 5062,
			//Prezzi Master
			kPermPrezziMaster_Visualizza = 5063,
			kPermPrezziMaster_Aggiorna = 5064,
            kPermValidazioneDocCopiaColonnaQta = 5065,
            kpermPuntoCassa_CambioOperatoreInRigaScontrinoEmesso = 5066,
			//easypos personalizzabile
			UnireTavolo = 90031,
			SeparaTavoli = 90032,
			SpostaComanda = 90033,
			MessaggiPerCentriProduzione = 90034,
			MessaggiPerCamerieri = 90035,
			DiminuisciQtaRigaStampata = 90037,
			EliminaRiga = 90038,
			EliminaComanda = 90039,
			RichiestaContoTavolo = 90040,
			StampaPersonalizzata = 90041,
			CreaPreconto = 90042,
			CreaPrecontoDefinitivo = 90043,
			CreaRicevuta = 90044,
			CreaFattura = 90045,
			CreaScontrinoFiscale = 90046,
			ModificaPietanza = 90051,
			ModificaRigaStampata = 90106,
			ModificaQtaRigaStampata = 90107,
			AccessoTavoloConPreconto = 90219,
			/// <summary>
			/// The last block starts at 100001. 100004 is unused, so casting it gives an unnamed
			/// value.
			/// </summary>
			kPermVisualizza_PCassa_MostraPulsanteStampanteCortesia = 100001,
			kPermVisualizza_PCassa_MostraGestioneSospesi = 100002,
			kPermVisualizza_PCassa_MostraTutteChiusureFiscali = 100003,
			kNonUsare100005 = 100005,
			kNonUsare100006 = 100006,
			/// <summary>
			/// The @ prefix only lets an identifier be written verbatim; the member's name is
			/// kNonUsare100007, without the @, for ToString and Enum.Parse.
			/// </summary>
			@kNonUsare100007 = 100007,
		}

		/// <summary>
		/// Nessuno is 0 and therefore the default.
		/// </summary>
		public enum ScontoRicarico {
			Nessuno = 0,
			Sconto = 1,
			Ricarico = 2
		}

		/// <summary>
		/// Starts at 1; default 0 is undefined.
		/// </summary>
		public enum StatiPrenotazione {
			Nuova = 1,
			Utilizzata = 2,
			Annullata = 3,
			ChiusaCompleta = 4,
			ChiusaParziale = 5
		}

		/// <summary>
		/// Runs 0, 1, 2 in declaration order. DaElaborare is 0, so a default-initialised value
		/// reads as DaElaborare.
		/// </summary>
		[ComVisible(true)]
		public enum StatoPicking {
			DaElaborare = 0,
			Elaborato = 1,
			Evaso = 2
		}

		[ComVisible(true)]
		public enum StatoPromo {
			Attiva = 1,
			Sospesa = 2,
			Conclusa = 3
		}

		/// <summary>
		/// Libero is -1 and 0 is unused, so a default-initialised seat state names no member and is
		/// not Libero.
		/// </summary>
		public enum StatoSedia {
			Libero = -1,
			Occupato = 1,
			Disattivato = 2,
			InSelezione = 3
		}

		/// <summary>
		/// Contiguous from 0 to 23 in declaration order; ta_CategoriePietanze is 0 and therefore
		/// the default.
		/// </summary>
		public enum TipoAnagraficaEasypos {
			ta_CategoriePietanze = 0,
			ta_Pietanze = 1,
			ta_Sale = 2,
			ta_Tavoli = 3,
			ta_TipologieVariazioni = 4,
			ta_Variazioni = 5,
			ta_Buoni = 6,
			ta_MenuFisso = 7,
			ta_CentriProduzione = 8,
			ta_Stampanti = 9,
			ta_RegoleStampa = 10,
			ta_ZoneConsegna = 11,
			ta_Pony = 12,
			ta_Indirizzario = 13,
			ta_MenuDelGiorno = 14,
			ta_Pagine = 15,
			ta_DatiUlteriori_1 = 16,
			ta_DatiUlteriori_2 = 17,
			ta_DatiUlteriori_3 = 18,
			ta_Listini = 19,
			ta_Layouts = 20,
			ta_RegoleScaricoIngredienti = 21,
			ta_Convenzioni = 22,
			ta_ClientCode = 23
		}


		/// <summary>
		/// The Description texts are attribute metadata, read through reflection, for example
		/// GetCustomAttribute&lt;DescriptionAttribute&gt; on the member's field. ToString still
		/// returns the member name, such as "ArticoloScadenza".
		/// </summary>
		[ComVisible(true)]
		public enum TipoApplicazionePromo {
			[Description("A tutti i barcode per questo articolo")]
			ArticoloVariante = 0,
			[Description("A una specifica data di scadenza")]
			ArticoloScadenza = 1,
			[Description("Al singolo barcode")]
			Barcode = 2
		}

		/// <summary>
		/// NotSet is -1 and Nessuno is 0, so the default is Nessuno, not NotSet. Code that treats
		/// NotSet as "not configured" will see an uninitialised value as Nessuno.
		/// </summary>
		[ComVisible(true)]
		public enum TipoAvvisoGiacenza {
			NotSet = -1,
			Nessuno = 0,
			ControllaDisponibilitaEChiedi = 1,
			ControllaGiacenzaEChiedi = 2,
			ControllaDisponibilitaEBlocca = 3,
			ControllaGiacenzaEBlocca = 4
		}

		[ComVisible(true)]
		public enum TipoBarcodeBilancia {
			Peso = 1,
			Prezzo = 2
		}

		/// <summary>
		/// Contiguous from 1 to 11; 0 is undefined.
		/// </summary>
		[ComVisible(true)]
		public enum TipoCampoPromo {
			Stringa = 1,
			Prezzo = 2,
			Quantita = 3,
			Barcode = 4,
			TipoApplicazione = 5,
			Percentuale = 6,
			TipoPromo = 7,
			QuantitaPerMagazzino = 8,
			CodicePaniere = 9,
			Scaglioni = 10,
			Booleano=11
		}

		/// <summary>
		/// Contiguous from 0 to 3; kEan128TD_Testo is 0 and therefore the default.
		/// </summary>
		public enum TipoDatoEan128 {
			kEan128TD_Testo = 0,
			kEan128TD_Quantita = 1,
			kEan128TD_Prezzo = 2,
			kEan128TD_Data = 3
		}

		/// <summary>
		/// Sparse values 1, 5, 7 and 11; any other number, including the default 0, is unnamed.
		/// </summary>
		public enum TipoDatoTabWebEnum {
			Prodotto = 1,
			DefinizioneDatoAggiuntivo = 5,
			Categoria = 7,
			ValoreVariante = 11
		}

		/// <summary>
		/// Contiguous from 1 to 11. Only 1 to 6 have a case in GetTipoRigaDocumento above, so
		/// calling it on Preventivo (7) through NotaDiCredito (11) throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public enum TipoDocumento {
			DDT = 1,
			Fattura = 2,
			MovimentoMagazzinoCarico = 3,
			ColloGenerico = 4,
			ColloEtichetta = 5,
			ColloInventario = 6,
			Preventivo = 7,
			OrdineCliente = 8,
			OrdineFornitore = 9,
			MovimentoMagazzino = 10,
			NotaDiCredito=11
		}

		/// <summary>
		/// NoFefo (2) is declared before FefoConControllo (1), so declaration order is not value
		/// order. The default is 0, FefoSenzaControllo, not NotSet (-1).
		/// </summary>
		[ComVisible(true)]
		public enum TipoEsplosioneGiacenza {
			FefoSenzaControllo = 0,
			NoFefo = 2,
			FefoConControllo = 1,
			NotSet = -1
		}

		/// <summary>
		/// For most members the Description text differs from the member name, so any displayed
		/// label must come from the attribute, not from ToString. NotSet is 0 and therefore the
		/// default.
		/// </summary>
		[ComVisible(true)]
		public enum TipoExport {
			[Description("Non configurato")]
			NotSet = 0,
			[Description("Team System")]
			TaltaliaGamma = 1,
			[Description("GIS")]
			GIS = 2,
			[Description("BPoint")]
			Cyvira = 3	
		}

		public enum TipoFascia {
			Ripetuta = 0,
			Occasionale = 1,
			EsclusioneRipetuta = 2
		}

		[ComVisible(true)]
		public enum TipoFiltroPromozioni {
			SoloFidelizzati = 1,
			ModelloFidelity = 2,
			CategorieCliente = 3,
			SettoriCliente = 4,
			Listino = 5
		}

		public enum TipoOperazioneTabWebEnum {
			InserimentoAggiornamento = 1,
			Eliminazione = 2,
			Giacenza = 3
		}

		/// <summary>
		/// Starts at 1, with 4 absent; default 0 is also undefined.
		/// </summary>
		[ComVisible(true)]
		public enum TipoPromo {
			TaglioPrezzo = 1,
			ScontoPercentuale = 2,
			NPerM = 3,
			QPiu = 5,
			UnoxP = 6,
			MixMatch = 7,
			PrendiNScontaXPerCento = 8,
			PromoSuNPezzi = 9,
			PromoQPiuSuNPezzi = 10, 
			PromoAScaglioni = 11
		}

		/// <summary>
		/// Values 0 to 6, then Oggetto at 255; 7 to 254 are undefined. NotSet is 0 and therefore
		/// the default.
		/// </summary>
		public enum TipoProprietaDTO {
			NotSet = 0,
			Quantita = 1,
			Prezzo = 2,
			Percentuale = 3,
			Data = 4,
			Booleano = 5,
			Ora = 6,
			Oggetto = 255
		}

		/// <summary>
		/// NotSet is 0 and therefore the default; 1 to 4 follow in declaration order.
		/// </summary>
		public enum TipoPulsanteDTO {
			NotSet = 0,
			Combo = 1,
			DatePicker = 2,
			Button = 3,
			CheckBox = 4
		}

		/// <summary>
		/// GetTipoRigaDocumento above returns only ColloCarico, ColloEtichetta,
		/// MovimentoMagazzinoCarico, MovimentoMagazzinoScarico and ColloInventario (3, 5, 6, 7, 9).
		/// Values 1, 2, 4, 8 and 10 never come from that method.
		/// </summary>
		[ComVisible(true)]
		public enum TipoRigaDocumento {
			VenditaPuntoCassa = 1,
			ResoPuntoCassa = 2,
			ColloCarico = 3,
			ColloScarico = 4,
			ColloEtichetta = 5,
			MovimentoMagazzinoCarico = 6,
			MovimentoMagazzinoScarico = 7,
			MovimentoMagazzinoNeutro = 8,
			ColloInventario = 9,
			ColloGenerico = 10
		}

		/// <summary>
		/// Starts at 1; default 0 is undefined.
		/// </summary>
		public enum TipoSelezioneStampa {
			NessunaSelezione = 1,
			Stampa = 2,
			Anteprima = 3,
			Pdf = 4,
			InvioEmail = 5
		}

		/// <summary>
		/// Sparse values: 0 to 3 and 5 to 10, then 25, 30, 600, 995, 1000 and 1001. 4 is undefined,
		/// and TM88 is 0 and therefore the default.
		/// </summary>
		public enum TipoStampante {
			TM88 = 0,
			TM295 = 1,
			Windows = 2,
			TML90Ric = 3,
			PRT100Ric = 5,
			Custom282 = 6,
			OPOSBixolon = 7,
			OPOSEpson = 8,
			Custom282B = 9,
			CustomKube = 10,
			ZebraTLP2824 = 25,
			CustomKubeRic = 30,
			Epson220 = 600,
			EpsonWindowsDriver = 995,
			CrystalReport = 1000,
			RT = 1001,
		}

		/// <summary>
		/// Two positive states and one negative; 0, the default, names no member.
		/// </summary>
		public enum TipoStatoVariante {
			kStatoVariante_Attiva = 1,
			kStatoVariante_AttivaEUsata = 2,
			kStatoVariante_NonAttiva = -1

		}

		/// <summary>
		/// Contiguous from 0 to 7; kEan128TTD_Ignorare is 0 and therefore the default.
		/// </summary>
		public enum TipoTranscodificaDocumentoEan128 {
			kEan128TTD_Ignorare = 0,
			kEan128TTD_Quantita = 1,
			kEan128TTD_PrezzoIvato = 2,
			kEan128TTD_TotaleIvato = 3,
			kEan128TTD_CodiceArticolo = 4,
			kEan128TTD_DataScadenza = 5,
			kEan128TTD_CodiceLotto = 6,
			kEan128TTD_SerialNumber = 7
		}

		/// <summary>
		/// NonSpecificato is 0 here and so is the default, unlike OriginePrenotazione, where
		/// NonSpecificato is -1.
		/// </summary>
		public enum TurniPrenotazione {
			NonSpecificato = 0,
			Colazione = 1,
			Pranzo = 2,
			Cena = 3,
			Eventi = 4
		}
	}
}
