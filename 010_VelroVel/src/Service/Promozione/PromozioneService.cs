/*
 * Reads promotion definitions and decides which promotions apply to an order. The read path builds
 * a header, its characteristics, and its groups with their details from the PIZ_Promo tables,
 * using a fresh context per call. CaricaPromozioniAttive filters promotions against the order's
 * date, client category, register, zone and current store in one query, then runs each match
 * through the remaining rule checks in memory, keeping one entry per header. The applied-promotion
 * records written by SalvaPromoApplicazioni, checked by PromoGiaApplicata and cleared by
 * CancellaPromoApplicazioni share PIZ_Promo_Applicazioni, whose applied rows also feed the usage
 * limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using VelroVel.ORM;
using VelroVel.DTO;
using VelroVel.DTO.Promozione;
using VelroVel.Service.Promozione;
using Newtonsoft.Json;
using log4net;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service.Promozione
{
    /// <summary>
    /// Promotion service built on the generic BaseService; its DTO mapping overrides throw, so
    /// every mapping here is written out field by field.
    /// </summary>
    public class PromozioneService : BaseService<DTOPromo_Testata, PIZ_Promo_Testate, GenericContext>, IPromozioneService
    {
        VariazioneService _variazioneService { get; set; }
        PietanzaService _pietanzaService { get; set; }
        /// <summary>
        /// Supplies IdMagazzinoCorrente, which limits both the characteristics query and the client
        /// order-history lookup in CaricaPromozioniAttive to the current store.
        /// </summary>
        private OptionManagerService _optionManagerService { get; set; }
        /// <summary>
        /// Each helper service is built with the same option identifier as the base class, so all
        /// of them read the same option set.
        /// </summary>
        public PromozioneService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier) 
        {
            this._optionManagerService = new OptionManagerService(optionManagerIdentifier);
            this._pietanzaService = new PietanzaService(optionManagerIdentifier);       
            this._variazioneService = new VariazioneService(optionManagerIdentifier);
        }
        #region CRUD

        public List<DTOPromo_Testata> GetAll()
        {
            using (var db = GetVelroVelModelContext())
            {
                // Only the IDs are loaded here; each full header is then rebuilt through GetById,
                // which issues its own queries per header.
                var listaIdTestata = db.PIZ_Promo_Testate.Select(x => x.ID).ToList().Distinct();
                return listaIdTestata.Cast<int>().ToList().Select(idTestata =>
                {
                    // GetById never returns null, so the resulting list has one DTO per distinct
                    // header ID.
                    return GetById(idTestata);
                }).ToList();
            }
        }

        public DTOPromo_Testata GetById(int id)
        {
            using (var db = GetVelroVelModelContext())
            {
                // When no header has this ID, FirstOrDefault yields null and LoadDtoPromozione
                // returns an empty DTO with default values rather than null.
                return LoadDtoPromozione(db.PIZ_Promo_Testate.Where(x => x.ID == id).FirstOrDefault());
            }
        }

        /// <summary>
        /// Maps one header row to its DTO tree. It uses its own context, separate from the
        /// caller's. A null header skips all mapping and produces a blank DTO.
        /// </summary>
        private DTOPromo_Testata LoadDtoPromozione(PIZ_Promo_Testate testa)
        {
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                try
                {
                    DTOPromo_Testata promoTesta = new DTOPromo_Testata();
                    if (testa != null)
                    {
                        promoTesta.ID = testa.ID;
                        // Nullable header columns are replaced with defaults (empty text,
                        // DateTime.MinValue, priority 0), so callers never see nulls in these four
                        // fields.
                        promoTesta.Descrizione = testa.Descrizione ?? "";
                        promoTesta.DataCreaz = testa.DataCreaz ?? DateTime.MinValue;
                        promoTesta.DataAgg = testa.DataAgg ?? DateTime.MinValue;
                        promoTesta.Priorita = testa.Priorita ?? 0;

                        // Characteristics are ordered by idMagazzino, so the store-independent
                        // rows with -1 come before store-specific ones.
                        var listaCaratteristiche = db.PIZ_Promo_Caratteristiche.Where(x => x.idTestata == testa.ID).OrderBy(y => y.idMagazzino).ToList();
                        foreach (PIZ_Promo_Caratteristiche car in listaCaratteristiche)
                        {
                            DTOPromo_Caratteristica promoCar = new DTOPromo_Caratteristica();
                            promoCar.ID = car.ID;
                            promoCar.idMagazzino = car.idMagazzino;
                            promoCar.ValidaDal = car.ValidaDal;
                            promoCar.ValidaAl = car.ValidaAl;
                            promoCar.ValidaDalle = car.ValidaDalle;
                            promoCar.ValidaAlle = car.ValidaAlle;
                            promoCar.ValidaNeiGiorni = car.ValidaNeiGiorni;
                            promoCar.DataCreaz = car.DataCreaz;
                            promoCar.DataAgg = car.DataAgg;
                            promoCar.Zone = car.Zone;
                            promoCar.TipiCliente = car.TipiCliente;
                            promoCar.SoloPrimoOrdine = car.SoloPrimoOrdine;
                            promoCar.SenzaConferma = car.SenzaConferma;
                            promoCar.EscludiFeste = car.EscludiFeste;                  
                            promoCar.NumApplicazioni = car.NumApplicazioni;
                            promoCar.DaNumChiamata = car.DaNumChiamata;
                            promoCar.ANumChiamata = car.ANumChiamata;
                            promoCar.IsAsporto = car.IsAsporto;
                            promoCar.IsBanco = car.IsBanco;
                            promoCar.IsDomicilio = car.IsDomicilio;
                            promoCar.IsOrdNormale = car.IsOrdNormale;
                            promoCar.IsOrdJustEat = car.IsOrdJustEat;
                            promoCar.IsOrdWeb = car.IsOrdWeb;
                            promoTesta.PromoCaratteristiche.Add(promoCar);
                        }


                        // GRUPPI
                        foreach (PIZ_Promo_Gruppi detGrp in db.PIZ_Promo_Gruppi.Where(x => x.idTestata == testa.ID).OrderBy(y => y.Priorita).ThenBy(y => y.Descrizione).ToList())
                        {
                            DTOPromo_Gruppo gruppo = new DTOPromo_Gruppo();
                            gruppo.ID = detGrp.ID;
                            gruppo.Descrizione = detGrp.Descrizione;
                            gruppo.Priorita = detGrp.Priorita;
                            gruppo.DataCreaz = detGrp.DataCreaz;
                            gruppo.DataAgg = detGrp.DataAgg;
                            gruppo.idTipoPromo = detGrp.idTipoPromo;

                            // DETTAGLI
                            foreach (PIZ_Promo_Dettagli det in db.PIZ_Promo_Dettagli.Where(x => x.idTestata == testa.ID && x.idGruppo == detGrp.ID).OrderBy(y => y.ID).ToList()) 
                            {
                                DTOPromo_Dettaglio dettaglio = new DTOPromo_Dettaglio();

                                dettaglio.ID = det.ID;
                                dettaglio.idCategoria = det.idCategoria;
                                dettaglio.idListino = det.idListino;
                                dettaglio.ImportoSconto = det.ImportoSconto;
                                dettaglio.DataCreaz = det.DataCreaz;
                                dettaglio.DataAgg = det.DataAgg;
                                dettaglio.PercentualeSconto = det.PercentualeSconto;
                                dettaglio.idPietanza = det.idPietanza;
                                dettaglio.idTipoPrezzoPietanza = det.idTipoPrezzoPietanza;
                                dettaglio.PrezzoPietanza = det.PrezzoPietanza;
                                dettaglio.idTipoPrezzoVariazione = det.idTipoPrezzoVariazione;
                                dettaglio.PrezzoVariazione = det.PrezzoVariazione;
                                dettaglio.idPietanzaMenu = det.idPietanzaMenu;
                                dettaglio.QtaOMult = det.QtaOMult;
                                dettaglio.ApplicaSuTotale = det.ApplicaSuTotale;
                                dettaglio.IncludiConsegna = det.IncludiConsegna ?? false;
                                dettaglio.QtaOmaggio = det.QtaOmaggio;
                                dettaglio.idCategoriaOmaggio = det.idCategoriaOmaggio;
                                dettaglio.idPietanzaOmaggio = det.idPietanzaOmaggio;
                                dettaglio.idGruppoCategoria = det.idGruppoCategoria;

                                // The threshold is copied only when positive, so a zero or null
                                // threshold leaves the DTO default in place.
                                if (det.ImportoSoglia > 0)
                                    dettaglio.ImportoSoglia = (double)det.ImportoSoglia;
                                dettaglio.IsOmaggioSeMancaPietanza = det.IsOmaggioSeMancaPietanza ?? false;

                                // The entity column IsQtaSogliaUnatantum feeds the DTO property
                                // IsQtaUnatantum; a null column becomes false.
                                dettaglio.IsQtaUnatantum = det.IsQtaSogliaUnatantum ?? false;

                                gruppo.PromoDettagli.Add(dettaglio);
                            }
                            promoTesta.PromoGruppi.Add(gruppo);
                        }
                    }  
                    return promoTesta;
                } 
                catch (Exception x)
                {
                    db.Dispose();
                    GlobalSettings.Log.Error(x);
                    // Any failure while mapping is logged, then rethrown as FwkException with code
                    // -145 and the original message.
                    throw new FwkException("Errore durante il metodo di GET DTOPromo_Testata, err: " + x.Message + ")", -145);
                }
            }
        }
        #endregion
        #region on/off
        public int? Insert(DTOPromo_Testata dtoEntity)
        {            
            // Serialises the incoming DTO into the info log and returns 1. Nothing is written to
            // the database.
            GlobalSettings.Log.Info("Promozione-Service-Insert- JSON: " + JsonConvert.SerializeObject(dtoEntity));
            return 1;
        }
        public void Remove(int id)
        {
            // Records the requested ID in the info log only; no row is removed.
            GlobalSettings.Log.Info(string.Format("Promozione-Service-Remove- ID {0}", id));
        }

        public void Update(DTOPromo_Testata dtoEntity)
        {
            // Logs the DTO as JSON only; the stored promotion is left unchanged.
            GlobalSettings.Log.Info("Promozione-Service-Update- JSON: " + JsonConvert.SerializeObject(dtoEntity));
        }
#endregion
        #region Non implementate
        /// <summary>
        /// Throws on every call; headers are mapped by hand in LoadDtoPromozione instead.
        /// </summary>
        public override void FillDBfromDTO(DTOPromo_Testata source, PIZ_Promo_Testate destination)
        {
            throw new NotSupportedException();
        }

        public override bool FillDTOfromDB(PIZ_Promo_Testate source, DTOPromo_Testata destination)
        {
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Returns the promotions that pass every rule for this order, client and register. The
        /// order follows the query's sort, with each header listed once. A promotion is dropped by
        /// returning early from the ForEach lambda as soon as one rule fails. Only headers with at
        /// least one group of idTipoPromo 3 can be returned.
        /// </summary>
        public List<DTOPromo_Testata> CaricaPromozioniAttive(DTOComanda comandaAtt, int idCliente, int idCassa)       
        {
            List<DTOPromo_Testata> listaTest = new List<DTOPromo_Testata>();



            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                // The reference time defaults to now. It is used unchanged only when the order has
                // no detail rows.
                DateTime dataValidita = DateTime.Now;

                // Only the first detail row is read, since the loop always breaks after one pass.
                // Its DataAgg becomes the reference time, unless the order is a counter order with
                // a pickup or home delivery scheduled from today on, in which case the delivery
                // time is used.
                foreach (var dettaglio in comandaAtt.DTOComandaDettagli)
                {
                    dataValidita = dettaglio.DataAgg;
                    if (comandaAtt.TipoComanda == EnumTipoComanda.Banco && comandaAtt.DatiAsporto != null && (comandaAtt.DatiAsporto.TipoConsegna == EnumTipoConsegna.RitiraCliente || comandaAtt.DatiAsporto.TipoConsegna == EnumTipoConsegna.Domicilio) && comandaAtt.DatiAsporto.OraConsegna >= DateTime.Today)
                    {
                        //CONSEGNA FUTURA
                        dataValidita = comandaAtt.DatiAsporto.OraConsegna;
                    }
                    break;
                }
                // A client without an activity category, or an unknown client ID, gets -1. That
                // value matches a non-empty TipiCliente list only if the list contains -1.
                var idCliCat = db.tabClienti.Where(x => x.IdCLiente == idCliente).Select(y => y.idCategoriaAttivita).FirstOrDefault();
                if (!idCliCat.HasValue)
                    idCliCat = -1;

                // The ID is wrapped in commas so Contains matches whole tokens. For example,
                // TipiCliente "2,12" becomes ",2,12,". It contains ",2," but not ",1,", so
                // category 1 does not match through "12".
                string strTipoCli = "," + idCliCat.ToString() + ",";
                string strIdCassa = "," + idCassa.ToString() + ",";
                int idZona = -1;

                if (comandaAtt.DatiAsporto != null)
                {
                    if (comandaAtt.DatiAsporto.IdZona.HasValue)
                        idZona = comandaAtt.DatiAsporto.IdZona.Value;
                }

                // With no delivery data or no zone, the zone is -1. A promotion with a non-empty
                // Zone list therefore matches only if that list contains -1.
                string strIdZona = "," + idZona.ToString() + ",";

                db.PIZ_Promo_Testate
                         .Join(db.PIZ_Promo_Caratteristiche, tes => tes.ID, car => car.idTestata, (tes, car) => new { tes, car })
                         .Where(x => x.car.ValidaDal <= dataValidita &&
                            DbFunctions.AddDays(x.car.ValidaAl, 1) >= dataValidita &&
                            (x.car.TipiCliente == null || x.car.TipiCliente.Equals("") == true || (("," + x.car.TipiCliente + ",").Contains(strTipoCli))) &&
                            ( x.car.Casse == null || x.car.Casse.Equals("") == true || ("," + x.car.Casse + ",").Contains(strIdCassa)) &&
                            ( x.car.Zone == null || x.car.Zone.Equals("") == true || ("," + x.car.Zone + ",").Contains(strIdZona)) &&
                            (x.car.idMagazzino == this._optionManagerService.IdMagazzinoCorrente.OptionValue || x.car.idMagazzino == -1))
                         .OrderByDescending(x => x.car.Priorita)
                         .ThenByDescending(x => x.car.isBloccaPromoSuccessive)
                         .ThenByDescending(x => x.car.idMagazzino)
                         .ToList()
                         .ForEach(y =>
                         {
                             // A header with no group of idTipoPromo 3 is skipped before any other
                             // check.
                             var listaGruppi = db.PIZ_Promo_Gruppi.Where(x => x.idTestata == y.tes.ID && x.idTipoPromo == 3 /*SC fedeltà */).OrderBy(g => g.Priorita).ToList();
                             if (listaGruppi.Count == 0)
                                 return;

                             // Converts DayOfWeek, which starts at Sunday 0, to Monday 0 through
                             // Sunday 6. The decrement runs on every path, not only after the
                             // Sunday fix. For example, Wednesday 3 becomes 2, and Sunday 0
                             // becomes 7 and then 6.
                             var weekDay = (int)dataValidita.DayOfWeek;
                             if (weekDay == 0)
                                 weekDay = 7; weekDay -= 1;
                             DateTime minOra, maxOra;
                             bool isInFeascia = false;
                             // A time slot matches when the reference time falls between its start
                             // and its start plus DurataMinuti, both ends included. For example, a
                             // 19:00 start with 120 minutes covers 19:00 to 21:00. If the
                             // characteristic has no slot for this weekday, the flag stays false
                             // and the promotion is dropped.
                             foreach (var k in db.PIZ_Promo_FasceOrarie.Where(k => k.idPromo == y.tes.ID && k.idCaratteristicaPromo == y.car.ID && k.Giorno == weekDay))
                             {
                                 minOra = dataValidita.Date.Add(new TimeSpan(k.OraInizio.Hour, k.OraInizio.Minute, 0));
                                 maxOra = minOra.AddMinutes(k.DurataMinuti);
                                 if (minOra <= dataValidita && dataValidita <= maxOra)
                                 {
                                     isInFeascia = true;
                                 }
                             }

                             // The promotion continues only when it is inside a slot and either
                             // EscludiFeste is off or the reference date is not a holiday
                             // according to DataFestiva.
                             if (!(isInFeascia == true && (y.car.EscludiFeste.Value != true || !DataFestiva(dataValidita))))
                             {
                                 return;
                             }

                             // controlla se è "Solo Primo Ordine" e in tal caso conta i precedenti ordini
                             if (y.car.SoloPrimoOrdine.Value == true)
                             {                               
                                 bool temp = true;
                                 // Any history row for this client in the current store with more
                                 // than zero orders marks the client as returning, and the
                                 // first-order-only promotion is dropped.
                                 foreach (var k in db.tabDatiStoricoCliente.Where(x => x.IdCliente == idCliente && x.IdMagazzino == this._optionManagerService.IdMagazzinoCorrente.OptionValue))
                                 {
                                     if (k.NumeroOrdini != null)
                                     {
                                         if (k.NumeroOrdini > 0)
                                         {
                                             temp = false;
                                         }
                                     }
                                 }
                                 if (temp == false)
                                 {
                                     return;
                                 }
                             }

                             if (y.car.ValidaDal != null && y.car.ValidaAl != null)
                             {
                                 #region PROMO CON DATE DA/A
                                 DateTime dataIn = y.car.ValidaDal.Value;
                                 // The end bound is the day after ValidaAl at midnight, compared
                                 // inclusively. Usage is therefore counted over the whole validity
                                 // period, including its last day.
                                 DateTime dataFin = y.car.ValidaAl.Value.Date.AddDays(1);

                                 if (y.car.NumApplicazioni > 0)
                                 {
                                     // controllo numero limite di applicazioni della promozione
                                     var lstCarrello = db.PIZ_Promo_Applicazioni.Where(x => x.idPromo == y.tes.ID && x.DataAgg >= dataIn && x.DataAgg <= dataFin && x.idCliente == idCliente && x.isApplicata == true).Select(x => x.idComanda).Distinct().ToList();

                                     int qtaAppli = 0;
                                     // Each distinct comanda ID adds one for each of
                                     // PIZ_tabComandeBackup and PIZ_tabComande in which it is
                                     // found. An ID found in neither table adds nothing.
                                     foreach (int app in lstCarrello)
                                     {
                                         if (db.PIZ_tabComandeBackup.Where(x => x.idComanda == app).Count() > 0)
                                             qtaAppli++;
                                         if (db.PIZ_tabComande.Where(x => x.idComanda == app).Count() > 0)
                                             qtaAppli++;
                                     }
                                     if (qtaAppli >= y.car.NumApplicazioni)
                                     {
                                         // skippo perchè la promo ha già raggiunto il limite massimo di applicazioni                                  
                                         return;
                                     }
                                 }
                                 #endregion
                             }
                             // The daily window runs from today at midnight to tomorrow at
                             // midnight. It uses the current date, not the reference time, so a
                             // future-delivery order is counted against today's usage.
                             DateTime dataIni = DateTime.Today;
                             DateTime dataFine = DateTime.Today.AddDays(1);

                             if (y.car.NumApplicazioniGiorno > 0)
                             {
                                 // controllo limite numero di applicazioni in una giornata
                                 var lstCarrello = db.PIZ_Promo_Applicazioni.Where(x => x.idPromo == y.tes.ID && x.DataAgg >= dataIni && x.DataAgg <= dataFine && x.idCliente == idCliente && x.isApplicata == true).Select(x => x.idComanda).Distinct().ToList();

                                 int qtaAppli = 0;
                                 foreach (int app in lstCarrello)
                                 {
                                     if (db.PIZ_tabComandeBackup.Where(x => x.idComanda == app).Count() > 0)
                                         qtaAppli++;
                                     if (db.PIZ_tabComande.Where(x => x.idComanda == app).Count() > 0)
                                         qtaAppli++;
                                 }
                                 if (qtaAppli >= y.car.NumApplicazioniGiorno)
                                 {
                                     // skippo perchè la promo ha già raggiunto il limite massimo di applicazioni                                  
                                     return;
                                 }
                             }
                             if (y.car.isApplicaSoloFidelity != null)
                             {
                                 // controllo se la promo si applica solo in caso di cliente fidelity
                                 if (y.car.isApplicaSoloFidelity.Value == true)
                                 {
                                     // controllo se si tratta di cliente fidelity
                                     if (comandaAtt.FidelityCard == null || comandaAtt.FidelityCard.Id <= 0)
                                     {
                                         // skippo perchè il cliente non è fidelity
                                         return;
                                     }
                                 }
                             }
                             // This block runs only when the characteristic restricts delivery
                             // type. The delivery data is then required and its TipoConsegna must
                             // match one of the set flags. For example, a Domicilio order against
                             // a promotion with only IsAsporto set clears applica and the
                             // promotion is dropped.
                             if (y.car.IsAsporto.Value == true || y.car.IsBanco.Value == true || y.car.IsDomicilio.Value == true)
                             {
                                 //controllo per applicazione promo solo per origine e tipo di consegna
                                 bool applica = true;
                                 //controllo solo per asporto, o banco o domicilio
                                 if (comandaAtt.TipoComanda != EnumTipoComanda.Banco || (y.car.IsBanco.Value != true || comandaAtt.DatiAsporto != null)) //cioè o non è da banco, o la promo non è da banco, oppure c'è l'asporto
                                 {
                                     if (comandaAtt.DatiAsporto == null)
                                     {
                                         //skippo perchè non è definito il tipo di consegna
                                         return;
                                     }
                                     switch (comandaAtt.DatiAsporto.TipoConsegna)
                                     {
                                         case EnumTipoConsegna.ConsumaAlBanco:
                                             if (y.car.IsBanco.Value != true)
                                                 applica = false;
                                             break;
                                         case EnumTipoConsegna.Domicilio:
                                             if (y.car.IsDomicilio.Value != true)
                                                 applica = false;
                                             break;
                                         case EnumTipoConsegna.RitiraCliente:
                                             if (y.car.IsAsporto.Value != true)
                                                 applica = false;
                                             break;
                                         // Any delivery type outside the three handled ones
                                         // rejects a type-restricted promotion.
                                         default:
                                             applica = false;
                                             break;
                                     }
                                 }
                                 if (applica == false)
                                 {
                                     //skippo perchè non è la giusta consegna
                                     return;
                                 }

                             }
                             // When any ordering-channel flag is set, the order must carry
                             // delivery data. Each OrigineConsegna value maps to exactly one of
                             // the three IsOrd flags, and an origin without a mapping rejects the
                             // promotion.
                             if (y.car.IsOrdNormale.Value == true || y.car.IsOrdWeb.Value == true || y.car.IsOrdJustEat.Value == true)
                             {
                                 //controllo per applicazione promo solo per origine e tipo di consegna
                                 bool applica = true;
                                 if (comandaAtt.DatiAsporto == null)
                                 {
                                     //skippo perchè non è definito il tipo e l'origine di consegna
                                     return;
                                 }

                                 switch (comandaAtt.DatiAsporto.OrigineConsegna)
                                 {
                                     case EnumOrigineConsegna.FrontendSpeedy:
                                     case EnumOrigineConsegna.Telefono:
                                         if (y.car.IsOrdNormale.Value != true)
                                             applica = false;
                                         break;
                                     case EnumOrigineConsegna.App:
                                     case EnumOrigineConsegna.Web:
                                         if (y.car.IsOrdWeb.Value != true)
                                             applica = false;
                                         break;
                                     case EnumOrigineConsegna.JustEat:                                        
                                         if (y.car.IsOrdJustEat.Value != true)
                                             applica = false;
                                         break;
                                     default:
                                         applica = false;
                                         break;
                                 }
                                 if (applica == false)
                                 {
                                     //skippo perchè non è la giusta consegna
                                     return;
                                 }

                             }
                             // An order without delivery data keeps a promotion only if the
                             // promotion has IsBanco set or Origini equal to "". A null Origini
                             // also differs from "" and leads to the promotion being dropped.
                             if (comandaAtt.DatiAsporto == null)
                                 if (y.car.IsBanco.Value != true && y.car.Origini != "")
                                     return;

                             // Same guard as the delivery-type block. A non-empty Origini list
                             // must contain the order's origin as an integer token.
                             if (comandaAtt.TipoComanda != EnumTipoComanda.Banco || (y.car.IsBanco.Value != true || comandaAtt.DatiAsporto != null)) //cioè o non è da banco, o la promo non è da banco, oppure c'è l'asporto
                             {

                                 if (y.car.Origini != null && y.car.Origini != "" && !this.VerificaOrigine(y.car.Origini, (int)comandaAtt.DatiAsporto.OrigineConsegna))
                                 {
                                     // skippo perchè non non è ammessa con l'origine della comanda
                                     return;
                                 }


                             }
                             // The call-count range applies only when both bounds are positive.
                             // Distinct calls from this client are counted over today's window. A
                             // count of zero passes. Otherwise the count must lie within the
                             // bounds, both ends included; for example, with 2 to 4, a count of 5
                             // is dropped and a count of 3 passes.
                             if (y.car.DaNumChiamata > 0 && y.car.ANumChiamata > 0)
                             {
                                 var conta = db.PIZ_tabChiamateRicevute.Where(x => x.idCliente == idCliente && x.Ora >= dataIni && x.Ora <= dataFine).Select(x => x.id).Distinct().Count();
                                 if (conta > 0)
                                 {
                                     if (conta < y.car.DaNumChiamata)
                                     {
                                         // skippo perchè non ha i numeri di chiamata per questa promo
                                         return;
                                     }
                                     if (conta > y.car.ANumChiamata)
                                     {
                                         // skippo perchè non ha i numeri di chiamata per questa promo
                                         return;
                                     }
                                 }
                             }

                             bool testaInserita = true;
                             // A header already in the result is not added again, so a later
                             // characteristic of the same header cannot replace the flags taken
                             // from an earlier one.
                             foreach (DTOPromo_Testata testa in listaTest)
                             {
                                 if (testa.ID == y.tes.ID)
                                 {
                                     testaInserita = false;
                                 }
                             }

                             if (testaInserita == true)
                             {
                                 var temp = new DTOPromo_Testata();
                                 temp.ID = y.tes.ID;
                                 temp.Priorita = y.tes.Priorita;
                                 temp.Descrizione = y.tes.Descrizione;
                                 temp.ApplicaSenzaConferma = y.car.SenzaConferma;   // true per lo SCONTO IN CONTANTI
                                 // Nullable characteristic flags default to false here, while
                                 // SenzaConferma is copied as it stands.
                                 temp.ApplicaSuRigheMenu = y.car.isApplicaRigheMenu ?? false;
                                 temp.BloccaPromoPrioritaInferiore = y.car.isBloccaPromoSuccessive ?? false;
                                 //aggiungo gruppi esistenti
                                 foreach (var gruppo in listaGruppi)
                                 {
                                     var tempG = new DTOPromo_Gruppo();
                                     tempG.ID = gruppo.ID;
                                     tempG.idTestata = gruppo.idTestata;
                                     tempG.idTipoPromo = gruppo.idTipoPromo;
                                     tempG.Descrizione = gruppo.Descrizione;
                                     tempG.Priorita = gruppo.Priorita;

                                     ///Carico dal db       
                                     foreach (var det in db.PIZ_Promo_Dettagli.Where(x => x.idTestata == y.tes.ID && x.idGruppo == gruppo.ID).ToList())
                                     {
                                         var tempD = new DTOPromo_Dettaglio();
                                         tempD.ID = det.ID;
                                         tempD.idGruppo = det.idGruppo;
                                         tempD.idGruppoCategoria = det.idGruppoCategoria;

                                         tempD.idPagamento = det.IdPagamento;
                                         tempD.idCategoria = det.idCategoria;
                                         tempD.idPietanza = det.idPietanza;
                                         tempD.Barcode = det.Barcode;
                                         // As in LoadDtoPromozione, the threshold is copied only
                                         // when it is greater than zero.
                                         if (det.ImportoSoglia > 0)
                                             tempD.ImportoSoglia = (double)det.ImportoSoglia;
                                         tempD.ImportoSconto = det.ImportoSconto;
                                         // NEW PREZZO PIETANZA
                                         tempD.PrezzoPietanza = det.PrezzoPietanza;

                                         tempD.PercentualeSconto = det.PercentualeSconto;
                                         tempD.QtaOMult = det.QtaOMult;
                                         if (det.IsQtaSogliaUnatantum != null)
                                             tempD.IsQtaUnatantum = det.IsQtaSogliaUnatantum.Value;
                                         else
                                             tempD.IsQtaUnatantum = false;
                                         tempD.ApplicaSuTotale = det.ApplicaSuTotale;
                                         // IncludiConsegna is read through .Value here, whereas
                                         // LoadDtoPromozione maps a null to false.
                                         tempD.IncludiConsegna = det.IncludiConsegna.Value;

                                         tempD.QtaOmaggio = det.QtaOmaggio;
                                         tempD.OmaggioSeStesso = det.isOmaggioSeStesso ?? false;
                                         tempD.idCategoriaOmaggio = det.idCategoriaOmaggio;
                                         tempD.idPietanzaOmaggio = det.idPietanzaOmaggio;
                                         tempD.OmaggioNoAggiunta = det.isOmaggioNoAggiunta ?? false;
                                         tempD.IsOmaggioSeMancaPietanza = det.IsOmaggioSeMancaPietanza ?? false;

                                         tempD.IsQtaEsatta = det.IsQtaSogliaEsatta ?? false;

                                         tempD.SeNonGiaInPromo = det.SeNonGiaInPromo ?? false;

                                         tempG.PromoDettagli.Add(tempD);
                                     }

                                     temp.PromoGruppi.Add(tempG);
                                 }


                               

                                 listaTest.Add(temp);
                             }
                         });
            }
            return listaTest;
        }




        public bool PromoGiaApplicata(int idComanda, int idPromo, int idGruppoPromo, int idDettaglioPromo, int idConto)
        {
            using (var db = GetVelroVelModelContext())           
            { 
                // Returns true when at least one applied record matches all five IDs. Records with
                // isApplicata false are ignored.
                return db.PIZ_Promo_Applicazioni.Where(z => z.idPromo == idPromo && z.idGruppoPromo == idGruppoPromo && z.idDettaglioPromo == idDettaglioPromo && z.idComanda == idComanda && z.isApplicata == true && z.idContoSeparato==idConto).Select(y => y.ID).Distinct().Count() > 0;
            }
        }

        public void CancellaPromoApplicazioni(int idComanda, int idConto)
        {
            using (VelroVelModelContext ctx = GetVelroVelModelContext())
            {
                // Deletes every record of the order for this account, whether applied or not.
                // Records whose idContoSeparato is zero or negative are also deleted whatever
                // idConto is, so they are cleared for any account.
                ctx.PIZ_Promo_Applicazioni.RemoveRange(ctx.PIZ_Promo_Applicazioni.Where(x => x.idComanda == idComanda && (x.idContoSeparato==idConto || x.idContoSeparato<=0)));
                ctx.SaveChanges();
            }
        }

        #region Create PromoApplicazioni
        public bool SalvaPromoApplicazioni(List<DTOPromo_Applicazione> lista)
        {
          // The context is created without a using block; the finally below disposes it after
          // saving.
          VelroVelModelContext db= GetVelroVelModelContext();
                    
            foreach (var myTabella in lista)
            {
                var temp = new PIZ_Promo_Applicazioni();
                // Each new row takes its ID from GetNewId before SaveChanges runs, one call per
                // row.
                temp.ID = db.GetNewId("dbo", "PIZ_Promo_Applicazioni", "ID");
                temp.idComanda = myTabella.idComanda;
                temp.idContoSeparato = myTabella.idContoSeparato;
                temp.Riga = myTabella.Riga;
                temp.idPromo = myTabella.idPromo;
                temp.idGruppoPromo = myTabella.idGruppoPromo;
                temp.idDettaglioPromo = myTabella.idDettaglioPromo;
                temp.OperazionePromo = (int)myTabella.OperazionePromo;
                temp.ValorePromo = myTabella.ValorePromo;
                temp.idCliente = myTabella.idCliente;
                temp.isSuRichiesta = myTabella.isSuRichiesta;
                // Rows always start as not applied. While isApplicata stays false they are ignored
                // by the usage limits and by PromoGiaApplicata.
                temp.isApplicata = false;
                temp.isEscludiConsegna = myTabella.isEscludiConsegna;
                temp.idPietanzaOmaggio = myTabella.idPietanzaOmaggio;
                temp.idCategoriaOmaggio = myTabella.idCategoriaOmaggio;
                temp.DataCreaz = DateTime.Now;
                temp.DataAgg = DateTime.Now;
                temp.idGruppoCategoria = myTabella.idGruppoCategoria;
                temp.IsQtaEsatta = myTabella.isQtaEsatta;
                temp.QtaSoglia = myTabella.qtaSoglia;
                temp.isFromPagamento = myTabella.isFromPagamento;
                temp.ImportoSoglia = myTabella.ImportoSoglia;
                temp.ObiettivoSoglia = myTabella.ObiettivoSoglia;
                temp.IdObiettivoSoglia = myTabella.IdObiettivoSoglia;
                temp.SeNonGiaInPromo = myTabella.SeNonGiaInPromo;
                temp.isApplicaRigheMenu = myTabella.isApplicaRigheMenu;
                temp.Barcode = myTabella.Barcode;
                temp.isOmaggioNoAggiunta = myTabella.isOmaggioNoAggiunta;
                    
                db.PIZ_Promo_Applicazioni.Add(temp);
            }
            try
            {
                // All rows are saved in one SaveChanges call. On failure the error is logged and
                // rethrown as FwkException with code -999. An empty list saves nothing and still
                // returns true.
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                GlobalSettings.Log.Error(ex);
                throw new FwkException("Errore durante SalvaPromoApplicazioni Save..." + ex.Message, -999);
            }
            finally
            {
                db.Dispose();
                db = null;
            }
            return true;
        }
        #endregion

        #region Custom Methods
        /// <summary>
        /// A list equal to "" accepts every zone. Otherwise the ID must equal one comma-separated
        /// token exactly, with no trimming, so "1, 2" does not match zone 2.
        /// </summary>
        private Boolean VerificaZone(string listaZone, int? idZona)
        {
            //restituisce true solo se l'idZona è in listaZone oppure se listazone è il valore ""
            if (listaZone == "")
                return true; //la promo è per tutte le zone 
            if (idZona == null)
                return false; //la promo è solo per determinate zone
            foreach (string id in listaZone.Split(','))
            {
                if (id == idZona.ToString())
                    return true;   // la promo è per le zone in cui è stata trovata quella in oggetto
            }
            return false; //caso limite: idZona non trovato all'interno della lista
        }

        /// <summary>
        /// Works like VerificaZone, matching the origin against the comma-separated tokens of
        /// listaOrigini; an empty list accepts every origin.
        /// </summary>
        private Boolean VerificaOrigine(string listaOrigini, int? idOrigine)
        {
            //restituisce true solo se l'idOrigine è in listaOrigini oppure se listaOrigini è il valore ""
            if (listaOrigini == "")
                return true; //la promo è per tutte le origini
            if (idOrigine == null)
                return false; //la promo è solo per determinate origini
            foreach (string id in listaOrigini.Split(','))
            {
                if (id == idOrigine.ToString())
                    return true;   // la promo è per le origini in cui è stata trovata quella in oggetto
            }
            return false; //caso limite: idOrigine non trovato all'interno della lista
        }

        /// <summary>
        /// Null or empty lists accept everyone. For each token, the client's activity category is
        /// fetched again in a new context, and a client without a category is rejected on the first
        /// token.
        /// </summary>
        private Boolean VerificaTipiCliente(string listaTipi, int? idCliente)
        {
            //restituisce true solo se l'idtipo è in listatipi oppure se listatipi è il valore ""
            if (listaTipi == null || listaTipi == "")
                return true; //la promo è per tutti i tipi cliente
            if (idCliente == null)
                return false; //la promo è solo per determinati tipi cliente
            foreach (string id in listaTipi.Split(','))
            {
                using (VelroVelModelContext db = GetVelroVelModelContext())
                {
                    var idCliCat = db.tabClienti.Where(x => x.IdCLiente == idCliente).Select(y => y.idCategoriaAttivita).FirstOrDefault();
                    if (idCliCat == null) 
                        return false;
                    if (id == idCliCat.ToString())
                        return true;   // la promo è per la categoria del cliente in oggetto
                }
            }
            return false; //caso limite: categoria del cliente non trovata all'interno della lista
        }

        /// <summary>
        /// Null or empty lists accept every register. A null or negative register ID is rejected
        /// before the tokens are compared.
        /// </summary>
        private Boolean VerificaCassa(string listaCasse, int? idCassa)
        {
            //restituisce true solo se idCassa è in listaCasse oppure se listaCasse è il valore ""
            if (listaCasse == null || listaCasse == "")
                return true; //la promo è per tutte le casse
            if (idCassa == null || idCassa < 0)
                return false; //la promo è solo per determinate casse
            foreach (string id in listaCasse.Split(','))
            {
                if (id == idCassa.ToString())
                    return true;   // la promo è per queste casse in cui è stata trovata la cassa in oggetto
            }
            return false; //caso limite: idCassa non trovato all'interno della lista
        }



        /// <summary>
        /// A date counts as a holiday when a row with IdTipoDato 0 falls on that exact day, or when
        /// a row with IdTipoDato 1 has a start and end range covering it, both ends included. Only
        /// the date part of the argument is compared.
        /// </summary>
        private bool DataFestiva(DateTime data)
        {
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                if (db.tabFestivita.Where(x=>x.DataFestivita == data.Date).Where(x=>x.IdTipoDato==0).Select(x=>x.ID).Distinct().Count() > 0)
                {
                    return true;
                }
                if (db.tabFestivita.Where(x => x.DataFestivita <= data.Date).Where(x => x.DataFineFestivita >= data.Date).Where(x => x.IdTipoDato == 1).Select(x => x.ID).Distinct().Count() > 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
