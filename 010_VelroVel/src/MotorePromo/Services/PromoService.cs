/*
 * Synchronizes promotion tables between the DD and POS databases, loads the promotions valid today
 * from the POS database, and applies them to a document's detail rows. AggiornaPromo syncs the
 * header, type, filter and warehouse tables and then each detail sync engine, raising
 * SincronizzataTabella after every step. LoadData must run before ApplicaPromo, because
 * ApplicaPromo walks ListaPromozioni, which only LoadData fills. LoadData also forwards each
 * loaded promotion's ApplicatoDettaglioPromo to this service's own event.
 */
using log4net;
using VelroVel.MotoreDocumenti.Factories;
using VelroVel.ORM;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using VelroVel.DTO;
using VelroVel.Service;
using VelroVel.TableSync;
using VelroVel.MotorePromo.Factories;
using VelroVel.MotorePromo.SyncTables;
using VelroVel.MotoreDocumenti.Services;
using LinqKit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.MotorePromo.Services
{
    public class PromoService : BaseDALService
    {
        /// <summary>
        /// Used by LoadData and ApplicaPromo. The sync methods take their own connection strings
        /// instead.
        /// </summary>
        string posConnString;
        /// <summary>
        /// Replaced with a new list on every LoadData call. Its order, by Priorita, is the order
        /// ApplicaPromo applies promotions in.
        /// </summary>
        List<SinglePromoService> ListaPromozioni;
        public event StepEvent SincronizzataTabella;
        public event StepEvent CaricataPromo;
        public event ApplicatoDettaglioPromoEvent ApplicatoDettaglioPromo;
        public PromoService(OptionManagerIdentifier optionManagerIdentifier, string posConnectionString) : base(optionManagerIdentifier) { posConnString = posConnectionString; }
        public bool EsistonoPromoAggiornate(string _posConnString, string _DDConnString)
        {
            return true;
        }

        /// <summary>
        /// Runs SetPrezziRiordino on the header sync and then on every detail engine, all within a
        /// single DD context.
        /// </summary>
        public void AggiornaListinoRiordino(string _DDConnString)
        {
            using (VelroVelModelContext DDContext = VelroVelModelContext.Create(_DDConnString))
            {
                //syncro delle tabelle 
                new SyncTestatePromo().SetPrezziRiordino(DDContext);

                foreach (ITableSync engine in TestataPromoExtensions.GetSyncEngines())
                    engine.SetPrezziRiordino(DDContext);

            }

        }
        public void AggiornaPromo(string _posConnString, string _DDConnString)
        {
            IEnumerable<ITableSync> syncEngines = TestataPromoExtensions.GetSyncEngines();
            // Four fixed steps (PromoTipo, TestatePromo, PromoFiltri, PromoMagazzini) plus one per
            // engine. With 3 engines the total is 7, and numstep reports 1 through 7.
            int totalSteps = syncEngines.Count() + 4;
            int numstep = 0;
            using (VelroVelModelContext posContext = VelroVelModelContext.Create(_posConnString))
            {
                using (VelroVelModelContext DDContext = VelroVelModelContext.Create(_DDConnString))
                {
                    //syncro delle tabelle promo
                    new SyncTestatePromo.SyncPromoTipo().SyncTable(DDContext, posContext);
                    OnSincronizzataTabella(++numstep, totalSteps, "PromoTipo");
                    new SyncTestatePromo().SyncTable(DDContext, posContext);
                    OnSincronizzataTabella(++numstep, totalSteps, "TestatePromo");
                }


            }
            // New contexts are opened here, so the type and header syncs have finished and their
            // contexts are disposed before filters, warehouses and details are synced.
            using (VelroVelModelContext posContext = VelroVelModelContext.Create(_posConnString))
            {
                using (VelroVelModelContext DDContext = VelroVelModelContext.Create(_DDConnString))
                {
                    //syncro delle tabelle promo
                    new SyncTestatePromo.SyncPromoFiltri().SyncTable(DDContext, posContext);
                    OnSincronizzataTabella(++numstep, totalSteps, "PromoFiltri");
                    new SyncTestatePromo.SyncPromoMagazzini().SyncTable(DDContext, posContext);
                    OnSincronizzataTabella(++numstep, totalSteps, "PromoMagazzini");

                    //aggiorno le tabelle di dettaglio
                    foreach (ITableSync engine in syncEngines)
                    {
                        engine.SyncTable(DDContext, posContext);
                        OnSincronizzataTabella(++numstep, totalSteps, engine.GetType().Name);
                    }

                }
            }

        }
        /// <summary>
        /// Loads only promotions whose start and end dates, compared by day without time, include
        /// today (a missing date is no limit), ordered by Priorita.
        /// </summary>
        public void LoadData()
        {
            using (var context = VelroVelModelContext.Create(posConnString))
            {
                ListaPromozioni = new List<SinglePromoService>();
                // Ordering is applied before the date filter. Because time is truncated, a
                // promotion whose DataFine is today at 00:00 still counts as valid all day.
                var lista = context.tabTestatePromo.OrderBy(x => x.Priorita).Where(x => (x.DataInizio == null || EntityFunctions.TruncateTime(x.DataInizio) <=
                EntityFunctions.TruncateTime(DateTime.Now))
                && (x.DataFine == null || EntityFunctions.TruncateTime(x.DataFine) >=
                EntityFunctions.TruncateTime(DateTime.Now)))
                    .Select(x => new { x.IdPromo, x.Descrizione }).ToList();
                var done = 0;
                foreach (var tpromozione in lista)
                {
                    SinglePromoService promo = new SinglePromoService(OptionManagerIdentifier);
                    // Loads inside the same context, before it is disposed at the end of the using
                    // block.
                    promo.LoadData(tpromozione.IdPromo, context);
                    promo.ApplicatoDettaglioPromo += OnApplicatoDettaglioPromo;
                    // lista.Count is the maximum, so with 5 promotions the progress reports 1/5
                    // through 5/5.
                    OnCaricataPromo(++done, lista.Count, tpromozione.Descrizione);
                    ListaPromozioni.Add(promo);
                }
            }
        }

        public void ApplicaPromo(int idTestata, TipoRigaDocumento tipoRiga, bool isRicalcolo)
        {
            List<DTOQtaPromozionataMagazzino> listaAggiornamenti = new List<DTOQtaPromozionataMagazzino>();
            PromoQtaPerMagazzinoService QtaPerMagazzinoService = new PromoQtaPerMagazzinoService(OptionManagerIdentifier);
            using (VelroVelModelContext context = VelroVelModelContext.Create(posConnString))
            {
                
                var testata = context.tabTestate.FirstOrDefault(x => x.idTestata == idTestata);
                // Starts with no clauses. One OR clause is added for each promotion that is
                // recalculated on every application.
                ExpressionStarter<tabDettaglio> exp = PredicateBuilder.New<tabDettaglio>();
                // An unknown idTestata returns before anything is read or removed.
                if (testata == null)
                    return;
                IDettaglioDocumento serviceDettagli = DocumentFactory.GetServiceDettagli(context, tipoRiga, OptionManagerIdentifier);

                // Only promotions flagged RicalcolaAdOgniApplicazione are included. TipoPromo is
                // cast to int to match the idTipoPromoAttivata column, while TTipoPromo keeps the
                // enum for the quantity call.
                foreach (var promozioni in ListaPromozioni.SelectMany(x => x.Promozioni).Where(x => x.RicalcolaAdOgniApplicazione).Select(z => new { idPromo = z.idTestataPromo, TipoPromo = (int)z.TipoPromo.idTipoPromo, TTipoPromo = z.TipoPromo.idTipoPromo, z.CodicePaniere }))
                {
                    //carico le quantità che devo aggiornare per le promozioni
                    exp = exp
                        .Or(x => x.idPromoAttivata == promozioni.idPromo &&
                    x.idTipoPromoAttivata == promozioni.TipoPromo);
                    // Quantities are read before RimuoviPromozioniByCondition runs, while the rows
                    // still carry their promotion ids.
                    listaAggiornamenti.AddRange(serviceDettagli.GetQuantitaDaAggiornareByCondition(x => x.IdTestata == idTestata && x.idPromoAttivata == promozioni.idPromo &&
                    x.idTipoPromoAttivata == promozioni.TipoPromo, promozioni.idPromo, promozioni.CodicePaniere, promozioni.TTipoPromo));
                }

                // Matches rows of this document whose activated promotion equals any of the OR
                // clauses built above.
                ExpressionStarter<tabDettaglio> ext = PredicateBuilder.New<tabDettaglio>().And(x => x.IdTestata == idTestata).And(exp);
                serviceDettagli.RimuoviPromozioniByCondition(ext, false);
                List<DTOStrutturaAcquisizioneBarcode> articoliCarrello = serviceDettagli.GetDettagliPromozionabiliByIdTestata(testata.idTestata).ToList();
                // Returning here also skips SaveQueue, so quantities collected above are not
                // queued.
                if (!articoliCarrello.Any())
                    return;
                // Promotions are tried in Priorita order, and only those IsPromoValida accepts for
                // this header. articoliCarrello is passed by ref so each promotion can consume
                // items; the loop stops once none are left.
                foreach (var promo in ListaPromozioni.Where(t => t.IsPromoValida(testata, context)))
                {
                    promo.ApplicaPromo(testata, tipoRiga,context, ref articoliCarrello, listaAggiornamenti);
                    if (!articoliCarrello.Any())
                        break;
                }

                //se ho degli aggiornamenti da fare lo metto in table queue
                if (listaAggiornamenti.Any(x => Math.Abs(x.Quantita) > 0.00001))
                    QtaPerMagazzinoService.SaveQueue(listaAggiornamenti);
            }


        }

        /// <summary>
        /// The null-conditional invoke means raising with no subscribers does nothing. The method
        /// is virtual so subclasses can intercept progress.
        /// </summary>
        protected virtual void OnSincronizzataTabella(int numstep, int maxstep, string description)
        {
            SincronizzataTabella?.Invoke(numstep, maxstep, description);
        }

        protected virtual void OnCaricataPromo(int numstep, int maxstep, string description)
        {
            CaricataPromo?.Invoke(numstep, maxstep, description);
        }
        /// <summary>
        /// Re-raises the per-promotion event that LoadData subscribed on each SinglePromoService,
        /// passing every argument through unchanged.
        /// </summary>
        protected virtual void OnApplicatoDettaglioPromo(int idtestatapromo, string iddettagliopromo, double quantita, DTOOffertaPromozioneDettaglio det, DTOOffertaPromozione testata)
        {
            ApplicatoDettaglioPromo?.Invoke(idtestatapromo, iddettagliopromo, quantita, det, testata);
        }
    }
}
