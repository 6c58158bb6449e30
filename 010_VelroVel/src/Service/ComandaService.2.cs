/*
 * Reads and writes orders (comande) stored as flat rows of PIZ_tabComande, with an optional
 * takeaway or delivery header in PIZ_tabTestateComande, and hands follow-up work to a printer
 * server by inserting messages through stored procedures. InserisciComanda flattens a DTOComanda
 * tree of details, portions and variations into numbered rows. Their Ordinamento keeps each
 * variation right after its dish, and LoadDtoComanda rebuilds the tree from rows read in that
 * order, so the two methods must change together. Public entry points first call
 * ValidazioneLocale, which can rewrite the DTO. They then append rows, or delete and reinsert them
 * on one context with retries, and finally post a price or print message. The delivery methods
 * move a header between the counter pony and a real pony and mirror the pony onto any emitted
 * pre-bill, receipt or invoice header.
 */
using VelroVel.DTO;
using VelroVel.DTO.Comanda;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service.CentriProduzione;
using VelroVel.Service.Tessera;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Migrations;
using System.Drawing.Printing;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    /// <summary>
    /// servizio per le testate dei documenti prenotati tramite punto tavoli o smart tavoli
    /// </summary>
    public class ComandaService : BaseService<DTOComanda, PIZ_tabComande, GenericContext>, IComandaService
    {

        #region Services Injection

        /// <summary>Servizio delle sale per la gestione della sala degli ordini (sala con id -1)</summary>
        private SalaService _salaService { get; }
        /// <summary>Servizio dei Tavoli per la gestione del tavolo degli ordini (tavolo con id -1)</summary>
        private TavoloService _tavoloService { get; }
        /// <summary>Servizio dei Clienti per la gestione del cliente degli asporti</summary>
        private ClienteService _clienteService { get; }
        /// <summary>Servizio delle tessere per la gestione del cliente degli asporti</summary>
        private TesseraService _tesseraService { get; }
        /// <summary>Servizio delle destinazioni per la gestione delle destinazioni map asporti/delivery</summary>
        private DestinazioneService _destinazioneService { get; }
        /// <summary>Service per la gestione dei giacenti</summary>
        private GiacenzaLightService _giacenzaLightService { get; }
        /// <summary>Service contenente servizi generali</summary>
        private CommonServices _commonServices { get; }
        /// <summary>Service per la gestione delle options - con parametri da passare</summary>
        private OptionManagerService _optionManagerService { get; }
        /// <summary>Servizio per la gestione delle pietanze</summary>
        private PietanzaService _pietanzaService { get; }
        /// <summary>Servizio per la gestione delle categorie pietanze</summary>
        private CategoriaPietanzaService _categoriaService { get; }
        /// <summary>Servizio per la gestione dei CDP, CDC, numerazioni</summary>
        private CaricoCDPService _caricoCDPService { get; }
        #endregion

        #region Constructor

        /// <summary>
        /// Costruttore con parametri della Service
        /// </summary>
        public ComandaService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            // Each helper service gets its own new instance, built from the same
            // OptionManagerIdentifier this service received. The helpers are not shared with other
            // ComandaService instances.
            _salaService = new SalaService(optionManagerIdentifier);
            _tavoloService = new TavoloService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _tesseraService = new TesseraService(optionManagerIdentifier);
            _destinazioneService = new DestinazioneService(optionManagerIdentifier);
            _commonServices = new CommonServices(optionManagerIdentifier);
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _giacenzaLightService = new GiacenzaLightService(optionManagerIdentifier);
            _pietanzaService = new PietanzaService(optionManagerIdentifier);
            _categoriaService = new CategoriaPietanzaService(optionManagerIdentifier);
            _caricoCDPService = new CaricoCDPService(optionManagerIdentifier);
        }

        /// <summary>
        /// Costruttore con parametri della Service
        /// </summary>
        public ComandaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            // Only the base class receives tcontext. The helper services below are built exactly
            // as in the first constructor and are never handed that context, so their own database
            // work does not go through it.
            _salaService = new SalaService(optionManagerIdentifier);
            _tavoloService = new TavoloService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _tesseraService = new TesseraService(optionManagerIdentifier);
            _destinazioneService = new DestinazioneService(optionManagerIdentifier);
            _commonServices = new CommonServices(optionManagerIdentifier);
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _giacenzaLightService = new GiacenzaLightService(optionManagerIdentifier);
            _pietanzaService = new PietanzaService(optionManagerIdentifier);
            _categoriaService = new CategoriaPietanzaService(optionManagerIdentifier);
            _caricoCDPService = new CaricoCDPService(optionManagerIdentifier);
        }

        #endregion
        
        /// <summary>
        /// Restituisce l'elenco di ordini da consegnare ovvero non stampati e non ancora associati ad un pony.
        /// </summary>
        /// <returns>Ritorna la lista di DtoComanda</returns>
        public IEnumerable<DTOComanda> OrdiniDaConsegnare()
        {
            // The method is an iterator, so nothing runs until the caller starts enumerating, not
            // even opening this context. The context is disposed only when enumeration ends or the
            // enumerator is disposed. Each yielded comanda is loaded by GetById on its own
            // context, so this one serves only the two queries here.
            using (var ctx = GetVelroVelModelContext())
            {
                //ottiene se presente l'Id del pony modalità banco
                int idPonyBanco = ctx.PIZ_tabPony.Where(x => x.UsaPerBanco==true).Select(y => y.idPony).FirstOrDefault();

                //verifica che non siano state mandate in stampa (forzata o meno) le comande di asporto.
                //verifica che non siano state associate ad un pony (fuorchè per l'id del pony banco) e che sia un ordine di asporto
                var ordiniDaConsegnare=ctx.PIZ_tabTestateComande.Where(x => x.isDocumentoEmesso != true && ((x.idPony ?? 0) <= 0 || (x.idPony ?? 0) == idPonyBanco) && x.tipoConsegna==1)
                                                                .Select(x=>x.idComanda).ToList();

                // The id list is fully materialised by ToList before the loop, so later changes to
                // headers do not alter which ids are yielded. The filter keeps delivery headers
                // (tipoConsegna 1) with no emitted document, where null also counts as not
                // emitted, whose pony is unset, non-positive or the counter pony. When no pony has
                // UsaPerBanco, idPonyBanco is 0, which the first pony test already covers.
                foreach (var idComanda in ordiniDaConsegnare)
                {
                    // HasValue must be tested first: the lifted comparison null <= 0 is false, so
                    // without it a null id would pass the negated test and then fail on Value.
                    if (idComanda.HasValue && !(idComanda <= 0))
                    {
                        // One database round trip per order: GetById reloads every row of the
                        // comanda and, for takeaway types, its header again.
                        yield return GetById(idComanda.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Restituisce l'elenco di ordini attivi (non cancellati e non stampati) dalla data di ultimo aggiornamento indicata
        /// </summary>
        public IEnumerable<DTOComanda> OrdiniAttivi(DateTime daUltimaModifica)
        {
            // As in OrdiniDaConsegnare, the query runs only when enumeration starts. Only DataAgg
            // and IsEliminata are tested, with null counting as not deleted, so headers that
            // already have an emitted document are still returned.
            using (var ctx = GetVelroVelModelContext())
            {                
                var ordiniAttivi = ctx.PIZ_tabTestateComande.Where(x => x.DataAgg >= daUltimaModifica && (x.IsEliminata ?? false) == false)
                                                            .Select(x => x.idComanda).ToList();

                foreach (int? idComanda in ordiniAttivi)
                {
                    if (idComanda.HasValue && !(idComanda <= 0))
                    {
                        // Only ids found in PIZ_tabTestateComande are returned, so table comande
                        // that have no header never appear in this list.
                        yield return GetById(idComanda.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Rimozione associazione pony da ordine
        /// </summary>
        /// <param name="idComanda">Idcomanda da cui rimuovere l'associazione</param>
        public void DissociaOrdineDaPony(int idComanda)
        {
            // Undoes OrdineInConsegna. The header goes back to the counter pony, or to -1 when no
            // counter pony exists. The send time is cleared and the duration is reset. Everything
            // is written by the single SaveChanges at the end.
            using (var ctx = GetVelroVelModelContext())
            {
                PIZ_tabTestateComande piz_tabComandeOrdine = ctx.PIZ_tabTestateComande.FirstOrDefault(x=>x.idComanda == idComanda);

                // A missing header throws FwkException -118, the same code OrdineInConsegna uses
                // for a header that is not a home delivery.
                if (piz_tabComandeOrdine == null)
                {
                    throw new FwkException(string.Format("La comanda ID: {0} non è di tipo asporto, oppure è asporto ma non con consegna domicilio.", idComanda) + ". Comanda non trovata", -118);
                }

                //si verifica se è presente un pony modalità banco
                int idPonyBanco = -1;
                // The whole pony row is loaded, not just its id, because its durataConsegna is
                // needed further down. idPonyBanco stays -1 when no pony has UsaPerBanco.
                var ponyBanco = ctx.PIZ_tabPony.FirstOrDefault(x => x.UsaPerBanco == true);
                if (ponyBanco != null)
                    idPonyBanco = ponyBanco.idPony;

                //verifica che non si tenti di dissociare una comanda dalla modalità banco o da un pony qualunque.
                if (piz_tabComandeOrdine.idPony <= 0 || piz_tabComandeOrdine.idPony == idPonyBanco)
                {
                    // Returns when there is nothing to undo: the header already has no real pony,
                    // or it is on the counter pony. A null idPony does not return here, because
                    // null <= 0 and null == idPonyBanco are both false, so such a header continues
                    // and is reassigned below.
                    return;
                }

                // Uses the counter pony id when one exists and -1 otherwise. For example, with
                // counter pony 7 a header held by pony 12 moves to 7, and without a counter pony
                // it moves to -1.
                piz_tabComandeOrdine.idPony = idPonyBanco > 0 ? idPonyBanco : -1;
                piz_tabComandeOrdine.DataAgg = DateTime.Now;
                //Azzera ora invio
                piz_tabComandeOrdine.oraInvio = null;
                // durataConsegna is cleared first and then refilled from the counter pony's
                // minutes, but only when that pony has a positive value.
                piz_tabComandeOrdine.durataConsegna = null;
                // The duration is kept as a time of day on a fixed base day at midnight plus the
                // pony's minutes. A counter pony with 25 minutes stores 00:25, the same encoding
                // OrdineInConsegna uses.
                if (ponyBanco != null && ponyBanco.durataConsegna>0)
                    piz_tabComandeOrdine.durataConsegna = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Local).AddMinutes(ponyBanco.durataConsegna.Value);

                // AddOrUpdate matches the entity by key and marks it for update on this context.
                // Nothing reaches the database until SaveChanges at the end.
                ctx.PIZ_tabTestateComande.AddOrUpdate(piz_tabComandeOrdine);

                //solo se l'ordine è stato stampato:
                if (piz_tabComandeOrdine.isDocumentoEmesso == true)
                {
                    //aggiorna il preconto
                    var piz_tabTestataPreconti = ctx.tabTestatePreconti.FirstOrDefault(x => x.idComanda == idComanda);
                    // Document headers are touched only once the order has been emitted. Each of
                    // the three, pre-bill, receipt and invoice, is looked up by idComanda and
                    // updated only if it exists, so an order emitted only as a receipt changes
                    // just that table.
                    if (piz_tabTestataPreconti != null)
                    {
                        piz_tabTestataPreconti.idPony = idPonyBanco > 0 ? idPonyBanco : -1;
                        ctx.tabTestatePreconti.AddOrUpdate(piz_tabTestataPreconti);
                    }
                    //aggiorna lo scontrino
                    var piz_tabTestateScontrini = ctx.tabTestateScontrini.FirstOrDefault(x => x.idComanda == idComanda);
                    if (piz_tabTestateScontrini != null)
                    {
                        piz_tabTestateScontrini.idPony = idPonyBanco > 0 ? idPonyBanco : -1;
                        ctx.tabTestateScontrini.AddOrUpdate(piz_tabTestateScontrini);
                    }
                    //aggiorna la fattura
                    var piz_tabTestateFatture = ctx.tabTestateFatture.FirstOrDefault(x => x.idComanda == idComanda);
                    if (piz_tabTestateFatture != null)
                    {
                        piz_tabTestateFatture.idPony = idPonyBanco > 0 ? idPonyBanco : -1;
                        ctx.tabTestateFatture.AddOrUpdate(piz_tabTestateFatture);
                    }
                }                

                // A single SaveChanges writes the comanda header and any document headers
                // together.
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// With isDocEmesso true, returns the ids of headers updated since daUltimaModifica that
        /// are not deleted and have an emitted document. With false, returns headers that are
        /// deleted and have no emitted document. Null flags count as false, and the ids are
        /// returned as stored, so the list may contain nulls.
        /// </summary>
        internal List<int?> OrdiniEliminati(DateTime daUltimaModifica, bool isDocEmesso)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                return ctx.PIZ_tabTestateComande.Where(x => x.DataAgg >= daUltimaModifica 
                                                            && (x.IsEliminata ?? false) == !isDocEmesso && (x.isDocumentoEmesso ?? false) == isDocEmesso)
                                                .Select(x => x.idComanda).ToList();
            }
        }

        /// <summary>
        /// Set ordine field as in transit (delivery) and add the ora invio
        /// </summary>
        /// <param name="idComanda">Id Comanda che viene presa in consegna</param>
        /// <param name="idPony">Id del pony</param>
        public void OrdineInConsegna(int idComanda, int idPony)
        {
            // The checks run in a fixed order, each throwing its own FwkException: unknown pony
            // -116, missing header -118, header held by a different real pony -117, not a home
            // delivery -118. Only after all of them pass are the header and the emitted documents
            // updated and saved, and the optional printer-server messages posted.
            using (var ctx = GetVelroVelModelContext())
            {
                //verifica se sia stata caricata l'associazione del pony.
                var pony = ctx.PIZ_tabPony.FirstOrDefault(x=>x.idPony == idPony);

                if (pony == null)
                {
                    throw new FwkException(string.Format("L'Id pony {0} non è valido o non è stato trovato.", idPony), -116);
                }

                // Only the id is projected, so with no counter pony this is 0, and the test below
                // then treats every positive pony id as a real pony.
                int idPonyBanco = ctx.PIZ_tabPony.Where(x => x.UsaPerBanco == true).Select(y => y.idPony).FirstOrDefault();
                var comanda = ctx.PIZ_tabTestateComande.FirstOrDefault(x => x.idComanda == idComanda);

                if (comanda == null)
                {
                    throw new FwkException(string.Format("La comanda ID: {0} non è di tipo asporto, oppure è asporto ma non con consegna domicilio.", idComanda) + ". Comanda non trovata", -118);
                }                    

                //verifica che non sia stata già associata ad un pony, fuorchè si ritratti dello stesso pony
                if (comanda.idPony > 0 && comanda.idPony != idPonyBanco)
                {
                    // Assigning the same pony again is allowed and only refreshes the send time. A
                    // header on the counter pony, or with no pony, can be taken by any pony.
                    if (comanda.idPony != idPony)
                    {
                        throw new FwkException(string.Format("L'Id pony {0} non è valido poichè la comanda è già stata associata.", idPony), -117);
                    }
                }

                //verifica se sia un ordine di tipo asporto
                //verifica se sia un ordine di tipo consegna a domicilio
                if (comanda.tipoConsegna != 1)
                {
                    // This check comes after the pony tests, so a pony conflict is reported even
                    // for a header that is not a home delivery.
                    throw new FwkException(string.Format("La comanda ID: {0} non è di tipo asporto, oppure è asporto ma non con consegna domicilio.", idComanda), -118);
                }

                // DataAgg and oraInvio get the same instant, so callers polling OrdiniAttivi on
                // DataAgg pick up the send.
                comanda.idPony = idPony;
                comanda.DataAgg = DateTime.Now;

                //l'ora di invio coincide con la data di aggiornamento
                comanda.oraInvio = comanda.DataAgg;
                
                // A pony without a positive duration leaves the header's existing durataConsegna
                // as it was; DissociaOrdineDaPony clears it instead. A pony with 30 minutes stores
                // 00:30 on the fixed base day.
                if (pony.durataConsegna > 0)
                    comanda.durataConsegna = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Local).AddMinutes(pony.durataConsegna.Value);
                ctx.PIZ_tabTestateComande.AddOrUpdate(comanda);

                //solo se l'ordine è stato stampato:
                if (comanda.isDocumentoEmesso == true)
                {
                    //aggiorna il preconto
                    var piz_tabTestataPreconti = ctx.tabTestatePreconti.FirstOrDefault(x => x.idComanda == idComanda);
                    // Emitted documents are moved to the new pony in the same way as in
                    // DissociaOrdineDaPony, each only if its header exists.
                    if (piz_tabTestataPreconti != null)
                    {
                        piz_tabTestataPreconti.idPony = idPony;
                        ctx.tabTestatePreconti.AddOrUpdate(piz_tabTestataPreconti);
                    }
                    //aggiorna lo scontrino
                    var piz_tabTestateScontrini = ctx.tabTestateScontrini.FirstOrDefault(x => x.idComanda == idComanda);
                    if (piz_tabTestateScontrini != null)
                    {
                        piz_tabTestateScontrini.idPony = idPony;
                        ctx.tabTestateScontrini.AddOrUpdate(piz_tabTestateScontrini);
                    }
                    //aggiorna la fattura
                    var piz_tabTestateFatture = ctx.tabTestateFatture.FirstOrDefault(x => x.idComanda == idComanda);
                    if (piz_tabTestateFatture != null)
                    {
                        piz_tabTestateFatture.idPony = idPony;
                        ctx.tabTestateFatture.AddOrUpdate(piz_tabTestateFatture);
                    }
                }

                // Saved before any printer-server message is posted. If posting fails afterwards,
                // the pony assignment stays committed.
                ctx.SaveChanges();

                // With this option on, the delivery slip is queued and this call waits for it:
                // PServerStampaConsegna throws FwkException -999 when the printer server reports
                // the message unprocessed. The message is posted with idUtente 0.
                if (_optionManagerService.AppSelfOrder_AssociaPony_EmettiConsegna.OptionValue)
                {
                    PServerStampaConsegna(idComanda, true, 0);
                }
                // Document emission needs both the flag and a non-zero type. Because 0 is excluded
                // here, the switch below never receives it.
                if (_optionManagerService.AppSelfOrder_AssociaPony_EmettiDocumento.OptionValue
                    && _optionManagerService.AppSelfOrder_AssociaPony_EmettiDocumento_Tipo.OptionValue != 0)
                {
                    EnumFormaDiChiusuraConto forma = EnumFormaDiChiusuraConto.Sospeso;
                    // The type codes map as 1 Fattura, 2 Ricevuta, 3 Scontrino, 4
                    // PrecontoDefinitivo and 5 Sospeso; any other non-zero value, such as 6, falls
                    // to Preconto. PServerStampaDocumento then turns the form into its own code,
                    // so option 3 becomes Scontrino and is sent as "4".
                    switch (_optionManagerService.AppSelfOrder_AssociaPony_EmettiDocumento_Tipo.OptionValue)
                    {
                        case 1: forma = EnumFormaDiChiusuraConto.Fattura; break;
                        case 2: forma = EnumFormaDiChiusuraConto.Ricevuta; break; //DocNonFiscale_StampaOrControlliFiscaleScontrino
                        case 3: forma = EnumFormaDiChiusuraConto.Scontrino; break;
                        case 4: forma = EnumFormaDiChiusuraConto.PrecontoDefinitivo; break;
                        case 5: forma = EnumFormaDiChiusuraConto.Sospeso; break;
                        default: forma = EnumFormaDiChiusuraConto.Preconto; break;
                    }
                    // Posted without waiting (isCheckSeProcessato false), so a printer server that
                    // never processes the document raises no error here.
                    PServerStampaDocumento(idComanda, false, 0, forma);
                }
            }
        }

        /// <summary>
        /// Set ordine field as Completed with it's arrival time.
        /// </summary>
        /// <param name="idComanda">Comanda da chiudere</param>
        /// <param name="idPony">Id del Pony</param>
        public void OrdineConsegnato(int idComanda, int idPony, DateTime oraArrivo, int idUtente)
        {
            // Closes a delivery by writing oraArrivo on the header. The caller must be the pony
            // assigned to it. Neither DataAgg nor the document headers change.
            using (var ctx = GetVelroVelModelContext())
            {
                var piz_tabComandeOrdine = ctx.PIZ_tabTestateComande.FirstOrDefault(x=>x.idComanda == idComanda);

                if (piz_tabComandeOrdine == null)
                {
                    throw new FwkException("Errore durante il metodo di GET della Comanda" + string.Format(" - comanda non esistente per ID:{0}", idComanda), -113);
                }                   

                //verifica se il pony è settato diverso da 0
                if (piz_tabComandeOrdine.idPony == null || piz_tabComandeOrdine.idPony <=0)
                {
                    // A null or non-positive pony means the order was never taken. The -116
                    // message shows the idPony the caller passed, not the header's.
                    throw new FwkException(string.Format("L'Id pony {0} non è valido o non è stato trovato.. La comanda non risulta associata a pony." , idPony), -116);
                }

                //verifica che il pony possa chiudere l'ordine.
                if (piz_tabComandeOrdine.idPony != idPony)
                {
                    // The comparison is exact, so the counter pony can close only orders assigned
                    // to the counter pony.
                    throw new FwkException(string.Format("La comanda ID: {0} ha un pony associato diverso.", idComanda), -119);
                }

                // oraArrivo is stored as received, without the time-zone conversion
                // ValidazioneLocale applies to delivery times.
                piz_tabComandeOrdine.OraArrivo = oraArrivo;
                ctx.PIZ_tabTestateComande.AddOrUpdate(piz_tabComandeOrdine);

                ctx.SaveChanges();
            }
        }
        #region Insert

        /// <summary>
        /// This method is public interface and is responsible for doing validation of Dto
        /// </summary>
        /// <param name="comanda">variable Dto Object</param>
        /// <returns>it gives Nullable int value </returns>
        public int InsertReturnId(DTOComanda comanda)
        {
            // InserisciComanda returns -1 when the destination check fails, and that value passes
            // through here unchanged.
            return Insert(comanda) ?? -1;
        }

        /// <summary>
        /// This method is public interface and is responsible for doing validation of Dto
        /// </summary>
        /// <param name="comanda">variable Dto Object</param>
        /// <returns>it gives Nullable int value </returns>
        public int? Insert(DTOComanda comanda)
        {
            // AnnotationValidation runs first. InserisciComanda then gets idUtente 0 and the
            // default forced id -1, so a new id is always drawn and rows are numbered from 1, on a
            // context it opens, saves and disposes itself.
            AnnotationValidation(comanda);
            return InserisciComanda(comanda, 0);
        }
        #endregion

        #region GET

        /// <summary>
        /// Questo metodo recupera Dto(comanda e comanda dettaglio, comanda dettaglio porzione, comanda dettaglio porzione variazione) in base all'Id, che viene passato come argomento
        /// </summary>
        /// <param name="id">Id da cercare nel DB</param>
        /// <returns>DTOComanda</returns>
        public DTOComanda GetById(int id)
        {
            //Metodo della comanda:
            using (var ctx = GetVelroVelModelContext())
            {
                //Ottengo la lista di pietanze dal DB
                var lista = ctx.PIZ_tabComande.Where(x => x.idComanda == id)
                                              .OrderBy(y => y.Ordinamento).ToList();
                // Sorting by Ordinamento is what LoadDtoComanda depends on: it takes header data
                // from the first row and attaches each variation to the most recent portion, so
                // any other order would misplace variations. An unknown id gives an empty list and
                // therefore an empty DTOComanda, not null.
                return LoadDtoComanda(lista);
            }
        }

        public DTOComanda GetByIdTavolo(int idTavolo)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                //Ottengo la lista di pietanze dal DB
                var lista = ctx.PIZ_tabComande.Where(x => x.idTavolo == idTavolo)
                                              .OrderBy(y => y.Ordinamento).ToList();
                // Same mapping keyed by table. Every row carrying this idTavolo is read, and the
                // header fields come from whichever of them has the lowest Ordinamento.
                return LoadDtoComanda(lista);
            }
        }

        /// <summary>
        /// Questo metodo recupera tutte le comande dal DB, itera la comanda e comanda dettaglio, comanda dettaglio porzione, comanda dettaglio porzione variazione
        /// </summary>
        /// <returns>List of DTOComanda</returns>
        public List<DTOComanda> GetAll()
        {
            using (var ctx = GetVelroVelModelContext())
            {
                // The distinct ids are materialised first, then each one is loaded by GetById on
                // its own context. The lazy Select runs during ToList below, while this context is
                // still open but no longer queried.
                var lista = ctx.PIZ_tabComande.Select(x => x.idComanda)
                                              .Distinct()
                                              .ToList()
                                              .Cast<int>()
                                              .Select(idComanda =>
                                              {
                                                  return GetById(idComanda);
                                              });
                return lista.ToList();
            }
        }

        /// <summary>
        /// Questo metodo è di supporto e non è di utilizzo esterno
        /// Esegue il primo livello di lettura sul DB perchè la DTOComanda è costituita da più tabelle piz_tab<Comande, ComandeDettaglio, ComandeDettaglioPorzione, ComandeDettaglioPorzioneVariazione>
        /// Metodo di supporto per CheckForUpdate (e quindi anche Update), CheckForInsert (e quindi Insert), Delete, OperationPerform
        /// </summary>
        /// <param name="lista">List of table piz_tabComande. PROBABILMENTE: solo del Tavolo di cui bisogna leggere le comande</param>
        /// <returns>DTOComanda della sala</returns>
        private DTOComanda LoadDtoComanda(List<PIZ_tabComande> lista)
        {
            // This context is used only for the header and catalogue lookups, because the rows
            // arrive already loaded by the caller. Any exception is logged and rethrown as
            // FwkException -12 with the original message appended.
            using (VelroVelModelContext ctx = GetVelroVelModelContext())
            {
                try
                {
                    DTOComanda comanda = new DTOComanda();

                    // An empty list skips header mapping and runs the row loop zero times,
                    // returning a DTOComanda with only default values.
                    if (lista.Count > 0)
                    {
                        // Header data is taken from the first row alone. InserisciComanda writes
                        // the same header fields on every dish row, and the lowest Ordinamento
                        // belongs to a dish or delivery-charge row, never to a variation.
                        PIZ_tabComande riga = lista[0];

                        //dati principali della comanda
                        if (riga.idComanda != null) comanda.Id = riga.idComanda.Value;
                        comanda.Numero = riga.numeroComanda ?? 0;
                        // A null listino stays null rather than taking a default, while a null
                        // comanda type defaults to AlTavolo.
                        comanda.Listino = (riga.idListinoComanda != null ? (EnumGruppoPrezzi)riga.idListinoComanda : new EnumGruppoPrezzi?());
                        if (riga.idTipoComanda != null) comanda.TipoComanda = (EnumTipoComanda)riga.idTipoComanda.Value;
                        else comanda.TipoComanda = EnumTipoComanda.AlTavolo; //tipo comanda non esistente. Restituisco il default che è di tavolo.

                        // The sala and table come from their own services, which read outside this
                        // context. Sala is loaded without its tables.
                        if (riga.idSala != null) comanda.Sala = _salaService.GetByIdNoCaricamentoTavoli(riga.idSala.Value);
                        if (riga.idTavolo != null) comanda.Tavolo = _tavoloService.GetById(riga.idTavolo.Value);
                        if (riga.idTesseraFidelity != null)
                        {
                            // Only a positive fidelity id creates a card, and only its Id is
                            // filled; no other card field is read here.
                            if ((riga.idTesseraFidelity ?? -1) > 0)
                            {
                                if (riga.idTesseraFidelity != null) comanda.FidelityCard = new DTOFidelityCard() { Id = riga.idTesseraFidelity.Value};
                            }
                        }
                        
                        //id cliente di una comanda di asporto.
                        int secureIdCliente = riga.idClienteAsporto ?? -1;
                        // A positive idClienteAsporto must resolve through GetCliOrContById,
                        // otherwise FwkException -999 is thrown. A record flagged IsContatto is
                        // refused with -999 as well. Destinations are attached, with an empty list
                        // as fallback.
                        if (secureIdCliente > 0)
                        {
                            comanda.Cliente = _clienteService.GetCliOrContById(secureIdCliente);
                            if (comanda.Cliente == null)
                                throw new FwkException($"Attenzione: cliente non trovato su database con id: {secureIdCliente}", -999);
                            if ((comanda.Cliente != null))
                            {
                                if (comanda.Cliente.IsContatto)
                                    throw new FwkException($"Attenzione: il nominativo con id: {secureIdCliente} è un contatto. Modificare il profilo come cliente.", -999);

                                comanda.Cliente.DTODestinazioni = _destinazioneService.GetByCondition(x => x.idCliente == secureIdCliente) ?? new List<DTODestinazione>();

                                // When the row carries a client name, the snapshot stored on the
                                // row overrides the registry data field by field, nulls included,
                                // so the DTO shows the name and address as they were when the
                                // order was taken. When a destination was stored, InserisciComanda
                                // fills these same columns with the destination's values.
                                if (riga.clienteAsporto != null)
                                {
                                    comanda.Cliente.Id = secureIdCliente;
                                    comanda.Cliente.RagioneSociale1 = riga.clienteAsporto;
                                    comanda.Cliente.Indirizzo = riga.indirizzoAsporto;
                                    comanda.Cliente.CAP = riga.CAPAsporto;
                                    comanda.Cliente.Comune = riga.CittaAsporto;
                                    comanda.Cliente.Provincia = riga.ProvinciaAsporto;
                                    comanda.Cliente.Telefono = riga.telefonoAsporto;
                                    comanda.Cliente.Telefono2 = riga.TelefonoAsporto2;
                                    comanda.Cliente.Coordinata = riga.CoordinataAsporto;
                                    comanda.Cliente.Civico = riga.CivicoAsporto;
                                    comanda.Cliente.Interno = riga.InternoAsporto;
                                    comanda.Cliente.Piano = riga.PianoAsporto;
                                    comanda.Cliente.Scala = riga.ScalaAsporto;
                                }
                            }
                        }

                        //Se c'è un codice Fiscale valorizzato, mappiamo il DTOEmissioneConto per la testata
                        if (!string.IsNullOrEmpty(riga.CFPIva))
                        {
                            // Only the CF/PIVA code is stored on rows, so it is the only emission
                            // field rebuilt here.
                            comanda.DatiEmissioneConto = new DTOEmissioneConto() { CfPivaScontrinoParlante = riga.CFPIva };
                        }
                        //dati della testata per le comande di asporto
                        if (riga.idTipoComanda != null && riga.idTipoComanda == 1)
                        {
                            //si cerca la riga in tabTestateComande che ha la consegna a domicilio.
                            var piz_tabTestateComande = ctx.PIZ_tabTestateComande.FirstOrDefault(x => x.idComanda == comanda.Id);
                            // Takeaway header fields are read only for idTipoComanda 1 and only
                            // when a header row exists. Defaults cover nulls: Peso 1, missing
                            // dates DateTime.MinValue, and a placeholder destination with Id -1.
                            if (piz_tabTestateComande != null)
                            {
                                comanda.DatiAsporto = new DTOAsporto()
                                                    {
                                                        Id = piz_tabTestateComande.idConsegna,
                                                        IsPagata = piz_tabTestateComande.isPagata ?? false,
                                                        IdZona = piz_tabTestateComande.idZona,
                                                        IdPony = piz_tabTestateComande.idPony,
                                                        OraConsegna = piz_tabTestateComande.oraConsegna ?? DateTime.MinValue,
                                                        Peso = piz_tabTestateComande.Peso ?? 1,
                                                        Note = piz_tabTestateComande.note,
                                                        ExtOrderId = piz_tabTestateComande.ExtIdOrdine,
                                                        DataCreaz = piz_tabTestateComande.DataCreaz ?? DateTime.MinValue,
                                                        DataAgg = piz_tabTestateComande.DataAgg ?? DateTime.MinValue,
                                                        Destinazione = new DTODestinazione() { Id = piz_tabTestateComande.IdDestinazione ?? -1 },

                                                        importoComanda = piz_tabTestateComande.importoComanda,
                                                        nComandeAsporto = piz_tabTestateComande.nComandeAsporto,
                                                        TipoDocumentoPrenotato = piz_tabTestateComande.TipoDocumentoPrenotato,
                                                        OraTrasferimento =  piz_tabTestateComande.OraTrasferimento,
                                                        OraArrivo = piz_tabTestateComande.OraArrivo,
                                                        IdMagazzinoPartenza = piz_tabTestateComande.IdMagazzinoPartenza,
                                                        IdMagazzinoDestinazione = piz_tabTestateComande.idMagazzinoDestinazione,
                                                        idUtenteCheEffettuaIlTrasferimento = piz_tabTestateComande.idUtenteCheEffettuaIlTrasferimento,

                                                        AsportoUI = new DTOAsportoUI()
                                                        {
                                                            OraPreparazione = piz_tabTestateComande.oraPreparazione,
                                                            OraProduzione = piz_tabTestateComande.oraProduzione,

                                                            OraInvio = piz_tabTestateComande.oraInvio,
                                                            DurataConsegna = piz_tabTestateComande.durataConsegna,
                                                            IsStampatoPreconto = piz_tabTestateComande.stampatoPreconto ?? false,
                                                            IsStampata = piz_tabTestateComande.stampata ?? false,
                                                            IsConsegnata = piz_tabTestateComande.Consegnata ?? false,
                                                            IsTrasferita = piz_tabTestateComande.trasferita ?? false,
                                                            IsRicevuta = piz_tabTestateComande.ricevuta ?? false,
                                                            IsEliminata = piz_tabTestateComande.IsEliminata ?? false,
                                                            IsDocEmesso = piz_tabTestateComande.isDocumentoEmesso ?? false,
                                                            TipoDocEmesso = piz_tabTestateComande.TipoDocEmesso,
                                                            IdDocEmesso = piz_tabTestateComande.IdTestataDocEmesso,
                                                            SmsNotificaRichiestoIl = piz_tabTestateComande.SMSNotifica_RichiestoIl,
                                                            SmsNotificaCreatoIl = piz_tabTestateComande.SMSNotifica_CreatoIl,
                                                            SmsNotificaIsRichiesto = piz_tabTestateComande.SMSNotifica_IsRichiesto ?? false,
                                                            SmsNotificaMessaggio = piz_tabTestateComande.SMSNotifica_Testo,
                                                            SmsNotificaMessaggioId = piz_tabTestateComande.SMSNotifica_IdMessaggio,
                                                            SmsNotificaNumeroDestinatario = piz_tabTestateComande.SMSNotifica_NumeroDestinatario,

                                                            meter_oraConsegna = piz_tabTestateComande.meter_oraConsegna,
                                                            meter_minutiConsegna = piz_tabTestateComande.meter_minutiConsegna,
                                                            meter_durataSfornata = piz_tabTestateComande.meter_durataSfornata,
                                                            meter_oraProduzione = piz_tabTestateComande.meter_oraProduzione,
                                                            meter_minutiProduzione = piz_tabTestateComande.meter_minutiProduzione,
                                                        }
                                                    };
                                // A positive destination id replaces the placeholder with the full
                                // destination record from DestinazioneService.
                                if (piz_tabTestateComande.IdDestinazione != null && piz_tabTestateComande.IdDestinazione > 0)
                                {
                                    comanda.DatiAsporto.Destinazione = _destinazioneService.GetById(piz_tabTestateComande.IdDestinazione.Value);
                                }
                            }


                            if (piz_tabTestateComande != null)
                            {
                                // TipoConsegna is set only when the header has a value. Otherwise
                                // DatiAsporto keeps the enum's default.
                                if (piz_tabTestateComande.tipoConsegna != null)
                                {
                                    //prende il tipo di consegna cliccato su smart tavoli o punto tavoli a seconda del flag isdiretta               
                                    comanda.DatiAsporto.TipoConsegna = (EnumTipoConsegna)piz_tabTestateComande.tipoConsegna.Value;
                                }
                            }
                        }
                    }

                    // Placeholders. A variation or secondary portion that appears before any dish
                    // row attaches to these objects, which are never added to the result, so such
                    // rows are left out of the DTO.
                    DTOComandaDettaglio lastRigamaster = new DTOComandaDettaglio();
                    DTOComandaDettaglioPorzione lastPorzioneMaster = new DTOComandaDettaglioPorzione();

                    // Rows are walked in Ordinamento order and classified. A Principale or
                    // PrincipaleComposta row starts a new detail and also its first portion. A
                    // SecondariaComposta row adds a portion to the current detail. A Variazione
                    // row attaches to the current portion.
                    foreach (var riga in lista)
                    {
                        EnumTipoRigaGenericoComanda riga_Tipo = GetTipoRigaGenericoComanda(riga);
                        
                        //Mapping delle righe case 1, 2
                        //Carichiamo i DTOComandaDettaglio
                        if (riga_Tipo == EnumTipoRigaGenericoComanda.Principale || riga_Tipo == EnumTipoRigaGenericoComanda.PrincipaleComposta)
                        {
                            // Defaults for null columns: listino 1, composition -1, turn 1, family
                            // 1 with the family number as text for its description, VAT from the
                            // configured default for dishes.
                            lastRigamaster = new DTOComandaDettaglio()
                            {
                                Id = riga.ID,
                                Riga = riga.Riga ?? 0,
                                Quantita = (decimal)(riga.qta ?? 0),
                                IdListino = (EnumGruppoPrezzi)(riga.idListino ?? 1),
                                TipoComposizione = (EnumTipoComposizione)(riga.tipoComposizione ?? -1),
                                TipoRiga = (EnumTipoRiga)(riga.idTipoRiga ?? 0),
                                IdCameriere = riga.idUtente ?? 0,
                                IsOmaggio = ((riga.isOmaggio ?? 0) != 0),
                                TipoTurno = (EnumTipoTurno)(riga.turno ?? 1),
                                Gruppo = new DTOGruppo()
                                {
                                    Id = riga.famiglia ?? 1,
                                    Descrizione = riga.NomeFamiglia ?? (riga.famiglia ?? 1).ToString()
                                },
                                IsNonFiscale = riga.nonFiscale ?? false,
                                AliquotaIva = riga.aIva ?? this.OptionManagerService.GetAliquotaIvaPredefinitaPietanze.OptionValue,
                                IsBloccata = riga.bloccata ?? false,
                                DataAgg = riga.DataAgg ?? DateTime.MinValue,
                                IdMenuDelGiorno = riga.idMenuDelGiorno,
                                ChiaveMenuGuidato =  riga.ChiaveComposizione,

                                ComandaDettaglioUI = new DTOComandaDettaglioUI()
                                {
                                    IsMenuFisso = riga.menuFisso ?? false,
                                    IdMenuFissoAssociato = riga.idMenuFissoAssociato,
                                    IsMenuPrezzoFisso = riga.isMenuPrezzoFisso ?? false,
                                    IdContoSeparato = riga.idContoSeparato,
                                    IdContoPda = riga.idContoPDA,                                            
                                    IsSegnalazione = riga.segnalazione ?? false,
                                    IsStampataAlmenoUnaVolta = riga.StampataAlmenoUnaVolta ?? false,
                                    IdCentroProduzionePrincipale = riga.idCentroProduzione,
                                    IdCentroProduzioneCopia1 = riga.idCentroProduzione1,
                                    IdCentroProduzioneCopia2 = riga.idCentroProduzione2,
                                    IdCentroProduzioneCopia3 = riga.idCentroProduzione3,
                                    IdCentroProduzioneCopia4 = riga.idCentroProduzione4,
                                    IsApplicaServizio = riga.isApplicaServizio,
                                    ChiaveSessioneOperazioniTavolo = riga.chiaveSessioneOperazioniTavolo,

                                    idDettaglioPromo = riga.idDettaglioPromo,
                                    NoteDocumentoOrigine = riga.NoteDocumentoOrigine,
                                    IdChiavePromo = riga.idChiavePromo,
                                    IdAcconto = riga.idAcconto,
                                    TurnoPreModifica = riga.turnoPreModifica,
                                    TotaleNettoScontoDigitalSignage = riga.TotaleNettoScontoDigitalSignage == null ? new decimal?() : (decimal)riga.TotaleNettoScontoDigitalSignage,
                                    TotaleComplessivoDigitalSignage = riga.TotaleComplessivoDigitalSignage == null ? new decimal?() : (decimal)riga.TotaleComplessivoDigitalSignage,
                                }
                            };

                            //pietanza che innesca un menu guidato
                            lastRigamaster.IsPietanzaInnescoMenuGuidato = riga.ChiaveComposizione_IsRigaFiglio == null ? (bool?)null : riga.ChiaveComposizione_IsRigaFiglio == 0;
                            // The lifted negation keeps a null column as null. InserisciComanda
                            // reads this DTO flag back and negates it again when it is not null.
                            lastRigamaster.IsNonStampareInComanda = !riga.rigaStampabile;

                            //prezzo complessivo e prezzo manuale unitario
                            if (riga.prezzoComplessivo != null)
                            {
                                // Catalogue lookup for every priced row: a pietanzaPeso of any
                                // non-zero value marks a weight-priced dish.
                                bool isPietanzaPeso = false;
                                PIZ_tabPietanze pie = ctx.PIZ_tabPietanze.FirstOrDefault(x => x.idPietanza == riga.idArticolo.Value);
                                if (pie != null) isPietanzaPeso = (pie.pietanzaPeso ?? 0) != 0;

                                // For weight dishes the stored value is already the line total.
                                // Otherwise it is a unit price multiplied by qta, so 4.50 with qta
                                // 2 gives PrezzoComplessivo 9.00 and PrezzoManualeUnitario 4.50.
                                // InserisciComanda does the inverse division when saving.
                                if (isPietanzaPeso)
                                {
                                    lastRigamaster.PrezzoComplessivo = (decimal?)riga.prezzoComplessivo;
                                    lastRigamaster.PrezzoManualeUnitario = (decimal?)riga.prezzoComplessivo;
                                }
                                else
                                {
                                    lastRigamaster.PrezzoComplessivo = (decimal?)(riga.prezzoComplessivo * riga.qta);
                                    lastRigamaster.PrezzoManualeUnitario = (decimal?)riga.prezzoComplessivo;
                                }
                            }

                            // Fax data is copied only when the first slot is non-empty, and then
                            // the list always holds all 21 slots, nulls included.
                            if (riga.FaxData1 != null && riga.FaxData1 != "")
                            {
                                lastRigamaster.ComandaDettaglioUI.DataFaxOrderman = new List<string>()
                                {
                                    riga.FaxData1,
                                    riga.FaxData2,riga.FaxData3,riga.FaxData4,riga.FaxData5,riga.FaxData6,riga.FaxData7,riga.FaxData8,riga.FaxData9,riga.FaxData10,
                                    riga.FaxData11,riga.FaxData12,riga.FaxData13,riga.FaxData14,riga.FaxData15,riga.FaxData16,riga.FaxData17,riga.FaxData18,riga.FaxData19,riga.FaxData20,riga.FaxData21
                                };
                            }

                            // Null or unknown format codes map to Normale: 7 gives Terzo, while 0
                            // or a null column gives Normale.
                            int nf = riga.formato ?? -1;
                            switch (nf)
                            {
                                case 1: lastRigamaster.TipoFormato = EnumTipoFormato.Normale; break;
                                case 2: lastRigamaster.TipoFormato = EnumTipoFormato.Quarto; break;
                                case 3: lastRigamaster.TipoFormato = EnumTipoFormato.Personalizzato1; break;
                                case 4: lastRigamaster.TipoFormato = EnumTipoFormato.Personalizzato2; break;
                                case 5: lastRigamaster.TipoFormato = EnumTipoFormato.Personalizzato3; break;
                                case 6: lastRigamaster.TipoFormato = EnumTipoFormato.Personalizzato4; break;
                                case 7: lastRigamaster.TipoFormato = EnumTipoFormato.Terzo; break;
                                default: lastRigamaster.TipoFormato = EnumTipoFormato.Normale; break;
                            }

                            comanda.DTOComandaDettagli.Add(lastRigamaster);
                        }

                        //Mapping della riga case 3
                        //Carichiamo i DTOComandaDettaglioPorzione
                        if (riga_Tipo == EnumTipoRigaGenericoComanda.Principale || riga_Tipo == EnumTipoRigaGenericoComanda.PrincipaleComposta || riga_Tipo == EnumTipoRigaGenericoComanda.SecondariaComposta)
                        {
                            // A principal row also produces the detail's first portion, so a
                            // simple dish becomes one detail with one portion, both built from the
                            // same row.
                            lastPorzioneMaster = new DTOComandaDettaglioPorzione()
                            {
                                Id = riga.ID,
                                NumeroRiga = riga.Riga ?? 1,
                                Ordinamento = riga.Ordinamento ?? 0,
                                IdPietanza = riga.idArticolo ?? -1,
                                Barcode = riga.barcode,
                                Descrizione = riga.Descrizione,
                                Prezzo = (decimal)(riga.prezzo ?? 0),
                                OraStampa = riga.Ora,
                                IsStampato = (riga.Stampa ?? 0) != 0,
                                IsModificato = riga.Modificato ?? false,
                                IsEliminato = riga.Eliminato ?? false,

                                ComandaDettaglioPorzioneUI = new DTOComandaDettaglioPorzioneUI()
                                {
                                    DescrizionePreModifica = riga.descrizionePreModifica,
                                    DescrizionePreModificaLingua1 = riga.descrizionePreModifica_Lingua_1,
                                    DescrizionePreModificaLingua2 = riga.descrizionePreModifica_Lingua_2,
                                    DescrizionePreModificaLingua3 = riga.descrizionePreModifica_Lingua_3,
                                    DescrizionePreModificaLingua4 = riga.descrizionePreModifica_Lingua_4,
                                    QtaPreModifica = (decimal?)(riga.qtaPreModifica),
                                    PrezzoExPromo = riga.PrezzoExPromo,
                                    RifRigaPromo = riga.RifRigaPromo,
                                    IdChiavePromo= riga.idChiavePromo
                                },
                            };

                            // The portion size follows the composition of the current detail, not
                            // of this row, so every portion of a two-halves item comes out as
                            // Mezzo.
                            switch (lastRigamaster.TipoComposizione)
                            {
                                case EnumTipoComposizione.DueMezzi:
                                    lastPorzioneMaster.TipoPorzione = EnumTipoPorzione.Mezzo;
                                    break;
                                case EnumTipoComposizione.QuattroQuarti:
                                    lastPorzioneMaster.TipoPorzione = EnumTipoPorzione.Quarto;
                                    break;
                                case EnumTipoComposizione.TreTerzi:
                                    lastPorzioneMaster.TipoPorzione = EnumTipoPorzione.Terzo;
                                    break;
                                default: lastPorzioneMaster.TipoPorzione = EnumTipoPorzione.Normale;
                                    break;
                            }

                            lastRigamaster.DTOComandaDettaglioPorzioni.Add(lastPorzioneMaster);
                        }

                        //Mapping della riga case 4
                        //Carichiamo i DTOComandaDettaglioPorzioneVariazioni
                        if (riga_Tipo == EnumTipoRigaGenericoComanda.Variazione)
                        {
                            // TipoVariazione 1 means Aggiunta. Any other value, null included, is
                            // read as Diminuzione.
                            var lastPorzioneVariazione = new DTOComandaDettaglioPorzioneVariazione()
                            {
                                Id = riga.ID,
                                NumeroRiga = riga.Riga ?? 1,
                                Ordinamento = riga.Ordinamento ?? 0,
                                IdVariazione = riga.idArticolo ?? -1,
                                TipoVariazione = ((riga.TipoVariazione ?? 0) == 1) ? EnumTipoVariazione.Aggiunta : EnumTipoVariazione.Diminuzione,
                                Descrizione = riga.Descrizione,
                                Prezzo = (decimal)(riga.prezzo ?? 0),
                                IsStampato = (riga.Stampa ?? 0) != 0,
                                IsModificato = (riga.Modificato ?? false),
                                IsEliminato = (riga.Eliminato ?? false),
                                ComandaDettaglioPorzioneVariazioneUI = new DTOComandaDettaglioPorzioneVariazioneUI()
                                {
                                    DescrizionePreModifica = riga.descrizionePreModifica,
                                    DescrizionePreModificaLingua1 = riga.descrizionePreModifica_Lingua_1,
                                    DescrizionePreModificaLingua2 = riga.descrizionePreModifica_Lingua_2,
                                    DescrizionePreModificaLingua3 = riga.descrizionePreModifica_Lingua_3,
                                    DescrizionePreModificaLingua4 = riga.descrizionePreModifica_Lingua_4,
                                    PrezzoExPromo = riga.PrezzoExPromo,
                                    RifRigaPromo = riga.RifRigaPromo,
                                     IdChiavePromo = riga.idChiavePromo
                                }
                            };

                            // The variation goes to the portion built most recently. Given the
                            // Ordinamento scheme, that is the dish row whose Riga InserisciComanda
                            // stored in this variation's idVariazione.
                            lastPorzioneMaster.DTOComandaDettaglioPorzioneVariazioni.Add(lastPorzioneVariazione);
                        }

                        // Total and description are recomputed after every row, so once the last
                        // row of a detail is processed they reflect all of its portions and
                        // variations. For example, a 3.00 portion with a 0.50 variation and
                        // quantity 2 totals 7.00 when no PrezzoComplessivo is set.
                        lastRigamaster.Totale = GetTotaleRiga(lastRigamaster);
                        lastRigamaster.DescrizioneCompleta = GetDescrizioneCompleta(lastRigamaster);
                    }
                    return comanda;
                }
                catch (Exception ex)
                {
                    ctx.Dispose();
                    // The exception is logged before wrapping, because the new message carries
                    // only ex.Message; the stack trace survives only in the log.
                    GlobalSettings.Log.Error(ex);
                    throw new FwkException(string.Format("{0}, err: {1}", "Errore durante il metodo di GET DtoComanda", ex.Message + ")"), -12);
                }
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Questo metodo è di interfaccia.
        /// </summary>
        /// <param name="dtoEntity">DTOComanda</param>
        public void Update(DTOComanda dtoEntity)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Remove

        /// <summary>
        /// Questo metodo è pubblico di interfaccia
        /// </summary>
        /// <param name="id">Id della comanda da cancellare</param>
        public void Remove(int id)
        {
            // Uses the defaults of CancellaComandaDaDb. The rows are only flagged Eliminato with
            // Stampa 0, and the header and payments stay. A non-positive id does nothing.
            CancellaComandaDaDb(id);
        }
        #endregion

        /// <summary>
        /// Effettua la cancellazione della comanda esistente e l'inserimento dell'eventuale comanda nuova.
        /// Se il dettaglio della comanda non è presente, non stampa nulla (come prima)
        /// Mantiene (come prima) le variazioni degli script base (C#) per effettuare i controlli dello stato del tavolo
        /// </summary>
        public void InviaComandaOnline(DTOComanda dtoComanda, int idUtente)
        {
            // A soft rejection releases the table lock and returns quietly: no table, no details,
            // or a GuidSession already recorded on a message. Takeaway validation errors throw
            // instead.
            if (!ValidazioneLocale(dtoComanda, false, false))
            {
                _tavoloService.RilasciaTavolo(dtoComanda.Tavolo.Id, idUtente);
                return;
            }

            //trova il tavolo e la comanda esistente
            int idComanda;
            //se i dati sono errati, va in errore ma la comanda rimane (come prima)
            try { idComanda = GeIdComandaCorrettoPerComandaAlTavolo(dtoComanda, false); } catch (Exception ex) { throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo GeIdComandaCorrettoPerComandaOnline: {ex.Message}", -13); }

            // Delete-and-insert goes through ServiceMethodRetry with a one-second interval and a
            // count of 3. Each attempt opens, saves and disposes its own context, so a failed
            // attempt leaves nothing pending. newIdComanda is set through the out parameter of the
            // attempt that completes.
            int newIdComanda = 0;
            //retry ogni secondo, per cercare di salvare su DB anche se ci può essere un problema di rete o di sql
            try { ServiceMethodRetry.Do(() => CancellaEdInserisciComandaBL(dtoComanda, idUtente, idComanda, out newIdComanda), TimeSpan.FromSeconds(1), 3); } catch (Exception ex) { throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo CancellaEdInserisciComandaBL: {ex}", -13); }

            try
            {
                // The comanda is reloaded to see what was actually stored. If no detail survived,
                // for example because every portion was eliminated and never printed, the table is
                // released instead of printed.
                if (GetById(newIdComanda).DTOComandaDettagli.Count == 0)
                {
                    _tavoloService.RilasciaTavolo(dtoComanda.Tavolo.Id, idUtente);
                }
                else
                {
                    // Price-and-print is queued without waiting (attendiPrinterServer false) and
                    // tagged with the session id and this method's name.
                    CalcolaPrezziEStampaComanda(newIdComanda, false, dtoComanda.GuidSession, nameof(InviaComandaOnline), idUtente);
                }
            }
            catch (Exception ex)
            {
                throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo CalcolaPrezziEStampaComanda: {ex}", -13);
            }
        }

        public int InviaComandaAsporto(DTOComanda dtoComanda, int idUtente, bool byPassTestEsistenzaCliente, bool creaClienteSeMancanteConStessoId)
        {
            // A rejected comanda throws FwkException -999 here, unlike InviaComandaOnline, so a
            // repeated GuidSession is reported as an error. The client-existence bypass and
            // create-with-same-id flags go straight to ValidazioneLocale.
            if (!ValidazioneLocale(dtoComanda, byPassTestEsistenzaCliente, creaClienteSeMancanteConStessoId))
            {
                throw new FwkException("Errore validazione", -999);
            }

            int idComanda = 0;
            //Inserimento comanda
            try
            {
                // Always inserts a new comanda through Insert, which validates annotations again
                // and writes with idUtente 0.
                idComanda = InsertReturnId(dtoComanda);
            }
            catch (Exception ex)
            {
                throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo InsertReturnId: {ex}", -13);

            }
            //Arrivo ordine web
            try
            {
                // ORDER_EXT is posted with isStampaCompleta false and without waiting. A failure
                // here leaves the inserted comanda in place, and the exception replaces the id
                // that would have been returned.
                PServerArrivatoOrdineWeb(idComanda, false, dtoComanda.GuidSession, nameof(InviaComandaAsporto), false, idUtente);
            }
            catch (Exception ex)
            {
                throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo PServerArrivatoOrdineWeb: {ex}", -13);
            }
            return idComanda;
        }

        public List<DTOGiacenzaLight> ComandaLightOnline(DTOComanda dtoComanda, int idUtente)
        {
            // Returns null both when validation rejects the comanda and when anything below
            // throws, so a caller cannot tell the two cases apart from the result.
            if (!ValidazioneLocale(dtoComanda, false, false))
            {
                return null;
            }
            //trova il tavolo e la comanda esistente
            try
            {
                // The target id is resolved from the light table (isComandaGiacLight true).
                // MngComandaPerGiacLight then replaces every light row of the table.
                MngComandaPerGiacLight(dtoComanda, idUtente, GeIdComandaCorrettoPerComandaAlTavolo(dtoComanda, true));
                // The full light stock list is returned only when the option asks for it,
                // otherwise null, which also means success.
                return _optionManagerService.EasyposApp_GiacLight_ReturnGiacLightDopoInsert.OptionValue ? _giacenzaLightService.GetAll() : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public DTOComanda ComandaOnline(DTOComanda dtoComanda, int idUtente)
        {
            // Synchronous variant of InviaComandaOnline. On rejection the input DTO comes back
            // unchanged, with its Id possibly 0. On success it waits for the price calculation and
            // returns the reloaded comanda. It neither prints nor releases the table.
            if (!ValidazioneLocale(dtoComanda, false, false))
            {
                return dtoComanda;
            }

            //trova il tavolo e la comanda esistente
            int idComanda = GeIdComandaCorrettoPerComandaAlTavolo(dtoComanda, false);

            //elimina e poi inserisce le comande
            int newIdComanda = 0;
            // Five attempts here, against three in InviaComandaOnline. Each attempt works on its
            // own context, as described in CancellaEdInserisciComandaBL.
            try { ServiceMethodRetry.Do(() => CancellaEdInserisciComandaBL(dtoComanda, idUtente, idComanda, out newIdComanda), TimeSpan.FromSeconds(1), 5); } catch (Exception ex) { throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo CancellaEdInserisciComandaBL: {ex}", -13); }

            //calcola i prezzi sulla comanda inserita
            CalcolaPrezzi(newIdComanda, idUtente);
            // CalcolaPrezzi waits for the printer server's confirmation before this reload. If the
            // message is reported unprocessed, FwkException -999 is thrown and no comanda is
            // returned.
            return GetById(newIdComanda);
        }

        /// <summary>
        /// esegue le modifiche di eliminazione e inserimento su un contesto.
        /// il savechanges lo fa solo se la cancellazione è andata a buon fine
        /// </summary>
        /// <param name="dtoComanda"></param>
        /// <param name="idComandaEsistente"></param>
        private void CancellaEdInserisciComandaBL(DTOComanda dtoComanda, int idUtente, int idComandaEsistente, out int idComandaNew)
        {
            // All steps share one context, so removing the old rows and adding the new ones are
            // committed by a single SaveChanges, which Entity Framework runs in one transaction. A
            // failure before that point discards both.
            bool isSaveNonRiuscita = false;
            idComandaNew = 0;
            // The context is disposed on every path, each failure included, so the retry wrapper
            // always starts the next attempt on a fresh context.
            VelroVelModelContext ctx = GetVelroVelModelContext();

            //imposta la data apertura tavolo
            if (idComandaEsistente <= 0)
            {
                // A non-positive existing id means a new comanda: the table opening time is set on
                // this same context, and nothing is deleted.
                try { _tavoloService.ImpostaTempoAperturaTavolo(dtoComanda.Tavolo.Id, DateTime.Now, false, ctx); } catch (Exception ex) { ctx.Dispose(); ctx = null; throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo _tavoloService.ImpostaTempoAperturaTavolo: {ex}", -13); }
            }

            //elimina la comanda, caso modifica
            else
            {
                //il savechanges non va fatto per il contesto della cancellazione, perchè altrimenti l'inserimento è perso
                try { CancellaComandaDaDb(idComandaEsistente, false, false, ctx); } catch (Exception ex) { ctx.Dispose(); ctx = null; throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo CancellaComandaDaDb: {ex}", -13); }
            }

            //Sarebbe meglio inserire in modo globale anzichè singolarmente, per motivi di performance
            int idCmdNew;
            // For an existing comanda, CancellaComandaDaDb with isNotificaAiCDP false has queued
            // removal of its rows and header, payments kept. InserisciComanda then reuses that id
            // and numbers rows from 1 again. With -1 it draws a new id instead.
            try
            {
                // The context is passed in, so InserisciComanda neither saves nor disposes it.
                idCmdNew = InserisciComanda(dtoComanda, idUtente, idComandaEsistente, 0, ctx);
                idComandaNew = idCmdNew;
            }
            catch (Exception ex)
            {
                ctx.Dispose(); ctx = null;
                throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo InserisciComanda: {ex}", -13);
            }

            //salvo ora e notifico errore dopo aver chiuso contesto.
            string errNoSave = string.Empty;
            // The save error is captured instead of thrown so the context can be disposed first.
            // The message is rethrown afterwards as FwkException -13.
            try { ctx.SaveChanges(); }
            catch (Exception ex)
            {
                isSaveNonRiuscita = true;
                errNoSave = ex.Message;
            }

            //chiudo contesto
            try { ctx.Dispose(); ctx = null; } catch { }

            //se il salvataggio non ha funzionato, notifico l'errore
            if (isSaveNonRiuscita) throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo InserisciComanda: {errNoSave}", -13);
        }

        /// <summary>
        /// Questo metodo viene utilizzato per inviare una comanda dal cameriere palmare, se non c'è webservice.
        /// </summary>
        /// <param name="dtoComanda">Comanda</param>
        public void InviaComandaOffline(DTOComanda dtoComanda, int idUtente)
        {
            // Appends rows instead of replacing them. Existing rows of the table stay, and new
            // ones continue the numbering after the highest Riga: a table whose rows reach Riga 7
            // gets new rows from Riga 8, with Ordinamento from 8000.
            if (!ValidazioneLocale(dtoComanda, false, false))
            {
                _tavoloService.RilasciaTavolo(dtoComanda.Tavolo.Id, idUtente);
                return;
            }

            //trova il tavolo e la comanda esistente
            int contaRighe = 0;
            int idComanda = 0;
            using (var ctx = GetVelroVelModelContext())
            {
                contaRighe = ctx.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Max(m => m.Riga) ?? 0;
                // The lowest idComanda on the table becomes the target. A table with no rows gives
                // -1, which makes InserisciComanda draw a new id.
                idComanda = ctx.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Min(m => m.idComanda) ?? -1;
            }

            //imposta la data apertura tavolo
            if (idComanda <= 0)
            {
                // The opening time is set only for a table with no rows, and this call gets no
                // context, unlike the one in CancellaEdInserisciComandaBL.
                _tavoloService.ImpostaTempoAperturaTavolo(dtoComanda.Tavolo.Id, DateTime.Now, false);
            }
            //Sarebbe meglio inserire in modo globale anzichè singolarmente, per motivi di performance
            int newIdComanda = InserisciComanda(dtoComanda, idUtente, idComanda, contaRighe);

            //calcola i prezzi sulla comanda inserita
            CalcolaPrezziEStampaComanda(newIdComanda, false, dtoComanda.GuidSession, nameof(InviaComandaOffline), idUtente);

            //rilascia il lock del tavolo
            _tavoloService.GestioneLockTavolo(dtoComanda.Tavolo.Id, false, idUtente);
        }

        /// <summary>
        /// Questo metodo viene utilizzato per inviare una comanda dal cameriere palmare, se non c'è webservice.
        /// </summary>
        /// <param name="dtoComanda">Comanda</param>
        /// <returns>Id comanda</returns>
        public int ComandaOffline(DTOComanda dtoComanda, int idUtente)
        {
            // Same append logic as InviaComandaOffline, but it waits for the price calculation,
            // prints nothing and keeps the table lock. On rejection it releases the table and
            // returns the DTO's own Id.
            if (!ValidazioneLocale(dtoComanda, false, false))
            {
                _tavoloService.RilasciaTavolo(dtoComanda.Tavolo.Id, idUtente);
                return dtoComanda.Id;
            }

            //trova il tavolo e la comanda esistente
            using (var ctx = GetVelroVelModelContext())
            {
                // The outer context serves only these two reads. InserisciComanda opens, saves and
                // disposes its own.
                int contaRighe = ctx.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Max(m => m.Riga) ?? 0;
                int idComanda = ctx.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Min(m => m.idComanda) ?? -1;

                //imposta la data apertura tavolo
                if (idComanda <= 0)
                {
                    _tavoloService.ImpostaTempoAperturaTavolo(dtoComanda.Tavolo.Id, DateTime.Now, false);
                }
                //Sarebbe meglio inserire in modo globale anzichè singolarmente, per motivi di performance
                int newIdComanda = InserisciComanda(dtoComanda, idUtente, idComanda, contaRighe);

                //calcola i prezzi sulla comanda inserita
                CalcolaPrezzi(newIdComanda, idUtente);
                return newIdComanda;
            }
        }

        #region Trasferimento tavoli

        //Recepimento tavoli venduti con easypos mobile o con punto tavoli
        //easyposMobile: chiama i metodi originali in maniera diretta
        //punto tavoli: i metodi sono stati reimplementati dalla tabella TrasferimentoTavoli_tabComande

        //Inserisce una comanda ricevuta da uno degli altri easyposConta56 (app mobile o punto tavoli)
        //Questo metodo si chiama più volte in base a quanti sono i tavoli provenienti da altri easyposConta56
        //Questo metodo specifico si chiama quando il tavolo destinazione ha già una comanda attiva/inserita e quindi non è necessario fare un insert per prima cosa
        //La comanda del tavolo sovrascrive quella precedente
        public void SalvaComandaTrasferita(DTOComanda dtoComanda)
        {
            // Validation skips the client-existence test, since the client registry here may not
            // hold the sender's client. A soft rejection returns quietly.
            if (!ValidazioneLocale(dtoComanda, true, false))
            {
                return;
            }
            // An id already present in PIZ_tabComande stops the import with FwkException -999, so
            // the same transferred comanda cannot be imported twice.
            if (CheckIfComandaExists(dtoComanda.Id))
            {
                throw new FwkException($"La comanda con id: {dtoComanda.Id} esiste già e non può essere reimportata!", -999);
            }

            //Adattamento
            //Tolto il metodo _tavoloService.GestioneLockTavolo perchè la comanda dal portatile viene inserita solo di domenica e lunedì rispettivamente in fase di chiusura e apertura. Prima si rimuova il metodo per far riprendere i tavoli in backround poi si valuti se rapidamente inserire in Lock.
            if (AdattaComandaTrasferitaPerInserimento(dtoComanda))
            {
                // Adaptation either returns true or throws, so this insert always follows a
                // completed adaptation. InserisciComanda opens, saves and disposes its own context
                // for it.
                InserisciComanda(dtoComanda, dtoComanda.Id);
            }
        }

        //Adattamenti in comanda per l'inserimento
        private bool AdattaComandaTrasferitaPerInserimento(DTOComanda dtoComanda)
        {
            // Every step below goes through DatiAsporto, so a comanda without takeaway data fails
            // on the first assignment. Any exception raised during adaptation is rewrapped as
            // FwkException -13.
            try
            {
                //Reset Id PONY per asporto
                dtoComanda.DatiAsporto.IdPony = null; //Adattamento
                //Reset campi specificatamente di UI
                dtoComanda.DatiAsporto.AsportoUI.IsStampatoPreconto = false;
                dtoComanda.DatiAsporto.AsportoUI.IsStampata = false;
                dtoComanda.DatiAsporto.AsportoUI.IsConsegnata = false;
                dtoComanda.DatiAsporto.AsportoUI.IsTrasferita = false;
                // The imported order is marked as received, while every print, delivery, transfer
                // and emission flag and the document references are cleared.
                dtoComanda.DatiAsporto.AsportoUI.IsRicevuta = true;
                dtoComanda.DatiAsporto.AsportoUI.IsEliminata = false;
                dtoComanda.DatiAsporto.AsportoUI.OraInvio = null;
                dtoComanda.DatiAsporto.AsportoUI.IdDocEmesso = null;
                dtoComanda.DatiAsporto.AsportoUI.IsDocEmesso = false;
                dtoComanda.DatiAsporto.AsportoUI.TipoDocEmesso = null;
                //resetta costo trasporto
                dtoComanda.DatiAsporto.SpeseTrasporto = null;
                //Riassociazione reference campi da database assenti nel dto
                int durataSfornata = _optionManagerService.Speedy_DurataSfornata.OptionValue;
                dtoComanda.DatiAsporto.AsportoUI.meter_durataSfornata = durataSfornata;
                // Meter values are an hour and a slot index. With a batch duration of 15 and
                // delivery at 20:40, meter_oraConsegna is 20 and meter_minutiConsegna is 40 / 15 =
                // 2 by integer division.
                dtoComanda.DatiAsporto.AsportoUI.meter_oraConsegna = dtoComanda.DatiAsporto.OraConsegna.Hour;
                dtoComanda.DatiAsporto.AsportoUI.meter_minutiConsegna = dtoComanda.DatiAsporto.OraConsegna.Minute / durataSfornata;
                int offsetProduzione = 0;
                // The production offset depends on the delivery type. Any TipoConsegna not listed
                // keeps offset 0, so production time equals delivery time.
                switch (dtoComanda.DatiAsporto.TipoConsegna)
                {
                    case EnumTipoConsegna.RitiraCliente:
                        offsetProduzione = _optionManagerService.Speedy_OffsetProduzione_Ritiro.OptionValue; break;
                    case EnumTipoConsegna.Domicilio:
                        offsetProduzione = _optionManagerService.Speedy_OffsetProduzione_Consegna.OptionValue; break;
                    case EnumTipoConsegna.ConsumaAlBanco:
                        offsetProduzione = _optionManagerService.Speedy_OffsetProduzione_Banco.OptionValue; break;
                }
                // Production time is delivery time minus the offset. With a 20-minute pickup
                // offset, 20:40 gives 20:20, so meter_oraProduzione is 20 and the slot is 20 / 15
                // = 1.
                dtoComanda.DatiAsporto.AsportoUI.OraProduzione = dtoComanda.DatiAsporto.OraConsegna.Add(new TimeSpan(0, -1 * offsetProduzione, 0));
                dtoComanda.DatiAsporto.AsportoUI.meter_oraProduzione = (dtoComanda.DatiAsporto.AsportoUI.OraProduzione ?? DateTime.MinValue).Hour;
                dtoComanda.DatiAsporto.AsportoUI.meter_minutiProduzione = (dtoComanda.DatiAsporto.AsportoUI.OraProduzione ?? DateTime.MinValue).Minute / durataSfornata;
                int preavviso = _optionManagerService.Speedy_PreavvisoPreparazione.OptionValue;
                // The preparation lead is subtracted from the delivery time when the lead type is
                // 0, and from the production time otherwise. With a lead of 10, delivery at 20:40
                // and production at 20:20 give 20:30 or 20:10.
                if (_optionManagerService.Speedy_TipoPreavvisoPreparazione.OptionValue == 0)
                {
                    dtoComanda.DatiAsporto.AsportoUI.OraPreparazione = dtoComanda.DatiAsporto.OraConsegna.Add(new TimeSpan(0, -1 * preavviso, 0));
                }
                else
                {
                    dtoComanda.DatiAsporto.AsportoUI.OraPreparazione = (dtoComanda.DatiAsporto.AsportoUI.OraProduzione ?? DateTime.MinValue).Add(new TimeSpan(0, -1 * preavviso, 0));
                }
                //forza ad una nuova numerazione
                dtoComanda.Numero = 0;
                //Non stampare stampate e eliminate
                foreach (var riga in dtoComanda.DTOComandaDettagli) //dettaglio
                {
                    // Portions lose only their printed flag, while variations also lose eliminated
                    // and modified. Eliminated portions are kept as they are.
                    foreach (var porzione in riga.DTOComandaDettaglioPorzioni) //porzione
                    {
                        porzione.IsStampato = false;
                        foreach (var variazione in porzione.DTOComandaDettaglioPorzioneVariazioni) //variazione
                        {
                            variazione.IsStampato = false;
                            variazione.IsEliminato = false;
                            variazione.IsModificato = false;
                        }
                    }
                    //Reset campi solo per UI
                    riga.ComandaDettaglioUI.IsSegnalazione = false;
                    // Production centres, separate bills and the printed-once flag are cleared, so
                    // the receiving side routes the rows itself. With IsStampataAlmenoUnaVolta
                    // false, InserisciComanda drops eliminated portions and logs no waiter
                    // modification.
                    riga.ComandaDettaglioUI.IdCentroProduzionePrincipale = null;
                    riga.ComandaDettaglioUI.IdCentroProduzioneCopia1 = null;
                    riga.ComandaDettaglioUI.IdCentroProduzioneCopia2 = null;
                    riga.ComandaDettaglioUI.IdCentroProduzioneCopia3 = null;
                    riga.ComandaDettaglioUI.IdCentroProduzioneCopia4 = null;
                    riga.ComandaDettaglioUI.IdContoSeparato = null;
                    riga.ComandaDettaglioUI.IdContoPda = null;
                    riga.ComandaDettaglioUI.IsStampataAlmenoUnaVolta = false;
                }
            }
            catch (Exception ex)
            {
                throw new FwkException($"Errore durante il metodo di POST della Comanda Err metodo SalvaComandaTrasferita: {ex.Message}", -13);
            }
            return true;
        }
        #endregion

        #region Stampa

        public void StampaByIdTavolo(int idTavolo, bool isStampaCompleta, EnumTipoTurno? marciaTurno, int idUtente, bool isCheckSeProcessato)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                // The lowest idComanda on the table is printed. A table with no rows gives -1, and
                // then nothing is sent. Compaction is always requested, and waiting follows
                // isCheckSeProcessato.
                int idComanda = ctx.PIZ_tabComande.Where(x => x.idTavolo == idTavolo).Min(m => m.idComanda) ?? -1;

                if (idComanda > 0)
                {
                    PServerStampaPersConMarcia(idComanda, isStampaCompleta, true, marciaTurno, isCheckSeProcessato, idUtente);
                }
            }
        }

        /// <summary>
        /// stampa la comanda, usato da easypos ordinamenti
        /// </summary>
        /// <param name="id">id della comanda</param>
        public void StampaByIdComanda(int id, bool isStampaCompleta, EnumTipoTurno? marciaTurno, int idUtente)
        {
            // Always waits for the printer server, so an unprocessed message throws FwkException
            // -999.
            PServerStampaPersConMarcia(id, isStampaCompleta, true, marciaTurno, true, idUtente);
        }

        #endregion

        //per easypos
        public int TrasformaComandaBancoAlTavolo(int idComanda, int idSala, int idTavolo, int idUtente)
        {
            //ricava la comanda
            DTOComanda lDTOComanda = GetById(idComanda);

            // Only counter comande can be moved. Any other type throws a plain Exception, not an
            // FwkException.
            if (lDTOComanda.TipoComanda != EnumTipoComanda.Banco)
            {
                throw new Exception("La comanda non è di tipo banco.");
            }

            //cambio tipo comanda e tavolo
            lDTOComanda.TipoComanda = EnumTipoComanda.AlTavolo;
            // Sala and table come from their services, and the listino follows the table, both for
            // the comanda and for every detail below.
            lDTOComanda.Sala = _salaService.GetById(idSala);
            lDTOComanda.Tavolo = _tavoloService.GetById(idTavolo);
            lDTOComanda.Listino = (EnumGruppoPrezzi?)lDTOComanda.Tavolo.IdListino;
            // Numero is reset to 0, and InserisciComanda writes it as numeroComanda on every dish
            // row.
            lDTOComanda.Numero = 0;

            //riscorre e sistema le righe
            foreach (DTOComandaDettaglio lDTOComandaDettaglio in lDTOComanda.DTOComandaDettagli)
            {
                lDTOComandaDettaglio.IdListino = lDTOComanda.Tavolo.IdListino;


                // Printing, routing and split-bill state is wiped so the moved rows count as never
                // printed.
                lDTOComandaDettaglio.ComandaDettaglioUI.IdCentroProduzioneCopia1 = null;
                lDTOComandaDettaglio.ComandaDettaglioUI.IdCentroProduzioneCopia2 = null;
                lDTOComandaDettaglio.ComandaDettaglioUI.IdCentroProduzioneCopia3 = null;
                lDTOComandaDettaglio.ComandaDettaglioUI.IdCentroProduzioneCopia4 = null;
                lDTOComandaDettaglio.ComandaDettaglioUI.IdCentroProduzionePrincipale = null;
                lDTOComandaDettaglio.ComandaDettaglioUI.IdContoPda = null;
                lDTOComandaDettaglio.ComandaDettaglioUI.IdContoSeparato = null;
                lDTOComandaDettaglio.ComandaDettaglioUI.IsStampataAlmenoUnaVolta = false;
                lDTOComandaDettaglio.ComandaDettaglioUI.TurnoPreModifica = null;

                foreach (DTOComandaDettaglioPorzione lDTOComandaDettaglioPorzione in lDTOComandaDettaglio.DTOComandaDettaglioPorzioni)
                {
                    lDTOComandaDettaglioPorzione.IsStampato = false;
                    lDTOComandaDettaglioPorzione.IsEliminato = false;
                    lDTOComandaDettaglioPorzione.IsModificato = false;
                    lDTOComandaDettaglioPorzione.OraStampa = null;
                    // Portion and variation prices are zeroed. ComandaOnline then posts a price
                    // calculation for the new comanda and waits for it.
                    lDTOComandaDettaglioPorzione.Prezzo = 0;


                    // The pre-modification descriptions become empty strings, so InserisciComanda
                    // falls back to the catalogue descriptions for dish rows and to the
                    // variation's own description for variation rows.
                    lDTOComandaDettaglioPorzione.ComandaDettaglioPorzioneUI.DescrizionePreModifica = "";
                    lDTOComandaDettaglioPorzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua1 = "";
                    lDTOComandaDettaglioPorzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua2 = "";
                    lDTOComandaDettaglioPorzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua3 = "";
                    lDTOComandaDettaglioPorzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua4 = "";

                    foreach (DTOComandaDettaglioPorzioneVariazione lDTOComandaDettaglioPorzioneVariazione in lDTOComandaDettaglioPorzione.DTOComandaDettaglioPorzioneVariazioni)
                    {
                        lDTOComandaDettaglioPorzioneVariazione.IsEliminato = false;
                        lDTOComandaDettaglioPorzioneVariazione.IsModificato = false;
                        lDTOComandaDettaglioPorzioneVariazione.IsStampato = false;
                        lDTOComandaDettaglioPorzioneVariazione.OraStampa = null;
                        lDTOComandaDettaglioPorzioneVariazione.Prezzo = 0;

                        lDTOComandaDettaglioPorzioneVariazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModifica = "";
                        lDTOComandaDettaglioPorzioneVariazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua1 = "";
                        lDTOComandaDettaglioPorzioneVariazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua2 = "";
                        lDTOComandaDettaglioPorzioneVariazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua3 = "";
                        lDTOComandaDettaglioPorzioneVariazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua4 = "";
                    }
                }
            }

            //salvo id vecchia comanda
            int idComandaDaCancellare = lDTOComanda.Id;

            //reset id
            lDTOComanda.Id = 0;

            //inserisco nuova comanda
            int idComandaNuova = ComandaOnline(lDTOComanda, idUtente).Id;

            // Because Id is 0, ComandaOnline resolves the target by table. If the destination
            // table already has a comanda, its rows are replaced under that id; otherwise a new id
            // is drawn. A rejected comanda comes back with Id 0 and stops here.
            if (idComandaNuova <= 0)
            {
                throw new Exception("Errore creazione comanda");
            }

            //cancello vecchia comanda
            CancellaComandaDaDb(idComandaDaCancellare, false, false);

            // The counter comanda, rows and header, was hard-deleted just before this, with its
            // payments kept, and only after the new comanda existed.
            return idComandaNuova;
        }

        #region Metodi di supporto

        /// <summary>
        /// chiama sp per calcolo prezzi comanda
        /// </summary>
        /// <param name="idComanda"></param>
        private void PServerCalcolaPrezzi(int idComanda, bool IsCheckSeProcessato, int idUtente)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                // The stored procedure writes the new message id into this output parameter.
                // Entity Framework fills Value once the call returns, so it is read only
                // afterwards.
                ObjectParameter msgIndex = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                // Posts SETPRICE for the comanda with source "mobile" and idUtente. The remaining
                // positional arguments are fixed values for this message type.
                ctx.Inserisci_Messaggio_PuntoTavoli(idComanda, EnumMessaggiPS.SETPRICE.ToString(), "mobile", 0, 0, 0, null, "", "", null, null, "", "", idUtente, "", msgIndex);

                int idMessaggioCos = -1;
                idMessaggioCos = (int)msgIndex.Value;
                // Waiting is optional. When requested, IsMessaggioElaboratoDaPrinterServer
                // decides, and a negative answer throws FwkException -999 naming this method.
                if (IsCheckSeProcessato && !_commonServices.IsMessaggioElaboratoDaPrinterServer(idMessaggioCos)) throw new FwkException($"Printerserver - non ha elaborato messaggio {nameof(PServerCalcolaPrezzi)}", -999);
            }
        }

        /// <summary>
        /// chiama sp per calcolo prezzi e stampa comanda
        /// </summary>
        /// <param name="idComanda"></param>
        private void PServerCalcolaPrezziEStampaComanda(int idComanda, bool isStampaCompleta, string appGuidSession, string appInvokedMethod, EnumTipoTurno? marciaTurno, bool isCheckSeProcessato, int idUtente)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                ObjectParameter msgIndex = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                bool IsObbligaControlloOpzionale = true; //obbliga stampanti ad essere dopo il calcolo prezzi se il cp è opzionale
                // PRICEPRINT goes through the AppGuidSession variant, which also carries the
                // caller's session id and method name. isStampaCompleta is sent as 1 or 0, and
                // marciaTurno as its int value or null.
                ctx.Inserisci_Messaggio_AppGuidSession(idComanda, EnumMessaggiPS.PRICEPRINT.ToString(), "mobile", 0, 0, 0, (isStampaCompleta ? 1 : 0), "", "", IsObbligaControlloOpzionale ? 1 : 0, marciaTurno == null ? (int?)null : (int)marciaTurno, "", "", idUtente, "", appGuidSession, appInvokedMethod, msgIndex);

                int idMessaggioCos = -1;

                idMessaggioCos = (int)msgIndex.Value;
                // The message is already stored when this returns early, so skipping the check
                // never withdraws the post.
                if (!isCheckSeProcessato) return;
                if (!_commonServices.IsMessaggioElaboratoDaPrinterServer(idMessaggioCos)) throw new FwkException($"Printerserver - non ha elaborato messaggio {nameof(PServerCalcolaPrezziEStampaComanda)}", -999);
            }
        }

        /// <summary>
        /// parla con printerserver, comanda ricevuta da app
        /// </summary>
        /// <param name="idComanda"></param>
        /// <param name="isStampaCompleta"></param>
        private void PServerArrivatoOrdineWeb(int idComanda, bool isStampaCompleta, string appGuidSession, string appInvokedMethod, bool isCheckSeProcessato, int idUtente)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                ObjectParameter msgIndex = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                bool IsObbligaControlloOpzionale = true; //obbliga stampanti ad essere dopo il calcolo prezzi se il cp è opzionale
                // ORDER_EXT uses the same variant as PRICEPRINT but passes no marcia turn.
                ctx.Inserisci_Messaggio_AppGuidSession(idComanda, EnumMessaggiPS.ORDER_EXT.ToString(), "mobile", 0, 0, 0, (isStampaCompleta ? 1 : 0), "", "", IsObbligaControlloOpzionale ? 1 : 0, null, "", "", idUtente, "", appGuidSession, appInvokedMethod, msgIndex);

                int idMessaggioCos = -1;

                idMessaggioCos = (int)msgIndex.Value;
                if (!isCheckSeProcessato) return;
                if (!_commonServices.IsMessaggioElaboratoDaPrinterServer(idMessaggioCos)) throw new FwkException($"Printerserver - non ha elaborato messaggio {nameof(PServerArrivatoOrdineWeb)}", -999);
            }
        }
        /// <summary>
        /// chiama sp per eliminare la comanda sul printerserver tramite mobile
        /// </summary>
        /// <param name="idComanda"></param>
        private void PServerEliminaComanda(int idComanda, bool isCheckSeProcessato, int idUtente)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                ObjectParameter msgIndex = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                // N_ECOMANDA goes through the PuntoTavoli variant, which takes no session
                // argument. An idComanda of -1 is posted as received.
                ctx.Inserisci_Messaggio_PuntoTavoli(idComanda, EnumMessaggiPS.N_ECOMANDA.ToString(), "mobile", 0, 0, 0, 0, "", "", 0, null, "", "", idUtente, "inviaMessaggio_CDPComanda_IntestazionePersonalizzata", msgIndex);

                int idMessaggioCos = -1;

                idMessaggioCos = (int)msgIndex.Value;
                if (!isCheckSeProcessato) return;
                if (!_commonServices.IsMessaggioElaboratoDaPrinterServer(idMessaggioCos)) throw new FwkException($"Printerserver - non ha elaborato messaggio {nameof(PServerEliminaComanda)}", -999);
            }
        }
        /// <summary>
        /// chiama sp per ristampare la comanda nello smartpalmare e forza a stampare le stampanti come se fosse nuova la comanda o no (ad esempio metti o togli la marcia)
        /// </summary>
        /// <param name="idComanda"></param>
        /// <param name="isStampaCompleta"></param>
        private void PServerStampaPersConMarcia(int idComanda, bool isStampaCompleta, bool isCompattaComanda, EnumTipoTurno? marciaTurno, bool IsCheckSeProcessato, int idUtente)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                ObjectParameter msgIndex = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                // STAMPAPERS: isStampaCompleta and isCompattaComanda are sent as 1 or 0, and
                // marciaTurno as its int value or null.
                ctx.Inserisci_Messaggio_PuntoTavoli(idComanda, EnumMessaggiPS.STAMPAPERS.ToString(), "mobile", 0, 0, 0, (isStampaCompleta ? 1 : 0), "", "", isCompattaComanda ? 1 : 0, marciaTurno == null ? (int?)null : (int)marciaTurno, "", "", idUtente, "", msgIndex);

                int idMessaggioCos = -1;
                idMessaggioCos = (int)msgIndex.Value;
                if (IsCheckSeProcessato && !_commonServices.IsMessaggioElaboratoDaPrinterServer(idMessaggioCos)) throw new FwkException($"Printerserver - non ha elaborato messaggio {nameof(PServerStampaPersConMarcia)}", -999);
            }
        }
        /// <summary>
        /// chiama sp per stampare la consegna sul printerserver tramite mobile
        /// </summary>
        /// <param name="idComanda"></param>
        private void PServerStampaConsegna(int idComanda, bool isCheckSeProcessato, int idUtente)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                ObjectParameter msgIndex = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);

                // STAMPACONS is posted with empty session and method fields, so it carries no
                // GuidSession.
                ctx.Inserisci_Messaggio_AppGuidSession(idComanda, EnumMessaggiPS.STAMPACONS.ToString(), "mobile", 0, 0, 0, 0, "", "", 0, null, "", "", idUtente, "", "", "", msgIndex);

                int idMessaggioCos = -1;
                idMessaggioCos = (int)msgIndex.Value;
                if (!isCheckSeProcessato) return;
                if (!_commonServices.IsMessaggioElaboratoDaPrinterServer(idMessaggioCos)) throw new FwkException($"Printerserver - non ha elaborato messaggio {nameof(PServerStampaConsegna)}", -999);
            }
        }

        /// <summary>
        /// chiama sp per stampare la documento sul printerserver tramite mobile
        /// </summary>
        /// <param name="idComanda"></param>
        private void PServerStampaDocumento(int idComanda, bool isCheckSeProcessato, int idUtente, EnumFormaDiChiusuraConto chiusuraConto)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                ObjectParameter msgIndex = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                int tipoSelfServiceDocumentoDaAprire = 0;
                // Maps the closing form to the code CREADOC receives: Ricevuta 1, Fattura 2,
                // Sospeso 3, Scontrino 4, and 0 for PrecontoDefinitivo and any other form,
                // Preconto included.
                switch (chiusuraConto)
                {
                    case EnumFormaDiChiusuraConto.Sospeso: tipoSelfServiceDocumentoDaAprire = 3; break;
                    case EnumFormaDiChiusuraConto.Fattura: tipoSelfServiceDocumentoDaAprire = 2; break;
                    case EnumFormaDiChiusuraConto.Ricevuta: tipoSelfServiceDocumentoDaAprire = 1; break;
                    case EnumFormaDiChiusuraConto.Scontrino: tipoSelfServiceDocumentoDaAprire = 4; break;
                    case EnumFormaDiChiusuraConto.PrecontoDefinitivo: tipoSelfServiceDocumentoDaAprire = 0; break;
                    default: tipoSelfServiceDocumentoDaAprire = 0; break;
                }

                // The document code travels as text, so option 3 from OrdineInConsegna arrives as
                // "4".
                ctx.Inserisci_Messaggio_AppGuidSession(idComanda, EnumMessaggiPS.CREADOC.ToString(), "mobile", 0, 0, 0, 0, tipoSelfServiceDocumentoDaAprire.ToString(), "", 0, null, "", "", idUtente, "", "", "", msgIndex);

                int idMessaggioCos = -1;
                idMessaggioCos = (int)msgIndex.Value;
                if (!isCheckSeProcessato) return;
                if (!_commonServices.IsMessaggioElaboratoDaPrinterServer(idMessaggioCos)) throw new FwkException($"Printerserver - non ha elaborato messaggio {nameof(PServerStampaDocumento)}", -999);
            }
        }

        /// <summary>
        /// metodi di validazione e implementazione regole des negozio locali. Questo metodo prepara la comanda in modo che possa essere inserita nel database
        /// </summary>
        /// <param name="dtoComanda"></param>
        /// <returns></returns>
        private bool ValidazioneLocale(DTOComanda dtoComanda, bool byPassTestEsistenzaCliente, bool creaClienteSeMancanteConStessoId)
        {
            // Returns false for soft rejections that callers treat as nothing to do, and throws
            // FwkException for takeaway data errors. It also changes the DTO (delivery time, pony,
            // notes, sala, table), so callers must read the DTO after this call.
            this.AnnotationValidation(dtoComanda);

            // Table comande need a table and at least one detail. Counter and takeaway comande
            // skip this check.
            using (var ctx = GetVelroVelModelContext())
            {
                //Validazione comanda al tavolo
                if (dtoComanda.TipoComanda == EnumTipoComanda.AlTavolo)
                {
                    //verifico che esista il tavolo
                    if (dtoComanda.Tavolo == null) return false;

                    //verifico che esista il dettaglio
                    if (dtoComanda.DTOComandaDettagli.Count == 0) return false;
                }

                //verifica se esiste già una comanda identica (in questo caso, interrompe l'inserimento
                if (!string.IsNullOrEmpty(dtoComanda.GuidSession))
                {
                    //se esiste messaggio con identica GuidSession, la comanda non viene più generata!
                    var msgTrovato1 = ctx.PIZ_Messaggi.FirstOrDefault(x => x.AppGuidSession == dtoComanda.GuidSession);
                    // Any message already recorded with the same GuidSession rejects the comanda,
                    // so resending the same submission creates nothing the second time.
                    if (msgTrovato1 != null) return false;
                }

                if (dtoComanda.TipoComanda == EnumTipoComanda.Asporto)
                {
                    //Come detto dal cliente: se si tratta di asporto e non si ha il DTOAsporto almeno vuoto, va considerato come errore.
                    if (dtoComanda.DatiAsporto == null)
                    {
                        throw new FwkException("Validazione ordine asporto - Una comanda di tipo asporto non può non avere i dati dell'asporto (DTOAsporto null)", -106);
                    }

                    //Bisogna tenere l'orario aggiornato in caso di asporto del tempo universale
                    if (dtoComanda.DatiAsporto.OraConsegna.Kind == DateTimeKind.Unspecified)
                        dtoComanda.DatiAsporto.OraConsegna = DateTime.SpecifyKind(dtoComanda.DatiAsporto.OraConsegna, DateTimeKind.Utc);

                    // A time with no kind is read as UTC and then converted to the server's local
                    // time, so 18:30 unspecified becomes 19:30 on a server one hour ahead of UTC.
                    // A Local value passes unchanged, and a Utc value is converted.
                    dtoComanda.DatiAsporto.OraConsegna = TimeZoneInfo.ConvertTime(dtoComanda.DatiAsporto.OraConsegna, TimeZoneInfo.Local);

                    //Il cliente della comanda di asporto è null?
                    if (dtoComanda.Cliente == null)
                    {
                        throw new FwkException("Validazione ordine asporto - Una comanda di tipo asporto non può non avere i dati del cliente (DTOCliente null)", -107);
                    }

                    //I dati necessari di un cliente che ha effettuato l'ordine mancano
                    if (dtoComanda.Cliente.Id <= 0)
                    {
                        throw new FwkException("Validazione ordine asporto - Il cliente dev'essere prima creato tramite apposita rotta (ID non valido).", -108);
                    }

                    // This lookup result drives both checks below. With byPassTestEsistenzaCliente
                    // true a missing client is let through, and it is created only when
                    // creaClienteSeMancanteConStessoId is also true.
                    var dtoCliente = _clienteService.GetCliOrContById(dtoComanda.Cliente.Id);
                    //Il cliente passatoci non esiste sul nostro database.
                    if (!byPassTestEsistenzaCliente & dtoCliente == null)
                    {
                        throw new FwkException($"Validazione ordine asporto - Il cliente non è stato trovato in anagrafica con id {dtoComanda.Cliente.Id}.", -109);
                    }

                    //Si può passare una configurazione che prevede che se il cliente non esiste, bisogna crearlo con lo stesso ID del punto tavoli,
                    //questo è utile perchè in questo modo non ci saranno problemi di lettura query in inner join tra tabella cliente e tabella ordini asporto
                    //INFO: Questo comportamento è obsoleto grazie alla nuova rotta InsertOrUpdate
                    if (dtoCliente == null && creaClienteSeMancanteConStessoId)
                    {
                        int? lInt = _clienteService.CheckForInsertUsingSameId(dtoComanda.Cliente, dtoComanda.Cliente.Id);
                        // A null result is accepted here; only a non-positive id is treated as
                        // failure.
                        if (lInt != null && lInt <= 0)
                        {
                            throw new FwkException($"Validazione ordine asporto - Il cliente non è stato trovato in anagrafica con id {dtoComanda.Cliente.Id}.", -109);
                        }

                        //Quando viene creato il cliente con il metodo _clienteService.CheckForInsertUsingSameId, viene creata anche la carta fedeltà, quindi qui solo si annota tutto su db.
                        if (dtoComanda.FidelityCard != null &&
                            dtoComanda.FidelityCard.AttivaDal != null &&
                            dtoComanda.FidelityCard.IdModelloTessera != null &&
                            dtoComanda.FidelityCard.IsAttiva != null &&
                            _tesseraService.GetByCodice(dtoComanda.FidelityCard.CodiceTessera) == null &&
                            _tesseraService.GetById(dtoComanda.FidelityCard.Id) == null)
                        {
                            // The card is inserted with its own Id only when activation date,
                            // model and active flag are all set and neither its code nor its Id is
                            // already known. A missing end date becomes DateTime.MaxValue.
                            var ccc = dtoComanda.FidelityCard;
                            DTOTessera dtoTessera = new DTOTessera();
                            dtoTessera.Id = ccc.Id;
                            dtoTessera.CodiceTessera = ccc.CodiceTessera;
                            dtoTessera.AttivaDal = ccc.AttivaDal.Value;
                            dtoTessera.DisattivaDal = ccc.DisattivaDal == null ? DateTime.MaxValue : ccc.DisattivaDal.Value;
                            dtoTessera.IdCliente = dtoComanda.Cliente.Id;
                            dtoTessera.DataCreaz = DateTime.Now;
                            dtoTessera.IdModelloTessera = ccc.IdModelloTessera == null ? -1 : ccc.IdModelloTessera.Value;
                            dtoTessera.IsAttiva = ccc.IsAttiva == null ? true : ccc.IsAttiva.Value;
                            _tesseraService.InsertUsingSameId(dtoTessera);
                        }
                    }

                    //Se il tipo di consegna è web: è richiesto il numero dell'ordine web
                    //settiamo quindi il pony generico: id=-1, tavolo"Asporto", sala"Asporto"
                    if (dtoComanda.DatiAsporto.OrigineConsegna == EnumOrigineConsegna.Web)
                    {
                        // Only a positive ExtOrderId is checked. A match on any existing header
                        // throws -112 and blocks a duplicate web order.
                        if (dtoComanda.DatiAsporto.ExtOrderId != null && dtoComanda.DatiAsporto.ExtOrderId > 0)
                        {
                            //Se questo ExternalId è già presente, fallisce perchè sarebbe un doppio ordine.
                            if (ctx.PIZ_tabTestateComande.Any(x => x.ExtIdOrdine == dtoComanda.DatiAsporto.ExtOrderId))
                                throw new FwkException($"Validazione ordine asporto - L'ordine con ExternalId {dtoComanda.DatiAsporto.ExtOrderId} è già stato inserito.", -112);
                        }

                        // Pony choice for web orders: the counter pony first, then whichever pony
                        // the database returns first, since no ordering is applied, and finally
                        // -1. The last two cases append a warning line to the notes.
                        var idPony = ctx.PIZ_tabPony.Where(ci => ci.UsaPerBanco.Value).Select(ca => ca.idPony).FirstOrDefault();
                        if (idPony <= 0)
                        {
                            //se non c'è un pony banco si prende il primo pony disponibile
                            idPony = ctx.PIZ_tabPony.Select(ca => ca.idPony).FirstOrDefault();
                            if (idPony <= 0)
                            {
                                dtoComanda.DatiAsporto.Note = dtoComanda.DatiAsporto.Note + "\r\nAttenzione! NESSUN PONY DISPONIBILE!\r\n";
                                idPony = -1;
                            }
                            else
                            {
                                dtoComanda.DatiAsporto.Note = dtoComanda.DatiAsporto.Note + "\r\nAttenzione! APPLICATO PONY GENERICO!\r\n";
                            }
                        }
                        dtoComanda.DatiAsporto.IdPony = idPony;

                        // Web orders are placed on sala -1 and a placeholder table with Id -1,
                        // matching the idTavolo and idSala -1 that InserisciComanda writes for
                        // takeaway rows.
                        dtoComanda.Sala = _salaService.GetById(-1);
                        dtoComanda.Tavolo = new DTOTavolo() { Id = -1, Descrizione = "Asporto" };
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// esegue il calcolo dei prezzi
        /// </summary>
        /// <param name="idComanda"></param>
        private void CalcolaPrezziEStampaComanda(int idComanda, bool attendiPrinterServer, string appGuidSession, string appInvokedMethod, int idUtente)
        {
            // Never asks for complete printing or a marcia turn. Waiting follows
            // attendiPrinterServer.
            PServerCalcolaPrezziEStampaComanda(idComanda, false, appGuidSession, appInvokedMethod, null, attendiPrinterServer, idUtente);
        }

        /// <summary>
        /// esegue il calcolo dei prezzi
        /// </summary>
        /// <param name="idComanda"></param>
        private void CalcolaPrezzi(int idComanda, int idUtente)
        {
            // Always waits for the printer server, so an unprocessed message throws FwkException
            // -999.
            PServerCalcolaPrezzi(idComanda, true, idUtente);
        }

        /// <summary>
        /// esegue l'inserimento della comanda
        /// </summary>
        /// <param name="comanda"></param>
        /// <param name="contaRighe"></param>
        private int InserisciComanda(DTOComanda comanda, int idUtente, int idComandaForzato = -1, int contaRighe = 0, VelroVelModelContext context = null)
        {
            // Holds the Riga of the first written portion of the current detail. Later portions,
            // and their variations, store it in idRigaMaster_Mezza.
            int idRigaMezzaMaster = -1;

            // With no context passed, this method creates one and saves and disposes it at the
            // end. With a caller's context it only adds entities, and the caller must call
            // SaveChanges.
            bool ctxNull = context == null;
            if (context == null) context = GetVelroVelModelContext();

            //ottiene id newId per la comanda
            int idCmd = 0;
            // -1 draws a new id from GetNewId. Any other value, 0 included, is used as the comanda
            // id exactly as given.
            if (idComandaForzato == -1)
            {
                ObjectParameter newId = new ObjectParameter("newId", typeof(int));
                context.GetNewId("dbo", "PIZ_tabComande", "idComanda", true, newId);
                idCmd = (int)newId.Value;
            }
            else
            {
                idCmd = idComandaForzato;
            }

            //dati cliente
            DTOCliente dtoCliente = comanda.Cliente;

            //prova a fare un insert della destinazione
            //se la destinazione opera su una map, controlla l'esistenza su database    
            DTODestinazione dtoDestinazioneTemporanea = (comanda.DatiAsporto != null) ? comanda.DatiAsporto.Destinazione : new DTODestinazione();

            // A destination is stored only when it has an address. A comanda without DatiAsporto
            // starts from an empty destination, which therefore ends as null.
            if (!string.IsNullOrEmpty(dtoDestinazioneTemporanea.Indirizzo))
            {
                try
                {
                    _destinazioneService.CheckForInsertUsingSameId(dtoDestinazioneTemporanea, dtoDestinazioneTemporanea.Id);
                }
                catch (FwkException ex)
                {
                    // FwkException -94 from the destination insert is tolerated and the insert
                    // continues. Any other FwkException aborts with -1 before anything is saved,
                    // and other exception types propagate to the caller.
                    if (ex.ErrorNumber != -94) return -1;
                }
            }
            else
            {
                dtoDestinazioneTemporanea = null;
            }

            //inserisci la testata della comanda (se asporto)
            //Dal momento in cui la comanda è di tipo asporto viene inserito un collegamento tra la testata e il cliente
            if (comanda.DatiAsporto != null)
            {
                // The header gets its own idConsegna from GetNewId and is linked to the comanda
                // through idComanda.
                int idTestataConsegna = context.GetNewId("dbo", "PIZ_tabTestateComande", "idConsegna");
                PIZ_tabTestateComande tabComande = new PIZ_tabTestateComande()
                {
                    idConsegna = idTestataConsegna,
                    idZona = comanda.DatiAsporto.IdZona,
                    idComanda = idCmd,
                    idPony = comanda.DatiAsporto.IdPony,
                    idCentroProduzione = null,
                    oraPreparazione = comanda.DatiAsporto.AsportoUI.OraPreparazione,
                    oraConsegna = comanda.DatiAsporto.OraConsegna,
                    durataConsegna = comanda.DatiAsporto.AsportoUI.DurataConsegna,
                    note = comanda.DatiAsporto.Note,
                    stampatoPreconto = comanda.DatiAsporto.AsportoUI.IsStampatoPreconto,
                    stampata = comanda.DatiAsporto.AsportoUI.IsStampata,
                    Consegnata = comanda.DatiAsporto.AsportoUI.IsConsegnata,
                    meter_oraConsegna = comanda.DatiAsporto.AsportoUI.meter_oraConsegna,
                    meter_minutiConsegna = comanda.DatiAsporto.AsportoUI.meter_minutiConsegna,
                    meter_durataSfornata = comanda.DatiAsporto.AsportoUI.meter_durataSfornata,
                    importoComanda = comanda.DatiAsporto.importoComanda,
                    tipoConsegna = (int)comanda.DatiAsporto.TipoConsegna,
                    nComandeAsporto = comanda.DatiAsporto.nComandeAsporto,
                    trasferita = comanda.DatiAsporto.AsportoUI.IsTrasferita,
                    ricevuta = comanda.DatiAsporto.AsportoUI.IsRicevuta,
                    IsEliminata = comanda.DatiAsporto.AsportoUI.IsEliminata,
                    oraInvio = comanda.DatiAsporto.AsportoUI.OraInvio,
                    idDestinatario = null,
                    isPagata = comanda.DatiAsporto.IsPagata,
                    IdTestataDocEmesso = comanda.DatiAsporto.AsportoUI.IdDocEmesso,
                    isDocumentoEmesso = comanda.DatiAsporto.AsportoUI.IsDocEmesso,
                    TipoDocEmesso = comanda.DatiAsporto.AsportoUI.TipoDocEmesso,
                    OrigineComanda = (int)comanda.DatiAsporto.OrigineConsegna,
                    oraProduzione = comanda.DatiAsporto.AsportoUI.OraProduzione,
                    meter_oraProduzione = comanda.DatiAsporto.AsportoUI.meter_oraProduzione,
                    meter_minutiProduzione = comanda.DatiAsporto.AsportoUI.meter_minutiProduzione,
                    DataCreaz = DateTime.Now,
                    DataAgg = DateTime.Now,
                    SMSNotifica_CreatoIl = comanda.DatiAsporto.AsportoUI.SmsNotificaCreatoIl,
                    SMSNotifica_IsRichiesto = comanda.DatiAsporto.AsportoUI.SmsNotificaIsRichiesto,
                    SMSNotifica_Testo = comanda.DatiAsporto.AsportoUI.SmsNotificaMessaggio,
                    SMSNotifica_IdMessaggio = comanda.DatiAsporto.AsportoUI.SmsNotificaMessaggioId,
                    SMSNotifica_NumeroDestinatario = comanda.DatiAsporto.AsportoUI.SmsNotificaNumeroDestinatario,
                    SMSNotifica_RichiestoIl = comanda.DatiAsporto.AsportoUI.SmsNotificaRichiestoIl,
                    Peso = comanda.DatiAsporto.Peso,
                    ExtIdOrdine = comanda.DatiAsporto.ExtOrderId,

                    //nuovi campi MapExpressTxt
                    TipoDocumentoPrenotato = comanda.DatiAsporto.TipoDocumentoPrenotato,
                    OraTrasferimento = comanda.DatiAsporto.OraTrasferimento,
                    OraArrivo = comanda.DatiAsporto.OraArrivo,
                    IdMagazzinoPartenza = comanda.DatiAsporto.IdMagazzinoPartenza,
                    idMagazzinoDestinazione = comanda.DatiAsporto.IdMagazzinoDestinazione,
                    idUtenteCheEffettuaIlTrasferimento = comanda.DatiAsporto.idUtenteCheEffettuaIlTrasferimento
                };

                if (dtoCliente != null)
                {
                    // The client is upserted in the registry and then reread. If the reread finds
                    // nothing, an error is logged and the DTO's own client data is used instead.
                    dtoCliente = _clienteService.GetById(_clienteService.InsertOrUpdate(comanda.Cliente, true) ?? -1);
                    //Non deve mai capitare che dtoCliente sia null, visto è appena stato fatto un InsertOrUpdate
                    if (dtoCliente == null) GlobalSettings.Log.Error($"Errore durante InsertOrUpdate cliente per comanda id {comanda.Id}. Verrà inserito cliente solo su comanda, non su db. - Cliente " + JsonConvert.SerializeObject(comanda.Cliente));
                    dtoCliente = dtoCliente ?? comanda.Cliente;

                    tabComande.idCliente = dtoCliente.Id;
                    tabComande.ragioneSociale = dtoCliente.RagioneSociale1 + " " + dtoCliente.RagioneSociale2;

                    // The zone falls back to the client's zone only when the header zone is set
                    // and not positive: 0 with client zone 4 becomes 4, while a null zone stays
                    // null.
                    if (tabComande.idZona <= 0)
                        if (dtoCliente.IdZona > 0)
                            tabComande.idZona = dtoCliente.IdZona;
                }
                if (dtoDestinazioneTemporanea != null)
                {
                    tabComande.IdDestinazione = dtoDestinazioneTemporanea.Id;
                }
                if (comanda.FidelityCard != null)
                {
                    tabComande.codiceFidelity = comanda.FidelityCard.CodiceTessera;
                }
                // The header is added before any row, and with a caller's context both are saved
                // together.
                context.PIZ_tabTestateComande.Add(tabComande);

                //inserisco la riga delle spese di trasporto
                if (comanda.DatiAsporto.SpeseTrasporto != null && comanda.DatiAsporto.SpeseTrasporto > 0)
                {
                    // Delivery charges become an extra row priced from SpeseTrasporto.
                    // Description, category, VAT, barcode and flags come from the first dish
                    // flagged isSpesaTrasporto, or default to "SPESE TRASPORTO", VAT 10 and
                    // barcode "0" when no such dish exists.
                    PIZ_tabPietanze pie = context.PIZ_tabPietanze.Where(a => a.isSpesaTrasporto == true).FirstOrDefault();
                    int? idPietanza = null;
                    string des = "SPESE TRASPORTO";
                    int? cat = null;
                    double pIva = 10;
                    bool nonStampare = false;
                    bool nonFiscale = false;
                    string barcode = "0";

                    if (pie != null)
                    {
                        idPietanza = pie.idPietanza;
                        des = pie.Descrizione;
                        if (pie.idCategoria != null) cat = pie.idCategoria.Value;
                        if (pie.AliquotaIVA != null) pIva = pie.AliquotaIVA.Value;
                        if (pie.nonStampare != null) nonStampare = pie.nonStampare.Value;
                        if (pie.nonFiscale != null) nonFiscale = pie.nonFiscale.Value;
                        barcode = pie.Codice;
                    }

                    PIZ_tabComande riga = new PIZ_tabComande()
                    {
                        idComanda = idCmd,
                        idTavolo = -1,
                        idSala = -1
                    };
                    // Table and sala start at -1 and are overwritten when the DTO provides them.
                    if (comanda.Tavolo != null) riga.idTavolo = comanda.Tavolo.Id;
                    if (comanda.Sala != null) riga.idSala = comanda.Sala.Id;
                    riga.idTipoComanda = (int)comanda.TipoComanda;
                    riga.tipoConsegna = (int)comanda.DatiAsporto.TipoConsegna;
                    // Numbered before the dishes. With contaRighe 0 this row is Riga 1 with
                    // Ordinamento 1000, so it sorts first and LoadDtoComanda takes the header data
                    // from it.
                    riga.Riga = ++contaRighe;
                    riga.idArticolo = idPietanza;
                    riga.Descrizione = des;
                    riga.qta = 1;
                    riga.prezzo = comanda.DatiAsporto.SpeseTrasporto;
                    riga.cat = cat;
                    riga.turno = 1;
                    riga.aIva = pIva;
                    riga.oraConsegna = comanda.DatiAsporto.OraConsegna;
                    riga.idClienteAsporto = dtoCliente.Id;
                    // The client snapshot comes from dtoCliente, but when a destination was stored
                    // its name and address take precedence.
                    riga.clienteAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.RagioneSociale1 + " " + dtoCliente.RagioneSociale2 : dtoDestinazioneTemporanea.RagioneSociale;
                    riga.indirizzoAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Indirizzo : dtoDestinazioneTemporanea.Indirizzo;
                    riga.CAPAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.CAP : dtoDestinazioneTemporanea.CAP;
                    riga.CittaAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Comune : dtoDestinazioneTemporanea.Citta;
                    riga.ProvinciaAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Provincia : dtoDestinazioneTemporanea.Provincia;
                    riga.CoordinataAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Coordinata : dtoDestinazioneTemporanea.Coordinata;
                    riga.CivicoAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Civico : dtoDestinazioneTemporanea.Civico;
                    riga.InternoAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Interno : dtoDestinazioneTemporanea.Interno;
                    riga.PianoAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Piano : dtoDestinazioneTemporanea.Piano;
                    riga.ScalaAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Scala : dtoDestinazioneTemporanea.Scala;
                    string operTel = (dtoDestinazioneTemporanea != null) ? dtoDestinazioneTemporanea.Telefono ?? "" : dtoCliente.Telefono ?? "";
                    // Phone numbers are cut to 20 and 50 characters, so a 24-character number
                    // keeps its first 20.
                    riga.telefonoAsporto = (operTel.Length > 20) ? operTel.Substring(0, 20) : operTel;
                    string operTel2 = (dtoDestinazioneTemporanea != null) ? dtoDestinazioneTemporanea.Telefono2 ?? "" : dtoCliente.Telefono2 ?? "";
                    riga.TelefonoAsporto2 = (operTel2.Length > 50) ? operTel2.Substring(0, 50) : operTel2;
                    riga.noteAsporto = comanda.DatiAsporto.Note;
                    riga.variazione = false;
                    riga.idVariazione = 0;
                    riga.Stampa = 0;
                    riga.Eliminato = false;
                    riga.Modificato = false;
                    riga.Ordinamento = contaRighe * 1000;
                    riga.idUtente = 0;
                    riga.menuFisso = false;
                    riga.idMenuFissoAssociato = null;
                    riga.isMenuPrezzoFisso = false;
                    riga.idRigaMaster_Mezza = null;
                    riga.tipoComposizione = null;
                    riga.qta_Mezza = null;
                    riga.idListino = 1;
                    riga.isOmaggio = 0;
                    riga.bloccata = false;
                    riga.rigaStampabile = nonStampare;
                    riga.TipoVariazione = null;
                    riga.numeroComanda = 0;
                    riga.formato = -1;
                    riga.nonFiscale = nonFiscale;
                    riga.barcode = barcode;
                    riga.idTipoRiga = 0;
                    riga.famiglia = 1;
                    riga.NomeFamiglia = "";

                    context.PIZ_tabComande.Add(riga);
                }
            }

            //ciclo dettagli
            foreach (DTOComandaDettaglio rigaDettaglio in comanda.DTOComandaDettagli)
            {
                // Counts the portions of this detail that are written. The first one becomes the
                // master of a composed item.
                int conta = 0;
                //ciclo porzioni
                foreach (var porzione in rigaDettaglio.DTOComandaDettaglioPorzioni)
                {
                    // Eliminated portions are dropped unless the detail was printed at least once.
                    // In that case they are written with Eliminato set, so the removal is
                    // recorded.
                    if (!porzione.IsEliminato || rigaDettaglio.ComandaDettaglioUI.IsStampataAlmenoUnaVolta)
                    {
                        conta++;
                        //aggiungo la riga alla nuova lista
                        PIZ_tabComande riga = new PIZ_tabComande()
                        {
                            idComanda = idCmd,
                        };
                        // Table comande use the DTO's table and sala, takeaway rows -1 and counter
                        // rows 0. Any other type leaves both null.
                        switch (comanda.TipoComanda)
                        {
                            case EnumTipoComanda.AlTavolo:
                                if (comanda.Tavolo != null) riga.idTavolo = comanda.Tavolo.Id;
                                if (comanda.Sala != null) riga.idSala = comanda.Sala.Id;
                                break;
                            case EnumTipoComanda.Asporto:
                                riga.idTavolo = -1;
                                riga.idSala = -1;
                                break;
                            case EnumTipoComanda.Banco:
                                riga.idTavolo = 0;
                                riga.idSala = 0;
                                break;
                            default:
                                break;
                        }

                        riga.idTipoComanda = (int)comanda.TipoComanda;
                        riga.idTipoRiga = (int)rigaDettaglio.TipoRiga;
                        // Riga grows by one for every row written, variations included, continuing
                        // from contaRighe.
                        riga.Riga = ++contaRighe;

                        PIZ_tabPietanze pie = null;
                        // A non-positive IdPietanza, or one missing from the catalogue, stores no
                        // article, category or barcode, and the printable flag defaults to true.
                        if (porzione.IdPietanza > 0)
                        {
                            riga.idArticolo = porzione.IdPietanza;
                            pie = context.PIZ_tabPietanze.Where(a => a.idPietanza == porzione.IdPietanza).FirstOrDefault();
                            if (pie != null)
                            {
                                riga.cat = pie.idCategoria;
                                // The detail's own no-print flag, when set, wins over the
                                // catalogue's nonStampare. Either one is negated to give
                                // rigaStampabile.
                                riga.rigaStampabile = (rigaDettaglio.IsNonStampareInComanda != null) ? !rigaDettaglio.IsNonStampareInComanda : pie.nonStampare == null ? (bool?)null : !pie.nonStampare;
                                riga.barcode = pie.Codice;

                                riga.Descrizione_Lingua_1 = pie.Descrizione_Lingua_1;
                                riga.Descrizione_Lingua_2 = pie.Descrizione_Lingua_2;
                                riga.Descrizione_Lingua_3 = pie.Descrizione_Lingua_3;
                                riga.Descrizione_Lingua_4 = pie.Descrizione_Lingua_4;
                            }
                            else
                            {
                                riga.idArticolo = null;
                                riga.cat = null;
                                riga.rigaStampabile = (rigaDettaglio.IsNonStampareInComanda != null) ? !rigaDettaglio.IsNonStampareInComanda : true;
                                riga.barcode = "";
                            }
                        }
                        else
                        {
                            riga.idArticolo = null;
                            riga.cat = null;
                            riga.rigaStampabile = (rigaDettaglio.IsNonStampareInComanda != null) ? !rigaDettaglio.IsNonStampareInComanda : true;
                            riga.barcode = "";
                        }
                        riga.Descrizione = porzione.Descrizione;
                        riga.qta = (double)rigaDettaglio.Quantita;
                        riga.prezzo = (double)porzione.Prezzo;
                        riga.turno = (int)rigaDettaglio.TipoTurno;
                        riga.aIva = rigaDettaglio.AliquotaIva;

                        riga.ChiaveComposizione = rigaDettaglio.ChiaveMenuGuidato;
                        // True is stored as 0 and false as 1, and LoadDtoComanda reads 0 back as
                        // true.
                        riga.ChiaveComposizione_IsRigaFiglio = rigaDettaglio.IsPietanzaInnescoMenuGuidato == null ? (int?)null : (rigaDettaglio.IsPietanzaInnescoMenuGuidato.Value ? 0 : 1);
                        riga.variazione = false;
                        riga.idVariazione = 0;
                        // Dish rows take Ordinamento Riga × 1000, which leaves the following slots
                        // for variations sorted right after their dish.
                        riga.Ordinamento = contaRighe * 1000;

                        // Remembers this dish's Riga so that its variations can point to it
                        // through idVariazione.
                        int contaVariazioneEGetID = contaRighe;
                        riga.idUtente = rigaDettaglio.IdCameriere;

                        // The master portion carries the line price, and secondary portions
                        // reference the master instead.
                        if (conta == 1)
                        {
                            idRigaMezzaMaster = contaRighe;
                            riga.idRigaMaster_Mezza = null;

                            // PrezzoManualeUnitario wins. Otherwise PrezzoComplessivo is stored
                            // whole for ListinoPeso dishes, or divided by the quantity: 12.00 over
                            // 3 stores 4.00, which LoadDtoComanda multiplies back by qta. A
                            // Quantita of 0 in that division raises DivideByZeroException.
                            if (rigaDettaglio.PrezzoManualeUnitario != null)
                            {
                                riga.prezzoComplessivo = (double?)rigaDettaglio.PrezzoManualeUnitario;
                            }
                            else
                            {
                                if (rigaDettaglio.PrezzoComplessivo != null)
                                {
                                    if (pie != null && pie.pietanzaPeso == (int)EnumPietanzaPeso.ListinoPeso)
                                    {
                                        riga.prezzoComplessivo = (double)rigaDettaglio.PrezzoComplessivo;
                                    }
                                    else
                                    {
                                        riga.prezzoComplessivo = (double)(rigaDettaglio.PrezzoComplessivo / rigaDettaglio.Quantita);
                                    }
                                }
                                else
                                {
                                    riga.prezzoComplessivo = null;
                                }
                            }
                        }
                        else
                        {
                            // Secondary portions point to the master's Riga. Halves written as
                            // Riga 4 and 6 give the second one idRigaMaster_Mezza 4.
                            riga.idRigaMaster_Mezza = idRigaMezzaMaster;
                        }

                        riga.formato = (int)rigaDettaglio.TipoFormato;

                        // Composed items store their fraction in qta_Mezza (0.50, 0.33, 0.25) and,
                        // when the format is -1, a default format. Simple items clear both
                        // composition fields.
                        switch (rigaDettaglio.TipoComposizione)
                        {
                            case EnumTipoComposizione.DueMezzi:
                                riga.tipoComposizione = (int)EnumTipoComposizione.DueMezzi;
                                riga.qta_Mezza = 0.50d;
                                if ((int)rigaDettaglio.TipoFormato == -1) riga.formato = (int)EnumTipoFormato.Normale;
                                break;
                            case EnumTipoComposizione.TreTerzi:
                                riga.tipoComposizione = (int)EnumTipoComposizione.TreTerzi;
                                riga.qta_Mezza = 0.33d;
                                if ((int)rigaDettaglio.TipoFormato == -1) riga.formato = (int)EnumTipoFormato.Terzo;
                                break;
                            case EnumTipoComposizione.QuattroQuarti:
                                riga.tipoComposizione = (int)EnumTipoComposizione.QuattroQuarti;
                                riga.qta_Mezza = 0.25d;
                                if ((int)rigaDettaglio.TipoFormato == -1) riga.formato = (int)EnumTipoFormato.Quarto;
                                break;
                            default:
                                riga.tipoComposizione = null;
                                riga.qta_Mezza = null;
                                break;
                        }

                        riga.idListino = (int)rigaDettaglio.IdListino;
                        // Listino 0 is stored as 1.
                        if (riga.idListino == 0) riga.idListino = 1;

                        riga.idListinoComanda = (comanda.Listino != null) ? (int?)comanda.Listino : null;
                        riga.isOmaggio = (rigaDettaglio.IsOmaggio) ? 1 : 0;
                        riga.bloccata = rigaDettaglio.IsBloccata;
                        riga.TipoVariazione = null;

                        riga.numeroComanda = comanda.Numero;

                        // The catalogue's non-fiscal flag, with null meaning false, takes
                        // precedence over the DTO's.
                        if (pie != null) riga.nonFiscale = pie.nonFiscale == null ? false : pie.nonFiscale.Value;
                        else riga.nonFiscale = rigaDettaglio.IsNonFiscale;

                        riga.idTipoRiga = (int)rigaDettaglio.TipoRiga;

                        //conversione da int
                        if (rigaDettaglio.Gruppo.Id == 0)
                        {
                            // Family id 0 becomes family 1 with an empty name.
                            riga.famiglia = 1;
                            riga.NomeFamiglia = "";
                        }
                        else
                        {
                            riga.famiglia = rigaDettaglio.Gruppo.Id;
                            // A description equal to the id as text, the fallback LoadDtoComanda
                            // produces for a null name, is stored as empty.
                            riga.NomeFamiglia = (rigaDettaglio.Gruppo.Descrizione == rigaDettaglio.Gruppo.Id.ToString()) ? "" : rigaDettaglio.Gruppo.Descrizione;
                        }

                        if (porzione.IsEliminato)
                        {
                            // An eliminated portion keeps Stampa -1 if it was printed and gets
                            // segnalazione set. The removal is logged through
                            // SegnalazioneModificaCameriere, which records only printed details.
                            riga.Stampa = (porzione.IsStampato) ? -1 : 0;
                            riga.Eliminato = porzione.IsEliminato;
                            riga.segnalazione = true;

                            SegnalazioneModificaCameriere(comanda, idUtente, context, rigaDettaglio, porzione, EnumTipoModifiche.EliminazioneRiga);
                        }
                        else if (porzione.IsModificato && rigaDettaglio.ComandaDettaglioUI.IsStampataAlmenoUnaVolta)
                        {
                            // A modified portion of a printed detail goes back to unprinted with
                            // no print time. A quantity below QtaPreModifica, such as 1 against 2,
                            // is also logged as a reduction.
                            riga.Stampa = 0;
                            riga.Modificato = true;
                            riga.Ora = null;
                            riga.segnalazione = true;

                            if (rigaDettaglio.Quantita < (porzione.ComandaDettaglioPorzioneUI.QtaPreModifica ?? 0))
                            {
                                SegnalazioneModificaCameriere(comanda, idUtente, context, rigaDettaglio, porzione, EnumTipoModifiche.RiduzioneQtaRiga);
                            }
                        }
                        else
                        {
                            // Any other portion keeps its printed state, -1 for printed and 0 for
                            // not, together with its print time.
                            riga.Stampa = (porzione.IsStampato) ? -1 : 0;
                            riga.Eliminato = false;
                            riga.Modificato = false;
                            riga.Ora = porzione.OraStampa;
                            riga.segnalazione = rigaDettaglio.ComandaDettaglioUI.IsSegnalazione;
                        }
                        riga.idMenuDelGiorno = rigaDettaglio.IdMenuDelGiorno;
                        riga.DataAgg = DateTime.Now;

                        if (dtoCliente != null)
                        {
                            // The client snapshot is repeated on every dish row, with destination
                            // values taking precedence, so each row can rebuild the client on
                            // load.
                            riga.idClienteAsporto = dtoCliente.Id;
                            riga.clienteAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.RagioneSociale1 + " " + dtoCliente.RagioneSociale2 : dtoDestinazioneTemporanea.RagioneSociale;
                            riga.indirizzoAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Indirizzo : dtoDestinazioneTemporanea.Indirizzo;
                            riga.CAPAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.CAP : dtoDestinazioneTemporanea.CAP;
                            riga.CittaAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Comune : dtoDestinazioneTemporanea.Citta;
                            riga.ProvinciaAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Provincia : dtoDestinazioneTemporanea.Provincia;
                            riga.CoordinataAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Coordinata : dtoDestinazioneTemporanea.Coordinata;
                            riga.CivicoAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Civico : dtoDestinazioneTemporanea.Civico;
                            riga.InternoAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Interno : dtoDestinazioneTemporanea.Interno;
                            riga.PianoAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Piano : dtoDestinazioneTemporanea.Piano;
                            riga.ScalaAsporto = (dtoDestinazioneTemporanea == null) ? dtoCliente.Scala : dtoDestinazioneTemporanea.Scala;
                            string operTel = (dtoDestinazioneTemporanea != null) ? dtoDestinazioneTemporanea.Telefono ?? "" : dtoCliente.Telefono ?? "";
                            riga.telefonoAsporto = (operTel.Length > 20) ? operTel.Substring(0, 20) : operTel;
                            string operTel2 = (dtoDestinazioneTemporanea != null) ? dtoDestinazioneTemporanea.Telefono2 ?? "" : dtoCliente.Telefono2 ?? "";
                            riga.TelefonoAsporto2 = (operTel2.Length > 50) ? operTel2.Substring(0, 50) : operTel2;
                        }
                        if (comanda.DatiAsporto != null)
                        {
                            riga.oraConsegna = comanda.DatiAsporto.OraConsegna;
                            riga.tipoConsegna = (int)comanda.DatiAsporto.TipoConsegna;
                            riga.noteAsporto = comanda.DatiAsporto.Note;
                        }
                        if (comanda.FidelityCard != null)
                        {
                            riga.idTesseraFidelity = comanda.FidelityCard.Id;
                        }
                        if (comanda.DatiEmissioneConto != null)
                        {
                            riga.CFPIva = comanda.DatiEmissioneConto.CfPivaScontrinoParlante;
                        }
                        if (rigaDettaglio.ComandaDettaglioUI != null)
                        {
                            // All these UI-derived columns are written only when
                            // ComandaDettaglioUI is set; otherwise they stay null.
                            riga.idCentroProduzione = rigaDettaglio.ComandaDettaglioUI.IdCentroProduzionePrincipale;
                            riga.menuFisso = rigaDettaglio.ComandaDettaglioUI.IsMenuFisso;
                            riga.idMenuFissoAssociato = rigaDettaglio.ComandaDettaglioUI.IdMenuFissoAssociato;
                            riga.isMenuPrezzoFisso = rigaDettaglio.ComandaDettaglioUI.IsMenuPrezzoFisso;
                            riga.idContoSeparato = rigaDettaglio.ComandaDettaglioUI.IdContoSeparato;
                            riga.idContoPDA = rigaDettaglio.ComandaDettaglioUI.IdContoPda;
                            riga.qtaPreModifica = (double?)(porzione.ComandaDettaglioPorzioneUI.QtaPreModifica);
                            riga.StampataAlmenoUnaVolta = rigaDettaglio.ComandaDettaglioUI.IsStampataAlmenoUnaVolta;
                            riga.turnoPreModifica = rigaDettaglio.ComandaDettaglioUI.TurnoPreModifica;
                            riga.descrizionePreModifica = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModifica;
                            // Each pre-modification description falls back to the catalogue text
                            // in the same language when empty.
                            if (string.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModifica))
                                if (pie != null) riga.descrizionePreModifica = pie.Descrizione;

                            riga.descrizionePreModifica_Lingua_1 = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua1;
                            if (string.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua1))
                                if (pie != null) riga.descrizionePreModifica_Lingua_1 = pie.Descrizione_Lingua_1;

                            riga.descrizionePreModifica_Lingua_2 = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua2;
                            if (string.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua2))
                                if (pie != null) riga.descrizionePreModifica_Lingua_2 = pie.Descrizione_Lingua_2;

                            riga.descrizionePreModifica_Lingua_3 = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua3;
                            if (string.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua3))
                                if (pie != null) riga.descrizionePreModifica_Lingua_3 = pie.Descrizione_Lingua_3;

                            riga.descrizionePreModifica_Lingua_4 = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua4;
                            if (string.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua4))
                                if (pie != null) riga.descrizionePreModifica_Lingua_4 = pie.Descrizione_Lingua_4;

                            riga.idCentroProduzione1 = rigaDettaglio.ComandaDettaglioUI.IdCentroProduzioneCopia1;
                            riga.idCentroProduzione2 = rigaDettaglio.ComandaDettaglioUI.IdCentroProduzioneCopia2;
                            riga.idCentroProduzione3 = rigaDettaglio.ComandaDettaglioUI.IdCentroProduzioneCopia3;
                            riga.idCentroProduzione4 = rigaDettaglio.ComandaDettaglioUI.IdCentroProduzioneCopia4;

                            riga.idDettaglioPromo = rigaDettaglio.ComandaDettaglioUI.idDettaglioPromo;
                            riga.NoteDocumentoOrigine = rigaDettaglio.ComandaDettaglioUI.NoteDocumentoOrigine;
                            riga.PrezzoExPromo = porzione.ComandaDettaglioPorzioneUI.PrezzoExPromo;
                            riga.RifRigaPromo = porzione.ComandaDettaglioPorzioneUI.RifRigaPromo;
                            riga.idChiavePromo = porzione.ComandaDettaglioPorzioneUI.IdChiavePromo;

                            riga.idAcconto = rigaDettaglio.ComandaDettaglioUI.IdAcconto;

                            riga.TotaleComplessivoDigitalSignage = (double?)rigaDettaglio.ComandaDettaglioUI.TotaleComplessivoDigitalSignage;
                            riga.TotaleNettoScontoDigitalSignage = (double?)rigaDettaglio.ComandaDettaglioUI.TotaleNettoScontoDigitalSignage;

                            bool applicaServizio = false;
                            // For the service charge, the detail's own flag wins. Otherwise the
                            // option matching the comanda type applies, and any other type gets
                            // false.
                            if (comanda.TipoComanda == EnumTipoComanda.AlTavolo) applicaServizio = _optionManagerService.EasyposApp_InserisciServizioTavolo.OptionValue;
                            else if (comanda.TipoComanda == EnumTipoComanda.Banco) applicaServizio = _optionManagerService.EasyposApp_InserisciServizioBanco.OptionValue;
                            else if (comanda.TipoComanda == EnumTipoComanda.Asporto) applicaServizio = _optionManagerService.EasyposApp_InserisciServizioAsporto.OptionValue;
                            riga.isApplicaServizio = rigaDettaglio.ComandaDettaglioUI.IsApplicaServizio ?? applicaServizio;
                            riga.chiaveSessioneOperazioniTavolo = rigaDettaglio.ComandaDettaglioUI.ChiaveSessioneOperazioniTavolo;

                            if (rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman?.Count >= 20)
                            {
                                riga.FaxData1 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[0];
                                riga.FaxData2 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[1];
                                riga.FaxData3 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[2];
                                riga.FaxData4 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[3];
                                riga.FaxData5 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[4];
                                riga.FaxData6 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[5];
                                riga.FaxData7 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[6];
                                riga.FaxData8 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[7];
                                riga.FaxData9 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[8];
                                riga.FaxData10 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[9];
                                riga.FaxData11 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[10];
                                riga.FaxData12 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[11];
                                riga.FaxData13 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[12];
                                riga.FaxData14 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[13];
                                riga.FaxData15 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[14];
                                riga.FaxData16 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[15];
                                riga.FaxData17 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[16];
                                riga.FaxData18 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[17];
                                riga.FaxData19 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[18];
                                riga.FaxData20 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[19];
                                riga.FaxData21 = rigaDettaglio.ComandaDettaglioUI.DataFaxOrderman[20];
                            }
                        }


                        // rigaPietanza keeps the dish row so its variations can inherit its
                        // printability, fiscal flag, row type and family.
                        context.PIZ_tabComande.Add(riga);
                        PIZ_tabComande rigaPietanza = riga;

                        /**** variazioni pietanze ****/
                        int contaVariazioneDaAssociareAPietanzaPosizioneMasterTNDSS = 0;
                        foreach (var variazione in porzione.DTOComandaDettaglioPorzioneVariazioni)
                        {
                            // Eliminated variations are never written, whether printed or not,
                            // unlike eliminated portions.
                            if (!variazione.IsEliminato)
                            {
                                contaVariazioneDaAssociareAPietanzaPosizioneMasterTNDSS++;
                                riga = new PIZ_tabComande()
                                {
                                    idComanda = idCmd
                                };
                                switch (comanda.TipoComanda)
                                {
                                    case EnumTipoComanda.AlTavolo:
                                        if (comanda.Tavolo != null) riga.idTavolo = comanda.Tavolo.Id;
                                        if (comanda.Sala != null) riga.idSala = comanda.Sala.Id;
                                        break;
                                    case EnumTipoComanda.Asporto:
                                        riga.idTavolo = -1;
                                        riga.idSala = -1;
                                        break;
                                    case EnumTipoComanda.Banco:
                                        riga.idTavolo = 0;
                                        riga.idSala = 0;
                                        break;
                                }

                                // Variation rows carry no idTipoComanda and no numeroComanda.
                                // Header data is read back only from dish rows.
                                riga.idTipoComanda = null;
                                riga.idTipoRiga = (int)rigaDettaglio.TipoRiga;
                                riga.Riga = ++contaRighe;
                                riga.idArticolo = variazione.IdVariazione;
                                riga.Descrizione = variazione.Descrizione;
                                riga.qta = (double)rigaDettaglio.Quantita;
                                riga.prezzo = (double)variazione.Prezzo;
                                riga.idListinoComanda = (comanda.Listino != null) ? (int?)comanda.Listino : null;
                                riga.turno = (int)rigaDettaglio.TipoTurno;
                                riga.aIva = rigaDettaglio.AliquotaIva;

                                // A free-text variation copies its description into all four
                                // language fields.
                                PIZ_tabVariazioni variazioneRiga = context.PIZ_tabVariazioni.Where(a => a.idVariazione == variazione.IdVariazione).FirstOrDefault();
                                if (variazioneRiga != null)
                                {
                                    if (variazioneRiga.isDescrizioneLibera != null)
                                    {
                                        if (variazioneRiga.isDescrizioneLibera == true)
                                        {
                                            riga.Descrizione_Lingua_1 = variazione.Descrizione;
                                            riga.Descrizione_Lingua_2 = variazione.Descrizione;
                                            riga.Descrizione_Lingua_3 = variazione.Descrizione;
                                            riga.Descrizione_Lingua_4 = variazione.Descrizione;
                                        }
                                    }
                                }

                                //se la pietanza non è stampabile, non lo è neanche la variazione
                                if (!(rigaPietanza.rigaStampabile ?? true))
                                {
                                    // A non-printable dish makes its variations non-printable.
                                    // Otherwise the flag comes from the variation's catalogue
                                    // field, or is true when the variation is not in the
                                    // catalogue.
                                    riga.rigaStampabile = false;
                                }
                                else
                                {
                                    riga.rigaStampabile = variazioneRiga != null ? variazioneRiga.NonStampareInComanda : true;
                                }
                                riga.cat = null;
                                riga.barcode = null;
                                riga.variazione = true;
                                // idVariazione links to the dish's Riga, and Ordinamento follows
                                // it: the second variation of the dish at Riga 3 gets Ordinamento
                                // 3002, so GetById places it right after the dish.
                                riga.idVariazione = contaVariazioneEGetID;
                                riga.TipoVariazione = (int)variazione.TipoVariazione;
                                riga.Ordinamento = (contaVariazioneEGetID * 1000) + contaVariazioneDaAssociareAPietanzaPosizioneMasterTNDSS;
                                riga.idUtente = rigaDettaglio.IdCameriere;
                                // Variations of a secondary portion also point to the master
                                // portion's Riga.
                                riga.idRigaMaster_Mezza = (conta != 1) ? idRigaMezzaMaster : (int?)null;
                                riga.tipoComposizione = null;
                                riga.qta_Mezza = null;
                                riga.prezzoComplessivo = null;
                                riga.idListino = (int)rigaDettaglio.IdListino;
                                riga.isOmaggio = (rigaDettaglio.IsOmaggio) ? 1 : 0;
                                riga.bloccata = rigaDettaglio.IsBloccata;
                                riga.numeroComanda = null;
                                riga.formato = null;
                                riga.nonFiscale = rigaPietanza.nonFiscale;
                                riga.idTipoRiga = rigaPietanza.idTipoRiga;
                                riga.famiglia = rigaPietanza.famiglia;
                                riga.NomeFamiglia = rigaPietanza.NomeFamiglia;
                                riga.isApplicaServizio = null;
                                riga.chiaveSessioneOperazioniTavolo = null;

                                riga.Stampa = (variazione.IsStampato) ? -1 : 0;
                                riga.Eliminato = variazione.IsEliminato;
                                riga.Modificato = variazione.IsModificato;
                                riga.Ora = variazione.OraStampa;
                                riga.DataAgg = DateTime.Now;

                                //dati Prenotazioni UI
                                if (rigaDettaglio.ComandaDettaglioUI != null)
                                {
                                    riga.idCentroProduzione = null;

                                    if (string.IsNullOrEmpty(variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModifica))
                                    {
                                        riga.descrizionePreModifica = variazione.Descrizione;
                                    }
                                    else
                                    {
                                        riga.descrizionePreModifica = variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModifica;
                                    }

                                    riga.menuFisso = null;
                                    riga.idMenuFissoAssociato = null;
                                    riga.isMenuPrezzoFisso = null;
                                    riga.idContoSeparato = null;
                                    riga.idContoPDA = null;
                                    riga.qtaPreModifica = null;
                                    riga.segnalazione = false;
                                    riga.StampataAlmenoUnaVolta = null;
                                    riga.turnoPreModifica = null;

                                    riga.descrizionePreModifica_Lingua_1 = variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua1;
                                    riga.descrizionePreModifica_Lingua_2 = variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua2;
                                    riga.descrizionePreModifica_Lingua_3 = variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua3;
                                    riga.descrizionePreModifica_Lingua_4 = variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua4;
                                    riga.idCentroProduzione1 = null;
                                    riga.idCentroProduzione2 = null;
                                    riga.idCentroProduzione3 = null;
                                    riga.idCentroProduzione4 = null;

                                    riga.idMenuDelGiorno = null;
                                    riga.ChiaveComposizione = null;
                                    riga.ChiaveComposizione_IsRigaFiglio = null;

                                    riga.idDettaglioPromo = null;
                                    riga.NoteDocumentoOrigine = null;
                                    riga.PrezzoExPromo = variazione.ComandaDettaglioPorzioneVariazioneUI.PrezzoExPromo;
                                    riga.RifRigaPromo = variazione.ComandaDettaglioPorzioneVariazioneUI.RifRigaPromo;
                                    riga.idChiavePromo = variazione.ComandaDettaglioPorzioneVariazioneUI.IdChiavePromo;

                                    riga.idAcconto = riga.idAcconto;
                                }

                                context.PIZ_tabComande.Add(riga);
                            }
                        }
                    }
                }
            }

            // Only a context created here is saved and disposed.
            if (ctxNull)
            {
                context.SaveChanges();
                context.Dispose();
                context = null;
            }

            // Returns the id actually used, whether drawn or forced.
            return idCmd;
        }

        /// <summary>
        /// Questo metodo viene utilizzato per inviare una comanda dal cameriere palmare, se non c'è webservice.
        /// </summary>
        /// <param name="comanda">Comanda</param>
        /// <param name="idComandaForzato">Id comanda, se -1 ci pensa il sistema</param>  
        private void MngComandaPerGiacLight(DTOComanda comanda, int idUtente, int idComandaForzato = -1, int contaRighe = 0)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                // All light rows of the table are removed and replaced by the single SaveChanges
                // below, so the light table keeps only the latest submission.
                ctx.PIZ_tabComandeGiacLight.RemoveRange(ctx.PIZ_tabComandeGiacLight.Where(x => x.idTavolo == comanda.Tavolo.Id));

                int idCmd = 0;
                // The forced id works as in InserisciComanda: -1 draws a new id for the light
                // table.
                if (idComandaForzato == -1)
                {
                    ObjectParameter newId = new ObjectParameter("newId", typeof(int));
                    ctx.GetNewId("dbo", "PIZ_tabComandeGiacLight", "idComanda", true, newId);
                    idCmd = (int)newId.Value;
                }
                else
                {
                    idCmd = idComandaForzato;
                }

                int idComandaMaster = -1;
                foreach (var rigaDettaglio in comanda.DTOComandaDettagli)
                {
                    //ciclo porzioni
                    int conta = 0;
                    foreach (var porzione in rigaDettaglio.DTOComandaDettaglioPorzioni)
                    {
                        // Unlike InserisciComanda, every portion is written, eliminated ones
                        // included with their Eliminato flag; only variations are filtered.
                        conta++;
                        //aggiungo la riga alla nuova lista
                        PIZ_tabComandeGiacLight riga = new PIZ_tabComandeGiacLight()
                        {
                            idComanda = idCmd,
                        };
                        switch (comanda.TipoComanda)
                        {
                            case EnumTipoComanda.AlTavolo:
                                if (comanda.Tavolo != null) riga.idTavolo = comanda.Tavolo.Id;
                                break;
                            case EnumTipoComanda.Asporto:
                                riga.idTavolo = -1;
                                break;
                            case EnumTipoComanda.Banco:
                                riga.idTavolo = 0;
                                break;
                            default:
                                break;
                        }

                        riga.Riga = ++contaRighe;
                        if (porzione.IdPietanza > 0)
                        {
                            riga.idArticolo = porzione.IdPietanza;
                        }
                        else
                        {
                            riga.idArticolo = -1;
                        }
                        riga.Qta = rigaDettaglio.Quantita;
                        // Every portion row takes the description of the detail's first portion.
                        riga.Descrizione = rigaDettaglio.DTOComandaDettaglioPorzioni.FirstOrDefault().Descrizione;
                        riga.Variazione = false;
                        riga.idVariazione = 0;

                        // The dish's Riga is kept for its variations' idVariazione, as in
                        // InserisciComanda. No Ordinamento is stored in this table.
                        int contaVariazione = contaRighe;
                        if (conta == 1)
                        {
                            idComandaMaster = contaRighe;
                            riga.idRigaMaster_Mezza = null;

                        }
                        else
                        {
                            riga.idRigaMaster_Mezza = idComandaMaster;
                        }

                        riga.Formato = (int)rigaDettaglio.TipoFormato;

                        switch (rigaDettaglio.TipoComposizione)
                        {
                            case EnumTipoComposizione.DueMezzi:
                                if ((int)rigaDettaglio.TipoFormato == -1) riga.Formato = (int)EnumTipoFormato.Normale;
                                break;
                            case EnumTipoComposizione.TreTerzi:
                                if ((int)rigaDettaglio.TipoFormato == -1) riga.Formato = (int)EnumTipoFormato.Terzo;
                                break;
                            case EnumTipoComposizione.QuattroQuarti:
                                if ((int)rigaDettaglio.TipoFormato == -1) riga.Formato = (int)EnumTipoFormato.Quarto;
                                break;
                            default:
                                break;
                        }
                        riga.Eliminato = porzione.IsEliminato;


                        ctx.PIZ_tabComandeGiacLight.Add(riga);

                        /**** variazioni pietanze ****/

                        foreach (var variazione in porzione.DTOComandaDettaglioPorzioneVariazioni)
                        {
                            if (!variazione.IsEliminato)
                            {
                                riga = new PIZ_tabComandeGiacLight()
                                {
                                    idComanda = idCmd
                                };
                                switch (comanda.TipoComanda)
                                {
                                    case EnumTipoComanda.AlTavolo:
                                        if (comanda.Tavolo != null) riga.idTavolo = comanda.Tavolo.Id;
                                        break;
                                    case EnumTipoComanda.Asporto:
                                        riga.idTavolo = -1;
                                        break;
                                    case EnumTipoComanda.Banco:
                                        riga.idTavolo = 0;
                                        break;
                                }

                                riga.Riga = ++contaRighe;
                                riga.idArticolo = variazione.IdVariazione;
                                riga.Descrizione = variazione.Descrizione;
                                riga.Qta = rigaDettaglio.Quantita;

                                PIZ_tabVariazioni variazioneRiga = ctx.PIZ_tabVariazioni.Where(a => a.idVariazione == variazione.IdVariazione).FirstOrDefault();

                                riga.Variazione = true;
                                riga.idVariazione = contaVariazione;
                                riga.idRigaMaster_Mezza = (conta != 1) ? idComandaMaster : (int?)null;
                                riga.Formato = null;
                                riga.Eliminato = variazione.IsEliminato;
                                ctx.PIZ_tabComandeGiacLight.Add(riga);
                            }
                        }
                    }
                }

                ctx.SaveChanges();
                // The optional stored procedure runs after the save, and its exceptions are
                // swallowed, so the rows stay saved even when it fails.
                if (_optionManagerService.EasyposApp_GiacLight_ExecSpDopoInsertPiet.OptionValue)
                {
                    try
                    {
                        ctx.BL_CalculateGiacenzeCivettaLight();
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// esegue la segnalazione della modifica cameriere
        /// </summary>
        /// <param name="dettaglio"></param>
        /// <param name="porzione"></param>
        /// <param name="operazione"></param>
        private void SegnalazioneModificaCameriere(DTOComanda comanda, int idUtente, VelroVelModelContext context, DTOComandaDettaglio dettaglio, DTOComandaDettaglioPorzione porzione, EnumTipoModifiche operazione)
        {
            // Only details printed at least once are logged. Other details return without writing
            // anything.
            if (!dettaglio.ComandaDettaglioUI.IsStampataAlmenoUnaVolta) return;

            string oper = "";
            // The operation label depends on the modification type. A type not listed stores an
            // empty label.
            switch (operazione)
            {
                case EnumTipoModifiche.EliminazioneRiga: oper = "Rimozione pietanza"; break;
                case EnumTipoModifiche.RiduzioneQtaRiga: oper = "Diminuita quantità riga"; break;
                case EnumTipoModifiche.ModificaDescrizione: oper = "Modifica pietanza"; break;
            }

            // The log row is added to the caller's context and saved with the comanda rows, and
            // its id comes from GetNewId. The pre-modification price and the current price both
            // take the detail's Totale as sent.
            PIZ_tabModificheComanda newId = new PIZ_tabModificheComanda()
            {
                id = context.GetNewId("dbo", "PIZ_tabModificheComanda", "id"),
                idUtente = idUtente,
                Operazione = oper,
                DescrizionePremodifica = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModifica,

                qtaPremodifica = (double?)(porzione.ComandaDettaglioPorzioneUI.QtaPreModifica),
                PrezzoPremodifica = (double)dettaglio.Totale,

                qta = (double)dettaglio.Quantita,
                Prezzo = (double)dettaglio.Totale,
                DataOra = DateTime.Now,
                idMagazzino = _optionManagerService.IdMagazzinoCorrente.OptionValue,
                idComanda = comanda.Id,
                numeroComanda = comanda.Numero,
                idTipoComanda = (int)comanda.TipoComanda,
                barcode = porzione.Barcode,
                Descrizione = GetDescrizioneCompleta(dettaglio)
            };


            // For a removal, the logged quantity is the pre-modification one, since the current
            // quantity no longer applies.
            if (operazione == EnumTipoModifiche.EliminazioneRiga)
            {
                newId.qta = (double?)(porzione.ComandaDettaglioPorzioneUI.QtaPreModifica);
                newId.Prezzo = (double)dettaglio.Totale;
            }

            if (comanda.Sala != null)
            {
                newId.idSala = comanda.Sala.Id;
                newId.Sala = comanda.Sala.Descrizione;
            }

            if (comanda.Tavolo != null)
            {
                newId.idTavolo = comanda.Tavolo.Id;
                newId.Tavolo = comanda.Tavolo.Descrizione;

                //Legge volore hasPreconto da tabella tabTavoli 
                newId.hasPreconto = context.PIZ_tabTavoli.Where(x => x.idTavolo == comanda.Tavolo.Id).Select(y => y.PortatoPreconto).FirstOrDefault() ?? false;
            }

            if (comanda.DatiAsporto != null)
            {
                newId.ext_OrderId = comanda.DatiAsporto.ExtOrderId;
            }

            if (dettaglio.Gruppo != null)
            {
                newId.idFamiglia = dettaglio.Gruppo.Id;
            }

            context.PIZ_tabModificheComanda.Add(newId);
        }
        #endregion

        #region Metodi di Supporto

        /// <summary>
        /// Trova il valore corretto di idComanda da utilizzare nella Transaction
        /// </summary>
        /// <param name="dtoComanda"></param>
        /// <returns></returns>
        private int GeIdComandaCorrettoPerComandaAlTavolo(DTOComanda dtoComanda, bool isComandaGiacLight)
        {
            // A positive DTO Id is used as is. Otherwise the table's current comanda is looked up,
            // giving -1 when none exists, which InserisciComanda takes as a request for a new id.
            int idComanda = dtoComanda.Id;
            if (idComanda <= 0)
            {
                idComanda = -1;
                using (var ctx = GetVelroVelModelContext())
                {
                    if (isComandaGiacLight)
                    {
                        //Giacenza ALL IS LIGHT
                        int idComandaLight = ctx.PIZ_tabComandeGiacLight.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Select(y => y.idComanda).FirstOrDefault();
                        // In the light table idComanda is non-nullable, so a missing row gives 0,
                        // which is mapped to -1.
                        idComanda = idComandaLight == 0 ? -1 : idComandaLight;
                    }
                    else
                    {
                        //Comanda Normale
                        int? lInt = ctx.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Select(y => y.idComanda).FirstOrDefault();
                        // In PIZ_tabComande idComanda is nullable: no row gives null, and -1
                        // stays. No ordering is applied, so if a table holds rows of several
                        // comande, any of their ids may be returned.
                        if (lInt != null) idComanda = lInt.Value;
                    }
                }
            }

            return idComanda;
        }

        /// <summary>
        /// This method checks if a comanda exist.
        /// </summary>
        /// <param name="idComanda">idComanda</param>
        /// <returns></returns>
        private bool CheckIfComandaExists(int idComanda)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                //Se idComanda intero è presente sul database, la comanda già esiste.
                int? anidcomanda = ctx.PIZ_tabComande.Where(x => x.idComanda == idComanda).Select(y => y.idComanda).FirstOrDefault();
                // The projection is to int?, so an absent id yields null instead of 0.
                return anidcomanda != null;
            }
        }

        /// <summary>
        /// Questo metodo effettua la generazione della descrizione completa
        /// </summary>
        /// <param name="comandaDettaglio">Variabile Dto</param>
        /// <returns>Concatenazione della descrizione dell'intera riga</returns>
        private string GetDescrizioneCompleta(DTOComandaDettaglio comandaDettaglio)
        {
            //concaternazione delle 2 porzioni in ordine tramite descrizione e separatore
            string tmpDescrizioneCompleta = "";
            // Portions are separated by newlines. Non-normal portions are prefixed with their type
            // name, and each portion is followed by its variations separated by spaces. Two halves
            // give "Mezzo Margherita Olive", a newline, then "Mezzo Diavola".
            foreach (DTOComandaDettaglioPorzione porzione in comandaDettaglio.DTOComandaDettaglioPorzioni)
            {
                if (tmpDescrizioneCompleta != "") tmpDescrizioneCompleta = tmpDescrizioneCompleta + "\n";

                if (porzione.TipoPorzione == EnumTipoPorzione.Normale)
                    tmpDescrizioneCompleta = tmpDescrizioneCompleta + porzione.Descrizione;
                else
                    tmpDescrizioneCompleta = tmpDescrizioneCompleta + porzione.TipoPorzione.ToString() + " " + porzione.Descrizione;

                //concaternazione della variazione in ordine per pietanza porzione
                foreach (var variazione in porzione.DTOComandaDettaglioPorzioneVariazioni)
                    tmpDescrizioneCompleta = tmpDescrizioneCompleta + " " + variazione.Descrizione;
            }
            return tmpDescrizioneCompleta;
        }

        /// <summary>
        /// Per effettuare il totale normalmente va banalmente moltiplicata la quantita per il prezzo
        /// 
        /// Questo metodo invece serve a calcolare il totale della riga quando bisogna ridistribuire un decimale (la quantita scelta dal cliente). Questo in quanto il prezzo può avere un più versione compatta(0.33) ed una più in precisa (0.333). Questo quando una comanda è mista. Quindi è necessario che la quantita si ridistribuisca e per far si che ciò avvenga è necessario conoscere il totale della riga. Quando il camarero effettua un cambio formato il prezzo sicuramente viene ricalcolato. 
        /// </summary>
        /// <param name="riga">riga che si desidera calcolare</param>
        /// <returns></returns>
        private decimal GetTotaleRiga(DTOComandaDettaglio riga)
        {
            decimal totale = 0.00M;
            // PrezzoComplessivo, when set, is the whole total. Otherwise every portion and
            // variation price is multiplied by the detail's quantity and summed: portions of 4.00
            // and 5.00 with a 0.50 variation and quantity 2 give 19.00.
            if (riga.PrezzoComplessivo != null)
            {
                totale = riga.PrezzoComplessivo.Value;
            }
            else
            {
                //ciclo porzioni
                foreach (var porzione in riga.DTOComandaDettaglioPorzioni)
                {
                    totale = totale + (porzione.Prezzo * riga.Quantita);

                    //ciclo porzioni variazioni
                    foreach (var variazione in porzione.DTOComandaDettaglioPorzioneVariazioni)
                    {
                        totale = totale + (variazione.Prezzo * riga.Quantita);
                    }
                }
            }
            return totale;
        }

        /// <summary>
        /// Metodo di supporto per calcolare se variazioni, pietanze, ...
        /// </summary>
        /// <param name="riga">PIZ_tabComande</param>
        /// <returns></returns>
        private static EnumTipoRigaGenericoComanda GetTipoRigaGenericoComanda(PIZ_tabComande riga)
        {
            var Idriga = EnumTipoRigaGenericoComanda.Principale; //default
            // The variation flag wins. Otherwise composition and master link decide: neither set
            // gives Principale, composition without a master gives PrincipaleComposta, and both
            // give SecondariaComposta. A master link without composition matches no branch, stays
            // Principale and starts a new detail in LoadDtoComanda.
            if (riga.variazione ?? false) Idriga = EnumTipoRigaGenericoComanda.Variazione;
            else if ((riga.tipoComposizione ?? -1) == -1 && (riga.idRigaMaster_Mezza ?? -1) == -1 && ((riga.variazione ?? false) == false)) Idriga = EnumTipoRigaGenericoComanda.Principale;
            else if ((riga.tipoComposizione ?? -1) != -1 && (riga.idRigaMaster_Mezza ?? -1) == -1 && ((riga.variazione ?? false) == false)) Idriga = EnumTipoRigaGenericoComanda.PrincipaleComposta;
            else if ((riga.tipoComposizione ?? -1) != -1 && (riga.idRigaMaster_Mezza ?? -1) != -1 && ((riga.variazione ?? false) == false)) Idriga = EnumTipoRigaGenericoComanda.SecondariaComposta;

            return Idriga;
        }

        /// <summary>
        /// Questo metodo consente di cancellare, se la comanda esiste sul DB
        /// </summary>
        /// <param name="id">Valore Id della comanda da cancellare</param>
        /// <param name="context">Se presente, esegue le stored sul context passato come parametro altrimenti su un context locale</param>
        private void CancellaComandaDaDb(int id, bool isEliminaPagamentiConti = true, bool isNotificaAiCDP = true, VelroVelModelContext context = null)
        {
            // Non-positive ids are ignored, so a -1 from a failed lookup deletes nothing.
            if (id <= 0) return;

            bool ctxNull = context == null;
            if (context == null) context = GetVelroVelModelContext();

            try
            {
                // With isNotificaAiCDP the rows are kept and flagged Eliminato with Stampa 0, and
                // header and payments are untouched. Otherwise rows and header are removed, and
                // the payments too when isEliminaPagamentiConti is set.
                if (isNotificaAiCDP)
                {
                    var master = context.PIZ_tabComande.Where(x => x.idComanda == id).ToList();
                    master.ForEach(a => a.Eliminato = true);
                    master.ForEach(a => a.Stampa = 0);
                }
                else
                {
                    //cancella le righe, secondo i cdp
                    context.PIZ_tabComande.RemoveRange(context.PIZ_tabComande.Where(x => x.idComanda == id));

                    //cancella testa di consegna per asporto e consegna a domic
                    context.PIZ_tabTestateComande.RemoveRange(context.PIZ_tabTestateComande.Where(x => x.idComanda == id));

                    if (isEliminaPagamentiConti)
                    {
                        //cancella il saldo di cassa e le operazioni scontrino
                        context.PIZ_tabPagamentiConti.RemoveRange(context.PIZ_tabPagamentiConti.Where(x => x.idComanda == id));
                    }
                }

                // Saves only a context created here. With a caller's context the removals wait for
                // the caller's SaveChanges, which CancellaEdInserisciComandaBL relies on to commit
                // delete and insert together.
                if (ctxNull)
                {
                    context.SaveChanges();
                    context.Dispose();
                    context = null;
                }
            }
            catch (Exception ex)
            {
                // Errors are rewrapped as FwkException -999 with the full exception text, stack
                // trace included.
                throw new FwkException($"Errore durante la cancellazione della dtoComanda: {ex}", -999);
            }
        }
        #endregion

        public override void FillDBfromDTO(DTOComanda source, PIZ_tabComande destination)
        {
            throw new NotImplementedException();
        }

        public override bool FillDTOfromDB(PIZ_tabComande source, DTOComanda destination)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Cancella la comanda e libera il tavolo dal blocco (sp_resetTavoloComanda2). Questo metodo è usato da:
        ///     Easypos (per "conta"), InviaMessaggio_CDPComanda_EffettuaConto
        ///     easyposMobile, InviaMessaggio_CDPComanda_EffettuaConto
        ///     AsportoService (effettua il pagamento da Orderman), InviaMessaggio_CDPComanda_EffettuaConto
        /// </summary>
        /// <param name="idTavolo">tavolo che deve essere liberato</param>
        public void EliminaByIdTavolo(int idTavolo, int idUtente)
        {
            // Removes no rows itself. It posts N_ECOMANDA for the table's comanda and waits for
            // the printer server, sending -1 when the table has no rows, then refreshes the table
            // state and releases its lock.
            using (var ctx = GetVelroVelModelContext())
            {
                //estrae la comanda di un tavolo
                int? idComanda = ctx.PIZ_tabComande.Where(x => x.idTavolo == idTavolo).Select(y => y.idComanda).FirstOrDefault();

                //elimina la comanda sul printerserver con messaggio di sistema
                PServerEliminaComanda(idComanda ?? -1, true, idUtente);

                // Each table step is wrapped on its own as FwkException -13. A failed state
                // refresh throws before the unlock, so the lock stays held.
                try { _tavoloService.AggiornaStatoTavolo(idTavolo); } catch (Exception ex) { throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo ComandaService.EliminaByIdTavolo _tavoloService.GestioneLockTavolo(idTavolo, false);: {ex.Message}", -13); }
                try { _tavoloService.GestioneLockTavolo(idTavolo, false, idUtente); } catch (Exception ex) { throw new FwkException($"Errore durante il metodo di POST della Comanda err metodo ComandaService.EliminaByIdTavolo _tavoloService.GestioneLockTavolo(idTavolo, false);: {ex.Message}", -13); }
            }
        }
    }
}
