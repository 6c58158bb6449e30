/*
 * Stores, reads, changes and deletes warehouse movement headers (tabTestateMagazzino) and their
 * detail rows (tabDettaglioMagazzino) through Entity Framework contexts from
 * GetVelroVelModelContext, each opened and disposed inside one method. FillDBfromDTO and
 * FillDTOfromDB map between the DTO and the table row, and the service's loading context decides
 * which related data FillDTOfromDB fetches. Insert is the shared write path:
 * CreaDocumentoFromCollo, InsertPerFattura, InsertPerEvasioneOrdineFornitore and Insert_Lite each
 * build a DTOMovimentoMagazzino and hand it to Insert. Insert writes one header per causale in a
 * chain, links each header to the one before it, then calls AggiornaTotaliTestata to rebuild the
 * header totals from the saved rows. The remaining methods delete movements and reopen their
 * orders, lock and unlock headers, validate barcodes and credit limits, and export customer and
 * destination pairs to CSV.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Migrations;
using System.IO;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.DTO.MovimentoMagazzino;
using VelroVel.LogNet;
using CsvHelper;
using VelroVel.ORM;
using VelroVel.Service.Documento.BarcodeProcessor;
using VelroVel.Service.Importo;
using VelroVel.Service.OrdineFornitore;
using VelroVel.Service.Prodotto;
using VelroVel.DTO.Documenti;

namespace VelroVel.Service
{
	/// <summary>
	/// Service for warehouse movement headers. It builds one instance of each helper service it
	/// uses, all from the same OptionManagerIdentifier, so every lookup runs under the same user,
	/// till and options.
	/// </summary>
	public class MovimentoMagazzinoService : BaseService<DTOMovimentoMagazzino, tabTestateMagazzino, MovimentoMagazzinoContext>, IMovimentoMagazzinoService, IDocument
	{
		public UserMessageHandler UserMessage;
		public UserMessageHandler WarningMessage;
		private readonly MovimentoMagazzinoDettaglioService _movimentoMagazzinoDettaglioService;
		private readonly CausaleService _causaleService;
		private readonly ClienteService _clienteService;
		private readonly FornitoreService _fornitoreService;
		private readonly DestinazioneService _destinazioneService;
		private readonly ListinoVenditaRetailService _listinoVenditaRetailService;
		private readonly BollettarioService _bollettarioService;
		private readonly ArticoloService _articoloService;
		private readonly AliquotaIvaService _aliquotaIvaService;
		private readonly CommonServices _commonService;
		private readonly BarcodeService _barcodeService;
		private readonly StampanteService _stampanteService;

		/// <summary>
		/// Uses the base service's default loading context and builds every helper service with
		/// default settings.
		/// </summary>
		public MovimentoMagazzinoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
		{
			_movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier);
			_causaleService = new CausaleService(optionManagerIdentifier);
			_clienteService = new ClienteService(optionManagerIdentifier);
			_fornitoreService = new FornitoreService(optionManagerIdentifier);
			_destinazioneService = new DestinazioneService(optionManagerIdentifier);
			_listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
			_bollettarioService = new BollettarioService(optionManagerIdentifier);
			_articoloService = new ArticoloService(optionManagerIdentifier);
			_aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
			_commonService = new CommonServices(optionManagerIdentifier);
			_barcodeService = new BarcodeService(optionManagerIdentifier);
			_stampanteService = new StampanteService(optionManagerIdentifier);
		}

		/// <summary>
		/// Passes the caller's loading context to the base and gives the detail service
		/// tcontext.MovimentoMagazzinoDettaglioContext, so detail loading follows the same flags.
		/// LockMovimentoMagazzino relies on this constructor to load details with validated
		/// quantities and products.
		/// </summary>
		public MovimentoMagazzinoService(OptionManagerIdentifier optionManagerIdentifier,
			MovimentoMagazzinoContext tcontext) :
				base(optionManagerIdentifier, tcontext)
		{
			_movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier,
				tcontext.MovimentoMagazzinoDettaglioContext);
			_causaleService = new CausaleService(optionManagerIdentifier);
			_clienteService = new ClienteService(optionManagerIdentifier);
			_fornitoreService = new FornitoreService(optionManagerIdentifier);
			_destinazioneService = new DestinazioneService(optionManagerIdentifier);
			_listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
			_bollettarioService = new BollettarioService(optionManagerIdentifier);
			_articoloService = new ArticoloService(optionManagerIdentifier);
			_aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
			_commonService = new CommonServices(optionManagerIdentifier);
			_barcodeService = new BarcodeService(optionManagerIdentifier);
		}


		/// <summary>
		/// Copies a DTO onto a table row and replaces every missing value with a storable default.
		/// Missing foreign ids become -1 and missing totals become 0. The starting warehouse falls
		/// back to the current-warehouse option, the price list and bollettario fall back to their
		/// defaults, and the user falls back to the current user name. IdTestata is never set here,
		/// so callers must assign it after the call. The export, primary/secondary and closing ids
		/// and the two time stamps are written unconditionally, so an Update through this method
		/// resets them as well.
		/// </summary>
		public override void FillDBfromDTO(DTOMovimentoMagazzino source, tabTestateMagazzino destination)
		{
			// Shows the -1 convention used across this method: a DTO with no IdFatturaRiferimento
			// is stored with -1, not with NULL.
			destination.IdFatturaRiferimento = source.IdFatturaRiferimento ?? -1;
			destination.IdCliente = source.IdCliente;
			destination.IdDestinazione = source.IdDestinazione ?? -1;
			destination.IdOperatore = source.IdOperatore ?? OptionManagerIdentifier.IdUtente;
			// Takes the DTO value first, then the caller's till, then -1.
			destination.IdCassa = source.IdCassa ?? OptionManagerIdentifier.IdCassa ?? -1;
			destination.IdBanca = source.IdBanca ?? -1;
			destination.IdPagamento = source.IdPagamento ?? -1;
			destination.IdMagazzinoPartenza = source.IdMagazzinoPartenza ?? OptionManagerService.IdMagazzinoCorrente.OptionValue;
			destination.IdMagazzinoDestinazione = source.IdMagazzinoDestinazione ?? -1;
			destination.IdCausale = source.IdCausale;
			destination.IdFattura = source.IdFattura ?? 0;
			destination.NumeroDocumento = source.NumeroDocumento;
			// Only the date part is stored, so a DTO carrying a time of day is saved at midnight
			// of that day.
			destination.DataDocumento = (source.DataDocumento ?? DateTime.Today).Date;
			destination.NumeroDocumentoRiferimento = source.NumeroDocumentoRiferimento ?? string.Empty;
			destination.DataDocumentoRiferimento = source.DataDocumentoRiferimento ?? DateTime.Today;
			destination.Memo = source.Memo;
			destination.DDT = source.DDT;
			destination.Stampato = source.Stampato;
			destination.Fatturato = source.Fatturato;
			destination.Locked = source.Locked;
			destination.Referente = source.Referente ?? string.Empty;
			destination.TotImponibile = source.TotImponibile ?? 0;
			destination.TotIva = source.TotIva ?? 0;
			destination.TotIvato = source.TotIvato ?? 0;
			destination.Oggetto = source.Oggetto ?? string.Empty;
			destination.Note = source.Note ?? string.Empty;
			// Calls the price-list service only when the DTO has no list, so this line may run a
			// database lookup.
			destination.idListino = source.IdListino ?? _listinoVenditaRetailService.GetListinoPredefinito();
			destination.IdScontoListini = source.IdScontoListini ?? 1;
			destination.sconto1 = source.Sconto1 ?? 0;
			destination.sconto2 = source.Sconto2 ?? 0;
			destination.sconto3 = source.Sconto3 ?? 0;
			destination.sconto4 = source.Sconto4 ?? 0;
			destination.ForzaListinoTestata = source.ForzaListinoTestata ?? false;
			destination.IdTestataRiferimento = source.IdTestataRiferimento ?? -1;
			// If no default bollettario exists, the null-conditional leaves Bollettario null.
			destination.Bollettario = source.Bollettario ?? _bollettarioService.GetBollettarioPredefinito()?.Bollettario;
			destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
			destination.DocumentoBloccato = source.DocumentoBloccato;
			destination.idAgente = source.IdAgente ?? -1;
			destination.NumeroFatturaRiferimento = source.NumeroFatturaRiferimento ?? string.Empty;
			destination.DataFatturaRiferimento = source.DataFatturaRiferimento;
			destination.idOrdineConsegna = source.IdOrdineConsegna ?? -1;
			destination.BollettarioRientroVuoti = source.BollettarioRientroVuoti ?? string.Empty;
			destination.NumeroDocumentoRientroVuoti = source.NumeroDocumentoRientroVuoti ?? 0;
			destination.DataDocumentoRientroVuoti = source.DataDocumentoRientroVuoti;
			destination.IdCausaleRientroVuoti = source.IdCausaleRientroVuoti ?? 0;
			destination.AggiornaPrezziAcquisto = source.AggiornaPrezziAcquisto ?? false;
			destination.DataCreaz_Stampa = source.DataCreaz_Stampa;
			destination.DataAgg_Stampa = source.DataAgg_Stampa;
			destination.DataCreaz_Mail = source.DataCreaz_Mail;
			destination.DataAgg_Mail = source.DataAgg_Mail;
			destination.NumDocRiferimento = source.NumDocRiferimento ?? string.Empty;
			destination.DataDocRiferimento = source.DataDocRiferimento ?? string.Empty;
			destination.Dest_RagioneSociale = source.Dest_RagioneSociale ?? string.Empty;
			destination.Dest_Indirizzo = source.Dest_Indirizzo;
			destination.Dest_CAP = source.Dest_CAP ?? string.Empty;
			destination.Dest_Citta = source.Dest_Citta ?? string.Empty;
			destination.Dest_Provincia = source.Dest_Provincia ?? string.Empty;
			destination.Dest_Stato = source.Dest_Stato ?? string.Empty;
			destination.Dest_IsFatturazione = source.Dest_IsFatturazione ?? false;
			destination.SpeseExtra = source.SpeseExtra;
			destination.PercSpeseExtra = source.PercSpeseExtra;
			destination.isAccorpaSconti = source.IsAccorpaSconti ?? false;
			destination.valuta = source.Valuta ?? "€";
			destination.cambio = source.Cambio ?? 1;
			destination.ValidatoDa = source.ValidatoDa;
			destination.isValidato = source.IsValidato;
			destination.ValidatoIl = source.ValidatoIl;
			destination.ValidazioneRimossaDa = source.ValidazioneRimossaDa;
			destination.ValidazioneRimossaIl = source.ValidazioneRimossaIl;
			// These three ids and idTestataChiusura below ignore the DTO completely.
			destination.idEsportazioneSAP = 0;
			destination.IdTestataMovimentoPrimario = 0;
			destination.IdTestataMovimentoSecondario = 0;
			destination.CAP = source.CAP ?? string.Empty;
			destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
			destination.DataAgg = source.DataAgg ?? DateTime.Now;
			// OraCreaz is set to the current time even when DataCreaz keeps the DTO value.
			destination.OraCreaz = DateTime.Now;
			destination.OraAgg = DateTime.Now;
			destination.idTestataChiusura = -1;
			destination.IdentificativoCliente = source.IdentificativoCliente;
		}

		/// <summary>
		/// Copies a row onto a DTO, then fills in related objects according to the Context flags.
		/// It always returns true. Each related lookup runs through its own service, so loading a
		/// list of headers with all flags on costs several extra queries per header.
		/// </summary>
		public override bool FillDTOfromDB(tabTestateMagazzino source, DTOMovimentoMagazzino destination)
		{
			destination.Id = source.IdTestata;
			destination.IdFatturaRiferimento = source.IdFatturaRiferimento;
			destination.IdCliente = source.IdCliente;
			destination.IdDestinazione = source.IdDestinazione;
			destination.IdOperatore = source.IdOperatore;
			destination.IdCassa = source.IdCassa;
			destination.IdBanca = source.IdBanca;
			destination.IdPagamento = source.IdPagamento;
			destination.IdMagazzinoPartenza = source.IdMagazzinoPartenza;
			destination.IdMagazzinoDestinazione = source.IdMagazzinoDestinazione;
			destination.IdCausale = source.IdCausale;
			destination.IdFattura = source.IdFattura;
			destination.NumeroDocumento = source.NumeroDocumento;
			destination.DataDocumento = source.DataDocumento;
			destination.NumeroDocumentoRiferimento = source.NumeroDocumentoRiferimento;
			destination.DataDocumentoRiferimento = source.DataDocumentoRiferimento;
			destination.Memo = source.Memo;
			destination.DDT = source.DDT;
			destination.Stampato = source.Stampato;
			destination.Fatturato = source.Fatturato;
			// Locked holds a user name, set by LockMovimentoMagazzino, or an empty string. It is
			// trimmed so that a padded column value compares cleanly, and it is left unset when
			// the column is NULL.
			if (source.Locked != null)
			{
				destination.Locked = source.Locked.Trim();
			}
			destination.Referente = source.Referente;
			destination.TotImponibile = source.TotImponibile;
			destination.TotIva = source.TotIva;
			destination.TotIvato = source.TotIvato;
			destination.Oggetto = source.Oggetto;
			destination.Note = source.Note;
			destination.IdListino = source.idListino;
			destination.IdScontoListini = source.IdScontoListini;
			destination.Sconto1 = source.sconto1;
			destination.Sconto2 = source.sconto2;
			destination.Sconto3 = source.sconto3;
			destination.Sconto4 = source.sconto4;
			destination.ForzaListinoTestata = source.ForzaListinoTestata;
			destination.IdTestataRiferimento = source.IdTestataRiferimento;
			destination.Bollettario = source.Bollettario;
			destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
			destination.DocumentoBloccato = source.DocumentoBloccato;
			destination.IdAgente = source.idAgente;
			destination.NumeroFatturaRiferimento = source.NumeroFatturaRiferimento;
			destination.DataFatturaRiferimento = source.DataFatturaRiferimento;
			destination.IdOrdineConsegna = source.idOrdineConsegna;
			destination.BollettarioRientroVuoti = source.BollettarioRientroVuoti;
			destination.NumeroDocumentoRientroVuoti = source.NumeroDocumentoRientroVuoti;
			destination.DataDocumentoRientroVuoti = source.DataDocumentoRientroVuoti;
			destination.IdCausaleRientroVuoti = source.IdCausaleRientroVuoti;
			destination.AggiornaPrezziAcquisto = source.AggiornaPrezziAcquisto;
			destination.DataCreaz_Stampa = source.DataCreaz_Stampa;
			destination.DataAgg_Stampa = source.DataAgg_Stampa;
			destination.DataCreaz_Mail = source.DataCreaz_Mail;
			destination.DataAgg_Mail = source.DataAgg_Mail;
			destination.NumDocRiferimento = source.NumDocRiferimento;
			destination.DataDocRiferimento = source.DataDocRiferimento;
			destination.Dest_RagioneSociale = source.Dest_RagioneSociale;
			destination.Dest_Indirizzo = source.Dest_Indirizzo;
			destination.Dest_CAP = source.Dest_CAP;
			destination.Dest_Citta = source.Dest_Citta;
			destination.Dest_Provincia = source.Dest_Provincia;
			destination.Dest_Stato = source.Dest_Stato;
			destination.Dest_IsFatturazione = source.Dest_IsFatturazione;
			destination.SpeseExtra = source.SpeseExtra;
			destination.PercSpeseExtra = source.PercSpeseExtra;
			destination.IsAccorpaSconti = source.isAccorpaSconti;
			destination.Valuta = source.valuta;
			destination.Cambio = source.cambio;
			destination.ValidatoDa = source.ValidatoDa;
			destination.IsValidato = source.isValidato;
			destination.ValidatoIl = source.ValidatoIl;
			destination.ValidazioneRimossaDa = source.ValidazioneRimossaDa;
			destination.ValidazioneRimossaIl = source.ValidazioneRimossaIl;
			destination.CAP = source.CAP;
			destination.IdentificativoCliente = source.IdentificativoCliente;
			destination.DataCreaz = source.DataCreaz;
			destination.DataAgg = source.DataAgg;

			if (Context.IsCaricaDTOCausale)
			{
				if (destination.IdCausale != null)
				{
					destination.DTOCausale = _causaleService
						.GetByCondition(x => x.IdCausale == destination.IdCausale.Value, (DTOConnToken)null).FirstOrDefault();
				}
			}

			if (Context.IsCaricaDTOClienteFornitore)
			{
				// The same IdCliente column serves customers and suppliers. The supplier lookup
				// runs first, and the customer is loaded only when no supplier matches, so at most
				// one of DTOFornitore and DTOCliente is filled.
				if (destination.IdCliente != null)
				{
					destination.DTOFornitore = _fornitoreService
						.GetByCondition(x => x.IdCLiente == destination.IdCliente.Value, (DTOConnToken)null).FirstOrDefault();

					if (destination.DTOFornitore == null)
					{
						destination.DTOCliente = _clienteService
							.GetByCondition(x => x.IdCLiente == destination.IdCliente.Value, (DTOConnToken)null).FirstOrDefault();
					}

					// The destination is loaded only inside the IdCliente branch, so a header with
					// no client gets no DTODestinazione even if IdDestinazione is set.
					if (destination.IdDestinazione != null)
					{
						destination.DTODestinazione = _destinazioneService
							.GetByCondition(x => x.idDestinazione == destination.IdDestinazione.Value, (DTOConnToken)null)
							.FirstOrDefault();
					}
				}
			}

			if (Context != null && Context.IsIncludiMovimentoMagazzinoDettaglio)
			{
				// With IsCaricaDettaglioSoloConBarcode, only rows that have a barcode are loaded.
				// LockMovimentoMagazzino uses this to work only with scanned rows.
				destination.DTOMovimentoMagazzinoDettagli = Context.IsCaricaDettaglioSoloConBarcode
					? _movimentoMagazzinoDettaglioService.GetByCondition(x => x.IdTestata == destination.Id && x.Barcode != null, (DTOConnToken)null)
					: _movimentoMagazzinoDettaglioService.GetByCondition(x => x.IdTestata == destination.Id, (DTOConnToken)null);
			}

			return true;
		}

		/// <summary>
		/// Saves a movement as one header per causale returned by GetByIdRecursive for
		/// dtoEntity.IdCausale. Each header is written in its own context. From the second pass on,
		/// the header saved just before gets IdTestataRiferimento pointing at the new one, and the
		/// new header receives a fresh number from its causale's bollettario. The return value is
		/// the first header's id, or null when the causale list is empty. IdCausale must have a
		/// value, because .Value throws otherwise. Example: causali [A, B] and Id 0 produce headers
		/// 101 (A) and 102 (B); 101 then points to 102, and 101 is returned.
		/// </summary>
		public int? Insert(DTOMovimentoMagazzino dtoEntity)
		{
			// Runs the data-annotation checks before anything is written. This includes
			// OnValidation, so a DDT over the customer's credit limit stops here.
			AnnotationValidation(dtoEntity);
			int? idTestataChiusura = null;
			int? idTestataPrecedente = null;
			int count = 0;
			var listCausaliSecondarie = _causaleService.GetByIdRecursive(dtoEntity.IdCausale.Value);
			foreach (var dtoCausale in listCausaliSecondarie)
			{
				using (var velroVelModelContext = GetVelroVelModelContext())
				{

					count++;

					// On the first pass idTestataPrecedente is still null, so no row matches and
					// dataInsertIn is null. Later passes load the previous header into this
					// context, which lets its change below be saved by the SaveChanges that
					// follows.
					var dataInsertIn = velroVelModelContext.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == idTestataPrecedente);

					int idTestata;
					// A positive Id supplied by the caller is kept only for the first header.
					// CreaDocumentoFromCollo and CreatePerEvasioneOrdineCliente pre-allocate ids
					// through GetNewId for this reason. Every later header always gets a new id.
					if (dtoEntity?.Id == null
						|| dtoEntity.Id <= 0
						|| count > 1)
					{
						idTestata = velroVelModelContext.GetNewId("dbo", "tabTestateMagazzino", "IdTestata");
					}
					else
					{
						idTestata = dtoEntity.Id;
					}

					idTestataPrecedente = idTestata;

					var testataMagDest = new tabTestateMagazzino();
					// FillDBfromDTO copies the caller's IdCausale and IdTestataRiferimento, so
					// both are overwritten right after with this pass's causale and -1.
					FillDBfromDTO(dtoEntity, testataMagDest);
					testataMagDest.IdTestata = idTestata;
					testataMagDest.IdCausale = dtoCausale.Id;
					testataMagDest.IdTestataRiferimento = -1;

					// A causale whose IsMagDestinazionePrincipale is true swaps the two warehouses
					// for its header. Example: starting warehouse 1 and destination 2 become
					// starting 2 and destination 1. False or null keeps the order, and the swap is
					// always taken from dtoEntity, not from the previous header.
					if (dtoCausale.IsMagDestinazionePrincipale != null) // Inversione magazzini
					{
						if (dtoCausale.IsMagDestinazionePrincipale.Value)
						{
							testataMagDest.IdMagazzinoPartenza = dtoEntity.IdMagazzinoDestinazione;
							testataMagDest.IdMagazzinoDestinazione = dtoEntity.IdMagazzinoPartenza;
						}
					}

					if (count == 1)
					{
						idTestataChiusura = idTestata;
					}

					if (dataInsertIn != null)
					{
						dataInsertIn.IdTestataRiferimento = idTestata;

						// A new BollettarioService is created here instead of reusing
						// _bollettarioService. The lookup uses the current-warehouse option and
						// not the header's own warehouse.
						var bollettario = new BollettarioService(OptionManagerIdentifier).GetBollettario(new DTOSearchBollettario
						{
							idCausale = dtoCausale.Id,
							idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue
						});

						var numeroDocumento = _bollettarioService.GetNuovoNumeroDocumento(bollettario.ID, dtoCausale.Id);

						testataMagDest.NumeroDocumento = numeroDocumento;
						testataMagDest.NumeroDocumentoRiferimento = numeroDocumento.ToString();
						testataMagDest.NumDocRiferimento = numeroDocumento.ToString();


					}

					velroVelModelContext.tabTestateMagazzino.Add(testataMagDest);

					// The header is saved before its rows are added, and this save also writes the
					// back-link set on dataInsertIn.
					velroVelModelContext.SaveChanges();

					// The caller's detail DTOs are reused and changed on every pass. After Insert
					// returns, each one carries the id and warehouse of the last header written.
					foreach (DTOMovimentoMagazzinoDettaglio dtoDettaglioMagazzino in dtoEntity.DTOMovimentoMagazzinoDettagli)
					{
						var dbDettaglioMagazzino = new tabDettaglioMagazzino();
						dtoDettaglioMagazzino.IdDTOMovimentoMagazzino = idTestata;
						// Each row takes the header's starting warehouse, after any swap, instead
						// of the value the caller gave.
						dtoDettaglioMagazzino.IdMagazzino = testataMagDest.IdMagazzinoPartenza;
						_movimentoMagazzinoDettaglioService.FillDBfromDTO(dtoDettaglioMagazzino, dbDettaglioMagazzino);

						dbDettaglioMagazzino.IdDettaglio =
							velroVelModelContext.GetNewId("dbo", "tabDettaglioMagazzino", "IdDettaglio");

						// Rows of the first header record their own new id in IdPrecedente. Rows
						// of later headers store that value as IdDettaglioRiferimento.
						// IdPrecedente is only set on the first pass, so with three causali the
						// rows of the second and third headers both point back to the first
						// header's rows.
						if (dataInsertIn != null)
						{
							dbDettaglioMagazzino.IdDettaglioRiferimento = dtoDettaglioMagazzino.IdPrecedente ?? -1;
						}
						else
						{
							dtoDettaglioMagazzino.IdPrecedente = dbDettaglioMagazzino.IdDettaglio;

						}

						velroVelModelContext.tabDettaglioMagazzino.Add(dbDettaglioMagazzino);
					}

					velroVelModelContext.SaveChanges();

					// Recomputes the header totals from the rows just saved. This replaces any
					// totals the caller had put on the DTO.
					AggiornaTotaliTestata(idTestata);
				}
			}

			return idTestataChiusura;
		}

		/// <summary>
		/// Deletes a movement and puts the orders it fulfilled back to open. Rows with a barcode,
		/// an order number and an order row have their picking records deleted, and their order
		/// rows reset to not fulfilled with zero delivered or arrived quantity. The order headers
		/// they belong to go back to state "A". Every change is pending in one context until the
		/// single SaveChanges at the end, so any exception thrown along the way leaves the database
		/// untouched.
		/// </summary>
		public void Remove(int id)
		{
			using (var context = GetVelroVelModelContext())
			{
				var testataMagazzino = context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == id);
				if (testataMagazzino == null)
				{
					throw new FwkException(
						$"Non esiste nessun movimento di magazzino con id {id}",
						-103);
				}

				// The client record decides which order tables are touched. The customer/contact
				// check comes first, so a record flagged as both customer and supplier is handled
				// as a customer. A record that is none of these skips order handling entirely.
				var clienteFornitore = context.tabClienti.FirstOrDefault(x => x.IdCLiente == testataMagazzino.IdCliente);
				if (clienteFornitore == null)
				{
					throw new FwkException(
						"Il cliente specificato non esiste." + $" Id cliente: {testataMagazzino.IdCliente}",
						-43);
				}

				// Per le testate dei movimenti, evase tramite picking, il numero ordine e riga sono sempre compilati
				// La riga dell'ordine è la chiave nel picking, quindi devo cancellare da li le righe
				// Poi devo recuperare l'ordine(testata solo se il seriale è null) e aggiornarlo come lo sono arrivate tutte le righe, quindi aperto.
				var testataDettagliOridiniPickingDaEliminare = context.tabDettaglioMagazzino
					.Where(x => x.IdTestata == id).ToList();

				foreach (var itemToDelete in testataDettagliOridiniPickingDaEliminare)
				{
					if (!string.IsNullOrEmpty(itemToDelete.Barcode))
					{
						if (itemToDelete.NumeroOrdine != null && itemToDelete.RigaOrdine != null)
						{
							if (clienteFornitore.Cliente || clienteFornitore.Contatto)
							{

								var ordiniClePickings = context.tabDettaglioOrdiniClientePicking
									.Where(x => x.IdRigaOrdine == itemToDelete.RigaOrdine);

								foreach (var ordineClePicking in ordiniClePickings)
								{
									context.Entry(ordineClePicking).State = System.Data.Entity.EntityState.Deleted;
								}

								var dettaglioOrdiniCliente = context.tabDettaglioOrdiniCliente.FirstOrDefault(x =>
									x.idOrdine == itemToDelete.NumeroOrdine && x.idRiga == itemToDelete.RigaOrdine);

								if (dettaglioOrdiniCliente == null)
								{
									throw new FwkException(
										string.Format("{0} non trovato/a con id: {1}.", nameof(tabDettaglioOrdiniCliente),
											itemToDelete.RigaOrdine), -105);
								}

								// Reverting the order row requires that it exists. A missing row
								// throws -105 and cancels the whole deletion.
								dettaglioOrdiniCliente.Evasa = "N";
								dettaglioOrdiniCliente.Consegnato = 0;
							}
							else if (clienteFornitore.Fornitore)
							{
								var ordiniFornPickings = context.tabDettaglioOrdiniFornitorePicking
									.Where(x => x.IdRigaOrdine == itemToDelete.RigaOrdine);
								foreach (var ordineFornPicking in ordiniFornPickings)
								{
									context.Entry(ordineFornPicking).State = System.Data.Entity.EntityState.Deleted;
								}

								var dettaglioOrdiniFornitore = context.tabDettaglioOrdiniFornitore.FirstOrDefault(x =>
									x.idOrdine == itemToDelete.NumeroOrdine && x.idRiga == itemToDelete.RigaOrdine);

								if (dettaglioOrdiniFornitore == null)
								{
									throw new FwkException(
										string.Format("{0} non trovato/a con id: {1}.", nameof(tabDettaglioOrdiniFornitore),
											itemToDelete.RigaOrdine), -105);
								}

								dettaglioOrdiniFornitore.Evasa = "N";
								dettaglioOrdiniFornitore.Arrivato = 0;
							}
						}
					}
				}

				// Order numbers are taken from every row of the movement, including rows without a
				// barcode. Null, 0 and -1 are skipped as "no order".
				var testateDaAggiornare = testataDettagliOridiniPickingDaEliminare.Select(x => x.NumeroOrdine).Distinct();

				if (testateDaAggiornare.Any())
				{
					foreach (var idTestata in testateDaAggiornare)
					{
						if (!(idTestata == null || idTestata == 0 || idTestata == -1))
						{
							if (clienteFornitore.Cliente || clienteFornitore.Contatto)
							{
								var testataControllo = context.tabTestateOrdiniCliente.FirstOrDefault(x => x.IdOrdine == idTestata);
								if (testataControllo == null)
								{
									throw new FwkException(
										string.Format("{0} non trovato/a con id: {1}.", nameof(tabTestateOrdiniCliente),
											idTestata), -105);
								}

								testataControllo.Stato = "A";
							}
							else if (clienteFornitore.Fornitore)
							{
								var testataControllo = context.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == idTestata);
								if (testataControllo == null)
								{
									throw new FwkException(
										string.Format("{0} non trovato/a con id: {1}.", nameof(tabTestateOrdiniFornitore)
											, idTestata), -105);
								}

								testataControllo.Stato = "A";
							}
						}
					}
				}

				context.tabDettaglioMagazzino.RemoveRange(testataDettagliOridiniPickingDaEliminare);

				// The header is read again before removal. When it is gone, the method returns
				// without saving, which discards the deletions prepared above.
				var testataDaRimuovere = context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == id);
				if (testataDaRimuovere == null)
				{
					return;
				}

				context.tabTestateMagazzino.Remove(testataDaRimuovere);
				context.SaveChanges();
			}
		}

		/// <summary>
		/// Rewrites the header from the DTO. Changing IdCausale or either warehouse is refused with
		/// -104, because the stored rows depend on them. Detail rows are not touched. AddOrUpdate
		/// matches on the key IdTestata and overwrites every mapped column with the fully filled
		/// new entity.
		/// </summary>
		public void Update(DTOMovimentoMagazzino dtoEntity)
		{
			AnnotationValidation(dtoEntity);
			using (var velroVelModelContext = GetVelroVelModelContext())
			{
				var dbEntity = velroVelModelContext.tabTestateMagazzino
					.FirstOrDefault(x => x.IdTestata == dtoEntity.Id);

				if (dbEntity == null)
				{
					throw new FwkException(string.Format("Non esiste nessun movimento di magazzino con id {0}",
							dtoEntity.Id.ToString()),
						-103);
				}

				if (dbEntity.IdCausale == dtoEntity.IdCausale &&
					dbEntity.IdMagazzinoPartenza == dtoEntity.IdMagazzinoPartenza &&
					dbEntity.IdMagazzinoDestinazione == dtoEntity.IdMagazzinoDestinazione)
				{
					var tabTestateMagazzino = new tabTestateMagazzino
					{
						IdTestata = dtoEntity.Id,
					};

					// These assignments change the caller's DTO as well as the saved row.
					dtoEntity.DataAgg = DateTime.Now;
					dtoEntity.UtenteUltimoAccesso = FwkMessage.NoUser;
					FillDBfromDTO(dtoEntity, tabTestateMagazzino);
					velroVelModelContext.tabTestateMagazzino.AddOrUpdate(tabTestateMagazzino);


					velroVelModelContext.SaveChanges();
					return;
				}

				throw new FwkException(
					"Non posso aggiornare il movimento di magazzino perchè si sta tentando di cambiare almeno uno dei seguenti valori: IdCausale, IdMagazzinoPartenza, IdMagazzinoDestinazione.",
					-104);
			}

		}

		/// <summary>
		/// Returns null when no header has this id. Related data loads according to this service's
		/// Context flags.
		/// </summary>
		public DTOMovimentoMagazzino GetById(int id)
		{
			return
				GetByCondition(
						x => x.IdTestata == id, (DTOConnToken)null)
					.FirstOrDefault();
		}

		/// <summary>
		/// Sets the header totals from its detail rows in one query. Grouping by the constant 1
		/// puts all rows in one group, so the three sums come back together. If the header or its
		/// rows are missing, nothing is changed. Example: rows with TotaleNettoSconto/Imponibile of
		/// 122/100 and 61/50 give TotIvato 183, TotImponibile 150 and TotIva 33. The sums run in
		/// SQL, so a row with either value NULL adds nothing to TotIva.
		/// </summary>
		public void AggiornaTotaliTestata(int idTestata)
		{
			using (var db = GetVelroVelModelContext())
			{

				// Recupera il documento della testata
				var testata = db.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == idTestata);

				if (testata == null)
				{
					return;
				}

				var totali = db.tabDettaglioMagazzino
					.Where(p => p.IdTestata == idTestata)
					.GroupBy(p => 1)
					.Select(g => new
					{
						TotImporto = g.Sum(x => x.TotaleNettoSconto) ?? 0,
						TotImponibile = g.Sum(x => x.Imponibile) ?? 0,
						TotIva = g.Sum(x => x.TotaleNettoSconto - x.Imponibile) ?? 0
					})
					.FirstOrDefault();

				if (totali == null)
				{
					return;
				}

				testata.TotImponibile = totali.TotImponibile;
				testata.TotIvato = totali.TotImporto;
				testata.TotIva = totali.TotIva;
				db.Entry(testata).State = System.Data.Entity.EntityState.Modified;
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Takes the next IdTestata through a short-lived context. It is used to fix a header id
		/// before Insert writes the header.
		/// </summary>
		public int GetNewId()
		{
			using (var context = GetVelroVelModelContext())
			{
				return context.GetNewId("dbo", "tabTestateMagazzino", "idTestata");
			}
		}

		/// <summary>
		/// Builds and saves a movement from a scanned package (collo): one detail row per package
		/// line, priced through Importo and costed through PrezzoAcquistoRetailService. It returns
		/// "number - date - bollettario - id", leaving out empty parts, or null when Insert
		/// returned no id. Printing runs only when IsEseguiStampa is set.
		/// ValidaMovimentoMagazzinoByCausale runs first, so a missing client or causale stops the
		/// call before any number is taken.
		/// </summary>
		public string CreaDocumentoFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
		{
			AnnotationValidation(dtoCreaDocumentoDaCollo);
			DTOValidazioneDocumentoResponse dtoValidazioneDocumentoResponse =
				ValidaMovimentoMagazzinoByCausale(dtoCreaDocumentoDaCollo);
			if (dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli == null ||
				!dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli.Any())
			{
				throw new FwkException($"Valorizzare il campo: {nameof(dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)}",
					-76);
			}
			var bollettarioService = new BollettarioService(OptionManagerIdentifier);
			// The bollettario is chosen by causale and current warehouse, and the new document
			// number comes from it. A causale of null is passed as -1.
			var dtoBollettario = bollettarioService.GetBollettario(
				new DTOSearchBollettario
				{
					idCausale = dtoCreaDocumentoDaCollo.IdCausale ?? -1,
					idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue
				});
			var progressivoDocumento =
				_bollettarioService.GetNuovoNumeroDocumento(dtoBollettario.ID, dtoCreaDocumentoDaCollo.IdCausale ?? -1);
			// Starting warehouse priority is the package's own value, then the causale's value
			// when it is neither null nor -1, then the current warehouse. The destination below
			// follows the same priority, except that its final fallback is -1.
			int idMagazzinoPartenza = OptionManagerService.IdMagazzinoCorrente.OptionValue;
			if (dtoCreaDocumentoDaCollo.DtoCollo.IdMagazzinoPartenza != null)
			{
				idMagazzinoPartenza = dtoCreaDocumentoDaCollo.DtoCollo.IdMagazzinoPartenza.Value;
			}
			else
			{
				if (dtoValidazioneDocumentoResponse.DTOCausale.IdMagazzinoPartenza != null
					&& dtoValidazioneDocumentoResponse.DTOCausale.IdMagazzinoPartenza != -1)
				{
					idMagazzinoPartenza = dtoValidazioneDocumentoResponse.DTOCausale.IdMagazzinoPartenza.Value;
				}
			}
			int idMagazzinoDestinazione = -1;
			if (dtoCreaDocumentoDaCollo.DtoCollo.IdMagazzinoDestinazione != null)
			{
				idMagazzinoDestinazione = dtoCreaDocumentoDaCollo.DtoCollo.IdMagazzinoDestinazione.Value;
			}
			else
			{
				if (dtoValidazioneDocumentoResponse.DTOCausale.IdMagazzinoDestinazione != null
					&& dtoValidazioneDocumentoResponse.DTOCausale.IdMagazzinoDestinazione != -1)
				{
					idMagazzinoDestinazione = dtoValidazioneDocumentoResponse.DTOCausale.IdMagazzinoDestinazione.Value;
				}
			}
			// The id is taken here, so Insert keeps it for the first header. The reference date is
			// stored as dd/MM/yyyy text, while the invoice date stays a DateTime.
			var dtoMovimentoMagazzino = new DTOMovimentoMagazzino
			{
				Id = GetNewId(),
				IdCliente = dtoCreaDocumentoDaCollo.DtoCollo.IdCliente,
				IdMagazzinoPartenza = idMagazzinoPartenza,
				IdMagazzinoDestinazione = idMagazzinoDestinazione,
				IdCausale = dtoCreaDocumentoDaCollo.IdCausale,
				NumeroDocumento = progressivoDocumento,
				DataDocumento = DateTime.Today,
				NumDocRiferimento = dtoCreaDocumentoDaCollo?.NumeroDocumentoDDT,
				DataDocRiferimento = dtoCreaDocumentoDaCollo.DataDocumentoDDT?.ToString("dd/MM/yyyy"),
				NumeroFatturaRiferimento = dtoCreaDocumentoDaCollo?.NumeroDocumentoFattura,
				DataFatturaRiferimento = dtoCreaDocumentoDaCollo.DataDocumentoFattura?.Date,
				IdListino = dtoValidazioneDocumentoResponse.IdListino,
				Bollettario = dtoBollettario.Bollettario,
				Valuta = dtoValidazioneDocumentoResponse.DTOCliente?.Valuta
			};

			decimal TotaleIvato = 0;
			decimal TotaleImponibile = 0;
			decimal TotaleIva = 0;
			// Row numbers step by 5: the first line is row 5, the next row 10, and so on.
			int riga = 5;
			foreach (DTOColloDettaglio dtoColloDettaglio in dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)
			{
				DTOArticolo dtoArticolo = _articoloService.GetByBarcode(dtoColloDettaglio.Barcode).FirstOrDefault();
				// The article is the first match for the barcode. Both the article and the barcode
				// record must exist, or the whole document is refused before anything is saved.
				if (dtoArticolo == null)
				{
					throw new FwkException("Articolo non trovato. Id/Barcode: {0}",
						-33);
				}

				DTOBarcode dtoBarcode = _barcodeService.GetByBarcodeLight(dtoColloDettaglio.Barcode);
				if (dtoBarcode == null)
				{
					throw new FwkException(String.Format("Il barcode {0} non esiste", dtoColloDettaglio.Barcode),
						-32);
				}
				

				var dtoAliquotaIva = _aliquotaIvaService.GetAliquota(dtoArticolo.Id, null);

				// Importo receives the quantity, gross and net price, four discounts and the VAT
				// code, and it supplies all the amounts of the row. The Quantita.Value cast throws
				// if the package line has no quantity.
				Importo.Importo importo = new Importo.Importo(OptionManagerIdentifier,
										(decimal)dtoColloDettaglio.Quantita.Value,
										(decimal?)(dtoColloDettaglio.Prezzo ?? 0),
										(decimal?)(dtoColloDettaglio.PrezzoNettoIva ?? 0),
										(decimal)(dtoColloDettaglio.Sconto1 ?? 0),
										(decimal)(dtoColloDettaglio.Sconto2 ?? 0),
										(decimal)(dtoColloDettaglio.Sconto3 ?? 0),
										(decimal)(dtoColloDettaglio.Sconto4 ?? 0),
										dtoAliquotaIva.Codice,
										true,
										ScontoRicarico.Sconto);

                var puac = new PrezzoAcquistoRetailService(OptionManagerIdentifier);

                Importo.Importo PuAc = puac.CalcolaPrezzoAcquisto(new DTOCalcolaPrezzoAcquisto()
                {
                    IdArticolo = dtoBarcode.IdArticolo,
                    IdVariante1 = dtoBarcode.IdVariante1,
                    IdVariante2 = dtoBarcode.IdVariante2,
                    IdVariante3 = dtoBarcode.IdVariante3,
                    Quantity = (decimal)dtoColloDettaglio.Quantita
                });

                DTOMovimentoMagazzinoDettaglio dtoMovimentoMagazzinoDettaglio = new DTOMovimentoMagazzinoDettaglio
				{
					IdDTOMovimentoMagazzino = dtoMovimentoMagazzino.Id,
					IdMagazzino = idMagazzinoPartenza,
					Riga = riga,
					Barcode = dtoColloDettaglio.Barcode,
					IdArticolo = dtoArticolo.Id,
					Descrizione = dtoArticolo.Descrizione,
					UM = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
					PrezzoVendita = (double)importo.PrezzoLordoUnitario,
					PrezzoVenditaNettoIva = (double)importo.PrezzoImponibileUnitario,
					AliquotaIva = (double)dtoAliquotaIva.AliquotaIva,
					CodiceIva = dtoAliquotaIva.Codice,
					Sconto1 = dtoColloDettaglio.Sconto1,
					Sconto2 = dtoColloDettaglio.Sconto2,
					Sconto3 = dtoColloDettaglio.Sconto3,
					Sconto4 = dtoColloDettaglio.Sconto4,
					Quantita = (decimal)dtoColloDettaglio.Quantita,
					Totale = (double)importo.TotaleImportoIvatoScontoOrRicarico,
					ImportoSconto = (double)importo.ScontoSuImportoIvatoScontoOrRicarico,
					TotaleNettoSconto = (double)importo.TotaleImportoIvato,
					Iva = (double)importo.IvaSuImportoIvatoScontoOrRicarico,
					Imponibile = (double)importo.BaseImponibile,
					CostoImponibile = (double?)(PuAc.PrezzoImponibileUnitario ?? 0),
					CostoImporto = (double?)(PuAc.PrezzoLordoUnitario ?? 0),
					CostoCodiceIva = PuAc.CodiceIva,
					CostoSconto1 = (double?)(PuAc.Sconto1 ),
					CostoSconto2 = (double?)(PuAc.Sconto2 ),
					CostoSconto3 = (double?)(PuAc.Sconto3 ),
					CostoSconto4 = (double?)(PuAc.Sconto4 ),
					UM2 = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
					Volume = dtoArticolo.Volume,
					Peso = dtoArticolo.Peso,
					Quantita2 = (decimal)dtoColloDettaglio.Quantita,
					Note = dtoValidazioneDocumentoResponse.DescrizioneListino,
					ScontiPersonalizzati = "0"
				};

				dtoMovimentoMagazzino.DTOMovimentoMagazzinoDettagli.Add(dtoMovimentoMagazzinoDettaglio);
				// These running totals use Totale, but Insert later overwrites the header totals
				// with AggiornaTotaliTestata, which sums TotaleNettoSconto and Imponibile from the
				// saved rows.
				TotaleImponibile += (decimal)(dtoMovimentoMagazzinoDettaglio.Imponibile ?? 0);
				TotaleIva += (decimal)(dtoMovimentoMagazzinoDettaglio.Iva ?? 0);
				TotaleIvato += (decimal)(dtoMovimentoMagazzinoDettaglio.Totale ?? 0);
				riga += 5;
			}

			dtoMovimentoMagazzino.TotImponibile = (double)TotaleImponibile;
			dtoMovimentoMagazzino.TotIva = (double)TotaleIva;
			dtoMovimentoMagazzino.TotIvato = (double)TotaleIvato;
			var idTestata = Insert(dtoMovimentoMagazzino);
			if (idTestata == null)
			{
				return null;
			}
			// The parameter order (number, date, bollettario, id) is shared by the print call and
			// the returned string. Null or empty parts are dropped only from the returned string.
			string[] parameters = new string[] {
				dtoMovimentoMagazzino.NumeroDocumento?.ToString(),
				dtoMovimentoMagazzino.DataDocumento?.ToString("dd/MM/yyyy"),
				dtoMovimentoMagazzino.Bollettario,
				idTestata.ToString()
			};
			if (dtoCreaDocumentoDaCollo.IsEseguiStampa)
			{
				_commonService.StampaDocumento(dtoCreaDocumentoDaCollo, idTestata.Value, parameters);
			}
			return string.Join(" - ", parameters.Where(x => !string.IsNullOrEmpty(x)).Select(x => x));
		}

		/// <summary>
		/// Describes this document type for the mobile "create document" screen. It gives the
		/// allowed causali, the default causale, the printers and reports, and the default copies,
		/// printer and report, which come from options.
		/// </summary>
		public DTOInfoCreaDocumento GetInfoPerCreaDocumento()
		{
			DTOInfoCreaDocumento result = new DTOInfoCreaDocumento();
			result.IsDocumentoCliente = true;
			result.IsDocumentoFornitore = true;
			result.TipoDocumento = TipoDocumento.MovimentoMagazzino;
			result.EtichettaPulsante = "Movimento di magazzino";
			result.Operazione = PermessiUtente.kDueRetailMobile_CreaDocumento_ConsentiTastoMovMagCli;
			result.NumeroCopiePredefinito =
				OptionManagerService.DueRetailMobile_CreaDocumento_NumeroCopieMovimentoMagazzino.OptionValue;
			// Lists management causali that are not hidden and excludes ids 1000 and 1001, ordered
			// by TipoCausale.
			result.DTOCausali = _causaleService
				.GetByCondition(
					x => x.IdCausale != 1001 && x.IdCausale != 1000
																   && x.Gestionale == true && (x.Nascosta == null || x.Nascosta == false), (DTOConnToken)null)
				.OrderBy(x => x?.TipoCausale).ToList();
			result.DTOCausalePredefinita =
				_causaleService.GetByCondition(x => x.Magazzino && x.isPredefinita == true, (DTOConnToken)null).FirstOrDefault();
			result.DTOStampanti = _stampanteService.GetStampantiSO();
			result.DTOStampantePredefinita = new DTOStampante
				{ NomeStampante = OptionManagerService.DueRetailMobile_CreaDocumento_StampanteMovimentoMagazzino.OptionValue };
			result.DTOReports = new ReportService(OptionManagerIdentifier, new DTOStampanteReportInput
			{
				IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
				IdUtente = OptionManagerIdentifier.IdUtente ?? 0
			}).GetReportsByTipoDocumento(TipoDocumento.MovimentoMagazzino);
			result.DTOReportPredefinito = new DTOReport
			{
				NomeReport = OptionManagerService.DueRetailMobile_CreaDocumento_ReportMovimentoMagazzino.OptionValue,
				DescrizioneReport =
					ReportService.GetDescrizioneReportFromName(
						OptionManagerService.DueRetailMobile_CreaDocumento_ReportMovimentoMagazzino.OptionValue,
						TipoDocumento.MovimentoMagazzino)
			};
			return result;
		}

		/// <summary>
		/// Writes the warehouse movement that goes with an invoice. It uses the secondary causale
		/// of the invoice's causale and copies the header and every invoice row. It returns the
		/// first header id, or -1 when Insert gives none. A missing causale is refused with -41.
		/// </summary>
		public int InsertPerFattura(DTOFattura dtoFattura)
		{
			if (dtoFattura.IdCausale == null)
			{
				throw new FwkException("Valorizzare la causale",
					-41);
			}
			var causaleService = _causaleService;
			DTOCausale causaleSecondaria = causaleService.GetCausaleSecondaria(dtoFattura.IdCausale.Value);

			string valuta = null;
			using (var db = GetVelroVelModelContext())
			{
				var cliente = db.tabClienti.FirstOrDefault(x=>x.IdCLiente == (dtoFattura.IdCliente??-1));
				valuta = cliente?.Valuta;
			}
			
			// Both warehouses are set to the invoice's starting warehouse. Id is left at its
			// default, so Insert takes a new id for the first header.
			var dtoMovimentoMagazzino = new DTOMovimentoMagazzino
			{
				IdTestataRiferimento = -1,
				IdMagazzinoPartenza = dtoFattura.IdMagazzinoPartenza,
				IdMagazzinoDestinazione = dtoFattura.IdMagazzinoPartenza,
				IdOperatore = dtoFattura.IdUtente_Creazione,
				IdPagamento = dtoFattura.IdPagamento,
				IdBanca = dtoFattura.IdBanca,
				IdCliente = dtoFattura.IdCliente,
				IdDestinazione = dtoFattura.IdDestinazione,
				IdCassa = dtoFattura.IdCassa,
				IdCausale = causaleSecondaria.Id,
				ForzaListinoTestata = dtoFattura.ForzaListinoTestata,
				Bollettario = dtoFattura.Bollettario,
				IdAgente = dtoFattura.IdAgente,
				IdOrdineConsegna = -1
			};
			// The header is marked DDT when the secondary causale is a sale, a DDT or an invoice
			// causale. That flag turns on the credit-limit check in OnValidation during Insert.
			dtoMovimentoMagazzino.DDT = causaleSecondaria.FlagVendita || causaleSecondaria.Ddt || causaleSecondaria.Fatture;
			dtoMovimentoMagazzino.NumeroDocumento = dtoFattura.NumeroDocumento;
			dtoMovimentoMagazzino.DataDocumento = dtoFattura.DataDocumento;
			dtoMovimentoMagazzino.NumeroDocumentoRiferimento = dtoFattura.NumeroDocumentoFornitore;
			// The supplier document date is stored as text through the default ToString, so its
			// format follows the current culture.
			string fk = dtoFattura.DataDocumentoFornitore.ToString();
			dtoMovimentoMagazzino.DataDocRiferimento = fk;
			dtoMovimentoMagazzino.Referente = dtoFattura.Referente;
			dtoMovimentoMagazzino.Oggetto = dtoFattura.Oggetto;
			dtoMovimentoMagazzino.Note = dtoFattura.Note;
			dtoMovimentoMagazzino.IdListino = dtoFattura.IdListino;
			// When the invoice has no discount-list id, it becomes 0 here, which also replaces the
			// default of 1 used in FillDBfromDTO.
			dtoMovimentoMagazzino.IdScontoListini = (int?)dtoFattura.IdScontoListini ?? 0;
			dtoMovimentoMagazzino.Sconto1 = dtoFattura.Sconto1;
			dtoMovimentoMagazzino.Sconto2 = dtoFattura.Sconto2;
			dtoMovimentoMagazzino.Sconto3 = dtoFattura.Sconto3;
			dtoMovimentoMagazzino.Sconto4 = dtoFattura.Sconto4;
			dtoMovimentoMagazzino.DataCreaz = DateTime.Now;
			dtoMovimentoMagazzino.DataAgg = DateTime.Now;
			dtoMovimentoMagazzino.AggiornaPrezziAcquisto = false;
			dtoMovimentoMagazzino.Dest_RagioneSociale = dtoFattura.RagioneSociale1;
			dtoMovimentoMagazzino.Dest_Indirizzo = dtoFattura.Indirizzo;
			dtoMovimentoMagazzino.Dest_CAP = dtoFattura.CAP;
			dtoMovimentoMagazzino.Dest_Citta = dtoFattura.Paese;
			dtoMovimentoMagazzino.Dest_Provincia = dtoFattura.Provincia;
			dtoMovimentoMagazzino.Dest_Stato = dtoFattura.Stato;
			dtoMovimentoMagazzino.Valuta = valuta;
			dtoMovimentoMagazzino.Cambio = 1;
			dtoMovimentoMagazzino.UtenteUltimoAccesso = dtoFattura.UtenteUltimoAccesso;

			
			// Links the movement to the invoice header. The detail rows are linked through
			// IdDettaglioFattura.
			dtoMovimentoMagazzino.IdFatturaRiferimento = dtoFattura.IdTestata;
			DTOMovimentoMagazzino dtoMovimentoMagazzino1 = dtoMovimentoMagazzino;
			foreach (DTOFatturaDettaglio dtoFatturaDettaglio in dtoFattura.DTOFatturaDettagli)
			{
				var dtoMovimentoMagazzinoDettaglio = new DTOMovimentoMagazzinoDettaglio
				{
					IdMagazzino = dtoFatturaDettaglio.IdMagazzino,
					Barcode = dtoFatturaDettaglio.BarCode,
					Descrizione = dtoFatturaDettaglio.Descrizione,
					UM = dtoFatturaDettaglio.UM,
					PrezzoVendita = dtoFatturaDettaglio.PrezzoVendita,
					PrezzoVenditaNettoIva = dtoFatturaDettaglio.PrezzoVenditaNettoIva,
					Totale = dtoFatturaDettaglio.Totale,
					AliquotaIva = dtoFatturaDettaglio.AliquotaIva,
					Sconto1 = dtoFatturaDettaglio.Sconto1,
					Sconto2 = dtoFatturaDettaglio.Sconto2,
					Sconto3 = dtoFatturaDettaglio.Sconto3,
					Sconto4 = dtoFatturaDettaglio.Sconto4,
					ImportoSconto = dtoFatturaDettaglio.ImportoSconto,
					TotaleNettoSconto = dtoFatturaDettaglio.TotaleNettoSconto,
					Iva = dtoFatturaDettaglio.Iva,
					Imponibile = dtoFatturaDettaglio.Imponibile,
					IdDettaglioFattura = dtoFatturaDettaglio.IdDettaglio,
					IdArticolo = dtoFatturaDettaglio.IdArticolo,
					Riga = dtoFatturaDettaglio.Riga,
					Quantita = (decimal?)dtoFatturaDettaglio.Quantita,
					CodiceIva = dtoFatturaDettaglio.CodiceIva,
					UM2 = dtoFatturaDettaglio.UM2,
					Quantita2 = (decimal?)dtoFatturaDettaglio.Quantita2,
					Annotazioni = dtoFatturaDettaglio.Annotazioni,
					CostoImponibile = dtoFatturaDettaglio.CostoImponibile,
					CostoImporto = dtoFatturaDettaglio.CostoImporto,
					CostoCodiceIva = dtoFatturaDettaglio.CostoCodiceIva,
					CostoSconto1 = dtoFatturaDettaglio.CostoSconto1,
					CostoSconto2 = dtoFatturaDettaglio.CostoSconto2,
					CostoSconto3 = dtoFatturaDettaglio.CostoSconto3,
					CostoSconto4 = dtoFatturaDettaglio.CostoSconto4,
					CostoTotaleImponibile = dtoFatturaDettaglio.CostoTotaleImponibile,
					CostoTotaleIva = dtoFatturaDettaglio.CostoTotaleIva,
					CostoTotaleImporto = dtoFatturaDettaglio.CostoTotaleImporto,
					MarginalitaEuro = dtoFatturaDettaglio.MarginalitaEuro,
					MarginalitaPercen = dtoFatturaDettaglio.MarginalitaPercen
				};
				dtoMovimentoMagazzino1.DTOMovimentoMagazzinoDettagli.Add(dtoMovimentoMagazzinoDettaglio);
			}

			var idTestata = Insert(dtoMovimentoMagazzino1);
			if (idTestata == null)
			{
				return -1;
			}

			return idTestata.Value;
		}

		public DTOValidazioneDocumentoResponse ValidaMovimentoMagazzinoByCausale(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
		{
			var result = new DTOValidazioneDocumentoResponse();
			if(dtoCreaDocumentoDaCollo.DtoCollo.IdCliente == null)
			{
				throw new FwkException($"Valorizzare il campo: {nameof(dtoCreaDocumentoDaCollo.DtoCollo.IdCliente)}",
					-76);
			}

			if (dtoCreaDocumentoDaCollo.IdCausale == null)
			{
				throw new FwkException($"Valorizzare il campo: {nameof(dtoCreaDocumentoDaCollo.IdCausale)}",
					-76);
			}
			result.DTOCausale = _causaleService.GetById(dtoCreaDocumentoDaCollo.IdCausale.Value);
			var enumTipoProfilo = _causaleService.GetProfiloValidazione((ConstCausaliDocumento)dtoCreaDocumentoDaCollo.IdCausale.Value);
			switch (enumTipoProfilo)
			{
				case EnumTipoProfilo.Fornitore:
				{
					result.DTOCliente = _clienteService.GetById(dtoCreaDocumentoDaCollo.DtoCollo.IdCliente.Value);
					if (result.DTOCliente == null)
					{
						throw new FwkException(
							"Il cliente specificato non esiste.", 
							-43);
					}

					result.IdListino = -999;
					result.DescrizioneListino = "Listino Fornitore";
					break;
				}
				case EnumTipoProfilo.Tutti:
				{
					result.DTOCliente = _clienteService.GetCliOrContOrFornById(dtoCreaDocumentoDaCollo.DtoCollo.IdCliente.Value);
					if (result.DTOCliente == null)
					{
						throw new FwkException(
							"Il cliente specificato non esiste.", 
							-43);
					}
					result.IdListino = _listinoVenditaRetailService.GetListinoPredefinito();
					break;
				}
				default:
					throw new ArgumentOutOfRangeException();
			}
			return result;
		}

		/// <summary>
		/// Prepares, but does not save, a DDT header to fulfil a customer order. The id comes from
		/// GetNewId, so a later Insert keeps it. The destination warehouse is the warehouse linked
		/// to the order's client, or -1 when there is none. The document number is taken from the
		/// given bollettario when the DTO is built. Detail rows are left to the caller.
		/// </summary>
		public DTOMovimentoMagazzino CreatePerEvasioneOrdineCliente(int idtestataordinecliente, int idcausale, int Bollettario, int idUtente, int? idPagamento, int? idBanca)
		{
			DTOOrdineCliente testataOrdineCliente = new OrdineClienteService(OptionManagerIdentifier).GetById(idtestataordinecliente);

			MagazzinoService magazzinoService = new MagazzinoService(OptionManagerIdentifier);
			// The HasValue test sits inside the query, so an order with no client matches no
			// warehouse.
			DTOMagazzino dtoMagazzino = magazzinoService.GetByCondition(x => testataOrdineCliente.IdCliente.HasValue && x.idcliente == testataOrdineCliente.IdCliente.Value, (DTOConnToken)null).FirstOrDefault();
			BollettarioService bollettarioService = new BollettarioService(OptionManagerIdentifier);

			var dtoMovimentoMagazzino = new DTOMovimentoMagazzino()
			{
				Id = -1,

				IdCliente = testataOrdineCliente.IdCliente,
				IdDestinazione = testataOrdineCliente.IdDestinazione ?? -1,
				IdOperatore = idUtente,
				IdCassa = -1,
				IdBanca = idBanca ?? -1,
				IdPagamento = idPagamento ?? -1,
				IdMagazzinoPartenza = testataOrdineCliente.IdMagazzino,
				IdMagazzinoDestinazione = dtoMagazzino?.Id ?? -1,
				IdCausale = idcausale,
				NumeroDocumento = bollettarioService.GetNuovoNumeroDocumento(Bollettario, idcausale),

				DataDocumento = DateTime.Today,

				DDT = true,
				IdListino = -1,

				Bollettario = bollettarioService.GetById(Bollettario)?.Bollettario,
				IdScontoListini = 0,
				Sconto1 = 0,
				Sconto2 = 0,
				Sconto3 = 0,
				Sconto4 = 0,
				ForzaListinoTestata = false,
				IdAgente = -1,
				NumeroFatturaRiferimento = "",
				IdOrdineConsegna = -1,
				BollettarioRientroVuoti = "",
				NumeroDocumentoRientroVuoti = -1,
				IdCausaleRientroVuoti = -1,
				AggiornaPrezziAcquisto = false
			};
			using (var db = GetVelroVelModelContext())
			{
				dtoMovimentoMagazzino.Valuta =
					db.tabClienti.FirstOrDefault(x => x.IdCLiente == (testataOrdineCliente.IdCliente ?? -1))?.Valuta;
			}

			using (var ctx = GetVelroVelModelContext())
			{
				dtoMovimentoMagazzino.Id = ctx.GetNewId("dbo", "tabTestateMagazzino", "idTestata");
			}

			return dtoMovimentoMagazzino;
		}

		/// <summary>
		/// Saves a header-only movement for receiving a supplier order. With no rows,
		/// AggiornaTotaliTestata leaves the totals at 0 from FillDBfromDTO. The supplier is stored
		/// in IdCliente. A missing reference date becomes today. Returns the first header id, or
		/// -1.
		/// </summary>
		public int InsertPerEvasioneOrdineFornitore(int idtestataordinefornitore, int idcausale, int Bollettario, int? idMagazzino, int idUtente, DateTime? dataDocumentoRiferimento = null, string numeroDocumentoRiferimento = null, DateTime? dataDocumentoFattura = null, string numeroDocumentoFattura = null)
		{
			DTOOrdineFornitore testataOrdineFornitore = new OrdineFornitoreService(OptionManagerIdentifier).GetById(idtestataordinefornitore);
			BollettarioService bollettarioService = new BollettarioService(OptionManagerIdentifier);
			// Id -1 makes Insert take a new id for the first header.
			var dtoMovimentoMagazzino = new DTOMovimentoMagazzino()
			{
				Id = -1,

				IdCliente = testataOrdineFornitore.IdFornitore,
				IdOperatore = idUtente,
				IdCassa = -1,
				IdBanca = -1,
				IdPagamento = -1,
				IdMagazzinoPartenza = testataOrdineFornitore.IdMagazzino,
				IdMagazzinoDestinazione = -1,
				IdCausale = idcausale,
				NumeroDocumento = bollettarioService.GetNuovoNumeroDocumento(Bollettario, idcausale),

				DataDocumento = DateTime.Today,

				DataDocumentoRiferimento = dataDocumentoRiferimento?.Date ?? DateTime.Now.Date,
				DataFatturaRiferimento = dataDocumentoFattura?.Date,
				NumeroDocumentoRiferimento = numeroDocumentoRiferimento ?? "",
				NumeroFatturaRiferimento = numeroDocumentoFattura ?? "",

				DDT = false,
				IdListino = -1,

				Bollettario = bollettarioService.GetById(Bollettario)?.Bollettario,
				IdScontoListini = 0,
				Sconto1 = 0,
				Sconto2 = 0,
				Sconto3 = 0,
				Sconto4 = 0,
				ForzaListinoTestata = false,
				IdAgente = -1,
				IdOrdineConsegna = -1,
				BollettarioRientroVuoti = "",
				NumeroDocumentoRientroVuoti = -1,
				IdCausaleRientroVuoti = -1,
				AggiornaPrezziAcquisto = false
			};
			using (var db = GetVelroVelModelContext())
			{
				dtoMovimentoMagazzino.Valuta =
					db.tabClienti.FirstOrDefault(x => x.IdCLiente == (testataOrdineFornitore.IdFornitore ?? -1))?.Valuta;
			}

			var idMov = Insert(dtoMovimentoMagazzino);
			if (idMov == null)
			{
				return -1;
			}

			return idMov.Value;
		}

		/// <summary>
		/// Saves a header-only movement for the given client, warehouse and causale, with the
		/// number taken from the given bollettario. It returns Insert's result, which is the first
		/// header id or null.
		/// </summary>
		public int? Insert_Lite(int idcausale, int Bollettario, int idMagazzino, int idUtente, int idCliente, DateTime? dataDocumentoRiferimento = null, string numeroDocumentoRiferimento = null)
		{
			BollettarioService bollettarioService = new BollettarioService(OptionManagerIdentifier);

			var dtoMovimentoMagazzino = new DTOMovimentoMagazzino()
			{
				Id = -1,

				IdCliente = idCliente,
				IdOperatore = idUtente,
				IdCassa = -1,
				IdBanca = -1,
				IdPagamento = -1,
				IdMagazzinoPartenza = idMagazzino,
				IdMagazzinoDestinazione = -1,
				IdCausale = idcausale,
				NumeroDocumento = bollettarioService.GetNuovoNumeroDocumento(Bollettario, idcausale),

				DataDocumento = DateTime.Today,

				DataDocumentoRiferimento = dataDocumentoRiferimento?.Date,
				NumeroDocumentoRiferimento = numeroDocumentoRiferimento ?? "",

				DDT = false,
				IdListino = -1,

				Bollettario = bollettarioService.GetById(Bollettario)?.Bollettario,

				IdScontoListini = 0,
				Sconto1 = 0,
				Sconto2 = 0,
				Sconto3 = 0,
				Sconto4 = 0,
				ForzaListinoTestata = false,
				IdAgente = -1,
				IdOrdineConsegna = -1,
				BollettarioRientroVuoti = "",
				NumeroDocumentoRientroVuoti = -1,
				IdCausaleRientroVuoti = -1,
				AggiornaPrezziAcquisto = false
			};
			using (var db = GetVelroVelModelContext())
			{
				dtoMovimentoMagazzino.Valuta =
					db.tabClienti.FirstOrDefault(x => x.IdCLiente == idCliente)?.Valuta;
			}

			return Insert(dtoMovimentoMagazzino);
		}

		/// <summary>
		/// Validation hook run by AnnotationValidation. Only DDT movements are checked, and null
		/// means no error. The check adds up the rows' TotaleNettoSconto and asks FatturaService
		/// whether that amount exceeds the client's credit limit. If it does, a single error is
		/// returned that shows the remaining and granted credit in the client's currency, or in the
		/// company currency when the client has none.
		/// </summary>
		public override List<ValidationResult> OnValidation(DTOMovimentoMagazzino dtoDDT)
		{
			if (dtoDDT == null)
			{
				return null;
			}

			if (!dtoDDT.DDT)
			{
				return null;
			}

			decimal totaleDDT = 0;
			if (dtoDDT.DTOMovimentoMagazzinoDettagli != null)
			{
				totaleDDT = Convert.ToDecimal(dtoDDT.DTOMovimentoMagazzinoDettagli.Sum(x => x.TotaleNettoSconto));
			}

			FatturaService fatturaService = new FatturaService(OptionManagerIdentifier);
			decimal FidoResiduo;
			decimal FidoAccordato;
			//controllo della validità del fido cliente
			if (fatturaService.IsFidoSuperato(dtoDDT.IdCliente ?? -1, totaleDDT, dtoDDT.IdPagamento ?? -1,
				dtoDDT.IdCausale ?? -1, out FidoResiduo, out FidoAccordato))
			{
				string simbolo = null;
				using (var db = GetVelroVelModelContext())
				{
					simbolo = db.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoDDT.IdCliente.Value)?.Valuta;
					if (string.IsNullOrEmpty(simbolo))
					{
						simbolo = OptionManagerService.ValutaAziendale.OptionValue;
					}
				}
				return new List<ValidationResult> { new ValidationResult(FwkMessage.FidoSuperato(FidoResiduo, FidoAccordato, simbolo)) };
			}
			return null;
		}

		/// <summary>
		/// Clears the lock. A missing header is ignored without error.
		/// </summary>
		public void UnLockMovimentoMagazzino(int idTestata)
		{
			using (var db = GetVelroVelModelContext())
			{
				var tm = db.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == idTestata);
				if (tm != null)
				{
					tm.Locked = string.Empty;
				}

				db.SaveChanges();
			}
		}

		/// <summary>
		/// Marks the header as locked by the user's name and returns it for barcode validation. The
		/// movement is reloaded through a second service whose context includes rows with a
		/// barcode, client or supplier, causale, validated quantities and products. Barcodes
		/// recorded in tabDettaglioMagazzino_Validazione but missing from the rows are then added
		/// as extra, unsaved DTO rows. An unknown or nameless user is refused with -18 before
		/// anything is written.
		/// </summary>
		public DTOMovimentoMagazzino LockMovimentoMagazzino(DTOLockMovimentoMagazzino dtoLockMovimentoMagazzino)
		{
			using (var db = GetVelroVelModelContext())
			{
				var nomeutente = db.tabUtenti.FirstOrDefault(x => x.IDUtente == dtoLockMovimentoMagazzino.IdUtente)?.Nome;
				if (string.IsNullOrEmpty(nomeutente))
				{
					throw new FwkException(
						$"Valorizzare l'utente o utente non valido. {dtoLockMovimentoMagazzino.IdUtente.ToString()}",
						-18);
				}
				var tm = db.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == dtoLockMovimentoMagazzino.IdTestataMovimento);
				if(tm != null)
				{
					tm.Locked = nomeutente;
				}
				db.SaveChanges();
				var movimentoMagazzinoService = new MovimentoMagazzinoService(OptionManagerIdentifier, new MovimentoMagazzinoContext
				{
					IsIncludiMovimentoMagazzinoDettaglio = true,
					IsCaricaDTOClienteFornitore = true,
					IsCaricaDTOCausale = true,
					IsCaricaDettaglioSoloConBarcode = true,
					MovimentoMagazzinoDettaglioContext =
					{
						IsCaricaQtaValidata = true,
						IsCaricaDTOProdotto = true
					}
				});
				var dtoMovimentoMagazzino = movimentoMagazzinoService.GetByCondition(
					x => x.IdTestata == dtoLockMovimentoMagazzino.IdTestataMovimento, (DTOConnToken)null).FirstOrDefault();

				var barcodeDaInserire =  db.tabDettaglioMagazzino_Validazione
					.Where(x => x.Idtestata == dtoLockMovimentoMagazzino.IdTestataMovimento && !string.IsNullOrEmpty(x.Barcode)).Select(x => x.Barcode);
				var barcodeEsistenti = db.tabDettaglioMagazzino.Where(x => x.IdTestata == dtoLockMovimentoMagazzino.IdTestataMovimento && !string.IsNullOrEmpty(x.Barcode)).Select(x => x.Barcode);
				// Except works as a set operation, so each missing barcode appears once even if it
				// was scanned several times.
				var barcodeDaAggiungere  = barcodeDaInserire.ToList().Except(barcodeEsistenti.ToList()).ToList();
				if (barcodeDaAggiungere != null)
				{
					foreach (var barcodeToAdd in barcodeDaAggiungere)
					{
						// Article, description and ordered quantity come from the first validation
						// record for the barcode. QuantitaValidata adds QtaValidata over all its
						// records, for example 2 + 3 = 5 for two scans.
						var barcodeAggiunti = db.tabDettaglioMagazzino_Validazione.FirstOrDefault(x =>
							x.Idtestata == dtoLockMovimentoMagazzino.IdTestataMovimento && x.Barcode == barcodeToAdd);
						var item = new DTOMovimentoMagazzinoDettaglio
						{
							Barcode = barcodeToAdd,
							DTOProdotto = new ProdottoService(OptionManagerIdentifier).ValorizzaDTOProdotto(barcodeToAdd),
							IdArticolo = barcodeAggiunti.IdArticolo,
							Descrizione = barcodeAggiunti.Descrizione,
							IdDTOMovimentoMagazzino = barcodeAggiunti.Idtestata,
							Quantita = barcodeAggiunti.QtaOrdinata,
							QuantitaValidata = db.tabDettaglioMagazzino_Validazione
								.Where(x => x.Idtestata == dtoLockMovimentoMagazzino.IdTestataMovimento && x.Barcode == barcodeToAdd).DefaultIfEmpty().Sum(x => x.QtaValidata),
						};
						dtoMovimentoMagazzino.DTOMovimentoMagazzinoDettagli.Add(item);
					}
				}
				return dtoMovimentoMagazzino;
			}
		}

		/// <summary>
		/// Checks scanned barcodes against a saved movement. The causale's TipoMovimento chooses
		/// the row type: "S" unload, "C" load, and "N" or any other value neutral. The list then
		/// goes to StruttureAcquisizioneBarcodeService.Preprocess with the header's price list and
		/// starting warehouse, each defaulting to -1. A missing header or causale throws -6.
		/// </summary>
		public DTOListaAcquisibili ValidaBarcode(DTOValidaBarcode dtoValidaBarcode)
		{
			TipoRigaDocumento tipoRigaDocumento;
			DTOMovimentoMagazzino dtoMovimentoMagazzino = (dtoValidaBarcode?.IdTestata != null) ? GetById(dtoValidaBarcode.IdTestata.Value) : null ;
			if (dtoMovimentoMagazzino == null || dtoMovimentoMagazzino.IdCausale == null)
			{
				throw new FwkException($"Il campo {nameof(dtoMovimentoMagazzino.IdCausale)} è null nel dto {nameof(DTOMovimentoMagazzino)}",
					-6);
			}
			var tipoMovimento = _causaleService?.GetById(dtoMovimentoMagazzino.IdCausale.Value).TipoMovimento;
			switch (tipoMovimento)
			{
				case "S":
					tipoRigaDocumento = TipoRigaDocumento.MovimentoMagazzinoScarico;
					break;
				case "N":
					tipoRigaDocumento = TipoRigaDocumento.MovimentoMagazzinoNeutro;
					break;
				case "C":
					tipoRigaDocumento = TipoRigaDocumento.MovimentoMagazzinoCarico;
					break;
				default:
					tipoRigaDocumento = TipoRigaDocumento.MovimentoMagazzinoNeutro;
					break;

			}


			var strutturaBarcode = new StruttureAcquisizioneBarcodeService(OptionManagerIdentifier);
			return strutturaBarcode.Preprocess(dtoValidaBarcode?.ListaBarcodeDaValidare?.ToList(), tipoRigaDocumento,
				dtoValidaBarcode?.IdTestata, dtoValidaBarcode.IdUtente,
				dtoMovimentoMagazzino?.IdListino ?? -1,
				dtoMovimentoMagazzino?.IdMagazzinoPartenza ?? -1);
		}

		/// <summary>
		/// Writes the distinct customer and destination pairs of the given headers to a CSV file
		/// with every field quoted, and returns the file path. Returns an empty string and writes
		/// no file when no pairs are found. The folder is created if it does not exist, and the
		/// file name carries a timestamp.
		/// </summary>
		public string GetClientiDestinazioniCsv(List<int> idTestate)
		{
			var clientiDestinazioni = GetClientiDestinazioni(idTestate);

			if (clientiDestinazioni == null || !clientiDestinazioni.Any())
			{
				return string.Empty;
			}

			Directory.CreateDirectory(@"C:\SELVARIO\Main\ExportSDA");

			var fileName = $"sda_{DateTime.Now.ToString("yyyyMMddhhmmss")}.csv";
			string datosPath = Path.Combine(@"C:\SELVARIO\Main\ExportSDA", fileName);

			using (var cliFile = File.CreateText(datosPath))
			{
				var csv = new CsvWriter(cliFile);
				csv.Configuration.QuoteAllFields = true;
				csv.WriteRecords(clientiDestinazioni);
			}

			return datosPath;
		}

		/// <summary>
		/// Collects the distinct client and destination pairs of the given headers, with a missing
		/// id becoming -1. The customer service then expands them into view rows. Returns null for
		/// a null or empty id list.
		/// </summary>
		private List<DTOClienteDestinazioneView> GetClientiDestinazioni(ICollection<int> idTestate)
		{
			if (idTestate == null || !idTestate.Any())
			{
				return null;
			}

			using (var context = GetVelroVelModelContext())
			{
				var clientiIdDestinazioni =
					context.tabTestateMagazzino.Where(x => idTestate.Contains(x.IdTestata))
						.Select(x => new DTOClienteDestinazione()
						{
							IdCliente = x.IdCliente??-1,
							IdDestinazione = x.IdDestinazione??-1
						}).Distinct().ToList();
				return _clienteService.GetClientiDestinazioni(clientiIdDestinazioni);
			}
		}
	}
}
