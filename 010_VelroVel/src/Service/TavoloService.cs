/*
 * Loads restaurant tables from PIZ_tabTavoli into DTOTavolo objects, works out each table's
 * display state, and changes tables either by writing rows directly or by queuing commands for a
 * printer server. Reads go through GetTavoli or GetByCondition, which keep only top-level tables
 * and hand each row to FillDTOfromDB; that method recursively loads the sub-tables of a master
 * table. GetTipoStatoTavolo checks a reloaded DTO against the state catalog from
 * GetAllTipoStatoTavolo and returns the first entry that matches, in priority order. Locking and
 * opening time are written straight to the table row. Joining, splitting, moving orders, sub-table
 * switching and bill requests instead insert a message through Inserisci_Messaggio_PuntoTavoli and
 * can then require, through CommonServices, that the printer server has processed it, throwing
 * FwkException if not.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;

//Il service di dominio dove ci sono le METODOLOGIE CHE RAPPRESENTANO LE REGOLE DI BUSINESS oltre che le operazioni di persistenze sul Db.
//Se c'é necessità é possibile creare altri service di dominio, per separare le responsabilità.
namespace VelroVel.Service
{
    /// <summary>
    /// Domain service for tables, built on BaseService with DTOTavolo as the DTO and PIZ_tabTavoli
    /// as the entity; most methods open their own VelroVelModelContext through
    /// GetVelroVelModelContext.
    /// </summary>
    public class TavoloService : BaseService<DTOTavolo, PIZ_tabTavoli, GenericContext>, ITavoloService
    {
        /// <summary>
        /// Not readonly and not set by either constructor. It is replaced with a fresh
        /// ComandaService right before each use in SpostaRigheComanda and GetComandaByIdTavolo.
        /// </summary>
        private ComandaService _comandaService;
        /// <summary>
        /// Used by every PServer* method that waits for a result, to ask whether the printer server
        /// has processed the message just inserted.
        /// </summary>
        private readonly CommonServices _commonServices;
        /// <summary>
        /// Provides the options read by GestioneLockTavolo: the preconto access block and the
        /// IsGiacenzeCivettaAttivo switch.
        /// </summary>
        private readonly OptionManagerService _optionManagerService;
        /// <summary>
        /// Checked only when locking a table that already has a preconto, to see whether the user
        /// holds AccessoTavoloConPreconto.
        /// </summary>
        private readonly PermessoService _permessoService;



        /// <summary>
        /// Builds the three helper services from the same identifier that goes to the base class,
        /// so they share that option scope.
        /// </summary>
        public TavoloService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            _commonServices = new CommonServices(optionManagerIdentifier);
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _permessoService = new PermessoService(optionManagerIdentifier);
        }
        /// <summary>
        /// Same as the first constructor, but also passes an external GenericContext to the base
        /// class; the helper services still receive only the identifier.
        /// </summary>
        public TavoloService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {
            _commonServices = new CommonServices(optionManagerIdentifier);
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _permessoService = new PermessoService(optionManagerIdentifier);
        }

        /// <summary>
        /// Unlike GetAll, this lookup filters only on idTavolo, so it also returns sub-tables. An
        /// unknown id produces an empty list and therefore null.
        /// </summary>
        public DTOTavolo GetById(int id)
        {
            var a = GetTavoli(id);
            if (a.Count > 0)
                return a[0];
            else
                return null;
        }

        public int? Insert(DTOTavolo dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOTavolo dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public override void FillDBfromDTO(DTOTavolo source, PIZ_tabTavoli destination)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Applies the same top-level filter and ordering as GetTavoli, with the caller's predicate
        /// added on top. A predicate that matches only sub-tables therefore returns an empty list.
        /// </summary>
        public override List<DTOTavolo> GetByCondition(System.Linq.Expressions.Expression<Func<PIZ_tabTavoli, bool>> xExpression
                                                      , int? defaultTake = null)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // The first Where keeps rows whose idTavoloMaster is null or -1. A row with
                // idTavoloMaster = 5 is left out here and shows up only in the SottoTavoli of
                // table 5. Rows are ordered by ordinamentoPDA, then by description.
                List<PIZ_tabTavoli> allentity
                    = context.PIZ_tabTavoli.Where(x => !x.idTavoloMaster.HasValue || x.idTavoloMaster.HasValue && x.idTavoloMaster.Value == -1)
                                           .Where(xExpression)
                                           .OrderBy(x => x.ordinamentoPDA)
                                           .ThenBy(x => x.descrizioneTavolo)
                                           .ToList();

                var resultList = new List<DTOTavolo>();
                foreach (var currEntity in allentity)
                {
                    var newEntity = new DTOTavolo();
                    // Filling may open another context and run more queries while this one is
                    // still open, because FillDTOfromDB loads sub-tables on its own.
                    FillDTOfromDB(currEntity, newEntity);
                    resultList.Add(newEntity);
                }
                return resultList;
            }
        }

        /// <summary>
        /// Copies a nullable column only when it has a value, so a null leaves the DTO's default in
        /// place. Recurses for sub-tables and always returns true.
        /// </summary>
        public override bool FillDTOfromDB(PIZ_tabTavoli source, DTOTavolo destination)
        {
            destination.Id = source.idTavolo;
            if (source.idSala != null)
                destination.IdSala = source.idSala.Value;
            destination.Descrizione = source.descrizioneTavolo;
            if (source.stato != null)
                destination.Stato = (EnumStatoTavolo)source.stato.Value;
            if (source.idListino != null)
                destination.IdListino=(EnumGruppoPrezzi)source.idListino.Value;
            if (source.inserimentoCoperti != null)
                destination.ProponiInserimentoCoperti = source.inserimentoCoperti.Value;
            // A static option read for every row. When it is true it overrides the per-table
            // inserimentoCoperti flag, so a table stored with false still gets
            // ProponiInserimentoCoperti = true.
            destination.InserimentoCopertiObbligatorio = OptionManagerService.CopertiObbligatoriComandaAlTavolo();
            if (destination.InserimentoCopertiObbligatorio)            
                destination.ProponiInserimentoCoperti = true;
            // A null onWorking counts as not locked. This flag drives the IsBloccato checks in
            // SpostaComanda and SpostaRigheComanda and the Stato_InOrdinazione state.
            destination.IsBloccato = source.onWorking != null ? (bool)source.onWorking : false;
            destination.CopertiDisponibili = source.maxCoperti;
            destination.CopertiOccupati = source.postiOccupati;
            if (source.ordinamentoPDA != null)
                destination.OrdineDiVisualizzazioneSuMobile = source.ordinamentoPDA.Value;
            if (source.tempoApertura != null)            
                destination.InizioServizio = source.tempoApertura.Value;
            if (source.AliquotaIva != null)
                destination.AliquotaIva = (decimal)source.AliquotaIva.Value;
            if (source.isTavoloBanco != null)
                destination.IsTavoloPerComandeAlBanco = source.isTavoloBanco.Value;
            if (source.sottotavoliAttivi != null)
                destination.IsSottotavoliAttivi = source.sottotavoliAttivi.Value;
            // Runs only when hasSottoTavoli is true. It loads the rows in the same sala whose
            // idTavoloMaster is this table's id and fills each one by calling this method again,
            // so nested master tables trigger further queries.
            if (source.hasSottoTavoli != null && source.hasSottoTavoli.Value)
            {
                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    List<PIZ_tabTavoli> allentity
                        = context.PIZ_tabTavoli.Where(x => x.idSala == source.idSala && x.idTavoloMaster == source.idTavolo)
                                               .ToList();

                    foreach (var currEntity in allentity)
                    {
                        var newEntity = new DTOTavolo();
                        FillDTOfromDB(currEntity, newEntity);
                        // A sub-table DTO is kept only if the destination's SottoTavoli list is
                        // not null; otherwise it is filled and then discarded.
                        if (destination.SottoTavoli != null)
                            destination.SottoTavoli.Add(newEntity);

                    }
                }
            }
            // Marcia always receives exactly seven entries, in the fixed order TurnoVeloce, Turno1
            // … Turno6. Stampato is true only when the matching StampatoTurno column is true, and
            // null counts as false. Entries are appended, so filling the same DTO twice would
            // double them.
            if (source.StampatoTurno0 != null && source.StampatoTurno0.Value)
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.TurnoVeloce, Stampato = true });
            else
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.TurnoVeloce, Stampato = false });
            if (source.StampatoTurno1 != null && source.StampatoTurno1.Value)
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno1, Stampato = true });
            else
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno1, Stampato = false });
            if (source.StampatoTurno2 != null && source.StampatoTurno2.Value)
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno2, Stampato = true });
            else
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno2, Stampato = false });
            if (source.StampatoTurno3 != null && source.StampatoTurno3.Value)
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno3, Stampato = true });
            else
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno3, Stampato = false });
            if (source.StampatoTurno4 != null && source.StampatoTurno4.Value)
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno4, Stampato = true });
            else
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno4, Stampato = false });
            if (source.StampatoTurno5 != null && source.StampatoTurno5.Value)
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno5, Stampato = true });
            else
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno5, Stampato = false });
            if (source.StampatoTurno6 != null && source.StampatoTurno6.Value)
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno6, Stampato = true });
            else
                destination.Marcia.Add(new DTOAvanzamentoMarce { Turno = EnumTipoTurno.Turno6, Stampato = false });
            // The stored integer is cast straight to EnumTipoTurno. When it is null,
            // UltimoTurnoStampato keeps its default.
            if (source.UltimoTurnoStampato != null)
                destination.UltimoTurnoStampato = (EnumTipoTurno)source.UltimoTurnoStampato.Value;
            
            if (source.hasRichiestaConto != null)
                destination.IsRichiestoContoAlTavolo =source.hasRichiestaConto.Value;
            // Each bill, preconto, coffee, only-covers and joined flag below maps null to false.
            // GetTipoStatoTavolo reads these flags to choose the state.
            destination.IsPortatoContoAlTavolo = (source.conConto != null) ? (bool)source.conConto : false;
            destination.IsPortatoPrecontoAlTavolo = (source.PortatoPreconto != null) ? (bool)source.PortatoPreconto : false;
            destination.IsConsegnatoCaffeAlTavolo = (source.ConsegnatoCaffeAlTavolo != null) ? (bool)source.ConsegnatoCaffeAlTavolo : false;
            destination.IsConPreordine = source.hasPreordine;
            destination.IsNessunaPietanzaAlTavolo = (source.HasSoloCoperti != null) ? (bool)source.HasSoloCoperti : false;
            destination.IsUnitoAdAltro = (source.unitoAdAltro != null) ? (bool)source.unitoAdAltro : false;

            // Null becomes an empty string, and an empty value means "not joined".
            // PServerUnisciTavolo and PServerSeparaTavolo check exactly this value.
            destination.DescrizioneTavoliUniti = source.tavoliUniti ?? "";
            // The stored doubles are converted to decimal, and a null becomes 0. For example, 42.5
            // becomes 42.5m and null becomes 0m; the Stato_PagamentiMaggioriComanda test compares
            // these two totals.
            destination.TotalePagamenti = (decimal)((source.importoTotalePagamenti != null) ? (double)source.importoTotalePagamenti : 0);
            destination.TotaleComanda = (decimal)((source.importoComandaAssociata != null) ? (double)source.importoComandaAssociata : 0);
            
            return true;
        }

        /// <summary>
        /// Returns only top-level tables, ordered by ordinamentoPDA and then description.
        /// </summary>
        public List<DTOTavolo> GetAll()
        {
            return GetTavoli();
        }

        /// <summary>
        /// With an id it returns the matching row or rows whatever their master, without ordering.
        /// Without an id it applies the top-level filter and ordering also used by GetByCondition.
        /// </summary>
        private List<DTOTavolo> GetTavoli(int? idTavolo = null)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                List<PIZ_tabTavoli> allentity;
                if (idTavolo != null)
                {
                    allentity = context.PIZ_tabTavoli.Where(x => x.idTavolo == idTavolo).ToList();
                }
                else
                {
                    allentity = context.PIZ_tabTavoli
                                            .Where(x => !x.idTavoloMaster.HasValue || x.idTavoloMaster.HasValue && x.idTavoloMaster.Value == -1)
                                            .OrderBy(x => x.ordinamentoPDA)
                                            .ThenBy(x => x.descrizioneTavolo)
                                            .ToList();
                }

                var resultList = new List<DTOTavolo>();
                foreach (var currEntity in allentity)
                {
                    var newEntity = new DTOTavolo();
                    FillDTOfromDB(currEntity, newEntity);
                    resultList.Add(newEntity);

                }

                return resultList;
            }
        }

        /// <summary>
        /// Tests the catalog entries in the order GetAllTipoStatoTavolo gives them, by Priorita
        /// then Descrizione, and returns the first entry whose condition holds. Order decides ties:
        /// a table that is both locked and has its bill brought gets whichever of
        /// Stato_InOrdinazione or Stato_ConConto comes first.
        /// </summary>
        public DTOTipoStatoTavolo GetTipoStatoTavolo(int idTavolo)
        {   
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {

                // The DTO comes from GetById, so it is loaded through another context and carries
                // the same fields FillDTOfromDB computes.
                DTOTavolo tavolo = GetById(idTavolo);
                foreach (var currTavolo in GetAllTipoStatoTavolo())
                {
                    switch (currTavolo.Id)
                    {
                        //// Tavolo con comanda confermata ma senza pietanze (solo coperti)
                        case EnumStatoTavolo.Stato_HasSoloCoperti:
                            // Only-covers matches an occupied, double or double-occupied table
                            // with no dishes that has been open longer than the covers timeout,
                            // which is the true branch of TavoloApertoDaTroppoTempo.
                            if ((tavolo.Stato == EnumStatoTavolo.Stato_occupato ||
                                 tavolo.Stato == EnumStatoTavolo.Stato_doppio_occupato ||
                                 tavolo.Stato == EnumStatoTavolo.Stato_doppio) &&
                                tavolo.IsNessunaPietanzaAlTavolo && TavoloApertoDaTroppoTempo(tavolo, true))
                                return currTavolo;
                            break;
                        //// IsPrecontoPortatoAlTavolo
                        case EnumStatoTavolo.Stato_PortatoPreconto:
                            if (tavolo.IsPortatoPrecontoAlTavolo)
                                return currTavolo;
                            break;

                        //// Se è presente una prenotazione sul tavolo
                        case EnumStatoTavolo.Stato_preordine:
                            if (tavolo.IsConPreordine)
                                return currTavolo;
                            break;
                        //// Se il caffè è stato consegnato
                        case EnumStatoTavolo.Stato_CaffeAlTavolo:
                            if (tavolo.IsConsegnatoCaffeAlTavolo)
                                return currTavolo;
                            break;


                        ////Colore automatico

                        //// Se il tavolo è aperto da MinutiTimeoutTavolo parametro minuti
                        case EnumStatoTavolo.Stato_TavoloTroppoOccupato:
                            // Uses the general table timeout rather than the covers one. The
                            // explicit InizioServizio check matches the early false return inside
                            // TavoloApertoDaTroppoTempo.
                            if ((tavolo.Stato == EnumStatoTavolo.Stato_occupato ||
                                 tavolo.Stato == EnumStatoTavolo.Stato_doppio_occupato ||
                                 tavolo.Stato == EnumStatoTavolo.Stato_doppio) &&
                                 tavolo.InizioServizio != null &&
                                 TavoloApertoDaTroppoTempo(tavolo, false))
                                return currTavolo;
                            break;
                        //// Se l'importo pagamenti è maggiore o uguale all'importo comanda
                        case EnumStatoTavolo.Stato_PagamentiMaggioriComanda:
                            // Needs the table in an occupied-type state and TotaleComanda above
                            // zero. Payments of 40 against an order of 40 match; an order total of
                            // 0 never matches, even with payments recorded.
                            if ((tavolo.Stato == EnumStatoTavolo.Stato_occupato ||
                                 tavolo.Stato == EnumStatoTavolo.Stato_doppio_occupato ||
                                 tavolo.Stato == EnumStatoTavolo.Stato_doppio) &&
                                (tavolo.TotalePagamenti >= tavolo.TotaleComanda) && (tavolo.TotaleComanda > 0))
                                return currTavolo;
                            break;



                        ////CHECCO IN SOVRAPPOSIZIONE - Se è un tavolo master
                        case EnumStatoTavolo.Stato_SottoTavoli:
                            if (tavolo.IsSottotavoliAttivi)
                                return currTavolo;
                            break;
                        //// Se è stato richiesto un preconto
                        case EnumStatoTavolo.Stato_AttesaConto:
                            if (tavolo.IsRichiestoContoAlTavolo)
                                return currTavolo;
                            break;

                        //// Se il conto è stato portato al tavolo ma non è stata effettuata la chiusura conto
                        case EnumStatoTavolo.Stato_ConConto:
                            if (tavolo.IsPortatoContoAlTavolo)
                                return currTavolo;
                            break;


                        //// Tavolo On-working (cioè al momento occupato in una funzione effettuata su un device mobile)
                        case EnumStatoTavolo.Stato_InOrdinazione:
                            if (tavolo.IsBloccato)
                                return currTavolo;
                            break;


                        //// Dati di default
                        case EnumStatoTavolo.Stato_libero:
                            // The fixed states from here on match only when the stored Stato
                            // equals the catalog id itself, so they act as a fallback when none of
                            // the flag-based states above came first.
                            if (tavolo.Stato == EnumStatoTavolo.Stato_libero)
                                return currTavolo;
                            break;
                        case EnumStatoTavolo.Stato_occupato:
                            if (tavolo.Stato == EnumStatoTavolo.Stato_occupato)
                                return currTavolo;
                            break;
                        case EnumStatoTavolo.Stato_doppio_occupato:
                            if (tavolo.Stato == EnumStatoTavolo.Stato_doppio_occupato)
                                return currTavolo;
                            break;
                        case EnumStatoTavolo.Stato_doppio:
                            if (tavolo.Stato == EnumStatoTavolo.Stato_doppio)
                                return currTavolo;
                            break;
                        case EnumStatoTavolo.Stato_disattivato:
                            if (tavolo.Stato == EnumStatoTavolo.Stato_disattivato)
                                return currTavolo;
                            break;
                        case EnumStatoTavolo.Stato_prenotato_occupato:
                            if (tavolo.Stato == EnumStatoTavolo.Stato_prenotato_occupato)
                                return currTavolo;
                            break;
                        // A catalog id this switch does not list ends the scan with null, so
                        // catalog entries after it are never tested.
                        default:
                            return null;
                    }
                }
                // Reached when the catalog is empty or no entry matches.
                return null;
            }
        }

        //Non servono i default essendo compito del control gestirlo
        private bool TavoloApertoDaTroppoTempo(DTOTavolo currTavolo, bool checkSeSoloCoperti)
        {
            // A table without a start time never counts as open too long.
            if (currTavolo.InizioServizio == null)
                return false;

                var optionManagerService = new OptionManagerService(OptionManagerIdentifier);

                // Elapsed time is measured against local DateTime.Now.
                TimeSpan tempoTrascorso = DateTime.Now - (DateTime)currTavolo.InizioServizio;
                double deltaMinuti = tempoTrascorso.TotalMinutes;
                // Example: a start time 5 minutes in the future gives -5, which is clamped to
                // 1000; any timeout below 1000 then reports the table as open too long.
                if (deltaMinuti < 0 || deltaMinuti > 1000) deltaMinuti = 1000;//metto un massimo perchè a seguito del ripristino di sync possono arrivare tempi errati (anche di 11 anni)

                // The only-covers check uses MinutiTimeoutTraCopertiEOrdineTavolo; every other
                // caller uses MinutiTimeoutTavolo.
                int tempoDiTimeoutInMinuti = 0;
                //MinutiTimeoutTra=parametro MinutiTimeoutTavolo
                //        if solo coperti => MinutiTimeoutTraCopertiEOrdineTavolo
                tempoDiTimeoutInMinuti = checkSeSoloCoperti
                    ? optionManagerService.MinutiTimeoutTraCopertiEOrdineTavolo.OptionValue
                    : optionManagerService.MinutiTimeoutTavolo.OptionValue;
                // Strictly greater: with a 30-minute timeout, 30.0 elapsed minutes gives false and
                // 30.5 gives true.
                return deltaMinuti > tempoDiTimeoutInMinuti;
        }

        /// <summary>
        /// Fills tempoApertura only when it is missing, but always recomputes postiOccupati and
        /// dataAgg. An unknown id returns without saving.
        /// </summary>
        public void ImpostaTempoAperturaENumeroCopertiSeMancanti(int idTavolo)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                PIZ_tabTavoli tavolo = context.PIZ_tabTavoli.FirstOrDefault(x => x.idTavolo == idTavolo);
                if (tavolo == null)
                    return;
                if (tavolo.tempoApertura == null)
                    tavolo.tempoApertura = DateTime.Now;

                // Sums qta over this table's comande rows whose cat is 1. The nullable cast with
                // ?? stores 0 when the sum comes back null.
                var copertiTavoloPartenza = (from t in context.PIZ_tabComande
                                             where t.idTavolo == idTavolo
                                             && t.cat == 1
                                             select t.qta).Sum();
                tavolo.postiOccupati = (int?)copertiTavoloPartenza ?? 0;
                tavolo.dataAgg = DateTime.Now;
                // A single save writes the opening time, seat count and update stamp together.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Ownership rule: when the caller passes a context, this method only changes the tracked
        /// row and the caller must call SaveChanges. When context is null, it creates its own
        /// VelroVelModelContext directly, then saves and disposes it.
        /// </summary>
        public void ImpostaTempoAperturaTavolo(int idTavolo, DateTime dataOraApertura, bool isSoloSeNullo, VelroVelModelContext context = null)
        {
            var isCloseContextByMe = false;
            if (context == null)
            {
                context = new VelroVelModelContext();
                isCloseContextByMe = true;
            }
            PIZ_tabTavoli tavolo = context.PIZ_tabTavoli.FirstOrDefault(x => x.idTavolo == idTavolo);
            if (tavolo == null)
            {
                if (isCloseContextByMe)
                {
                    context.Dispose();
                    context = null;
                }
                return;
            }
            // With isSoloSeNullo true, an opening time that already exists is kept and the method
            // returns before touching dataAgg. With false, the time is always overwritten.
            if (isSoloSeNullo)
            {
                if (tavolo.tempoApertura == null)
                    tavolo.tempoApertura = dataOraApertura;
                else
                {
                    if (isCloseContextByMe)
                        context.Dispose();
                    return;
                }
            }
            else
                tavolo.tempoApertura = dataOraApertura;
            tavolo.dataAgg = DateTime.Now;
            // Saving happens only on a context this method created itself.
            if (isCloseContextByMe)
            {
                context.SaveChanges();
                context.Dispose();
                context = null;
            }
        }

        /// <summary>
        /// The Priorita-then-Descrizione order built here is the match order GetTipoStatoTavolo
        /// depends on.
        /// </summary>
        public List<DTOTipoStatoTavolo> GetAllTipoStatoTavolo()
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                List<PIZ_tabColoreStatiTavolo> allColoriTavoli = context.PIZ_tabColoreStatiTavolo.OrderBy(x => x.Priorita).ThenBy(y => y.Descrizione).ToList();
                var listaCategorie = new List<DTOTipoStatoTavolo>();
                foreach (PIZ_tabColoreStatiTavolo currCategoria in allColoriTavoli)
                {
                    var currCategoriaTemp = new DTOTipoStatoTavolo();
                    CopiaValoriTraStatiTavolo(currCategoria, currCategoriaTemp);
                    listaCategorie.Add(currCategoriaTemp);
                }

                return listaCategorie;
            }
        }

        /// <summary>
        /// If the lock is refused, GestioneLockTavolo throws and no refresh notification is sent.
        /// </summary>
        public void BloccaTavolo(int idTavolo, int idUtente)
        {
            GestioneLockTavolo(idTavolo, true, idUtente);
            PServerNotificaStatoTavoli();
        }
        /// <summary>
        /// Order matters: the lock is cleared first, then the state is recomputed from the current
        /// dishes, then clients are told to refresh.
        /// </summary>
        public void RilasciaTavolo(int idTavolo, int idUtente)
        {
            GestioneLockTavolo(idTavolo, false, idUtente);
            AggiornaStatoTavolo(idTavolo);
            PServerNotificaStatoTavoli();
        }
        public void NotificaStatoTavoli()
        {
            PServerNotificaStatoTavoli();
        }


        /// <summary>
        /// A table with at least one valid dish follows the occupied transitions; otherwise it
        /// follows the free transitions.
        /// </summary>
        public void AggiornaStatoTavolo(int idTavolo)
        {
            var esistonoPietanzeValide = EsistonoPietanzeValideBy(idTavolo);
            if (esistonoPietanzeValide)
                SetStatoTavoloAutomaticoSeOccupato(idTavolo);
            else
                SetStatoTavoloAutomaticoSeLibero(idTavolo);
        }

        /// <summary>
        /// A row counts only if it is not deleted, its idRigaMaster_Mezza is null and variazione is
        /// false.
        /// </summary>
        public bool EsistonoPietanzeValideBy(int idTavolo)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {

                return (context.PIZ_tabComande.Where(x => x.idTavolo == idTavolo)
                                              .Where(x => x.Eliminato == false)
                                              .Where(x => x.idRigaMaster_Mezza == null)
                                              .Where(x => x.variazione == false)
                                              .Any());
            }
        }

        #region Unisci Tavoli

        /// <summary>
        /// Sends UTAV and waits for the printer server, then reloads both tables so the caller sees
        /// what the server wrote.
        /// </summary>
        public List<DTOTavolo> UnisciTavoli(int idUtente, int idTavoloFrom, int idTavoloTo)
        {
            PServerUnisciTavolo(idTavoloFrom, idTavoloTo, true, idUtente);
            return new List<DTOTavolo>() { GetById(idTavoloFrom), GetById(idTavoloTo) };
        }
        /// <summary>
        /// The partner id is read from PIZ_tabTavoliUniti before STAV is sent. When there is no
        /// row, FirstOrDefault yields 0 and the second entry is whatever GetById(0) returns.
        /// </summary>
        public List<DTOTavolo> SeparaTavoli(int idTavoloDaSeparare, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                int idFiglio = (from tu in context.PIZ_tabTavoliUniti
                                where tu.idTavolo == idTavoloDaSeparare
                                select tu.idTavoloUnito).FirstOrDefault();

                PServerSeparaTavolo(idTavoloDaSeparare, true, idUtente);

                return new List<DTOTavolo>() { GetById(idTavoloDaSeparare), GetById(idFiglio) };
            }
        }

        /// <summary>
        /// Refuses to join when the destination already lists joined tables. An unknown destination
        /// id skips this check and the message is still sent.
        /// </summary>
        private void PServerUnisciTavolo(int idTavoloFrom, int idTavoloTo, bool IsCheckSeProcessato, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                PIZ_tabTavoli currTavolo = context.PIZ_tabTavoli.FirstOrDefault(x => x.idTavolo == idTavoloTo);
                if (currTavolo != null)
                {
                    if ((currTavolo.tavoliUniti ?? "") != "")
                        throw new FwkException(@"Il tavolo di destinazione è unito ad altri. Impossibile unirlo ulteriormente. Partire dal tavolo già unito e selezionare un tavolo non unito.");
                }

                // Output parameter that receives the id of the message row created by the stored
                // procedure; that id is what gets checked for processing.
                var idMessaggio = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                // Message format is "UTAV:<to>:<from>", with the destination first.
                string comando = EnumMessaggiPS.UTAV.ToString() + @":" + idTavoloTo + @":" + idTavoloFrom;
                context.Inserisci_Messaggio_PuntoTavoli(-1, EnumMessaggiPS.UTAV.ToString(), "mobile", 0, 0, 0, 0, comando, "", 1, null, "", "", idUtente, "", idMessaggio);
                int messggioCreatoDaPunto = -1;
                messggioCreatoDaPunto = (int)idMessaggio.Value;
                // When IsCheckSeProcessato is true, CommonServices is asked whether the printer
                // server has handled this message id, and a negative answer throws FwkException.
                if (IsCheckSeProcessato && !_commonServices.IsMessaggioElaboratoDaPrinterServer(messggioCreatoDaPunto))
                {
                    throw new FwkException("Printerserver - non ha elaborato messaggio uniscitavoli");
                }
            }
        }
        /// <summary>
        /// Three guards run before the message: the table must exist, it must have a non-empty
        /// tavoliUniti, and its state must not be occupied, double or double-occupied. A null stato
        /// counts as free, so it passes the last guard.
        /// </summary>
        private void PServerSeparaTavolo(int idTavoloDaSeparare, bool IsCheckSeProcessato, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                PIZ_tabTavoli currTavolo = context.PIZ_tabTavoli.FirstOrDefault(x => x.idTavolo == idTavoloDaSeparare);
                if (currTavolo == null)
                {
                    throw new FwkException(@"Non esiste un tavolo con questo ID: " + idTavoloDaSeparare);
                }

                if ((currTavolo.tavoliUniti ?? "") == "")
                    throw new FwkException(@"Il tavolo non è unito ad altri. Impossibile separare.");

                EnumStatoTavolo myStatoTavoloEnum = EnumStatoTavolo.Stato_libero;
                if (currTavolo.stato != null)
                    myStatoTavoloEnum = (EnumStatoTavolo)currTavolo.stato;

                switch (myStatoTavoloEnum)
                {
                    case EnumStatoTavolo.Stato_occupato:
                    case EnumStatoTavolo.Stato_doppio:
                    case EnumStatoTavolo.Stato_doppio_occupato:
                        throw new FwkException(@"Tavolo occupato. Impossibile separare.");
                }


                var idMessaggio = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                // Example: splitting table 12 produces "STAV:12:-1".
                string comando = EnumMessaggiPS.STAV.ToString() + @":" + idTavoloDaSeparare + @":" + -1;
                context.Inserisci_Messaggio_PuntoTavoli(-1, EnumMessaggiPS.STAV.ToString(), "mobile", 0, 0, 0, 0, comando, "", 1, null, "", "", idUtente, "", idMessaggio);
                int messggioCreatoDaPunto = -1;
                messggioCreatoDaPunto = (int)idMessaggio.Value;
                if (IsCheckSeProcessato && !_commonServices.IsMessaggioElaboratoDaPrinterServer(messggioCreatoDaPunto))
                {
                    throw new FwkException("Printerserver - non ha elaborato messaggio separatavoli");
                }
            }
        }

        #endregion

        #region Sposta Comanda
        /// <summary>
        /// Refuses a locked destination, sends MOVECOM and waits for the printer server, then sets
        /// the destination's opening time only if it has none.
        /// </summary>
        public void SpostaComanda(int idDaTavolo, int idATavolo, int idUtente)
        {
            var tavoloTo = GetById(idATavolo);
            if (tavoloTo.IsBloccato)
                throw new FwkException(string.Format("Tavolo di destinazione {0} in uso. Impossibile spostare la comanda.", tavoloTo));
            PServerSpostaComanda(idDaTavolo, idATavolo, true, idUtente);
            // With no context passed, ImpostaTempoAperturaTavolo opens, saves and disposes its
            // own.
            ImpostaTempoAperturaTavolo(idATavolo, DateTime.Now, true);
        }

        /// <summary>
        /// Same flow as SpostaComanda, but for selected rows. It returns the source table's order
        /// as it stands after the move.
        /// </summary>
        public DTOComanda SpostaRigheComanda(int idDaTavolo, int idATavolo, List<DTOComandaDettaglio> RigheDaSpostare, int idUtente)
        {
            var tavoloTo = GetById(idATavolo);
            if (tavoloTo.IsBloccato == true)
                throw new FwkException(string.Format("Tavolo di destinazione {0} in uso. Impossibile spostare le righe della comanda.", tavoloTo));
            PServerSpostaRigheComanda(idDaTavolo, idATavolo, RigheDaSpostare, true, idUtente);
            ImpostaTempoAperturaTavolo(idATavolo, DateTime.Now, true);
            _comandaService = new ComandaService(OptionManagerIdentifier);
            return _comandaService.GetByIdTavolo(idDaTavolo);
        }
        #endregion


        public DTOComanda GetComandaByIdTavolo(int idTavolo)
        {
            _comandaService = new ComandaService(OptionManagerIdentifier);
            return _comandaService.GetByIdTavolo(idTavolo);
        }

        #region Tavoli in sovrapposizione
        /// <summary>
        /// Sends SUBTAV with enable set and returns the reloaded master table, whose SottoTavoli
        /// FillDTOfromDB fills.
        /// </summary>
        public DTOTavolo AbilitaSottoTavoli(int idTavolo, int idUtente)
        {
            PServerGestioneStatoSottoTavoli(idTavolo, isAbilita: true, idUtente: idUtente);
            return GetById(idTavolo);
        }
        public DTOTavolo DisabilitaSottoTavoli(int idTavolo, int idUtente)
        {
            PServerGestioneStatoSottoTavoli(idTavolo, isAbilita: false, idUtente: idUtente);
            return GetById(idTavolo);
        }

        /// <summary>
        /// Three guards: the table must have sub-tables, and enabling or disabling must change the
        /// current sottotavoliAttivi value, where null counts as not active. Example message for
        /// enabling table 7: "SUBTAV:1:7".
        /// </summary>
        private void PServerGestioneStatoSottoTavoli(int idTavolo, bool isAbilita, bool IsCheckSeProcessato = true, int idUtente=0)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                PIZ_tabTavoli currTavolo = context.PIZ_tabTavoli.FirstOrDefault(x => x.idTavolo == idTavolo);
                if (currTavolo.hasSottoTavoli != true)
                {
                    throw new FwkException(@"Sottotavoli non disponibili per il tavolo " + idTavolo);
                }
                if (currTavolo.sottotavoliAttivi == true && isAbilita)
                {
                    throw new FwkException(@"Sottotavoli già attivi per il tavolo " + idTavolo);
                }
                if (currTavolo.sottotavoliAttivi != true && !isAbilita)
                {
                    throw new FwkException(@"Sottotavoli già disattivati per il tavolo " + idTavolo);
                }
                
                var  idMessaggio = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                string parametri = @"SUBTAV:" + (isAbilita ? "1" : "0");
                parametri += @":" + idTavolo;
                context.Inserisci_Messaggio_PuntoTavoli(-1, EnumMessaggiPS.SUBTAV.ToString(), "mobile", 0, 0, 0, 0, parametri, "", 1, null, "", "", idUtente, "", idMessaggio);
             var   messggioCreatoDaPunto = -1;
                messggioCreatoDaPunto = (int)idMessaggio.Value;
                if (IsCheckSeProcessato && !_commonServices.IsMessaggioElaboratoDaPrinterServer(messggioCreatoDaPunto))
                {
                    throw new FwkException("Printerserver - non ha elaborato messaggio Attivazione sottotavoli");
                }
            }
        }

        #endregion
        
        #region Gestione conto


        /// <summary>
        /// Requesting and suspending the bill share one path that differs only in the message type:
        /// RICH_CONTO here, SOSP_CONTO in SospendiConto.
        /// </summary>
        public void RichiediConto(int idTavolo, int idUtente)
        {
            PServerContoAlTavolo(idTavolo, false, true, idUtente);
        }
        public void SospendiConto(int idTavolo, int idUtente)
        {
            PServerContoAlTavolo(idTavolo, true, true, idUtente);
        }

        /// <summary>
        /// Takes the idComanda of any comande row for the table as the message's first argument. A
        /// null result throws before any message is inserted.
        /// </summary>
        private void PServerContoAlTavolo(int idTavolo, bool isLiberaTavolo, bool IsCheckSeProcessato, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                Int32? idPadreComanda = (from p in context.PIZ_tabComande
                                         where p.idTavolo == idTavolo
                                         select p.idComanda).FirstOrDefault();
                if (idPadreComanda == null)
                    throw new FwkException(string.Format("Non esiste comanda per il tavolo {0}", idTavolo.ToString()));

                var idMessaggio = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                // The table id goes in as the command text, and isLiberaTavolo picks SOSP_CONTO or
                // RICH_CONTO.
                context.Inserisci_Messaggio_PuntoTavoli(idPadreComanda, isLiberaTavolo ? EnumMessaggiPS.SOSP_CONTO.ToString() : EnumMessaggiPS.RICH_CONTO.ToString(), "mobile", 0, 0, 0, 0, idTavolo.ToString(), "", 1, null, "", "", idUtente, "", idMessaggio);
                int messggioCreatoDaPunto = -1;
                messggioCreatoDaPunto = (int)idMessaggio.Value;
                if (IsCheckSeProcessato &&
                    !_commonServices.IsMessaggioElaboratoDaPrinterServer(messggioCreatoDaPunto))
                {
                    throw new FwkException(@"Printerserver - non ha elaborato messaggio Libera Tavolo");
                }
            }
        }
        #endregion



        /// <summary>
        /// Queues a REF_TAV refresh with user -1 and never waits for processing. Any exception is
        /// caught and discarded, so a failed notification never fails lock or unlock.
        /// </summary>
        private void PServerNotificaStatoTavoli()
        {
            try
            {
                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    var idMessaggio = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                    context.Inserisci_Messaggio_PuntoTavoli(-1, EnumMessaggiPS.REF_TAV.ToString(), "mobile", 0, 0, 0, 0, "", "", 1, null, "", "", -1, "", idMessaggio);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Encodes each row that has at least one portion as "&lt;NumeroRiga::quantity&gt;" using
        /// its first portion, then appends ";". Example: rows 3 (qty 2) and 5 (qty 0.5) give
        /// "&lt;3::2&gt;&lt;5::0.5&gt;;", with the decimal separator taken from the current
        /// culture. An empty list sends just ";".
        /// </summary>
        void PServerSpostaRigheComanda(int idDaTavolo, int idATavolo, List<DTOComandaDettaglio> righeDaSpostare, bool IsCheckSeProcessato, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                Int32? idPadreComanda = (from p in context.PIZ_tabComande
                                         where p.idTavolo == idDaTavolo
                                         select p.idComanda).FirstOrDefault();
                if (idPadreComanda == null)
                    throw new FwkException(string.Format("Non esiste comanda per il tavolo {0}", idDaTavolo.ToString()));

                var idMessaggio = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                string parametri = "";
                foreach (DTOComandaDettaglio currDettaglio in righeDaSpostare)
                {
                    DTOComandaDettaglioPorzione currPorzione = currDettaglio.DTOComandaDettaglioPorzioni.FirstOrDefault();
                    if (currPorzione != null)
                    {
                        parametri += @"<";
                        parametri += currPorzione.NumeroRiga;
                        parametri += @"::";
                        // Whole quantities are written through an int cast, so a quantity of 2 is
                        // written as "2" and not with a fractional part.
                        if ((currDettaglio.Quantita % 1) == 0)
                            parametri += (int)currDettaglio.Quantita;
                        else
                            parametri += currDettaglio.Quantita;
                        parametri += @">";
                    }
                }
                parametri += @";";
                // The destination table id travels as the command text, and the encoded rows go in
                // the parameter slot after the user id.
                context.Inserisci_Messaggio_PuntoTavoli(idPadreComanda, EnumMessaggiPS.SPOSTA_PT.ToString(), "mobile", 0, 0, 0, 0, idATavolo.ToString(), "", 1, null, "", "", idUtente, parametri, idMessaggio);
                var messggioCreatoDaPunto = -1;
                messggioCreatoDaPunto = (int)idMessaggio.Value;
                if (IsCheckSeProcessato && !_commonServices.IsMessaggioElaboratoDaPrinterServer(messggioCreatoDaPunto))
                {
                    throw new FwkException("Printerserver - non ha elaborato messaggio Sposta Comanda");
                }
            }
        }

        /// <summary>
        /// Example: moving the order from table 4 to table 9 produces "MOVECOM:9:4", with the
        /// destination first, as in UTAV.
        /// </summary>
        void PServerSpostaComanda(int idTavoloFrom, int idTavoloTo, bool IsCheckSeProcessato, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var idMessaggio = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                string comando = EnumMessaggiPS.MOVECOM.ToString() + @":" + idTavoloTo + @":" + idTavoloFrom;
                context.Inserisci_Messaggio_PuntoTavoli(-1, EnumMessaggiPS.MOVECOM.ToString(), "mobile", 0, 0, 0, 0, comando, "", 1, null, "", "", idUtente, "", idMessaggio);
                int messggioCreatoDaPunto = -1;
                messggioCreatoDaPunto =(int) idMessaggio.Value;
                if (IsCheckSeProcessato && !_commonServices.IsMessaggioElaboratoDaPrinterServer(messggioCreatoDaPunto))
                {
                    throw new FwkException("Printerserver - non ha elaborato messaggio Sposta Comanda");
                }
            }
        }

        /// <summary>
        /// Locking throws code -10 if onWorking is already true, whoever holds it, so locking twice
        /// fails even for the same user. It throws code -78 if a preconto was brought, the option
        /// is on and the user lacks AccessoTavoloConPreconto. Unlocking has no guards.
        /// </summary>
        public void GestioneLockTavolo(int idTavolo, bool bloccaTavolo, int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                PIZ_tabTavoli tavolo = context.PIZ_tabTavoli.FirstOrDefault(y => y.idTavolo == idTavolo);

                if (tavolo != null)
                {
                    if (bloccaTavolo &&
                        tavolo.onWorking.HasValue && tavolo.onWorking.Value == true)
                        throw new FwkException(@"Impedito accesso al tavolo. Il tavolo è già bloccato da altro operatore." +
                                               @" - idTavolo: " + idTavolo + @", bloccaTavolo " +
                                               (bloccaTavolo ? @"Si" : @"no"), -10);


                    if (bloccaTavolo &&
                        tavolo.PortatoPreconto == true &&
                        _optionManagerService.EasyposApp_BloccaAccessoTavoloConPreconto.OptionValue &&
                        !_permessoService.PossiedePermesso(idUtente, PermessiUtente.AccessoTavoloConPreconto))
                        throw new FwkException(@"Impedito accesso al tavolo. Al tavolo è già stato portato il preconto." +
                                               @" - idTavolo: " + idTavolo + @", bloccaTavolo " +
                                               (bloccaTavolo ? @"Si" : @"no"), -78);

                    
                    // When IsGiacenzeCivettaAttivo is on and a locked table is released, its
                    // PIZ_tabComandeGiacLight rows are removed in the same SaveChanges as the
                    // unlock.
                    if ((_optionManagerService.IsGiacenzeCivettaAttivo.OptionValue) && bloccaTavolo == false)
                    {
                        if (tavolo.onWorking == true)
                        {
                            context.PIZ_tabComandeGiacLight.RemoveRange(context.PIZ_tabComandeGiacLight.Where(x => x.idTavolo == idTavolo));
                        }
                    }

                    // OnWorkingBy is set to the constant 1 when locking, not to idUtente, and
                    // cleared when unlocking.
                    tavolo.onWorking = bloccaTavolo;
                    if (bloccaTavolo)
                        tavolo.OnWorkingBy = 1;
                    else
                        tavolo.OnWorkingBy = null;
                    tavolo.dataAgg = DateTime.Now;
                }
                // Runs even when the table was not found, in which case nothing is pending. Any
                // save error is rethrown as FwkException with code -11 and the original message.
                try
                {
                    context.SaveChanges();
                }
                catch (Exception e)
                {
                    throw new FwkException(@"Errore durante il metodo di persistenza dati su db (context.SaveChanges)" +
                                           @" (idTavolo: " + idTavolo + @", bloccaTavolo " + (bloccaTavolo ? @"Si" : @"no") + ", err: " + e.Message + ")", -11);
                }
            }
        }

        /// <summary>
        /// Transitions for a table that still has valid dishes: only-covers, coffee, preorder and
        /// too-long become PortatoPreconto; disabled becomes free. Any other state becomes preorder
        /// if the table has a reservation whose dataNotifica is already due, and occupied
        /// otherwise. An unknown table starts from free and so takes that last branch.
        /// </summary>
        private void SetStatoTavoloAutomaticoSeOccupato(int idTavolo)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                EnumStatoTavolo myStatoTavoloEnum = EnumStatoTavolo.Stato_libero;
                PIZ_tabTavoli tavolo = context.PIZ_tabTavoli.FirstOrDefault(y => y.idTavolo == idTavolo);
                if (tavolo != null)
                {
                    if (tavolo.stato != null)
                        myStatoTavoloEnum = (EnumStatoTavolo)tavolo.stato;
                }

                EnumStatoTavolo nuovoStatoTavolo;
                //Se è in stato SoloCoperti oppure ConsegnatoCaffè oppure Preordinato oppure DaPortarePreconto
                switch (myStatoTavoloEnum)
                {
                    case EnumStatoTavolo.Stato_HasSoloCoperti:
                    case EnumStatoTavolo.Stato_CaffeAlTavolo:
                    case EnumStatoTavolo.Stato_preordine:
                    case EnumStatoTavolo.Stato_TavoloTroppoOccupato:
                        nuovoStatoTavolo = EnumStatoTavolo.Stato_PortatoPreconto;
                        break;
                    case EnumStatoTavolo.Stato_disattivato:
                        nuovoStatoTavolo = EnumStatoTavolo.Stato_libero;
                        break;
                    default:
                        var prenotazioneOraria = (from p in context.PIZ_tabPrenotazioni
                                                  where p.dataNotifica <= DateTime.Now && p.idTavolo == idTavolo
                                                  select p).FirstOrDefault();

                        nuovoStatoTavolo = (prenotazioneOraria != null)
                                               ? EnumStatoTavolo.Stato_preordine
                                               : EnumStatoTavolo.Stato_occupato;
                        break;
                }

                // The stored procedure reports problems through the errore output. A non-empty
                // text raises FwkException, but this catch discards it together with any other
                // exception, so callers never see a failed state change.
                try
                {
                    ObjectParameter EsameCosto = new ObjectParameter("errore", typeof(string));
                    context.SetStatoTavolo(idTavolo, (int?)nuovoStatoTavolo, EsameCosto);
                    if (EsameCosto.Value.ToString() != "")
                        throw new FwkException(EsameCosto.Value.ToString());
                }
                catch (Exception)
                {
                    //gestito dalla proc sql
                }
            }
        }
        /// <summary>
        /// Transitions for a table with no valid dishes: occupied, double and double-occupied
        /// become disabled; PortatoPreconto becomes free. Any other state becomes preorder if a
        /// reservation for the table is already due, and free otherwise.
        /// </summary>
        private void SetStatoTavoloAutomaticoSeLibero(int idTavolo)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                EnumStatoTavolo myStatoTavoloEnum = EnumStatoTavolo.Stato_libero;
                PIZ_tabTavoli tavolo = context.PIZ_tabTavoli.FirstOrDefault(y => y.idTavolo == idTavolo);
                if (tavolo != null)
                {
                    if (tavolo.stato != null)
                        myStatoTavoloEnum = (EnumStatoTavolo)tavolo.stato; //presumo il caso in cui arrivi stato null
                }

                EnumStatoTavolo nuovoStatoTavolo;
                bool isPrenotazioneOpenScaduta;
                //Se è in stato ConConto 
                switch (myStatoTavoloEnum)
                {
                    case EnumStatoTavolo.Stato_occupato:
                    case EnumStatoTavolo.Stato_doppio:
                    case EnumStatoTavolo.Stato_doppio_occupato:
                        nuovoStatoTavolo = EnumStatoTavolo.Stato_disattivato;
                        break;
                    case EnumStatoTavolo.Stato_PortatoPreconto:
                        nuovoStatoTavolo = EnumStatoTavolo.Stato_libero;
                        break;
                    default:
                        //Se esista o no una prenotazione c'è da vedere se è in servizio (siamo certi dal pattern rilevato che sia Libera o Prenotata)
                        //altrimenti sarà libera liscia o se compresa tra +1:30 e +1:45 diventa Preordinato

                        var prenotazioneOpenScaduta = (from p in context.PIZ_tabPrenotazioni
                                                       where p.dataNotifica <= DateTime.Now && p.idTavolo == idTavolo
                                                       select p).FirstOrDefault();

                        // Only the existence of a due reservation matters; the row itself is never
                        // read.
                        isPrenotazioneOpenScaduta = prenotazioneOpenScaduta != null;

                        nuovoStatoTavolo = (isPrenotazioneOpenScaduta)
                                               ? EnumStatoTavolo.Stato_preordine
                                               : EnumStatoTavolo.Stato_libero;
                        break;
                }

                // Same error handling as the occupied path: the procedure's error text and any
                // other exception are swallowed here.
                try
                {
                    ObjectParameter EsameCosto = new ObjectParameter("errore", typeof(string));
                    context.SetStatoTavolo(idTavolo, (int?)nuovoStatoTavolo, EsameCosto);
                    if (EsameCosto.Value.ToString() != "")
                        throw new FwkException(EsameCosto.Value.ToString());
                }
                catch (Exception)
                {
                    //gestito dalla proc sql
                }
            }
        }

        /// <summary>
        /// Casts idStato straight to EnumStatoTavolo. A null Priorita or colore becomes 0, so
        /// entries without a priority sort as importance 0 in the DTO.
        /// </summary>
        private void CopiaValoriTraStatiTavolo(PIZ_tabColoreStatiTavolo origine, DTOTipoStatoTavolo destinazione)
        {
            destinazione.Id = (EnumStatoTavolo)origine.idStato;
            destinazione.Descrizione = origine.Descrizione;
            destinazione.GradoDiImportanza = origine.Priorita != null ? (int)origine.Priorita : 0;
            destinazione.BackColor = origine.colore != null ? (int)origine.colore : 0;
        }

    }
}
