/*
 * Converts restaurant orders between their DTO tree (order, lines, portions, variations) and flat
 * PIZ_tabComande rows, plus a PIZ_tabTestateComande header for delivery orders, and coordinates
 * each save with messages for the print server. Every save path first runs ValidazioneLocale, then
 * either deletes a table's existing rows and rewrites them under the same order id (online paths)
 * or appends new rows after the highest existing Riga (offline paths), always through
 * InserisciComanda, which writes everything in one SaveChanges. After the insert a stored
 * procedure queues a price-calculation or price-and-print message, and some paths then check that
 * the print server processed it, throwing if not. Reading sorts rows by Ordinamento, and
 * LoadDtoComanda rebuilds the tree from the row kind that GetTipoRigaGenericoComanda derives, so
 * the Riga and Ordinamento numbers written on insert must keep dishes and their variations
 * adjacent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.Comanda;
using VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Each public method opens its own short-lived VelroVelModelContext rather than holding one. A
    /// loaded DTOComanda is therefore detached data, and saving an order means writing fresh rows
    /// from the DTO rather than updating loaded entities.
    /// </summary>
    public class ComandaService : BaseService<DTOComanda, PIZ_tabComande, GenericContext>, IComandaService
    {
        #region Services

        /// <summary>
        /// Helper services built in the constructor. Room and table services resolve those objects
        /// when an order is loaded or moved. Customer and destination services load or check those
        /// records, and the option service supplies timings and service-charge defaults.
        /// </summary>
        private SalaService _salaService { get; }
        private TavoloService _tavoloService { get; }
        private ClienteService _clienteService { get; }
        private DestinazioneService _destinazioneService { get; }
        /// <summary>
        /// Used here only to ask whether the print server has processed a queued message,
        /// identified by the index the stored procedure returns.
        /// </summary>
        private CommonServices _commonServices { get; }
        private OptionManagerService _optionManagerService { get; }

        #endregion

        /// <summary>
        /// Builds every helper service from the same option identifier, so they all read the same
        /// configuration as this service.
        /// </summary>
        public ComandaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _salaService = new SalaService(optionManagerIdentifier);
            _tavoloService = new TavoloService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _destinazioneService = new DestinazioneService(optionManagerIdentifier);
            _commonServices = new CommonServices(optionManagerIdentifier);
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
        }

        /// <summary>
        /// Same as the first constructor, except that tcontext goes to the base class; the helper
        /// services are still created from the identifier alone.
        /// </summary>
        public ComandaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _salaService = new SalaService(optionManagerIdentifier);
            _tavoloService = new TavoloService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _destinazioneService = new DestinazioneService(optionManagerIdentifier);
            _commonServices = new CommonServices(optionManagerIdentifier);
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
        }

        /// <summary>
        /// Wrapper for callers that want a plain int: a null id from Insert becomes -1.
        /// </summary>
        public int InsertReturnId(DTOComanda comanda)
        {
            return Insert(comanda) ?? -1;
        }

        /// <summary>
        /// Inserts the order as a brand-new one. The forced-id argument keeps its default of -1, so
        /// InserisciComanda asks the database for a fresh idComanda, and the rows are attributed to
        /// user 0. AnnotationValidation is not caught here, unlike in ValidazioneLocale. No price
        /// calculation or print message is queued.
        /// </summary>
        public int? Insert(DTOComanda comanda)
        {
            AnnotationValidation(comanda);
            var comIdReal = InserisciComanda(comanda, 0);

            return comIdReal;
        }

        /// <summary>
        /// Reads all rows of one order sorted by Ordinamento, the order LoadDtoComanda relies on to
        /// attach each portion and variation to the row before it. An unknown id yields an empty
        /// DTOComanda, not null.
        /// </summary>
        public DTOComanda GetById(int id)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                List<PIZ_tabComande> righe = context.PIZ_tabComande.Where(x => x.idComanda == id).OrderBy(y => y.Ordinamento).ToList();
                return LoadDtoComanda(righe);
            }
        }

        /// <summary>
        /// Moves a counter order onto a table by saving it again as a table order and then deleting
        /// the original. If the target table already holds an order, ComandaOnline deletes that
        /// order's rows and reuses its id for the moved rows. The counter order's rows and header
        /// are removed only after the table order exists, and its payments are kept.
        /// </summary>
        public int TrasformaComandaBancoAlTavolo(int idComanda, int idSala, int idTavolo, int idUtente)
        {
            DTOComanda dtoComanda = GetById(idComanda);

            //solo comande a banco
            if (dtoComanda.TipoComanda != EnumTipoComanda.Banco)
                throw new Exception("La comanda non è di tipo banco.");

            // The type must be AllInterno before the save, because InserisciComanda takes table
            // and room from the DTO only for that type, and ValidazioneLocale then requires the
            // table.
            dtoComanda.TipoComanda = EnumTipoComanda.AllInterno;
            dtoComanda.Sala = _salaService.GetById(idSala);
            dtoComanda.Tavolo = _tavoloService.GetById(idTavolo);
            dtoComanda.Listino = (EnumGruppoPrezzi)dtoComanda.Tavolo.IdListino; //aggiorna il listino sulla comanda, allineando a quello del tavolo
            dtoComanda.Numero = 0; //azzeriamo il numero scontrino

            foreach (DTOComandaDettaglio riga in dtoComanda.DTOComandaDettagli)
            {
                //assegniamo ad ogni riga il listino del tavolo
                riga.IdListino = dtoComanda.Tavolo.IdListino;
                
                //all'insert azzeriamo le variabili di stampa, perchè su banco le stampanti non ci sono e potremmo ritrovarci nelle tipologie di stampa sbagliate
                riga.ComandaDettaglioUI.IdCentroProduzioneCopia1 = null;
                riga.ComandaDettaglioUI.IdCentroProduzioneCopia2 = null;
                riga.ComandaDettaglioUI.IdCentroProduzioneCopia3 = null;
                riga.ComandaDettaglioUI.IdCentroProduzioneCopia4 = null;
                riga.ComandaDettaglioUI.IdCentroProduzionePrincipale = null;
                riga.ComandaDettaglioUI.IdContoPda = null;
                riga.ComandaDettaglioUI.IdContoSeparato = null;
                riga.ComandaDettaglioUI.IsStampataAlmenoUnaVolta = false;
                riga.ComandaDettaglioUI.TurnoPreModifica = null;
                foreach (DTOComandaDettaglioPorzione porzione in riga.DTOComandaDettaglioPorzioni)
                {
                    // Portions are marked unprinted, not deleted and not modified, so
                    // InserisciComanda writes them as plain rows with Stampa 0 and logs no waiter
                    // change for them.
                    porzione.IsStampato = false;
                    porzione.IsEliminato = false;
                    porzione.IsModificato = false;
                    porzione.OraStampa = null;
                    // Prices are zeroed here. Recalculation is left to the CalcolaPrezzi message
                    // that ComandaOnline queues after the insert.
                    porzione.Prezzo = 0;
                    porzione.ComandaDettaglioPorzioneUI.DescrizionePreModifica = "";
                    porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua1 = "";
                    porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua2 = "";
                    porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua3 = "";
                    porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua4 = "";
                    foreach (DTOComandaDettaglioPorzioneVariazione variazione in porzione.DTOComandaDettaglioPorzioneVariazioni)
                    {
                        variazione.IsEliminato = false;
                        variazione.IsModificato = false;
                        variazione.IsStampato = false;
                        variazione.OraStampa = null;
                        variazione.Prezzo = 0;
                        variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModifica = "";
                        variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua1 = "";
                        variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua2 = "";
                        variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua3 = "";
                        variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua4 = "";
                    }
                }
            }

            int idComandaBanco = dtoComanda.Id; //conserviamo l'id della comanda banco
            dtoComanda.Id = 0; // quindi azzeriamo l'id della comanda prima di effettuare l'insert, INSERT = POST + ID 0;
            int idComandaTavolo = ComandaOnline(dtoComanda, idUtente).Id; //inseriamo la comanda

            // ComandaOnline returns the untouched DTO, still with Id 0, when ValidazioneLocale
            // rejects it. That case also ends up here before anything has been deleted.
            if (idComandaTavolo <= 0)
                throw new Exception("Errore creazione comanda");

            CancellaComandaDaDb(idComandaBanco, false, false); //cancelliamo la comanda banco, per non creare doppioni

            return idComandaTavolo;
        }

        /// <summary>
        /// Gathers every distinct idComanda and loads each through GetById. Each order therefore
        /// costs its own context and queries, plus service lookups for room, table, customer and
        /// destination.
        /// </summary>
        public List<DTOComanda> GetAll()
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                List<DTOComanda> res = context.PIZ_tabComande.Select(r => r.idComanda).Distinct().ToList().Cast<int>()
                    .Select(idComanda => GetById(idComanda))
                    .ToList();
                return res;
            }
        }

        /// <summary>
        /// Uses the notify branch of CancellaComandaDaDb: the rows are kept but marked Eliminato
        /// with Stampa 0. That branch does not touch payments or headers, so the payments flag
        /// passed as true does not change the outcome on this path.
        /// </summary>
        public void Remove(int id)
        {
            CancellaComandaDaDb(id, true, true);
        }

        public void Update(DTOComanda dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void StampaByIdTavolo(int idTavolo, bool isStampaCompleta, EnumTipoTurno? marciaTurno, int idUtente)
        {
            using (var context = GetVelroVelModelContext())
            {
                // Min over an empty nullable column gives null, which becomes -1, so a table
                // without rows queues nothing. When several order ids share the table, the
                // smallest one is printed.
                int idComanda = context.PIZ_tabComande.Where(x => x.idTavolo == idTavolo).Min(m => m.idComanda) ?? -1;
                if (idComanda > 0)
                {
                    // Asks for a personalised, compacted print and then checks that the print
                    // server processed the message; an unprocessed message throws FwkException
                    // -999.
                    PServerStampaPersConMarcia(idComanda, isStampaCompleta, true, marciaTurno, true, idUtente);
                }
            }
        }

        /// <summary>
        /// Same print request as StampaByIdTavolo but for a known order id; the id is not checked
        /// against the database before the message is queued.
        /// </summary>
        public void StampaByIdComanda(int id, bool isStampaCompleta, EnumTipoTurno? marciaTurno, int idUtente)
        {
            PServerStampaPersConMarcia(id, isStampaCompleta, true, marciaTurno, true, idUtente);
        }

        /// <summary>
        /// Loads every row on the table as one DTOComanda, whatever idComanda those rows carry. The
        /// header fields come from the row with the lowest Ordinamento.
        /// </summary>
        public DTOComanda GetByIdTavolo(int idTavolo)
        {
            using (var context = GetVelroVelModelContext())
            {
                List<PIZ_tabComande> righe = context.PIZ_tabComande.Where(x => x.idTavolo == idTavolo).OrderBy(y => y.Ordinamento).ToList();
                return LoadDtoComanda(righe);
            }
        }

        #region Inserimento / modifica comanda
        /// <summary>
        /// Full replacement save for the online flow. An invalid order only releases the table.
        /// Otherwise the table's existing order, if any, is deleted and rewritten under the same
        /// id, and a combined price-and-print message is queued without waiting. Each step wraps
        /// its failure in an FwkException naming that step, and rows deleted by an earlier step are
        /// not restored when a later step fails.
        /// </summary>
        public void InviaComandaOnline(DTOComanda dtoComanda, int idUtente)
        {
            if (!ValidazioneLocale(dtoComanda))
            {
                // A rejected order, including a repeat of a GuidSession already present in the
                // messages, returns after releasing the table and saves nothing.
                _tavoloService.RilasciaTavolo(dtoComanda.Tavolo.Id, idUtente);
                return;
            }

            int idComandaDaModificare;
            try
            {
                // Gives dtoComanda.Id when positive, otherwise the order found on the table, or -1
                // when there is none.
                idComandaDaModificare = GeIdComandaCorrettoPerComandaAlTavolo(dtoComanda);
            }
            catch (Exception ex)
            {
                throw new FwkException($"{"Errore durante il metodo di POST della Comanda"} err metodo GeIdComandaCorrettoPerComandaOnline: {ex.Message}", -13);
            }

            // No existing order means the table is being opened now, so its opening time is set to
            // the current time.
            if (idComandaDaModificare <= 0)
                try
                {
                    _tavoloService.ImpostaTempoAperturaTavolo(dtoComanda.Tavolo.Id, DateTime.Now);
                }
                catch (Exception ex)
                {
                    throw new FwkException($"{"Errore durante il metodo di POST della Comanda"} err metodo _tavoloService.ImpostaTempoAperturaTavolo: {ex.Message}", -13);
                }
            else
            {
                try
                {
                    // The old rows and delivery header are hard-deleted (payments kept) before
                    // InserisciComanda rewrites them with the same id. The DTO must therefore
                    // carry every line to keep, not only the new ones.
                    CancellaComandaDaDb(idComandaDaModificare, false, false);
                }
                catch (Exception ex)
                {
                    throw new FwkException($"{"Errore durante il metodo di POST della Comanda"} err metodo CancellaComandaDaDb: {ex.Message}", -13);
                }
            }

            int idComandaDaCalcolare;
            try
            {
                // A value of -1 makes InserisciComanda generate a new id; a positive value is
                // reused, so the order keeps its id across edits.
                idComandaDaCalcolare = InserisciComanda(dtoComanda, idUtente, idComandaDaModificare);
            }
            catch (Exception ex)
            {
                throw new FwkException($"{"Errore durante il metodo di POST della Comanda"} err metodo InserisciComanda: {ex.Message}", -13);
            }

            try
            {
                // The check flag is false, so the method does not wait for the print server. The
                // GuidSession sent with the message is the value ValidazioneLocale later searches
                // for in PIZ_Messaggi to reject a second submission of this order.
                CalcolaPrezziEStampaComanda(idComandaDaCalcolare, false, dtoComanda.GuidSession, nameof(InviaComandaOnline), idUtente);
            }
            catch (Exception ex)
            {
                throw new FwkException($"{"Errore durante il metodo di POST della Comanda"} err metodo CalcolaPrezziEStampaComanda: {ex.Message}", -13);
            }
        }

        /// <summary>
        /// Same replace-and-rewrite sequence as InviaComandaOnline, without releasing the table on
        /// rejection and without per-step error wrapping. It queues only a price calculation,
        /// requires the print server to have processed it, and returns the order reloaded from the
        /// database. On rejection it returns the input DTO unchanged, which callers can recognise
        /// by its Id.
        /// </summary>
        public DTOComanda ComandaOnline(DTOComanda dtoComanda, int idUtente)
        {
            if (!ValidazioneLocale(dtoComanda))
                return dtoComanda;

            int idComandaDaModificare = GeIdComandaCorrettoPerComandaAlTavolo(dtoComanda);

            if (idComandaDaModificare <= 0)
                _tavoloService.ImpostaTempoAperturaTavolo(dtoComanda.Tavolo.Id, DateTime.Now);
            else
                CancellaComandaDaDb(idComandaDaModificare, false, false);

            int idComandaDaCalcolare = InserisciComanda(dtoComanda, idUtente, idComandaDaModificare);

            // CalcolaPrezzi throws if the print server has not processed the message, so the
            // reload below happens only after the server reports it done.
            CalcolaPrezzi(idComandaDaCalcolare, idUtente);

            return GetById(idComandaDaCalcolare);
        }

        /// <summary>
        /// Salva su db una comanda già formattata (numero sala, numero piatto, etc.), per riportarla su altro dispositivo
        /// </summary>
        public void SalvaComandaTrasferita(DTOComanda dtoComanda)
        {
            // NB.
            // NON facciamo partire ricalcolo prezzi, 
            // NON inseriamo messaggio PlistImporta,
            // NON imposto turno comanda, attuale + 1,
            // NON imposti applicaServizio comanda,
            // NON inizializzare la descrizione promo della comanda.
            if (!ValidazioneLocale(dtoComanda))
                return;

            // The import is refused when any row already uses this id, so the same transferred
            // order cannot be saved twice.
            if (CheckIfComandaExists(dtoComanda.Id))
                throw new FwkException($"La comanda con id: {dtoComanda.Id} esiste già e non può essere reimportata!", -999);

            // The adaptation either returns true or throws, so the insert always follows a
            // completed adaptation.
            if (AdattaComandaTrasferitaPerInserimento(dtoComanda))
                InserisciComanda(dtoComanda, dtoComanda.Id);
        }

        /// <summary>
        /// Prepares a delivery order received from another device. It clears rider, print,
        /// delivery, transfer and document state, marks the order received, drops the shipping
        /// cost, recomputes production and preparation times from local options and resets every
        /// line's print routing. DatiAsporto must be present. Any exception, including a null
        /// DatiAsporto or a zero Speedy_DurataSfornata in the divisions, comes back as FwkException
        /// -13.
        /// </summary>
        private bool AdattaComandaTrasferitaPerInserimento(DTOComanda dtoComanda)
        {
            try
            {
                dtoComanda.DatiAsporto.IdPony = null;

                dtoComanda.DatiAsporto.AsportoUI.IsStampatoPreconto = false;
                dtoComanda.DatiAsporto.AsportoUI.IsStampata = false;
                dtoComanda.DatiAsporto.AsportoUI.IsConsegnata = false;
                dtoComanda.DatiAsporto.AsportoUI.IsTrasferita = false;
                dtoComanda.DatiAsporto.AsportoUI.IsRicevuta = true;
                dtoComanda.DatiAsporto.AsportoUI.OraInvio = null;
                dtoComanda.DatiAsporto.AsportoUI.IdDocEmesso = null;
                dtoComanda.DatiAsporto.AsportoUI.IsDocEmesso = false;
                dtoComanda.DatiAsporto.AsportoUI.TipoDocEmesso = null;
                // With the shipping cost cleared, InserisciComanda adds no shipping row for the
                // imported order.
                dtoComanda.DatiAsporto.SpeseTrasporto = null;

                int meterDurataSfornata = _optionManagerService.Speedy_DurataSfornata.OptionValue;

                //durata sfornata non è dentro l'ora retta, ma lo calcoliamo per conservare le metriche e riapplicarle sul sito
                dtoComanda.DatiAsporto.AsportoUI.meter_durataSfornata = meterDurataSfornata;
                dtoComanda.DatiAsporto.AsportoUI.meter_oraConsegna = dtoComanda.DatiAsporto.OraConsegna.Hour;
                // Integer division turns the minutes into a slot index. Example: a delivery at
                // 19:47 with a 15-minute duration gives meter_oraConsegna 19 and
                // meter_minutiConsegna 47 / 15 = 3.
                dtoComanda.DatiAsporto.AsportoUI.meter_minutiConsegna = dtoComanda.DatiAsporto.OraConsegna.Minute / meterDurataSfornata;

                int offsetProduzione = 0;
                // Only the three listed delivery types have a production offset. Any other type
                // keeps 0, so its production time equals its delivery time.
                switch (dtoComanda.DatiAsporto.TipoConsegna)
                {
                    case EnumTipoConsegna.AlloZero:
                        offsetProduzione = _optionManagerService.Speedy_OffsetProduzione_Ritiro.OptionValue;
                        break;
                    case EnumTipoConsegna.Delivery:
                        offsetProduzione = _optionManagerService.Speedy_OffsetProduzione_Consegna.OptionValue;
                        break;
                    case EnumTipoConsegna.AlBanco:
                        offsetProduzione = _optionManagerService.Speedy_OffsetProduzione_Banco.OptionValue;
                        break;
                }

                // Production time is delivery time minus the offset. Example: delivery 19:47 with
                // a 20-minute offset gives 19:27, so meter_oraProduzione is 19 and, with the
                // 15-minute duration, meter_minutiProduzione is 27 / 15 = 1.
                dtoComanda.DatiAsporto.AsportoUI.OraProduzione = dtoComanda.DatiAsporto.OraConsegna.AddMinutes(-1 * offsetProduzione);
                dtoComanda.DatiAsporto.AsportoUI.meter_oraProduzione = dtoComanda.DatiAsporto.AsportoUI.OraProduzione.GetValueOrDefault().Hour;
                dtoComanda.DatiAsporto.AsportoUI.meter_minutiProduzione = dtoComanda.DatiAsporto.AsportoUI.OraProduzione.GetValueOrDefault().Minute / meterDurataSfornata;

                int minutiPreavvisoPreparazione = _optionManagerService.Speedy_PreavvisoPreparazione.OptionValue;
                // When the notice-type option is 0, the notice counts back from delivery;
                // otherwise it counts back from production. With 10 minutes of notice in the
                // example above, that gives 19:37 or 19:17.
                if (_optionManagerService.Speedy_TipoPreavvisoPreparazione.OptionValue == 0)
                {
                    dtoComanda.DatiAsporto.AsportoUI.OraPreparazione = dtoComanda.DatiAsporto.OraConsegna.AddMinutes(-1 * minutiPreavvisoPreparazione);
                }
                else
                {
                    dtoComanda.DatiAsporto.AsportoUI.OraPreparazione = dtoComanda.DatiAsporto.AsportoUI.OraProduzione.GetValueOrDefault().AddMinutes(-1 * minutiPreavvisoPreparazione);
                }

                // The receipt number is reset, as it is when a counter order moves to a table.
                dtoComanda.Numero = 0;

                foreach (var riga in dtoComanda.DTOComandaDettagli)
                {
                    foreach (var porzione in riga.DTOComandaDettaglioPorzioni)
                    {
                        // Portions only lose their printed flag and keep their deleted and
                        // modified flags; variations lose all three.
                        porzione.IsStampato = false;

                        foreach (var variaz in porzione.DTOComandaDettaglioPorzioneVariazioni)
                        {
                            variaz.IsStampato = false;
                            variaz.IsEliminato = false;
                            variaz.IsModificato = false;
                        }
                    }

                    // Production centres, split-bill ids and the printed-once flag are cleared on
                    // every line. With IsStampataAlmenoUnaVolta false,
                    // SegnalazioneModificaCameriere logs nothing for the imported lines.
                    riga.ComandaDettaglioUI.IsSegnalazione = false;
                    riga.ComandaDettaglioUI.IdCentroProduzionePrincipale = null;
                    riga.ComandaDettaglioUI.IdCentroProduzioneCopia1 = null;
                    riga.ComandaDettaglioUI.IdCentroProduzioneCopia2 = null;
                    riga.ComandaDettaglioUI.IdCentroProduzioneCopia3 = null;
                    riga.ComandaDettaglioUI.IdCentroProduzioneCopia4 = null;
                    riga.ComandaDettaglioUI.IdContoSeparato = null;
                    riga.ComandaDettaglioUI.IdContoPda = null;
                    riga.ComandaDettaglioUI.IsStampataAlmenoUnaVolta = false;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new FwkException($"{"Errore durante il metodo di POST della Comanda"} Err metodo SalvaComandaTrasferita: {ex.Message}", -13);
            }
        }

        /// <summary>
        /// Append-only save for the offline flow. New lines are added to whatever order the table
        /// already holds, numbered after its highest Riga, and nothing is deleted. After the
        /// insert, a price-and-print message is queued without waiting, and GestioneLockTavolo is
        /// called with false for the table.
        /// </summary>
        public void InviaComandaOffline(DTOComanda dtoComanda, int idUtente)
        {
            if (!ValidazioneLocale(dtoComanda))
            {
                _tavoloService.RilasciaTavolo(dtoComanda.Tavolo.Id, idUtente);
                return;
            }

            int maxRiga = 0;
            int idComandaDaModificare = -1;
            using (var context = GetVelroVelModelContext())
            {
                //Cerca il massimo numero di riga per tavolo
                maxRiga = context.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Max(m => m.Riga) ?? 0;

                //Per vedere se esiste già una comanda sul tavolo
                idComandaDaModificare = context.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Min(m => m.idComanda) ?? -1;
            }
            // On an empty table idComandaDaModificare stays -1 and a new id is generated;
            // otherwise the smallest existing id is reused and its rows stay. Example: with rows
            // up to Riga 7, the first new dish gets Riga 8 and Ordinamento 8000, after all the old
            // rows.
            if (idComandaDaModificare <= 0)
                _tavoloService.ImpostaTempoAperturaTavolo(dtoComanda.Tavolo.Id, DateTime.Now);

            int idComandaDaCalcolare = InserisciComanda(dtoComanda, idUtente, idComandaDaModificare, maxRiga);

            CalcolaPrezziEStampaComanda(idComandaDaCalcolare, false, dtoComanda.GuidSession, nameof(InviaComandaOffline), idUtente);

            _tavoloService.GestioneLockTavolo(dtoComanda.Tavolo.Id, false, idUtente);
        }

        /// <summary>
        /// Offline append like InviaComandaOffline, but it checks that the price-calculation
        /// message was processed and returns the order id instead of queuing a print. On rejection
        /// it releases the table and returns the DTO's own Id. GestioneLockTavolo is not called
        /// here.
        /// </summary>
        public int ComandaOffline(DTOComanda dtoComanda, int idUtente)
        {
            if (!ValidazioneLocale(dtoComanda))
            {
                _tavoloService.RilasciaTavolo(dtoComanda.Tavolo.Id, idUtente);
                return dtoComanda.Id;
            }

            // This context serves only the two lookups below; InserisciComanda opens its own.
            using (var context = GetVelroVelModelContext())
            {
                int maxRiga = 0;
                int idComandaDaModificare = -1;
                {
                    //Cerca il massimo numero di riga per tavolo
                    maxRiga = context.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Max(m => m.Riga) ?? 0;

                    //Per vedere se esiste già una comanda sul tavolo
                    idComandaDaModificare = context.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Min(m => m.idComanda) ?? -1;

                    if (idComandaDaModificare <= 0)
                        _tavoloService.ImpostaTempoAperturaTavolo(dtoComanda.Tavolo.Id, DateTime.Now);
                }

                int comIdReal = InserisciComanda(dtoComanda, idUtente, idComandaDaModificare, maxRiga);

                CalcolaPrezzi(comIdReal, idUtente);

                return comIdReal;
            }
        }

        #endregion

        #region Keep-Alive

        /// <summary>
        /// Queues a CalcolaPrezzi message through the Inserisci_Messaggio_PuntoTavoli stored
        /// procedure. The procedure reports the created message index in the INDEX_MESSAGGIO_CREATO
        /// output parameter. That index is used to ask CommonServices whether the print server
        /// processed the message; with IsCheckSeProcessato false, the method returns after queuing.
        /// </summary>
        private void PServerCalcolaPrezzi(int idComanda, bool IsCheckSeProcessato, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var messaggioCreatoIndex = new System.Data.Entity.Core.Objects.ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                context.Inserisci_Messaggio_PuntoTavoli(idComanda, EnumMessaggiPS.CalcolaPrezzi.ToString(), "mobile",
                    0, 0, 0, null, "", "", null, null, "", "", idUtente, "", messaggioCreatoIndex);
               
                var indexRisposta = -1;
                // The output parameter is read only after the procedure call has returned, when
                // Entity Framework has filled it.
                indexRisposta = (int)messaggioCreatoIndex.Value;
                if (IsCheckSeProcessato && !_commonServices.IsMessaggioElaboratoDaPrinterServer(indexRisposta))
                    throw new FwkException("Printerserver - non ha elaborato messaggio PServerCalcolaPrezzi", -999);
            }
        }

        /// <summary>
        /// Queues the combined price-and-print message through Inserisci_Messaggio_AppGuidSession,
        /// which also receives the caller's GuidSession and method name. isStampaCompleta travels
        /// as 1 or 0, the turn as a nullable int, and the flag slot after them always receives 1.
        /// </summary>
        private void PServerCalcolaPrezziEStampaComanda(int idComanda, bool isStampaCompleta, string appGuidSession, string appInvokedMethod, EnumTipoTurno? marciaTurno, bool isCheckSeProcessato, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                //Per le ristampe manuali il parametro isStampaCompleta viene trascinato dai metodi chiamanti.
                var messaggioCreatoIndex = new System.Data.Entity.Core.Objects.ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                var behaviorFlag_StampaCompleta = true;
                context.Inserisci_Messaggio_AppGuidSession(idComanda, EnumMessaggiPS.CalcolaPrezziEStampaComanda.ToString(),
                    "mobile", 0, 0, 0, (isStampaCompleta) ? 1 : 0, "", "", behaviorFlag_StampaCompleta ? 1 : 0, (int?)marciaTurno, "", "", idUtente, "", appGuidSession, appInvokedMethod, messaggioCreatoIndex);

                var indexRisposta = -1;
                indexRisposta = (int)messaggioCreatoIndex.Value;
                // Without the check flag, the method returns right after queuing; otherwise an
                // unprocessed message throws FwkException -999.
                if (!isCheckSeProcessato) return;
                if (!_commonServices.IsMessaggioElaboratoDaPrinterServer(indexRisposta))
                    throw new FwkException("Printerserver - non ha elaborato messaggio PServerCalcolaPrezziEStampaComanda", -999);
            }
        }

        /// <summary>
        /// Queues an EliminaComanda message through Inserisci_Messaggio_PuntoTavoli and, when
        /// asked, checks that the print server processed it. The order rows themselves are not
        /// changed here.
        /// </summary>
        private void PServerEliminaComanda(int idComanda, bool isCheckSeProcessato, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var messaggioCreatoIndex = new System.Data.Entity.Core.Objects.ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                context.Inserisci_Messaggio_PuntoTavoli(idComanda, EnumMessaggiPS.EliminaComanda.ToString(),
                    "mobile", 0, 0, 0, 0, "", "", 0, null, "", "", idUtente, "inviaMessaggio_CDPComanda_IntestazionePersonalizzata", messaggioCreatoIndex);

                var indexRisposta = -1;
                indexRisposta = (int)messaggioCreatoIndex.Value;
                if (!isCheckSeProcessato) return;
                if (!_commonServices.IsMessaggioElaboratoDaPrinterServer(indexRisposta))
                    throw new FwkException("Printerserver - non ha elaborato messaggio PServerEliminaComanda", -999);
            }
        }

        /// <summary>
        /// Queues a StampaPersonalizzata message with the complete-print and compact flags as 1 or
        /// 0 and the optional turn. It then optionally checks that the message was processed,
        /// throwing FwkException -999 otherwise.
        /// </summary>
        private void PServerStampaPersConMarcia(int idComanda, bool isStampaCompleta, bool isCompattaComanda, EnumTipoTurno? marciaTurno, bool IsCheckSeProcessato, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var messaggioCreatoIndex = new System.Data.Entity.Core.Objects.ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                context.Inserisci_Messaggio_PuntoTavoli(idComanda, EnumMessaggiPS.StampaPersonalizzata.ToString(), "mobile",
                    0, 0, 0, (isStampaCompleta) ? 1 : 0, "", "", (isCompattaComanda) ? 1 : 0, (int?)marciaTurno, "", "", idUtente, "", messaggioCreatoIndex);

                var indexRisposta = -1;
                indexRisposta = (int)messaggioCreatoIndex.Value;
                if (IsCheckSeProcessato && !_commonServices.IsMessaggioElaboratoDaPrinterServer(indexRisposta))
                    throw new FwkException("Printerserver - non ha elaborato messaggio PServerStampaPersConMarcia", -999);
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Gatekeeper for every save path; false means the caller drops the order without an error.
        /// It rejects an in-room order without a table, an order without lines, an order whose
        /// GuidSession already appears in PIZ_Messaggi, and any order failing annotation
        /// validation. It also changes the DTO: the delivery time is normalised to local time
        /// before validation and before the insert uses it.
        /// </summary>
        private bool ValidazioneLocale(DTOComanda dtoComanda)
        {
            if (dtoComanda.TipoComanda == EnumTipoComanda.AllInterno && dtoComanda.Tavolo == null)
                return false;

            if (dtoComanda.DTOComandaDettagli.Count == 0)
                return false;

            //Identificativo univoco, se una comanda proveniente da un terminale con lo stesso id è già registrata facciamo ignorare tale comanda
            if (!string.IsNullOrEmpty(dtoComanda.GuidSession))
            {
                using (var context = GetVelroVelModelContext())
                {
                    if (context.PIZ_Messaggi.FirstOrDefault(x => x.AppGuidSession == dtoComanda.GuidSession) != null)
                        return false;
                }
            }

            //Le date di consegna senza fuso vengono considerate UTC e convertite all'ora locale
            if (dtoComanda.DatiAsporto != null)
            {
                // Example: an unspecified 18:00 is taken as 18:00 UTC and stored as 19:00 on a
                // server one hour ahead. A time already marked Local passes through ConvertTime
                // unchanged.
                if (dtoComanda.DatiAsporto.OraConsegna.Kind == DateTimeKind.Unspecified)
                    dtoComanda.DatiAsporto.OraConsegna = DateTime.SpecifyKind(dtoComanda.DatiAsporto.OraConsegna, DateTimeKind.Utc);
                dtoComanda.DatiAsporto.OraConsegna = TimeZoneInfo.ConvertTime(dtoComanda.DatiAsporto.OraConsegna, TimeZoneInfo.Local);
            }

            try
            {
                // Validation exceptions are swallowed and turned into a false result.
                AnnotationValidation(dtoComanda);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds one DTOComanda from rows sorted by Ordinamento. Header fields, customer,
        /// receipt tax code and delivery header come from the first row only. Each row is then
        /// classified by GetTipoRigaGenericoComanda and either starts a new line, adds a portion to
        /// the current line, or adds a variation to the current portion. An empty list gives an
        /// empty order, and any failure becomes FwkException -12.
        /// </summary>
        private DTOComanda LoadDtoComanda(List<PIZ_tabComande> lista)
        {
            using (var context = GetVelroVelModelContext())
            {
                try
                {
                    var res = new DTOComanda();
                    if (lista.Count > 0)
                    {
                        var rigaTestata = lista[0];
                        // idComanda is read with .Value, so the first row must carry an order id.
                        res.Id = rigaTestata.idComanda.Value;
                        res.Numero = rigaTestata.numeroComanda ?? 0;
                        res.Listino = (EnumGruppoPrezzi?)rigaTestata.idListinoComanda;

                        if (rigaTestata.idTipoComanda != null)
                            res.TipoComanda = (EnumTipoComanda)rigaTestata.idTipoComanda;
                        else
                            res.TipoComanda = EnumTipoComanda.AllInterno;

                        if (rigaTestata.idSala != null)
                            res.Sala = _salaService.GetByIdNoCaricamentoTavoli(rigaTestata.idSala.Value);

                        if (rigaTestata.idTavolo != null)
                            res.Tavolo = _tavoloService.GetById(rigaTestata.idTavolo.Value);

                        // Only the card's id is loaded, and only when it is positive.
                        if ((rigaTestata.idTesseraFidelity ?? -1) > 0)
                            res.FidelityCard = new DTOFidelityCard() { Id = rigaTestata.idTesseraFidelity.Value };

                        int idClienteAsporto = rigaTestata.idClienteAsporto ?? -1;
                        if (idClienteAsporto > 0)
                        {
                            res.Cliente = new DTOCliente();

                            //se i dati su PIZ_tabComande sono mancanti sul cliente li vado a leggere sulla anagrafica
                            if (rigaTestata.clienteAsporto == null)
                            {
                                res.Cliente = _clienteService.GetById(idClienteAsporto);
                            }
                            else
                            {
                                // On insert the stored name is RagioneSociale1 and RagioneSociale2
                                // joined by a space, so RagioneSociale1 receives that joined text
                                // here and RagioneSociale2 stays empty.
                                res.Cliente.Id = idClienteAsporto;
                                res.Cliente.RagioneSociale1 = rigaTestata.clienteAsporto;
                                res.Cliente.Indirizzo = rigaTestata.indirizzoAsporto;
                                res.Cliente.CAP = rigaTestata.CAPAsporto;
                                res.Cliente.Comune = rigaTestata.CittaAsporto;
                                res.Cliente.Provincia = rigaTestata.ProvinciaAsporto;
                                res.Cliente.Telefono = rigaTestata.telefonoAsporto;
                                res.Cliente.Telefono2 = rigaTestata.TelefonoAsporto2;
                                res.Cliente.Coordinata = rigaTestata.CoordinataAsporto;
                                res.Cliente.Civico = rigaTestata.CivicoAsporto;
                                res.Cliente.Interno = rigaTestata.InternoAsporto;
                                res.Cliente.Piano = rigaTestata.PianoAsporto;
                                res.Cliente.Scala = rigaTestata.ScalaAsporto;
                            }
                        }

                        //codice fiscale per lo scontrino parlante
                        if (!String.IsNullOrEmpty(rigaTestata.CFPIva))
                        {
                            //c'è il cf per lo scontrino parlante
                            string tempCF = rigaTestata.CFPIva;
                            res.DatiEmissioneConto = new DTOEmissioneConto()
                            {
                                CfPivaScontrinoParlante = tempCF
                            };
                        }

                        //dati complementari di una comanda d'asporto
                        if (rigaTestata.idTipoComanda != null && rigaTestata.idTipoComanda == 1)
                        {
                            // The delivery header is found by order id; without one, DatiAsporto
                            // stays null even for a delivery order. tipoConsegna is read with
                            // .Value, so a stored header must have it.
                            PIZ_tabTestateComande txali = context.PIZ_tabTestateComande.FirstOrDefault(x => x.idComanda == res.Id);
                            if (txali != null)
                            {
                                res.DatiAsporto = new DTOAsporto()
                                {
                                    Id = txali.idConsegna,
                                    TipoConsegna = (EnumTipoConsegna)(txali.tipoConsegna.Value),
                                    IsPagata = txali.isPagata ?? false,
                                    IdZona = txali.idZona,
                                    IdPony = txali.idPony,
                                    OraConsegna = txali.oraConsegna ?? DateTime.MinValue,
                                    Peso = txali.Peso ?? 1,
                                    Note = txali.note,
                                    ExtOrderId = txali.ExtIdOrdine,
                                    DataCreaz = txali.DataCreaz ?? DateTime.MinValue,
                                    DataAgg = txali.DataAgg ?? DateTime.MinValue,
                                    Destinazione = new DTODestinazione()
                                    {
                                        Id = txali.IdDestinazione ?? -1
                                    },
                                    importoComanda = txali.importoComanda,
                                    nComandeAsporto = txali.nComandeAsporto,

                                    TipoDocumentoPrenotato = txali.TipoDocumentoPrenotato,
                                    OraTrasferimento = txali.OraTrasferimento,
                                    IdMagazzinoPartenza = txali.IdMagazzinoPartenza,
                                    IdMagazzinoDestinazione = txali.idMagazzinoDestinazione,
                                    idUtenteCheEffettuaIlTrasferimento = txali.idUtenteCheEffettuaIlTrasferimento,

                                    AsportoUI = new DTOAsportoUI()
                                    {
                                        OraPreparazione = txali.oraPreparazione,
                                        OraProduzione = txali.oraProduzione,
                                        OraInvio = txali.oraInvio,
                                        DurataConsegna = txali.durataConsegna,
                                        IsStampatoPreconto = txali.stampatoPreconto ?? false,
                                        IsStampata = txali.stampata ?? false,
                                        IsConsegnata = txali.Consegnata ?? false,
                                        IsTrasferita = txali.trasferita ?? false,
                                        IsRicevuta = txali.ricevuta ?? false,
                                        IsDocEmesso = txali.isDocumentoEmesso ?? false,
                                        TipoDocEmesso = txali.TipoDocEmesso,
                                        IdDocEmesso = txali.IdTestataDocEmesso,
                                        SmsNotificaRichiestoIl = txali.SMSNotifica_RichiestoIl,
                                        SmsNotificaCreatoIl = txali.SMSNotifica_CreatoIl,
                                        SmsNotificaIsRichiesto = txali.SMSNotifica_IsRichiesto ?? false,
                                        SmsNotificaMessaggio = txali.SMSNotifica_Testo,
                                        SmsNotificaMessaggioId = txali.SMSNotifica_IdMessaggio,
                                        SmsNotificaNumeroDestinatario = txali.SMSNotifica_NumeroDestinatario,

                                        meter_oraConsegna = txali.meter_oraConsegna,
                                        meter_minutiConsegna = txali.meter_minutiConsegna,
                                        meter_durataSfornata = txali.meter_durataSfornata,
                                        meter_oraProduzione = txali.meter_oraProduzione,
                                        meter_minutiProduzione = txali.meter_minutiProduzione
                                    },
                                };

                                // The placeholder destination holds only the id, or -1. The full
                                // record replaces it only when the id is positive.
                                if ((txali.IdDestinazione ?? -1) > 0)
                                    res.DatiAsporto.Destinazione = _destinazioneService.GetById(txali.IdDestinazione.Value);
                            }
                        }
                    }

                    // Placeholders give a parent object to a portion or variation that appears
                    // before any line start. Such rows land in these unattached objects and are
                    // not returned.
                    DTOComandaDettaglio dtoComandaDettaglio = new DTOComandaDettaglio();
                    DTOComandaDettaglioPorzione dtoPietanza = new DTOComandaDettaglioPorzione();
                    DTOComandaDettaglioPorzioneVariazione dtoVariazione = new DTOComandaDettaglioPorzioneVariazione();

                    foreach (var riga in lista)
                    {
                        VelroVel.DTO.EnumeratoriDTO.EnumTipoRigaGenericoComanda tipoRigaGenericoComanda = GetTipoRigaGenericoComanda(riga);
                        // Full and half-and-half master rows open a new line; a child portion row
                        // only adds a portion to the most recent line.
                        if (tipoRigaGenericoComanda == EnumTipoRigaGenericoComanda.RigaMasterCompleta || tipoRigaGenericoComanda == EnumTipoRigaGenericoComanda.RigaMasterMezzaPizza)
                        {
                            dtoComandaDettaglio = new DTOComandaDettaglio()
                            {
                                Id = riga.id,
                                Riga = riga.Riga ?? 0,
                                Quantita = (decimal)(riga.qta ?? 0),
                                IdListino = (EnumGruppoPrezzi)(riga.idListino ?? (int)EnumGruppoPrezzi.Listino1),
                                TipoComposizione = (EnumTipoComposizione)(riga.tipoComposizione ?? -1),
                                TipoRiga = (EnumTipoRiga)(riga.idTipoRiga ?? (int)EnumTipoRiga.NC),
                                IdCameriere = riga.idUtente ?? 0,
                                IsOmaggio = (riga.isOmaggio ?? 0) != 0,
                                TipoTurno = (EnumTipoTurno)(riga.turno ?? (int)EnumTipoTurno.Normale),
                                Gruppo = new DTOGruppo() { Id = riga.famiglia ?? 1, Descrizione = riga.NomeFamiglia ?? (riga.famiglia ?? 1).ToString() },
                                IsNonFiscale = riga.nonFiscale ?? false,
                                AliquotaIva = riga.aIva ?? OptionManagerService.GetAliquotaIvaPredefinitaPietanze.OptionValue,
                                IsBloccata = riga.bloccata ?? false,
                                DataAgg = riga.DataAgg ?? DateTime.MinValue,
                                IdMenuDelGiorno = riga.idMenuDelGiorno,
                                ChiaveMenuGuidato = riga.ChiaveComposizione,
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
                                    TotaleNettoScontoDigitalSignage = (decimal?)riga.TotaleNettoScontoDigitalSignage,
                                    TotaleComplessivoDigitalSignage = (decimal?)riga.TotaleComplessivoDigitalSignage,
                                }
                            };

                            res.DTOComandaDettagli.Add(dtoComandaDettaglio);
                            // A stored 0 means trigger dish, any other value means not, and null
                            // stays unknown. InserisciComanda writes it back the inverse way, true
                            // as 0.
                            dtoComandaDettaglio.IsPietanzaInnescoMenuGuidato = (riga.ChiaveComposizione_IsRigaFiglio != null ? riga.ChiaveComposizione_IsRigaFiglio == 0 : (bool?)null);
                            // The column stores "printable" and the DTO flag means "do not print",
                            // hence the negation; null stays null.
                            dtoComandaDettaglio.IsNonStampareInComanda = (riga.rigaStampabile != null ? !riga.rigaStampabile : (bool?)null);

                            // prezzoComplessivo holds a unit price for dishes sold by quantity and
                            // the whole price for weighed dishes. Example: a stored 4.00 with qta
                            // 3 gives PrezzoComplessivo 12.00 for a quantity dish and 4.00 for a
                            // weighed one, with PrezzoManualeUnitario 4.00 in both cases.
                            if (riga.prezzoComplessivo != null)
                            {
                                var pietanza = context.PIZ_tabPietanze.FirstOrDefault(x => x.idPietanza == riga.idArticolo.Value);

                                bool isPietanzaAPeso = false;

                                if (pietanza != null)
                                    isPietanzaAPeso = (pietanza.pietanzaPeso ?? 0) != 0;

                                if (isPietanzaAPeso)
                                {
                                    //pietanze a peso
                                    dtoComandaDettaglio.PrezzoComplessivo = (decimal?)riga.prezzoComplessivo;
                                    dtoComandaDettaglio.PrezzoManualeUnitario = (decimal?)riga.prezzoComplessivo;
                                }
                                else
                                {
                                    //pietanze a quantità
                                    dtoComandaDettaglio.PrezzoComplessivo = (decimal?)(riga.prezzoComplessivo * riga.qta);
                                    dtoComandaDettaglio.PrezzoManualeUnitario = (decimal?)riga.prezzoComplessivo;
                                }
                            }

                            // Fax data is restored only when the first slot has text, and always
                            // as a 21-item list, the length InserisciComanda requires before
                            // writing it back.
                            if (!String.IsNullOrEmpty(riga.FaxData1))
                            {
                                dtoComandaDettaglio.ComandaDettaglioUI.DataFaxOrderman = new List<String>() { riga.FaxData1, riga.FaxData2, riga.FaxData3, riga.FaxData4,
                                    riga.FaxData5, riga.FaxData6, riga.FaxData7, riga.FaxData8, riga.FaxData9, riga.FaxData10, riga.FaxData11, riga.FaxData12,
                                    riga.FaxData13, riga.FaxData14, riga.FaxData15, riga.FaxData16, riga.FaxData17, riga.FaxData18, riga.FaxData19, riga.FaxData20, riga.FaxData21};
                            }

                            // Codes 1 to 7 map to the named formats. Anything else, including
                            // null, becomes -1, which InserisciComanda later replaces with a
                            // default based on the composition.
                            switch (riga.formato ?? -1)
                            {
                                case 1: dtoComandaDettaglio.TipoFormato = EnumTipoFormato.Piccolo; break;
                                case 2: dtoComandaDettaglio.TipoFormato = EnumTipoFormato.Normale; break;
                                case 3: dtoComandaDettaglio.TipoFormato = EnumTipoFormato.Grande; break;
                                case 4: dtoComandaDettaglio.TipoFormato = EnumTipoFormato.Maxi; break;
                                case 5: dtoComandaDettaglio.TipoFormato = EnumTipoFormato.Media; break;
                                case 6: dtoComandaDettaglio.TipoFormato = EnumTipoFormato.Mini; break;
                                case 7: dtoComandaDettaglio.TipoFormato = EnumTipoFormato.Normalissimo; break;
                                default:
                                    dtoComandaDettaglio.TipoFormato = dtoComandaDettaglio.TipoFormato = (EnumTipoFormato)(-1);
                                    break;
                            }
                        }

                        //Riga pietanza
                        if (tipoRigaGenericoComanda == EnumTipoRigaGenericoComanda.RigaMasterCompleta
                            || tipoRigaGenericoComanda == EnumTipoRigaGenericoComanda.RigaMasterMezzaPizza
                            || tipoRigaGenericoComanda == EnumTipoRigaGenericoComanda.RigaFiglioCompleta)
                        {
                            // Each portion row joins the most recent line; its portion kind comes
                            // from that line's TipoComposizione, and unknown values count as a
                            // whole dish.
                            dtoPietanza = new DTOComandaDettaglioPorzione();
                            dtoPietanza.Id = riga.id;
                            dtoPietanza.NumeroRiga = riga.Riga ?? 1;
                            dtoPietanza.Ordinamento = riga.Ordinamento ?? 0;
                            dtoPietanza.IdPietanza = riga.idArticolo ?? -1;
                            dtoPietanza.Barcode = riga.barcode;
                            dtoPietanza.Descrizione = riga.Descrizione;
                            dtoPietanza.Prezzo = (decimal)(riga.prezzo ?? 0);
                            dtoPietanza.OraStampa = riga.Ora;
                            dtoPietanza.IsStampato = (riga.Stampa ?? 0) != 0;
                            dtoPietanza.IsModificato = riga.Modificato ?? false;
                            dtoPietanza.IsEliminato = riga.Eliminato ?? false;

                            switch (dtoComandaDettaglio.TipoComposizione)
                            {
                                case EnumTipoComposizione.Completa: dtoPietanza.TipoPorzione = EnumTipoPorzione.IntiraCompleta; break;
                                case EnumTipoComposizione.Meta: dtoPietanza.TipoPorzione = EnumTipoPorzione.MezzaPietanza; break;
                                case EnumTipoComposizione.Figlia: dtoPietanza.TipoPorzione = EnumTipoPorzione.FigliaPietanza; break;
                                default: dtoPietanza.TipoPorzione = EnumTipoPorzione.IntiraCompleta; break;
                            }

                            dtoPietanza.ComandaDettaglioPorzioneUI = new DTOComandaDettaglioPorzioneUI()
                            {
                                DescrizionePreModifica = riga.descrizionePreModifica,
                                DescrizionePreModificaLingua1 = riga.descrizionePreModifica_Lingua_1,
                                DescrizionePreModificaLingua2 = riga.descrizionePreModifica_Lingua_2,
                                DescrizionePreModificaLingua3 = riga.descrizionePreModifica_Lingua_3,
                                DescrizionePreModificaLingua4 = riga.descrizionePreModifica_Lingua_4,
                                QtaPreModifica = (decimal?)riga.qtaPreModifica,
                                PrezzoExPromo = riga.PrezzoExPromo,
                                RifRigaPromo = riga.RifRigaPromo,
                                IdChiavePromo = riga.idChiavePromo
                            };

                            dtoComandaDettaglio.DTOComandaDettaglioPorzioni.Add(dtoPietanza);
                        }
                        //variazioni
                        if (tipoRigaGenericoComanda == EnumTipoRigaGenericoComanda.VariazioneEsistente)
                        {
                            // A variation attaches to the last portion built. This works because
                            // each variation is sorted right after its dish (Ordinamento = dish
                            // Riga * 1000 + n). TipoVariazione 1 maps to In and anything else to
                            // NC.
                            dtoVariazione = new DTOComandaDettaglioPorzioneVariazione();
                            dtoVariazione.Id = riga.id;
                            dtoVariazione.NumeroRiga = riga.Riga ?? 1;
                            dtoVariazione.Ordinamento = riga.Ordinamento ?? 0;
                            dtoVariazione.IdVariazione = riga.idArticolo ?? -1;
                            dtoVariazione.TipoVariazione = (riga.TipoVariazione == 1) ? EnumTipoVariazione.In : EnumTipoVariazione.NC;
                            dtoVariazione.Descrizione = riga.Descrizione;
                            dtoVariazione.Prezzo = (decimal)(riga.prezzo ?? 0);
                            dtoVariazione.IsStampato = (riga.Stampa ?? 0) != 0;
                            dtoVariazione.IsModificato = riga.Modificato ?? false;
                            dtoVariazione.IsEliminato = riga.Eliminato ?? false;
                            dtoVariazione.ComandaDettaglioPorzioneVariazioneUI = new DTOComandaDettaglioPorzioneVariazioneUI()
                            {
                                DescrizionePreModifica = riga.descrizionePreModifica,
                                DescrizionePreModificaLingua1 = riga.descrizionePreModifica_Lingua_1,
                                DescrizionePreModificaLingua2 = riga.descrizionePreModifica_Lingua_2,
                                DescrizionePreModificaLingua3 = riga.descrizionePreModifica_Lingua_3,
                                DescrizionePreModificaLingua4 = riga.descrizionePreModifica_Lingua_4,
                                PrezzoExPromo = riga.PrezzoExPromo,
                                RifRigaPromo = riga.RifRigaPromo,
                                IdChiavePromo = riga.idChiavePromo
                            };

                            dtoPietanza.DTOComandaDettaglioPorzioneVariazioni.Add(dtoVariazione);
                        }
                        // Total and full description are recomputed after every row, so once the
                        // last row of a line has been processed they reflect all of its portions
                        // and variations.
                        dtoComandaDettaglio.Totale = GetTotaleRiga(dtoComandaDettaglio);
                        dtoComandaDettaglio.DescrizioneCompleta = GetDescrizioneCompleta(dtoComandaDettaglio);
                    }

                    return res;
                }
                catch (Exception ex)
                {
                    context.Dispose();
                    throw new FwkException($"{"Errore durante il metodo di GET DtoComanda"}, err: {ex.Message})", -12);
                }
            }
        }

        #region Alg Comanda Nuova

        /// <summary>
        /// Never asks for a complete print and passes no turn; attendiPrinterServer decides whether
        /// the print server's processing is checked.
        /// </summary>
        private void CalcolaPrezziEStampaComanda(int idComanda, bool attendiPrinterServer, string appGuidSession, string appInvokedMethod, int idUtente)
        {
            PServerCalcolaPrezziEStampaComanda(idComanda, false, appGuidSession, appInvokedMethod, null, attendiPrinterServer, idUtente);
        }

        /// <summary>
        /// Price calculation that always checks the print server processed it, so an unprocessed
        /// message throws FwkException -999.
        /// </summary>
        private void CalcolaPrezzi(int idComanda, int idUtente)
        {
            PServerCalcolaPrezzi(idComanda, true, idUtente);
        }

        /// <summary>
        /// Writes one order as flat rows in a single context with one SaveChanges at the end: the
        /// optional delivery header and shipping row first, then, for each line, one row per
        /// portion followed by one row per non-deleted variation. Riga numbers continue from
        /// contaRighe, so offline appends can start after existing rows. idComandaForzato -1 asks
        /// for a new idComanda, and any other value is used as given. Returns the order id, or -1
        /// when a customer or destination check fails with another FwkException code, in which case
        /// nothing is saved.
        /// </summary>
        private int InserisciComanda(DTOComanda comanda, int idUtente, int idComandaForzato = -1, int contaRighe = 0)
        {
            // Holds the Riga of the first portion of the current line; later portions of the same
            // line point to it through idRigaMaster_Mezza.
            var idRigaMaster = -1;

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                int newId = 0;

                if (idComandaForzato == -1)
                {
                    var iNewId = new System.Data.Entity.Core.Objects.ObjectParameter("newId", typeof(int));
                    // GetNewId with the output parameter reserves the next idComanda from the
                    // database before any row is written.
                    context.GetNewId("dbo", "PIZ_tabComande", "idComanda", true, iNewId);
                    newId = (int)iNewId.Value;
                }
                else
                {
                    newId = idComandaForzato;
                }

                if (comanda.DatiAsporto != null)
                {
                    //qui salva la testata asporto
                    int idConsegna = context.GetNewId("dbo", "PIZ_tabTestateComande", "idConsegna");

                    // The header's id comes from the GetNewId overload that returns the value
                    // directly. The header is linked to the order only through idComanda = newId.
                    PIZ_tabTestateComande t = new PIZ_tabTestateComande()
                    {
                        idConsegna = idConsegna,
                        idZona = comanda.DatiAsporto.IdZona,
                        idComanda = newId,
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
                        IdDestinazione = comanda.DatiAsporto.Destinazione.Id,
                        ExtIdOrdine = comanda.DatiAsporto.ExtOrderId,
                        TipoDocumentoPrenotato = comanda.DatiAsporto.TipoDocumentoPrenotato,
                        OraTrasferimento = comanda.DatiAsporto.OraTrasferimento,
                        IdMagazzinoPartenza = comanda.DatiAsporto.IdMagazzinoPartenza,
                        idMagazzinoDestinazione = comanda.DatiAsporto.IdMagazzinoDestinazione,
                        idUtenteCheEffettuaIlTrasferimento = comanda.DatiAsporto.idUtenteCheEffettuaIlTrasferimento
                    };

                    //nel caso sia inserito il cliente...
                    if (comanda.Cliente != null)
                    {
                        // The customer check runs before SaveChanges, so returning -1 here leaves
                        // the whole order unsaved. Exceptions other than FwkException are not
                        // caught and propagate to the caller.
                        try
                        {
                            _clienteService.CheckForInsertUsingSameId(comanda.Cliente, comanda.Cliente.Id);
                        }
                        catch (FwkException ex)
                        {
                            //con -92 il cliente esiste già e di conseguenza non lo inserisco nuovamente ma per poterlo
                            //collegare all'asporto utilizzo l'id che già ho a disposizione
                            if (ex.ErrorNumber != -92)
                                return -1;
                        }

                        t.idCliente = comanda.Cliente.Id;
                        t.ragioneSociale = comanda.Cliente.RagioneSociale1 + " " + comanda.Cliente.RagioneSociale2;
                        // The header's zone falls back to the customer's zone only when the order
                        // gives no positive zone.
                        if (t.idZona <= 0 && comanda.Cliente.IdZona > 0)
                            t.idZona = comanda.Cliente.IdZona;
                    }

                    // dati della destinazione dell'asporto
                    if (comanda.DatiAsporto.Destinazione.Id > 0)
                    {
                        try
                        {
                            _destinazioneService.CheckForInsertUsingSameId(comanda.DatiAsporto.Destinazione, comanda.DatiAsporto.Destinazione.Id);
                        }
                        catch (FwkException ex)
                        {
                            //con -94 la destinazione esiste già e di conseguenza non la inserisco nuovamente ma per poterla
                            //collegare all'asporto utilizzo l'id che già ho a disposizione
                            if (ex.ErrorNumber != -94)
                                return -1;
                        }

                        t.IdDestinazione = comanda.DatiAsporto.Destinazione.Id;
                    }

                    // dati fidelityCard
                    if (comanda.FidelityCard != null)
                    {
                        t.codiceFidelity = comanda.FidelityCard.CodiceTessera;
                    }

                    context.PIZ_tabTestateComande.Add(t);

                    // se ho inserito anche le speseTrasporto in asporto le aggiungo come riga in PIZ_tabComande
                    if ((comanda.DatiAsporto.SpeseTrasporto ?? 0.0) > 0.0)
                    {
                        // The first catalogue article flagged as shipping cost supplies id,
                        // description, category, VAT, print and fiscal settings; without such an
                        // article the defaults below are used.
                        PIZ_tabPietanze pietanzaSpeseSpedizione = context.PIZ_tabPietanze.Where(a => a.isSpesaTrasporto == true).FirstOrDefault();

                        int? idArticolo = null;
                        string Descrizione = "SPESE TRASPORTO";
                        int? cat = null;
                        double aIva = 10.0;
                        bool nonStampare = false;
                        bool? nonFiscale = false;
                        string barcode = "0";

                        if (pietanzaSpeseSpedizione != null)
                        {
                            idArticolo = pietanzaSpeseSpedizione.idPietanza;

                            Descrizione = pietanzaSpeseSpedizione.Descrizione;

                            if (pietanzaSpeseSpedizione.idCategoria != null)
                                cat = pietanzaSpeseSpedizione.idCategoria;

                            if (pietanzaSpeseSpedizione.AliquotaIVA != null)
                                aIva = (double)(pietanzaSpeseSpedizione.AliquotaIVA);

                            if (pietanzaSpeseSpedizione.nonStampare != null)
                                nonStampare = pietanzaSpeseSpedizione.nonStampare.Value;

                            if (pietanzaSpeseSpedizione.nonFiscale != null)
                                nonFiscale = pietanzaSpeseSpedizione.nonFiscale.Value;

                            barcode = pietanzaSpeseSpedizione.Codice;
                        }

                        // The shipping row takes the next Riga before any dish row, so it sorts
                        // first, and LoadDtoComanda reads it as a full master line of its own. It
                        // copies the customer's fields, so it expects comanda.Cliente to be set.
                        PIZ_tabComande ss = new PIZ_tabComande();

                        var newIdSS = new System.Data.Entity.Core.Objects.ObjectParameter("newId", typeof(int));
                        context.GetNewId("dbo", "PIZ_tabComande", "id", true, newIdSS);
                        var newIdSs = (int)newIdSS.Value;

                        ss.id = newIdSs;
                        ss.idComanda = newId; // id comanda di testa
                        ss.idTavolo = -1;
                        if (comanda.Tavolo != null)
                            ss.idTavolo = comanda.Tavolo.Id;

                        ss.idSala = -1;
                        if (comanda.Sala != null)
                            ss.idSala = comanda.Sala.Id;

                        ss.idTipoComanda = (int)comanda.TipoComanda;
                        ss.tipoConsegna = (int)comanda.DatiAsporto.TipoConsegna;
                        ss.Riga = ++contaRighe;
                        ss.idArticolo = idArticolo;
                        ss.Descrizione = Descrizione;
                        ss.qta = 1.0;
                        ss.prezzo = comanda.DatiAsporto.SpeseTrasporto;
                        ss.cat = cat;   //altrimenti non me lo stampa l'ordine cucina
                        ss.turno = 1;
                        ss.aIva = aIva;
                        ss.oraConsegna = comanda.DatiAsporto.OraConsegna;
                        ss.idClienteAsporto = comanda.Cliente.Id;
                        ss.clienteAsporto = comanda.Cliente.RagioneSociale1 + " " + comanda.Cliente.RagioneSociale2;
                        ss.indirizzoAsporto = comanda.Cliente.Indirizzo;
                        ss.CAPAsporto = comanda.Cliente.CAP;
                        ss.CittaAsporto = comanda.Cliente.Comune;
                        ss.ProvinciaAsporto = comanda.Cliente.Provincia;
                        ss.telefonoAsporto = comanda.Cliente.Telefono;
                        ss.TelefonoAsporto2 = comanda.Cliente.Telefono2;
                        ss.CoordinataAsporto = comanda.Cliente.Coordinata;
                        ss.CivicoAsporto = comanda.Cliente.Civico;
                        ss.InternoAsporto = comanda.Cliente.Interno;
                        ss.PianoAsporto = comanda.Cliente.Piano;
                        ss.ScalaAsporto = comanda.Cliente.Scala;
                        ss.noteAsporto = comanda.DatiAsporto.Note;
                        ss.variazione = false;
                        ss.idVariazione = 0;

                        ss.Stampa = 0;
                        ss.Eliminato = false;
                        ss.Modificato = false;
                        ss.Ordinamento = contaRighe * 1000;
                        ss.idUtente = 0;

                        ss.menuFisso = false;
                        ss.idMenuFissoAssociato = null;
                        ss.isMenuPrezzoFisso = false;
                        ss.idRigaMaster_Mezza = null;
                        ss.tipoComposizione = null;
                        ss.qta_Mezza = null;
                        ss.idListino = 1; // listino di riferimento
                        ss.isOmaggio = 0;
                        ss.bloccata = false;
                        ss.rigaStampabile = nonStampare;
                        ss.TipoVariazione = null;
                        ss.numeroComanda = 0;
                        ss.formato = -1;
                        ss.nonFiscale = nonFiscale;
                        ss.barcode = barcode;
                        ss.idTipoRiga = (int)(EnumTipoRiga.NC);
                        ss.famiglia = 1;
                        ss.NomeFamiglia = "";

                        context.PIZ_tabComande.Add(ss);
                    }
                }

                // contaPietanze restarts for every line, so the first portion of each line becomes
                // that line's master row.
                foreach (var dettaglioComanda in comanda.DTOComandaDettagli)
                {
                    int contaPietanze = 0;
                    foreach (var porzione in dettaglioComanda.DTOComandaDettaglioPorzioni)
                    {
                        contaPietanze++;

                        PIZ_tabComande p = new PIZ_tabComande();
                        System.Data.Entity.Core.Objects.ObjectParameter iNewId = new System.Data.Entity.Core.Objects.ObjectParameter("newId", typeof(int));
                        context.GetNewId("dbo", "PIZ_tabComande", "id", true, iNewId);
                        int newIdPietanza = (int)iNewId.Value;

                        p.id = newIdPietanza;
                        p.idComanda = newId;
                        // Table and room come from the DTO only for in-room orders. Take-away rows
                        // get -1 and counter rows 0; an in-room order without a table or room
                        // leaves those columns at the new entity's defaults.
                        switch (comanda.TipoComanda)
                        {
                            case EnumTipoComanda.AllInterno:
                                if (comanda.Tavolo != null)
                                    p.idTavolo = comanda.Tavolo.Id;
                                if (comanda.Sala != null)
                                    p.idSala = comanda.Sala.Id;
                                break;

                            case EnumTipoComanda.Asporto:
                                p.idTavolo = -1;
                                p.idSala = -1;
                                break;
                            case EnumTipoComanda.Banco:
                                p.idTavolo = 0;
                                p.idSala = 0;
                                break;
                        }

                        p.idTipoComanda = (int)comanda.TipoComanda;
                        p.idTipoRiga = (int)dettaglioComanda.TipoRiga;
                        p.Riga = ++contaRighe;

                        PIZ_tabPietanze pietanza = null;

                        //qui dobbiamo verificare se esiste la pietanza del cui id in quanto su android è possibile aggiungere pietanze categoria extra
                        //(pietanze create al volo) dal menu sensibile le quali non sono sul db nella tabella piz_tabPietanze

                        if (porzione.IdPietanza > 0)
                        {
                            p.idArticolo = porzione.IdPietanza;

                            pietanza = context.PIZ_tabPietanze.Where(a => a.idPietanza == porzione.IdPietanza).FirstOrDefault();

                            // A known article sets the row's category, barcode and translated
                            // names. The waiter's do-not-print choice overrides the article's
                            // nonStampare, and both are stored negated as rigaStampabile.
                            if (pietanza != null)
                            {
                                p.cat = pietanza.idCategoria;

                                if (dettaglioComanda.IsNonStampareInComanda == null)
                                {
                                    // non modificato dal cameriere, prendo il valore dell'articolo
                                    p.rigaStampabile = (pietanza.nonStampare != null) ? !pietanza.nonStampare : (bool?)null;
                                }
                                else
                                {
                                    // modificato dal cameriere, inserisco quello che mi ha detto lui
                                    p.rigaStampabile = (dettaglioComanda.IsNonStampareInComanda != null) ? !dettaglioComanda.IsNonStampareInComanda : (bool?)null;
                                }

                                p.barcode = pietanza.Codice;
                                p.Descrizione_Lingua_1 = pietanza.Descrizione_Lingua_1;
                                p.Descrizione_Lingua_2 = pietanza.Descrizione_Lingua_2;
                                p.Descrizione_Lingua_3 = pietanza.Descrizione_Lingua_3;
                                p.Descrizione_Lingua_4 = pietanza.Descrizione_Lingua_4;
                            }
                            else
                            {
                                // An id the catalogue does not know is stored without an article
                                // link or category, and the row is printable unless the waiter
                                // said otherwise.
                                p.idArticolo = null;
                                p.cat = null;

                                if (dettaglioComanda.IsNonStampareInComanda != null)
                                {
                                    // modificato dal cameriere, inserisco quello che mi ha detto lui
                                    p.rigaStampabile = (dettaglioComanda.IsNonStampareInComanda != null) ? !dettaglioComanda.IsNonStampareInComanda : (bool?)null;
                                }
                                else
                                {
                                    p.rigaStampabile = true;
                                }

                                p.barcode = "";
                            }
                        }
                        else
                        {
                            // A dish without a positive id is handled like an unknown article.
                            p.idArticolo = null;
                            p.cat = null;

                            if (dettaglioComanda.IsNonStampareInComanda != null)
                            {
                                p.rigaStampabile = (dettaglioComanda.IsNonStampareInComanda != null) ? !dettaglioComanda.IsNonStampareInComanda : (bool?)null;
                            }
                            else
                            {
                                p.rigaStampabile = true;
                            }

                            p.barcode = "";
                        }

                        p.Descrizione = porzione.Descrizione;
                        p.qta = (double)dettaglioComanda.Quantita;
                        p.prezzo = (double)porzione.Prezzo;
                        p.turno = (int)dettaglioComanda.TipoTurno;
                        p.aIva = dettaglioComanda.AliquotaIva;

                        p.ChiaveComposizione = dettaglioComanda.ChiaveMenuGuidato;
                        // True is stored as 0 and false as 1, the inverse of the reading in
                        // LoadDtoComanda; null stays null.
                        p.ChiaveComposizione_IsRigaFiglio = (dettaglioComanda.IsPietanzaInnescoMenuGuidato == null ? (int?)null : (dettaglioComanda.IsPietanzaInnescoMenuGuidato == true ? 0 : 1));

                        p.variazione = false;
                        p.idVariazione = 0;
                        // Dish rows sort at Riga * 1000, leaving the values in between for their
                        // variations.
                        p.Ordinamento = contaRighe * 1000;

                        int idRigaPietanza = contaRighe;

                        p.idUtente = dettaglioComanda.IdCameriere;

                        // Only the master row stores prezzoComplessivo. A manual unit price is
                        // used as given; otherwise a total is divided by the quantity unless the
                        // article is weighed (pietanzaPeso 1). Example: PrezzoComplessivo 12 with
                        // Quantita 3 is stored as 4, which LoadDtoComanda multiplies back to 12.
                        if (contaPietanze == 1)
                        {
                            idRigaMaster = contaRighe;

                            p.idRigaMaster_Mezza = null;
                            p.prezzoComplessivo = dettaglioComanda.PrezzoManualeUnitario != null ? (double?)dettaglioComanda.PrezzoManualeUnitario : (dettaglioComanda.PrezzoComplessivo != null ? (
                                (pietanza != null && (pietanza.pietanzaPeso ?? 0) == 1) ?
                                    (double?)(dettaglioComanda.PrezzoComplessivo)
                                    :
                                    (double?)(dettaglioComanda.PrezzoComplessivo / dettaglioComanda.Quantita)
                            ) : null);
                        }
                        else
                        {
                            // Later portions point to the master's Riga; together with a set
                            // tipoComposizione, this makes GetTipoRigaGenericoComanda read them as
                            // child rows.
                            p.idRigaMaster_Mezza = idRigaMaster;
                        }

                        p.formato = (int)dettaglioComanda.TipoFormato;

                        // The composition sets tipoComposizione and qta_Mezza and, when no format
                        // was given (-1), a default format code; other compositions store nulls
                        // and keep the given format. Example: Completa without a format is stored
                        // as tipoComposizione 0, qta_Mezza 0.5, formato 1, which LoadDtoComanda
                        // reads back as Piccolo.
                        switch (dettaglioComanda.TipoComposizione)
                        {
                            case EnumTipoComposizione.Completa:
                                p.tipoComposizione = 0;
                                p.qta_Mezza = 0.5;
                                if ((int)dettaglioComanda.TipoFormato == -1)
                                {
                                    p.formato = 1;
                                }
                                break;

                            case EnumTipoComposizione.MezzaFiglia:
                                p.tipoComposizione = 3;
                                p.qta_Mezza = 0.33;
                                if ((int)dettaglioComanda.TipoFormato == -1)
                                {
                                    p.formato = 7;
                                }
                                break;

                            case EnumTipoComposizione.Meta:
                                p.tipoComposizione = 2;
                                p.qta_Mezza = 0.25;
                                if ((int)dettaglioComanda.TipoFormato == -1)
                                {
                                    p.formato = 2;
                                }
                                break;

                            default:
                                p.tipoComposizione = null;
                                p.qta_Mezza = null;
                                break;
                        }

                        p.idListino = (int)dettaglioComanda.IdListino;
                        if (p.idListino == 0)
                        {
                            //listino non valorizzato, si usa il listino 1
                            p.idListino = 1;
                        }
                        p.idListinoComanda = (int?)comanda.Listino;
                        p.isOmaggio = dettaglioComanda.IsOmaggio ? 1 : 0;
                        p.bloccata = dettaglioComanda.IsBloccata;
                        p.TipoVariazione = null;
                        p.numeroComanda = comanda.Numero;
                        p.nonFiscale = dettaglioComanda.IsNonFiscale;
                        p.idTipoRiga = (int)dettaglioComanda.TipoRiga;

                        // Group id 0 is stored as 1 with an empty name. A description that only
                        // repeats the id's text, as LoadDtoComanda produces when NomeFamiglia is
                        // null, is also stored as an empty name.
                        if (dettaglioComanda.Gruppo.Id == 0)
                        {
                            p.famiglia = 1;
                            p.NomeFamiglia = "";
                        }
                        else
                        {
                            p.famiglia = dettaglioComanda.Gruppo.Id;
                            if (dettaglioComanda.Gruppo.Descrizione == dettaglioComanda.Gruppo.Id.ToString())
                            {
                                p.NomeFamiglia = "";
                            }
                            else
                            {
                                p.NomeFamiglia = dettaglioComanda.Gruppo.Descrizione;
                            }
                        }

                        // Deleted portions are still written: marked Eliminato, with Stampa -1 if
                        // already printed, and logged as a cancellation. Deleted variations, by
                        // contrast, get no row at all below.
                        if (porzione.IsEliminato)
                        {
                            p.Stampa = porzione.IsStampato ? -1 : 0;
                            p.Eliminato = porzione.IsEliminato;
                            p.segnalazione = true;
                            SegnalazioneModificaCameriere(comanda, idUtente, context, dettaglioComanda, porzione, EnumTipoModifiche.Cancellazione);
                        }
                        else if (porzione.IsModificato)
                        {
                            // A modified portion is reset to unprinted with no print time, and a
                            // drop in quantity is logged. Example: QtaPreModifica 3 and Quantita 2
                            // logs a DiminuzioneQuantita entry, while Quantita 4 logs nothing.
                            p.Stampa = 0;
                            p.Modificato = true;
                            p.Ora = null;
                            p.segnalazione = true;

                            //se è diminuita la quantità registriamo la segnalazione
                            if (dettaglioComanda.Quantita < (porzione.ComandaDettaglioPorzioneUI.QtaPreModifica ?? 0))
                            {
                                SegnalazioneModificaCameriere(comanda, idUtente, context, dettaglioComanda, porzione, EnumTipoModifiche.DiminuzioneQuantita);
                            }
                        }
                        else
                        {
                            p.Stampa = porzione.IsStampato ? -1 : 0;
                            p.Eliminato = false;
                            p.Modificato = false;
                            p.Ora = porzione.OraStampa;
                            p.segnalazione = dettaglioComanda.ComandaDettaglioUI.IsSegnalazione;
                        }

                        p.idMenuDelGiorno = dettaglioComanda.IdMenuDelGiorno;

                        p.DataAgg = DateTime.Now;

                        //se c'è il cliente allora me lo inserisco anche nella riga della tabella PIZ_tabComande
                        if (comanda.Cliente != null)
                        {
                            p.idClienteAsporto = comanda.Cliente.Id;
                            p.clienteAsporto = comanda.Cliente.RagioneSociale1 + " " + comanda.Cliente.RagioneSociale2;
                            p.indirizzoAsporto = comanda.Cliente.Indirizzo;
                            p.CAPAsporto = comanda.Cliente.CAP;
                            p.CittaAsporto = comanda.Cliente.Comune;
                            p.ProvinciaAsporto = comanda.Cliente.Provincia;
                            p.telefonoAsporto = comanda.Cliente.Telefono;
                            p.TelefonoAsporto2 = comanda.Cliente.Telefono2;
                            p.CoordinataAsporto = comanda.Cliente.Coordinata;
                            p.CivicoAsporto = comanda.Cliente.Civico;
                            p.InternoAsporto = comanda.Cliente.Interno;
                            p.PianoAsporto = comanda.Cliente.Piano;
                            p.ScalaAsporto = comanda.Cliente.Scala;
                        }

                        if (comanda.DatiAsporto != null)
                        {
                            p.oraConsegna = comanda.DatiAsporto.OraConsegna;
                            p.tipoConsegna = (int)comanda.DatiAsporto.TipoConsegna;
                            p.noteAsporto = comanda.DatiAsporto.Note;
                        }

                        if (comanda.FidelityCard != null)
                        {
                            p.idTesseraFidelity = comanda.FidelityCard.Id;
                        }

                        if (comanda.DatiEmissioneConto != null)
                        {
                            p.CFPIva = comanda.DatiEmissioneConto.CfPivaScontrinoParlante;
                        }

                        // The columns below depend on the line's UI data; without it they keep the
                        // new entity's defaults.
                        if (dettaglioComanda.ComandaDettaglioUI != null)
                        {
                            p.idCentroProduzione = dettaglioComanda.ComandaDettaglioUI.IdCentroProduzionePrincipale;
                            p.menuFisso = dettaglioComanda.ComandaDettaglioUI.IsMenuFisso;
                            p.idMenuFissoAssociato = dettaglioComanda.ComandaDettaglioUI.IdMenuFissoAssociato;
                            p.isMenuPrezzoFisso = dettaglioComanda.ComandaDettaglioUI.IsMenuPrezzoFisso;
                            p.idContoSeparato = dettaglioComanda.ComandaDettaglioUI.IdContoSeparato;
                            p.idContoPDA = dettaglioComanda.ComandaDettaglioUI.IdContoPda;

                            p.qtaPreModifica = (double?)porzione.ComandaDettaglioPorzioneUI.QtaPreModifica;

                            p.StampataAlmenoUnaVolta = dettaglioComanda.ComandaDettaglioUI.IsStampataAlmenoUnaVolta;
                            p.turnoPreModifica = dettaglioComanda.ComandaDettaglioUI.TurnoPreModifica;
                            p.descrizionePreModifica = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModifica;
                            // Empty pre-modification texts fall back to the catalogue article's
                            // current descriptions when the article was found.
                            if (String.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModifica) && pietanza != null)
                            {
                                p.descrizionePreModifica = pietanza.Descrizione;
                            }
                            p.descrizionePreModifica_Lingua_1 = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua1;
                            if (String.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua1) && pietanza != null)
                            {
                                p.descrizionePreModifica_Lingua_1 = pietanza.Descrizione_Lingua_1;
                            }
                            p.descrizionePreModifica_Lingua_2 = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua2;
                            if (String.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua2) && pietanza != null)
                            {
                                p.descrizionePreModifica_Lingua_2 = pietanza.Descrizione_Lingua_2;
                            }
                            p.descrizionePreModifica_Lingua_3 = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua3;
                            if (String.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua3) && pietanza != null)
                            {
                                p.descrizionePreModifica_Lingua_3 = pietanza.Descrizione_Lingua_3;
                            }
                            p.descrizionePreModifica_Lingua_4 = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua4;
                            if (String.IsNullOrEmpty(porzione.ComandaDettaglioPorzioneUI.DescrizionePreModificaLingua4) && pietanza != null)
                            {
                                p.descrizionePreModifica_Lingua_4 = pietanza.Descrizione_Lingua_4;
                            }

                            p.idCentroProduzione1 = dettaglioComanda.ComandaDettaglioUI.IdCentroProduzioneCopia1;
                            p.idCentroProduzione2 = dettaglioComanda.ComandaDettaglioUI.IdCentroProduzioneCopia2;
                            p.idCentroProduzione3 = dettaglioComanda.ComandaDettaglioUI.IdCentroProduzioneCopia3;
                            p.idCentroProduzione4 = dettaglioComanda.ComandaDettaglioUI.IdCentroProduzioneCopia4;
                            p.idDettaglioPromo = dettaglioComanda.ComandaDettaglioUI.idDettaglioPromo;
                            p.NoteDocumentoOrigine = dettaglioComanda.ComandaDettaglioUI.NoteDocumentoOrigine;

                            p.PrezzoExPromo = porzione.ComandaDettaglioPorzioneUI.PrezzoExPromo;
                            p.RifRigaPromo = porzione.ComandaDettaglioPorzioneUI.RifRigaPromo;
                            p.idChiavePromo = porzione.ComandaDettaglioPorzioneUI.IdChiavePromo;

                            p.idAcconto = dettaglioComanda.ComandaDettaglioUI.IdAcconto;

                            p.TotaleComplessivoDigitalSignage = (double?)dettaglioComanda.ComandaDettaglioUI.TotaleComplessivoDigitalSignage;
                            p.TotaleNettoScontoDigitalSignage = (double?)dettaglioComanda.ComandaDettaglioUI.TotaleNettoScontoDigitalSignage;

                            // The line's own IsApplicaServizio takes precedence. Otherwise the
                            // option for the order type decides, and any other type gets false.
                            bool applicaServizioServizio = false;
                            if (comanda.TipoComanda == EnumTipoComanda.AllInterno)
                            {
                                applicaServizioServizio = _optionManagerService.EasyposApp_InserisciServizioTavolo.OptionValue;
                            }
                            else if (comanda.TipoComanda == EnumTipoComanda.Banco)
                            {
                                applicaServizioServizio = _optionManagerService.EasyposApp_InserisciServizioBanco.OptionValue;
                            }
                            else if (comanda.TipoComanda == EnumTipoComanda.Asporto)
                            {
                                applicaServizioServizio = _optionManagerService.EasyposApp_InserisciServizioAsporto.OptionValue;
                            }
                            p.isApplicaServizio = dettaglioComanda.ComandaDettaglioUI.IsApplicaServizio ?? applicaServizioServizio;

                            p.chiaveSessioneOperazioniTavolo = dettaglioComanda.ComandaDettaglioUI.ChiaveSessioneOperazioniTavolo;

                            // Fax data is copied only when at least 21 entries are present;
                            // shorter lists are not written.
                            if (dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman?.Count >= 21)
                            {
                                p.FaxData1 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[0];
                                p.FaxData2 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[1];
                                p.FaxData3 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[2];
                                p.FaxData4 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[3];
                                p.FaxData5 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[4];
                                p.FaxData6 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[5];
                                p.FaxData7 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[6];
                                p.FaxData8 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[7];
                                p.FaxData9 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[8];
                                p.FaxData10 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[9];
                                p.FaxData11 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[10];
                                p.FaxData12 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[11];
                                p.FaxData13 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[12];
                                p.FaxData14 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[13];
                                p.FaxData15 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[14];
                                p.FaxData16 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[15];
                                p.FaxData17 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[16];
                                p.FaxData18 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[17];
                                p.FaxData19 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[18];
                                p.FaxData20 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[19];
                                p.FaxData21 = dettaglioComanda.ComandaDettaglioUI.DataFaxOrderman[20];
                            }
                        }

                        context.PIZ_tabComande.Add(p);

                        int conteggioVariazioni = 0;
                        foreach (var variazione in porzione.DTOComandaDettaglioPorzioneVariazioni)
                        {
                            // Only variations that are not deleted get a row; conteggioVariazioni
                            // numbers them within their portion.
                            if (!variazione.IsEliminato)
                            {
                                conteggioVariazioni++;

                                PIZ_tabComande v = new PIZ_tabComande();
                                System.Data.Entity.Core.Objects.ObjectParameter iNewIdVar = new System.Data.Entity.Core.Objects.ObjectParameter("newId", typeof(int));
                                context.GetNewId("dbo", "PIZ_tabComande", "id", true, iNewIdVar);
                                int newIdVariazione = (int)iNewIdVar.Value;

                                v.id = newIdVariazione;
                                v.idComanda = newId;

                                switch (comanda.TipoComanda)
                                {
                                    case EnumTipoComanda.AllInterno:

                                        if (comanda.Tavolo != null)
                                            v.idTavolo = comanda.Tavolo.Id;
                                        if (comanda.Sala != null)
                                            v.idSala = comanda.Sala.Id;
                                        break;

                                    case EnumTipoComanda.Asporto:
                                        v.idTavolo = -1;
                                        v.idSala = -1;
                                        break;

                                    case EnumTipoComanda.Banco:
                                        v.idTavolo = 0;
                                        v.idSala = 0;
                                        break;
                                }

                                // Only dish rows carry the order type; variation rows leave it
                                // null.
                                v.idTipoComanda = null;
                                v.idTipoRiga = (int)dettaglioComanda.TipoRiga;
                                v.Riga = ++contaRighe;
                                v.idArticolo = variazione.IdVariazione;
                                v.Descrizione = variazione.Descrizione;
                                v.qta = (double)dettaglioComanda.Quantita;  // la variazione ha la stessa quantità della pietanza a cui è collegata
                                v.prezzo = (double)variazione.Prezzo;
                                v.idListinoComanda = (int?)comanda.Listino;
                                v.turno = (int)dettaglioComanda.TipoTurno;
                                v.aIva = dettaglioComanda.AliquotaIva;

                                PIZ_tabVariazioni pv = context.PIZ_tabVariazioni.Where(a => a.idVariazione == variazione.IdVariazione).FirstOrDefault();

                                if (pv != null)
                                {
                                    // A free-description variation copies the typed text into all
                                    // four language columns.
                                    if (pv.isDescrizioneLibera == true)
                                    {
                                        v.Descrizione_Lingua_1 = variazione.Descrizione;
                                        v.Descrizione_Lingua_2 = variazione.Descrizione;
                                        v.Descrizione_Lingua_3 = variazione.Descrizione;
                                        v.Descrizione_Lingua_4 = variazione.Descrizione;
                                    }
                                }

                                // A non-printable dish makes its variations non-printable; a null
                                // rigaStampabile on the dish counts as printable.
                                if (p.rigaStampabile ?? true)
                                {
                                    //se la pietanza è stampabile la variazione prende la qualifica dal suo articolo, altrimenti non è stampabile
                                    if (pv != null)
                                    {
                                        v.rigaStampabile = pv.NonStampareInComanda;
                                    }
                                    else
                                    {
                                        v.rigaStampabile = true;
                                    }
                                }
                                else
                                {
                                    v.rigaStampabile = false;
                                }

                                v.cat = null;
                                v.barcode = null;

                                v.variazione = true;
                                // On a variation row idVariazione holds its dish's Riga, and
                                // Ordinamento sorts it straight after that dish. Example: a dish
                                // at Riga 3 has Ordinamento 3000; its two variations take Riga 4
                                // and 5 with Ordinamento 3001 and 3002, and the next dish gets
                                // Riga 6 and Ordinamento 6000.
                                v.idVariazione = idRigaPietanza;
                                v.TipoVariazione = (int)variazione.TipoVariazione;
                                v.Ordinamento = idRigaPietanza * 1000 + conteggioVariazioni;
                                v.idUtente = dettaglioComanda.IdCameriere;
                                // Variations of non-master portions point to the line's master
                                // Riga, as their portion does.
                                v.idRigaMaster_Mezza = (contaPietanze != 1 ? (int?)idRigaMaster : null);
                                v.tipoComposizione = null;
                                v.qta_Mezza = null;
                                v.prezzoComplessivo = null;
                                v.idListino = (int)dettaglioComanda.IdListino;
                                v.isOmaggio = dettaglioComanda.IsOmaggio ? 1 : 0;
                                v.bloccata = dettaglioComanda.IsBloccata;
                                v.numeroComanda = null;
                                v.formato = null;
                                v.nonFiscale = dettaglioComanda.IsNonFiscale;
                                v.idTipoRiga = p.idTipoRiga;
                                v.famiglia = p.famiglia;
                                v.NomeFamiglia = p.NomeFamiglia;
                                v.isApplicaServizio = null;
                                v.chiaveSessioneOperazioniTavolo = null;
                                v.Stampa = variazione.IsStampato ? -1 : 0;
                                v.Eliminato = variazione.IsEliminato;
                                v.Modificato = variazione.IsModificato;
                                v.Ora = variazione.OraStampa;
                                v.DataAgg = DateTime.Now;

                                if (dettaglioComanda.ComandaDettaglioUI != null)
                                {
                                    v.idCentroProduzione = null;
                                    // A missing pre-modification description falls back to the
                                    // variation's current text.
                                    v.descrizionePreModifica = (String.IsNullOrEmpty(variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModifica) ? variazione.Descrizione : variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModifica);
                                    v.menuFisso = null;
                                    v.idMenuFissoAssociato = null;
                                    v.isMenuPrezzoFisso = null;
                                    v.idContoSeparato = null;
                                    v.idContoPDA = null;
                                    v.qtaPreModifica = null;
                                    v.segnalazione = false;
                                    v.StampataAlmenoUnaVolta = null;
                                    v.turnoPreModifica = null;
                                    v.descrizionePreModifica_Lingua_1 = variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua1;
                                    v.descrizionePreModifica_Lingua_2 = variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua2;
                                    v.descrizionePreModifica_Lingua_3 = variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua3;
                                    v.descrizionePreModifica_Lingua_4 = variazione.ComandaDettaglioPorzioneVariazioneUI.DescrizionePreModificaLingua4;
                                    v.idCentroProduzione1 = null;
                                    v.idCentroProduzione2 = null;
                                    v.idCentroProduzione3 = null;
                                    v.idCentroProduzione4 = null;
                                    v.idMenuDelGiorno = null;
                                    v.ChiaveComposizione = null;
                                    v.ChiaveComposizione_IsRigaFiglio = null;
                                    v.idDettaglioPromo = null;
                                    v.NoteDocumentoOrigine = null;
                                    v.PrezzoExPromo = variazione.ComandaDettaglioPorzioneVariazioneUI.PrezzoExPromo;
                                    v.RifRigaPromo = variazione.ComandaDettaglioPorzioneVariazioneUI.RifRigaPromo;
                                    v.idChiavePromo = variazione.ComandaDettaglioPorzioneVariazioneUI.IdChiavePromo;
                                    v.idAcconto = v.idAcconto;
                                }

                                context.PIZ_tabComande.Add(v);
                            }
                        }
                    }
                }

                // The single SaveChanges writes header, shipping row, all rows and any change-log
                // entries together. The ids they use were already obtained from GetNewId before
                // this point.
                context.SaveChanges();
                return newId;
            }
        }

        /// <summary>
        /// Adds a PIZ_tabModificheComanda entry to the caller's context, so it is saved by the same
        /// SaveChanges as the order rows. Changes to lines never printed are not logged. Both price
        /// fields take the line's Totale, and a cancellation records quantity 0.
        /// </summary>
        private void SegnalazioneModificaCameriere(DTOComanda comanda, int idUtente, VelroVelModelContext context, DTOComandaDettaglio dettaglio, DTOComandaDettaglioPorzione porzione, EnumTipoModifiche operazione)
        {
            if (!dettaglio.ComandaDettaglioUI.IsStampataAlmenoUnaVolta)
                return;

            var operazioneTesto = "";
            switch (operazione)
            {
                case EnumTipoModifiche.Cancellazione:
                    operazioneTesto = "Rimozione pietanza";
                    break;
                case EnumTipoModifiche.DiminuzioneQuantita:
                    operazioneTesto = "Diminuita quantità riga";
                    break;
                case EnumTipoModifiche.Modifica:
                    operazioneTesto = "Modifica pietanza";
                    break;
                default:
                    break;
            }

            PIZ_tabModificheComanda modifica = new PIZ_tabModificheComanda()
            {
                id = context.GetNewId("dbo", "PIZ_tabModificheComanda", "id"),
                idUtente = idUtente,
                Operazione = operazioneTesto,
                DescrizionePremodifica = porzione.ComandaDettaglioPorzioneUI.DescrizionePreModifica,
                qtaPremodifica = (double?)porzione.ComandaDettaglioPorzioneUI.QtaPreModifica,
                PrezzoPremodifica = (double)dettaglio.Totale,
                Descrizione = dettaglio.DescrizioneCompleta,
                qta = (double)dettaglio.Quantita,
                Prezzo = (double)dettaglio.Totale,
                DataOra = DateTime.Now,
                idMagazzino = _optionManagerService.IdMagazzinoCorrente.OptionValue,
                idComanda = comanda.Id,
                numeroComanda = comanda.Numero,

                idTipoComanda = (int)comanda.TipoComanda,

                barcode = porzione.Barcode
            };
            if (comanda.Sala != null)
            {
                modifica.idSala = comanda.Sala.Id;
                modifica.Sala = comanda.Sala.Descrizione;
            }
            if (comanda.Tavolo != null)
            {
                modifica.idTavolo = comanda.Tavolo.Id;
                modifica.Tavolo = comanda.Tavolo.Descrizione;
                // hasPreconto reads the table's PortatoPreconto, and is false when the table is
                // missing or the column is null.
                modifica.hasPreconto = context.PIZ_tabTavoli.Where(x => x.idTavolo == comanda.Tavolo.Id).Select(y => y.PortatoPreconto).FirstOrDefault() ?? false;
            }
            if (comanda.DatiAsporto != null)
            {
                modifica.ext_OrderId = comanda.DatiAsporto.ExtOrderId;
            }
            if (dettaglio.Gruppo != null)
            {
                modifica.idFamiglia = dettaglio.Gruppo.Id;
            }
            if (operazione == EnumTipoModifiche.Cancellazione)
            {
                modifica.qta = 0;
            }
            context.PIZ_tabModificheComanda.Add(modifica);
        }

        /// <summary>
        /// Picks the order to replace: the DTO's own id when positive, else the idComanda of the
        /// first row found on the DTO's table, else -1. Tavolo is dereferenced when the id is not
        /// positive, so it must be set in that case.
        /// </summary>
        private int GeIdComandaCorrettoPerComandaAlTavolo(DTOComanda dtoComanda)
        {
            int idComandaDaModificare = dtoComanda.Id;

            if (idComandaDaModificare <= 0)
            {
                idComandaDaModificare = -1;

                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    // FirstOrDefault over the nullable column yields null when the table has no
                    // rows, which keeps the -1 above.
                    int? tempComId = context.PIZ_tabComande.Where(x => x.idTavolo == dtoComanda.Tavolo.Id).Select(y => y.idComanda).FirstOrDefault();

                    if (tempComId != null)
                        idComandaDaModificare = tempComId.Value;
                }
            }

            return idComandaDaModificare;
        }

        /// <summary>
        /// True when any row carries this idComanda; the projected nullable id is null only when no
        /// row matches.
        /// </summary>
        private bool CheckIfComandaExists(int idComanda)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                int? rigaCaseId = context.PIZ_tabComande.Where(x => x.idComanda == idComanda).Select(y => y.idComanda).FirstOrDefault();
                return rigaCaseId != null;
            }
        }
        /// <summary>
        /// Joins the line's portions with newlines. Anything but a whole dish is prefixed with its
        /// TipoPorzione name, and variation texts follow after a space. Example: halves A and B,
        /// with variation X on A, give "MezzaPietanza A X", a newline, then "MezzaPietanza B".
        /// </summary>
        private string GetDescrizioneCompleta(DTOComandaDettaglio comandaDettaglio)
        {
            var descrizioneCompletaConMenu = "";
            foreach (DTOComandaDettaglioPorzione porzione in comandaDettaglio.DTOComandaDettaglioPorzioni)
            {
                if (descrizioneCompletaConMenu != "")
                {
                    descrizioneCompletaConMenu += "\n";
                }

                if (porzione.TipoPorzione == EnumTipoPorzione.IntiraCompleta)
                {
                    descrizioneCompletaConMenu += porzione.Descrizione;
                }
                else
                {
                    descrizioneCompletaConMenu += porzione.TipoPorzione.ToString() + " " + porzione.Descrizione;
                }

                foreach (DTOComandaDettaglioPorzioneVariazione variazione in porzione.DTOComandaDettaglioPorzioneVariazioni)
                {
                    descrizioneCompletaConMenu += " " + variazione.Descrizione;
                }
            }
            return descrizioneCompletaConMenu;
        }
        /// <summary>
        /// A stored PrezzoComplessivo is taken as the total; otherwise every portion and variation
        /// price is multiplied by the line quantity. Example: halves at 4 and 5, a variation at 1
        /// and quantity 2 give (4 + 5 + 1) * 2 = 20.
        /// </summary>
        private decimal GetTotaleRiga(DTOComandaDettaglio riga)
        {
            decimal tot = new decimal();
            if (riga.PrezzoComplessivo != null)
            {
                tot = riga.PrezzoComplessivo.Value;
            }
            else
            {
                foreach (var porzione in riga.DTOComandaDettaglioPorzioni)
                {
                    tot += porzione.Prezzo * riga.Quantita;

                    foreach (var variaz in porzione.DTOComandaDettaglioPorzioneVariazioni)
                    {
                        tot += variaz.Prezzo * riga.Quantita;
                    }
                }
            }

            return tot;
        }
        /// <summary>
        /// Classifies a row from three columns. variazione true means a variation. No
        /// tipoComposizione and no idRigaMaster_Mezza means a full master. tipoComposizione without
        /// a master reference means a half-and-half master, and both together mean a child portion.
        /// A row with a master reference but no tipoComposizione matches none of these, keeps the
        /// RigaMasterCompleta default, and so starts a new line in LoadDtoComanda.
        /// </summary>
        private static EnumTipoRigaGenericoComanda GetTipoRigaGenericoComanda(PIZ_tabComande riga)
        {
            EnumTipoRigaGenericoComanda tipoRigaGenericoComanda = EnumTipoRigaGenericoComanda.RigaMasterCompleta;

            if (riga.variazione ?? false) { tipoRigaGenericoComanda = EnumTipoRigaGenericoComanda.VariazioneEsistente; }
            else if ((riga.tipoComposizione ?? -1) == -1 && (riga.idRigaMaster_Mezza ?? -1) == -1) { tipoRigaGenericoComanda = EnumTipoRigaGenericoComanda.RigaMasterCompleta; }
            else if ((riga.tipoComposizione ?? -1) != -1 && (riga.idRigaMaster_Mezza ?? -1) == -1) { tipoRigaGenericoComanda = EnumTipoRigaGenericoComanda.RigaMasterMezzaPizza; }
            else if ((riga.tipoComposizione ?? -1) != -1 && (riga.idRigaMaster_Mezza ?? -1) != -1) { tipoRigaGenericoComanda = EnumTipoRigaGenericoComanda.RigaFiglioCompleta; }

            return tipoRigaGenericoComanda;
        }
        /// <summary>
        /// Returns at once for ids that are not positive, so callers can pass the -1 "no order"
        /// value. With isNotificaAiCDP the rows are only marked Eliminato and unprinted. Otherwise
        /// the rows and delivery header are hard-deleted, together with payments when
        /// isEliminaPagamentiConti is set. Any failure is rethrown as FwkException -999 without the
        /// original message.
        /// </summary>
        private void CancellaComandaDaDb(int id, bool isEliminaPagamentiConti, bool isNotificaAiCDP)
        {
            if (id <= 0) return;
            try
            {
                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    if (isNotificaAiCDP)
                    {
                        List<PIZ_tabComande> comVecchie = context.PIZ_tabComande.Where(x => x.idComanda == id).ToList();
                        comVecchie.ForEach(a => a.Eliminato = true);
                        comVecchie.ForEach(a => a.Stampa = 0);
                        context.SaveChanges();
                    }
                    else
                    {
                        context.PIZ_tabComande.RemoveRange(context.PIZ_tabComande.Where(x => x.idComanda == id));
                        context.PIZ_tabTestateComande.RemoveRange(context.PIZ_tabTestateComande.Where(x => x.idComanda == id));
                        if (isEliminaPagamentiConti)
                            context.PIZ_tabPagamentiConti.RemoveRange(context.PIZ_tabPagamentiConti.Where(x => x.idComanda == id));

                        context.SaveChanges();
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                throw new FwkException($"Errore durante la cancellazione della dtoComanda.", -999);
            }
        }
        #endregion Private

        public override void FillDBfromDTO(DTOComanda source, PIZ_tabComande destination)
        {
            throw new NotImplementedException();
        }

        public override bool FillDTOfromDB(PIZ_tabComande source, DTOComanda destination)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Asks the print server to delete the first order found on the table and checks that the
        /// message was processed; with no rows, -1 is sent as the id. It then refreshes the table's
        /// state and calls GestioneLockTavolo with false; only these last two calls get the -13
        /// wrapping.
        /// </summary>
        public void EliminaByIdTavolo(int idTavolo, int idUtente)
        {
            using (var context = GetVelroVelModelContext())
            {
                int comandaDaEliminare = context.PIZ_tabComande.Where(x => x.idTavolo == idTavolo).Select(y => y.idComanda).FirstOrDefault() ?? -1;

                PServerEliminaComanda(comandaDaEliminare, true, idUtente);

                try
                {
                    _tavoloService.AggiornaStatoTavolo(idTavolo);
                    _tavoloService.GestioneLockTavolo(idTavolo, false, idUtente);
                }
                catch (Exception ex)
                {
                    throw new FwkException($"{"Errore durante il metodo di POST della Comanda"} err metodo ComandaService.EliminaByIdTavolo _tavoloService.GestioneLockTavolo(idTavolo, false);: {ex.Message}", -13);
                }
            }
        }
    }
}
