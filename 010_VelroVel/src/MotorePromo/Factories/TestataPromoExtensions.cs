/*
 * Static helpers that tie each TipoPromo value to its table synchronizers and its promotion
 * engine, and that read, save and delete a promotion header together with its warehouse rows and
 * its filter rows in tabPromoApplicazione. GetDatiTestataPromo turns a tabTestatePromo row into a
 * DTOOffertaPromozione. SetDatiTestataPromo does the reverse: it creates the header when the id is
 * unknown, brings the warehouse and filter rows in line with the DTO lists, and then calls
 * SaveChanges once. DeleteTestataPromo asks each type's detail handler to delete, then marks
 * warehouses, filters and the header for deletion. GetSyncEngines, getPromoEngine and therefore
 * getpromoView throw NotImplementedException when they meet a TipoPromo value that has no case of
 * its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Linq.Expressions;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.MotorePromo.Services;
using VelroVel.TableSync;
using VelroVel.MotorePromo.SyncTables;

namespace VelroVel.MotorePromo.Factories
{
    public static class TestataPromoExtensions
    {

        #region Tabelle di sincronizzazione

        /// <summary>
        /// Ritorna una serie di oggetti che implementano ITableSync
        /// Tali oggetti vengono utilizzati da Major per installare un nuovo tipo di promo
        /// nelle aziende.
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<TableSync.ITableSync> GetSyncEngines()
        {
            // Enum.GetValues yields every value of TipoPromo, so the loop below sees each promo
            // type once, in the order of the underlying values.
            var tipipromo = ((TipoPromo[])Enum.GetValues(typeof(TipoPromo))).Cast<TipoPromo>();
            var result = new List<TableSync.ITableSync>();
            foreach (var tipopromo in tipipromo)
            {
                // Each case adds one synchronizer except PromoAScaglioni, which adds two, so a
                // full run returns one entry per enum value plus one.
                switch (tipopromo)
                {
                    case TipoPromo.UnoxP:
                        result.Add(new SyncTables.SynctabDettaglioPromoArticoli1xP());
                        break;
                    case TipoPromo.MixMatch:
                        result.Add(new SyncTables.SynctabDettaglioPromoArticoliMixMatch());
                        break;
                    case TipoPromo.NPerM:
                        result.Add(new SyncTables.SynctabDettaglioPromoArticoliNXM());
                        break;
                    case TipoPromo.PrendiNScontaXPerCento:
                        result.Add(new SyncTables.SynctabDettaglioPromoArticoliPrendiNScontoX());
                        break;
                    case TipoPromo.QPiu:
                        result.Add(new SyncTables.SyncTabdettaglioPromoArticoliQPiu());
                        break;
                    case TipoPromo.ScontoPercentuale:
                        result.Add(new SyncTables.SynctabDettaglioPromoArticoliScontoPercentuale());
                        break;
                    case TipoPromo.TaglioPrezzo:
                        result.Add(new SyncTables.SynctabDettaglioPromoArticoliPrezzoImposto());
                        break;
                    case TipoPromo.PromoSuNPezzi:
                        //Aggunta ndelle nuove tipologie promo includendo le tabelle 
                        result.Add(new SyncTables.SynctabDettaglioPromoSuNPezzi());
                        break;
                    case TipoPromo.PromoQPiuSuNPezzi:
                        //Aggunta ndelle nuove tipologie promo includendo le tabelle 
                        result.Add(new SyncTables.SynctabDettaglioPromoQpiuSuNPezzi());
                        break;
                    // This type needs two synchronizers, one for its detail rows and one for its
                    // brackets table, and both are added.
                    case TipoPromo.PromoAScaglioni:
                        result.Add(new SynctabDettaglioPromoAScaglioni());
                        result.Add(new SynctabDettaglioScaglioni());
                        break;
                    // Adding a value to TipoPromo without a case here makes the whole call fail,
                    // not just skip that type.
                    default:
                        throw new NotImplementedException("Deve essere implementato un nuovo sincronizzatore per la tabella della promo.la classe deve implementare BasePromoSync<T> ed estendere TestataPromoExtensions.GetSyncEngine");
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Ritorna il motore della promozione dato un IdTipoPromo
        /// e un OptionManagerIdentifier
        /// </summary>
        /// <returns></returns>
        public static BasePromoClass getPromoEngine(this TipoPromo idTipoPromo, OptionManagerIdentifier optionManagerIdentifier)
        {
            // Each branch returns a new engine whose TipoPromo DTO carries the same id that was
            // switched on, so the engine reports the type it was chosen for.
            switch (idTipoPromo)
            {
                case TipoPromo.MixMatch:
                    return new PromoMixMatch(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                case TipoPromo.NPerM:
                    return new PromoNperM(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                case TipoPromo.PrendiNScontaXPerCento:
                    return new PromoPrendiNScontaXPerCento(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                case TipoPromo.QPiu:
                    return new PromoQPiu(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                case TipoPromo.ScontoPercentuale:
                    return new PromoScontoPercentuale(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                case TipoPromo.TaglioPrezzo:
                    return new PromoTaglioPrezzo(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                case TipoPromo.UnoxP:
                    return new Promo1XP(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                case TipoPromo.PromoSuNPezzi:
                    return new PromoSuNPezzi(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                case TipoPromo.PromoQPiuSuNPezzi:
                    return new Service.Promozione.OffertaPromozione.Private.PromoQPiuNPezzi(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                case TipoPromo.PromoAScaglioni:
                    return new PromoAScaglioni(optionManagerIdentifier)
                    {
                        TipoPromo = new DTOTipoPromozioni()
                        {
                            idTipoPromo = idTipoPromo
                        }
                    };
                // getpromoView calls this for every enum value, so a missing case here also breaks
                // the view listing.
                default:
                    throw new NotImplementedException("E' necessario creare una classe derivata da BasePromoClass e estendere TestataPromoExtensions.getPromoEngine");
            }
        }

        /// <summary>
        /// Metodo privato per la lettura di una tabella di filtri
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>
        private static List<int> PopolaFiltro(IEnumerable<tabPromoApplicazione> tab, TipoFiltroPromozioni tipo)
        {
            // Collects ValoreFiltro of the rows whose tipoFiltro equals the given enum's integer
            // value, keeping order and duplicates; an empty source gives an empty list.
            List<int> FiltroTemporaneo = new List<int>();
            // tab is typed as IEnumerable, so when an IQueryable is passed in, the whole query
            // runs on each call and the tipoFiltro test happens in memory.
            foreach (var fil in tab.Where(x => x.tipoFiltro == (int)tipo))
            {
                FiltroTemporaneo.Add(fil.ValoreFiltro);
            }
            return FiltroTemporaneo;
        }


        /// <summary>
        /// Avvalora i campi della testata promozione
        /// </summary>
        /// <param name="context"></param>
        /// <param name="idtestata"></param>
        /// <returns></returns>
        public static DTOOffertaPromozione GetDatiTestataPromo(this VelroVelModelContext context, int idtestata)
        {
            //Testata dell'offerta trovata dall'identificativo
            tabTestatePromo testata = context.tabTestatePromo.FirstOrDefault(x => x.IdPromo == idtestata);
            // An unknown id yields null rather than an empty DTO, so callers must check for null.
            if (testata == null)
                return null;
            return context.GetTestataPromo(testata);
        }

        /// <summary>
        /// Avvalora i campi della testata promozione
        /// </summary>
        /// <param name="context"></param>
        /// <param name="testata"></param>
        /// <returns></returns>
        private static DTOOffertaPromozione GetTestataPromo(this VelroVelModelContext context, tabTestatePromo testata)
        {
            DTOOffertaPromozione result = new DTOOffertaPromozione();
            result.idTestataPromo = testata.IdPromo;
            result.DataInizio = testata.DataInizio;
            result.DataFine = testata.DataFine;
            result.OraInizio = testata.OraInizio;
            result.OraFine = testata.OraFine;
            result.DescrizionePromo = testata.Descrizione;
            result.MessaggioInformativo = testata.NotaMessaggioP1;
            result.MessaggioBloccante = testata.NotaMessaggioP3;
            // A null Priorita leaves the DTO's default value in place.
            if(testata.Priorita != null)
                result.Priorita = testata.Priorita.Value;
            // Day numbers follow the System.DayOfWeek numbering, with 0 for Sunday through 6 for
            // Saturday, matching the Contains checks in SetDatiTestataPromo.
            result.GiorniDellaSettimana = new List<int>();

            // The IsDefined guard keeps unknown state codes out of the DTO; in that case
            // StatoPromo keeps its default.
            if (Enum.IsDefined(typeof (StatoPromo), testata.idStatoPromo))
            {
                result.StatoPromo = (StatoPromo)testata.idStatoPromo;
            }

            // A null or undefined default type leaves TipoPromoDiDefault at its default value
            // instead of casting an out-of-range number.
            if (testata.TipoPromoDefault != null)
            {
                if (Enum.IsDefined(typeof (TipoPromo), testata.TipoPromoDefault.Value))
                {
                    result.TipoPromoDiDefault = (TipoPromo) testata.TipoPromoDefault.Value;
                }               
            }
            // A null day flag counts as not valid, so a header with all flags null gives an empty
            // GiorniDellaSettimana.
            if(testata.ValidoPerDomenica != null)  if(testata.ValidoPerDomenica.Value) result.GiorniDellaSettimana.Add(0);
            if(testata.ValidoPerLunedi != null)  if(testata.ValidoPerLunedi.Value)result.GiorniDellaSettimana.Add(1);
            if(testata.ValidoPerMartedi != null)  if(testata.ValidoPerMartedi.Value) result.GiorniDellaSettimana.Add(2);
            if(testata.ValidoPerMercoledi != null)  if(testata.ValidoPerMercoledi.Value) result.GiorniDellaSettimana.Add(3);
            if(testata.ValidoPerGiovedi != null)  if(testata.ValidoPerGiovedi.Value) result.GiorniDellaSettimana.Add(4);
            if(testata.ValidoPerVenerdi != null)  if(testata.ValidoPerVenerdi.Value) result.GiorniDellaSettimana.Add(5);
            if (testata.ValidoPerSabato != null)  if (testata.ValidoPerSabato.Value) result.GiorniDellaSettimana.Add(6);
            result.FiltroCategorieClienti = new List<int>();
            foreach (var fil in context.tabPromoApplicazione.Where(x => x.tipoFiltro == 3 && x.idPromo == testata.IdPromo))
            {
                result.FiltroCategorieClienti.Add(fil.ValoreFiltro);
            }
            result.Magazzini = new List<int>();
            foreach (var mag in testata.tabDettaglioPromoMagazzini)
            {
                // Warehouse rows with a null IdMagazzino are skipped.
                if (mag.IdMagazzino != null) result.Magazzini.Add(mag.IdMagazzino.Value);
            }                                 
            // This query is not run here; each PopolaFiltro call and the Any below run it against
            // the store.
            IQueryable<tabPromoApplicazione> filtri = context.tabPromoApplicazione.Where(x => x.idPromo == testata.IdPromo);
            result.FiltroClienti = new List<int>();
            result.FiltroFidelity = PopolaFiltro(filtri, TipoFiltroPromozioni.ModelloFidelity);
            result.FiltroListini = PopolaFiltro(filtri, TipoFiltroPromozioni.Listino);
            result.FiltroCategorieClienti = PopolaFiltro(filtri, TipoFiltroPromozioni.CategorieCliente);
            result.FiltroSettoriClienti = PopolaFiltro(filtri, TipoFiltroPromozioni.SettoriCliente);
            // SoloFidelizzati reads the raw tipoFiltro code 1 with a positive value;
            // SetDatiTestataPromo writes exactly such a row, with ValoreFiltro 1, when the flag is
            // set.
            result.SoloFidelizzati = filtri.Any(x => x.tipoFiltro == 1 && x.ValoreFiltro > 0);
            if (testata.Priorita != null)
            {
                result.Priorita = testata.Priorita.Value;
            }
            return result;
        }
        
        /// <summary>
        /// Salva la testata della promozione
        /// </summary>
        /// <param name="context"></param>
        /// <param name="idtestata"></param>
        /// <param name="datitestata"></param>
        /// <returns></returns>
        public static int SetDatiTestataPromo(this VelroVelModelContext context, int idtestata, DTOOffertaPromozione datitestata)
        {
            //Testata dell'offerta trovata dall'identificativo
            tabTestatePromo testata = context.tabTestatePromo.FirstOrDefault(x => x.IdPromo == idtestata);
            //Se la testata non esiste allora viene creata
            if (testata == null)
            {
                // A missing header is created rather than rejected, and idtestata is replaced by
                // the new key so that the later filter queries and the return value use it.
                testata = new tabTestatePromo();
                idtestata = context.GetNewId("due_prm", "tabTestatePromo", "idPromo");
                // The new entity is marked Added before its key is assigned; the key only has to
                // be set before SaveChanges.
                context.Entry(testata).State = System.Data.Entity.EntityState.Added;
                testata.IdPromo = idtestata;
            }
            testata.DataAgg = DateTime.Now;
            // Start dates on or before 1950-01-01 are stored as null; for example 1900-01-01 is
            // dropped, while 2024-03-01 is kept.
            if ((datitestata.DataInizio != null) && (datitestata.DataInizio.Value > new DateTime(1950, 1, 1)))
                testata.DataInizio = datitestata.DataInizio;
            else
                testata.DataInizio = null;

            // End dates on or after 2100-12-31 are stored as null, so only an end strictly before
            // that day is kept.
            if ((datitestata.DataFine != null) && (datitestata.DataFine.Value < new DateTime(2100, 12, 31)))
                testata.DataFine = datitestata.DataFine;
            else
                testata.DataFine = null;




            testata.OraInizio = datitestata.OraInizio;
            testata.OraFine = datitestata.OraFine;
            // The seven flags are rebuilt from the day list on every save, so a day missing from
            // the list becomes false, never null.
            testata.ValidoPerDomenica = datitestata.GiorniDellaSettimana.Contains(0);
            testata.ValidoPerLunedi = datitestata.GiorniDellaSettimana.Contains(1);
            testata.ValidoPerMartedi = datitestata.GiorniDellaSettimana.Contains(2);
            testata.ValidoPerMercoledi = datitestata.GiorniDellaSettimana.Contains(3);
            testata.ValidoPerGiovedi = datitestata.GiorniDellaSettimana.Contains(4);
            testata.ValidoPerVenerdi = datitestata.GiorniDellaSettimana.Contains(5);
            testata.ValidoPerSabato = datitestata.GiorniDellaSettimana.Contains(6);
            testata.Descrizione = datitestata.DescrizionePromo;
            // StatoPromo and TipoPromoDiDefault are always written as integers, so
            // TipoPromoDefault is never set to null here even though the reader accepts null.
            testata.idStatoPromo = (int)datitestata.StatoPromo;
            testata.TipoPromoDefault = (int)datitestata.TipoPromoDiDefault;
            // An empty message is stored as null, so the same case is saved the same way whether
            // the DTO held "" or null.
            testata.NotaMessaggioP1 = datitestata.MessaggioInformativo == string.Empty ? null : datitestata.MessaggioInformativo;
            testata.NotaMessaggioP3 = datitestata.MessaggioBloccante == string.Empty ? null : datitestata.MessaggioBloccante;
            //Sovrascrive i magazzini della promozione
            foreach (tabDettaglioPromoMagazzini mag in testata.tabDettaglioPromoMagazzini.ToList())
            {
                if (mag.IdMagazzino != null)
                {
                    // Rows whose warehouse is absent from the DTO list are deleted; rows with a
                    // null IdMagazzino are never touched.
                    if (!datitestata.Magazzini.Contains(mag.IdMagazzino.Value))
                    {
                        context.Entry(mag).State = System.Data.Entity.EntityState.Deleted;
                    }
                }
            }
            foreach (int idmag in datitestata.Magazzini)
            {
                // Only warehouses not already linked get a new row, so existing rows keep their
                // IDs; for example existing {1,2} and DTO {2,3} delete 1, keep 2 and add 3.
                if (!testata.tabDettaglioPromoMagazzini.Any(x => (x.IdMagazzino != null) && (x.IdMagazzino.Value == idmag)))
                {
                    tabDettaglioPromoMagazzini nuovomag = new tabDettaglioPromoMagazzini { IdMagazzino = idmag, IdPromo = testata.IdPromo };
                    context.Entry(nuovomag).State = System.Data.Entity.EntityState.Added;
                    nuovomag.ID = context.GetNewId("Due_prm", "tabDettaglioPromoMagazzini", "ID");
                }
            }
            // The flag is only ever set to true here; with an empty list it keeps whatever value
            // it had before.
            if (datitestata.Magazzini.Any())
            {
                testata.ValidoPerMagazzino = true;
            }
            // ordine di inserimento: fidelity, categorie clienti, settori clienti, listino

            SetFiltri(datitestata.FiltroFidelity, TipoFiltroPromozioni.ModelloFidelity, testata.IdPromo, context);
            // Each filter type is synchronized on its own, so rows of the other types and of the
            // raw code 1 are left alone.
            SetFiltri(datitestata.FiltroCategorieClienti, TipoFiltroPromozioni.CategorieCliente, testata.IdPromo, context);
            SetFiltri(datitestata.FiltroSettoriClienti, TipoFiltroPromozioni.SettoriCliente, testata.IdPromo, context);
            SetFiltri(datitestata.FiltroListini, TipoFiltroPromozioni.Listino, testata.IdPromo, context);

            // Uses idtestata, which for a new header was already replaced by the generated key, so
            // the row points at the right promotion.
            if (datitestata.SoloFidelizzati)
            {
                // This query reads the store, so it finds only rows already saved; at most one
                // code-1 row is added.
                if (!context.tabPromoApplicazione.Any(x => x.idPromo == idtestata && x.tipoFiltro == 1 ))
                {
                    tabPromoApplicazione valore = new tabPromoApplicazione { idPromo = idtestata, ValoreFiltro = 1, tipoFiltro = 1 };
                    context.Entry(valore).State = System.Data.Entity.EntityState.Added;
                }
            }
            else
            {
                // Clearing the flag removes every code-1 row of this promotion, whatever its
                // value.
                var val = context.tabPromoApplicazione.Where(x => x.idPromo == idtestata && x.tipoFiltro == 1);
                if (val.Any())
                {                    
                    context.tabPromoApplicazione.RemoveRange(val);
                }

            }

            testata.Priorita = datitestata.Priorita;
            testata.DataAgg = DateTime.Now;
            // All the Added and Deleted marks made above are written here in a single SaveChanges,
            // and the returned id is the generated one when the header was new.
            context.SaveChanges();
            return idtestata;
        }
        /// <summary>
        /// Metodo privato che salva un filtro
        /// </summary>
        /// <param name="FiltriLocali"></param>
        /// <param name="tipoFiltro"></param>
        /// <param name="idtestata"></param>
        /// <param name="context"></param>
        private static void SetFiltri(IEnumerable<int> FiltriLocali, TipoFiltroPromozioni tipoFiltro, int idtestata, VelroVelModelContext context)
        {
            // Duplicates are removed first; for example existing {2,5} with desired {5,7,7}
            // deletes 2, keeps 5 and adds 7 once. A null list makes Distinct throw
            // ArgumentNullException.
            FiltriLocali = FiltriLocali.Distinct();
            // The existing rows are loaded into a list once, so both loops compare against the
            // same snapshot.
            var Filtri = (context.tabPromoApplicazione.Where(x => x.idPromo == idtestata && x.tipoFiltro == (int)tipoFiltro).ToList());
            foreach (tabPromoApplicazione fil in Filtri)
            {
                if (!FiltriLocali.Contains(fil.ValoreFiltro))
                {
                    context.Entry(fil).State = System.Data.Entity.EntityState.Deleted;
                }
            }
            foreach (int fil in FiltriLocali)
            {
                // A value already stored for this type is kept as it is instead of being deleted
                // and added again.
                if (Filtri.All(x => x.ValoreFiltro != fil))
                {
                    tabPromoApplicazione valore = new tabPromoApplicazione { idPromo = idtestata, tipoFiltro = (int)tipoFiltro, ValoreFiltro = fil };
                    context.Entry(valore).State = System.Data.Entity.EntityState.Added;
                }
            }
        }



        /// <summary>
        /// Cancella una testata promo
        /// </summary>
        /// <param name="cntx"></param>
        /// <param name="idTestata"></param>
        public static void DeleteTestataPromo(this VelroVelModelContext cntx, int idTestata)
        {
            //Cancella i dettagli per ogni tipo di promozione
            foreach (TipoPromo tippromo in ((TipoPromo[])Enum.GetValues(typeof(TipoPromo))).Cast<TipoPromo>())
            {
                // Deletion is delegated to a detail handler for every promo type, whether or not
                // the promotion uses that type.
                DettaglioPromoFactory.Create(cntx, tippromo).DeleteDettagliPromo(idTestata);
            }
            //Cancella i magazzini della promo
            foreach (var magazzino in cntx.tabDettaglioPromoMagazzini.Where(x => x.IdPromo == idTestata))
            {
                cntx.Entry(magazzino).State = System.Data.Entity.EntityState.Deleted;
            }
            //Cancella i filtri di applicazione della promo.
            foreach (var flt in cntx.tabPromoApplicazione.Where(x => x.idPromo == idTestata))
            {
                cntx.Entry(flt).State = System.Data.Entity.EntityState.Deleted;
            }
            //Cancella la testata della promo.
            var tab = cntx.tabTestatePromo.FirstOrDefault(x => x.IdPromo == idTestata);
            // If the header does not exist, the warehouse and filter rows for that id are still
            // marked for deletion and saved.
            if (tab != null)
            {
                cntx.Entry(tab).State = System.Data.Entity.EntityState.Deleted;
            }

            // The warehouse, filter and header removals are only marked above and are written
            // together by this call.
            cntx.SaveChanges();
        }

        /// <summary>
        /// Questo métodoo di estensione ritorna tutte le promo serializzate in formato DTO
        /// </summary>
        /// <param name="ConnectionString"></param>
        /// <param name="idTestata"></param>
        /// <param name="optionManagerIdentifier"></param>
        /// <returns></returns>
        public static IEnumerable<DTOViewDettaglioPromo> getpromoView(string ConnectionString, int idTestata, OptionManagerIdentifier optionManagerIdentifier)
        {
            var resultcoll = new List<DTOViewDettaglioPromo>();
            // Builds a fresh engine for every promo type and appends its view rows for this
            // header, so the result mixes rows of all types in enum order.
            foreach (TipoPromo tp in (TipoPromo[])Enum.GetValues(typeof(TipoPromo)))
            {
                var tmppromo = getPromoEngine(tp, optionManagerIdentifier);
                resultcoll.AddRange(tmppromo.getView(idTestata, ConnectionString));
            }
            return resultcoll;
        }
    }
}
