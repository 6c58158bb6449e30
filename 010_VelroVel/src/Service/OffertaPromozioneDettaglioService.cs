/*
 * Wraps the promotion engine and the promotion data context behind one service. It reads, writes
 * and deletes promotion headers and their details, lists promotion types and states, and finds
 * other active headers that overlap a given detail. Detail operations get a DettaglioPromoFactory
 * for a TipoPromo, and several of them loop over every enum member, either merging the results or
 * stopping at the first match. Two PromoService instances are built lazily, one for syncing
 * point-of-sale and back-office data and one loaded with promotions for ApplicaPromo, and both
 * pass their progress and applied-detail notifications on through this class's events.
 */
namespace VelroVel.Service
{
    #region
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    using VelroVel.MotorePromo;
    using VelroVel.ORM;
    using System.Collections.Generic;
    using System.IO;
    using VelroVel.MotorePromo.Services;
    using VelroVel.DTO;
    using static VelroVel.DTO.EnumeratoriDTO;
    using VelroVel.MotorePromo.Factories;

    #endregion

    public class OffertaPromozioneDettaglioService : BaseDALService, IOffertaPromozioneDettaglioService
    {
        /// <summary>
        /// Backing field for the sync engine; it stays null until the service property is first
        /// read.
        /// </summary>
        PromoService _service = null;
        /// <summary>
        /// Builds the sync engine on first use and hooks its table-sync progress to Step and its
        /// applied-detail notice to ApplicatoDettaglioPromo, so callers only ever subscribe to this
        /// class.
        /// </summary>
        private PromoService service
        {
            get
            {
                if (_service == null)
                {
                    _service = new PromoService(this.OptionManagerIdentifier, GlobalSettings.ConnStringPuntoCassa.ConnectionString);
                    _service.SincronizzataTabella += _service_SincronizzataTabella;
                    _service.ApplicatoDettaglioPromo += OnApplicatoDettaglioPromo;
                }
                return _service;
            }
        }

        /// <summary>
        /// Relays a table-sync step to Step unchanged.
        /// </summary>
        private void _service_SincronizzataTabella(int numStep, int maxStep, string description)
        {
            OnStep(numStep, maxStep, description);
        }

        /// <summary>
        /// Checks, through the sync engine, using both the point-of-sale and back-office connection
        /// strings.
        /// </summary>
        public bool EsistonoPromoAggiornate()
        {
            return service.EsistonoPromoAggiornate(GlobalSettings.ConnStringPuntoCassa.ConnectionString, GlobalSettings.ConnStringBackoffice.ConnectionString);
        }
        public void AggiornaListinoPromo()
        {
            service.AggiornaListinoRiordino(GlobalSettings.ConnStringBackoffice.ConnectionString);
        }

        /// <summary>
        /// Sync runs between the point-of-sale and back-office databases; any progress it reports
        /// reaches Step through the handler hooked in the service getter.
        /// </summary>
        public void SincronizzaPromo()
        {
            service.AggiornaPromo(GlobalSettings.ConnStringPuntoCassa.ConnectionString, GlobalSettings.ConnStringBackoffice.ConnectionString);
        }

        public event StepEvent Step;
        /// <summary>
        /// Separate engine from _service, used only for applying promotions; it is filled by
        /// LoadData.
        /// </summary>
        private PromoService _motorePromo = null;
        /// <summary>
        /// The first read calls LoadData, so the first ApplicaPromo pays the cost of loading every
        /// promotion.
        /// </summary>
        private PromoService motorePromo
        {
            get
            {
                if (_motorePromo == null)
                {
                    this.LoadData();
                }
                return _motorePromo;
            }
        }

        /// <summary>
        /// Each call replaces _motorePromo with a freshly loaded engine. CaricataPromo is hooked
        /// only while the engine's own LoadData runs, so load progress reaches Step, but
        /// ApplicatoDettaglioPromo stays hooked for the engine's lifetime.
        /// </summary>
        public void LoadData()
        {
            _motorePromo = new PromoService(this.OptionManagerIdentifier, GlobalSettings.ConnStringPuntoCassa.ConnectionString);
            _motorePromo.CaricataPromo += _motorePromo_CaricataPromo;
            _motorePromo.ApplicatoDettaglioPromo += OnApplicatoDettaglioPromo;
            _motorePromo.LoadData();
            _motorePromo.CaricataPromo -= _motorePromo_CaricataPromo;
        }

        /// <summary>
        /// Prefixes the engine's description with a fixed label before passing it to Step.
        /// </summary>
        private void _motorePromo_CaricataPromo(int numStep, int maxStep, string description)
        {
            OnStep(numStep, maxStep, "Inizializzata promozione " + description);
        }

        /// <summary>
        /// Applies the promotions to the document header idTestata, always as a point-of-sale sale
        /// row type and with false as the third argument.
        /// </summary>
        public void ApplicaPromo(int idTestata)
        {
            motorePromo.ApplicaPromo(idTestata, VelroVel.DTO.EnumeratoriDTO.TipoRigaDocumento.VenditaPuntoCassa, false);
        }

        public OffertaPromozioneDettaglioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        { }

        #region IOffertaPromozioneDettaglioService Members

        /// <summary>
        /// Returns one DTO per TipoPromo member, in the order Enum.GetValues gives; an enum with no
        /// members yields an empty list.
        /// </summary>
        public List<DTOTipoPromozioni> GetTipiPromo()
        {
            List<DTOTipoPromozioni> tipoPromo = new List<DTOTipoPromozioni>();
            foreach (TipoPromo value in (TipoPromo[])Enum.GetValues(typeof(TipoPromo)))
                tipoPromo.Add(new DTOTipoPromozioni { idTipoPromo = value });
            return tipoPromo;
        }

        public List<DTO.DTOOffertaPromozione> GetElencoPromo()
        {
            List<DTO.DTOOffertaPromozione> value = new List<DTOOffertaPromozione>();
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                // ToList finishes the ID query before the loop, so the per-header
                // GetDatiTestataPromo calls can reuse the same context without an open reader.
                IEnumerable<int> ids = ctx.tabTestatePromo.Select<tabTestatePromo, int>(x => x.IdPromo).ToList();
                foreach (int id in ids)
                    value.Add(ctx.GetDatiTestataPromo(id));
            }
            return value;
        }

        /// <summary>
        /// Whatever GetDatiTestataPromo returns for an unknown id is passed through;
        /// AltreTestateAttiveCheContengonoPromo treats null as not found.
        /// </summary>
        public DTO.DTOOffertaPromozione GetTestatapromo(int idTestata)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                return ctx.GetDatiTestataPromo(idTestata);
            }
        }

        /// <summary>
        /// Returns the int produced by SetDatiTestataPromo for idTestata and the given data.
        /// </summary>
        public int SetTestataPromo(DTO.DTOOffertaPromozione testata, int idTestata)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                return ctx.SetDatiTestataPromo(idTestata, testata);
            }
        }

        public void EliminaPromo(int idtestata)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                ctx.DeleteTestataPromo(idtestata);
            }
        }

        /// <summary>
        /// The factory for tipoPromo decides which baskets belong to the header; the result is
        /// copied into a list before the context is disposed.
        /// </summary>
        public List<string> GetPanieriCreati(int idTestata, TipoPromo tipoPromo)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                DettaglioPromoFactory factory = DettaglioPromoFactory.Create(ctx, tipoPromo);
                return factory.GetPanieri(idTestata).ToList();
            }

        }

        public DTO.DTOOffertaPromozioneDettaglio GetDatiPaniere(int idTestata, string CodicePaniere, TipoPromo tipoPromo)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                DettaglioPromoFactory factory = DettaglioPromoFactory.Create(ctx, tipoPromo);
                return factory.GetDatiPaniere(idTestata, CodicePaniere);
            }
        }

        /// <summary>
        /// One DTOStatoPromozioni per StatoPromo member, built the same way as GetTipiPromo.
        /// </summary>
        public List<DTOStatoPromozioni> getStatiPromo()
        {
            return ((EnumeratoriDTO.StatoPromo[])Enum.GetValues(typeof(EnumeratoriDTO.StatoPromo))).Select(t => new DTOStatoPromozioni { Stato = t }).ToList();
        }


        /// <summary>
        /// Asks each promotion type's factory in turn and returns the first detail whose
        /// primaryHash equals the one requested; if no type matches, the result is null.
        /// </summary>
        public DTO.DTOOffertaPromozioneDettaglio GetDettaglioById(int idTestata, string primaryHash)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                foreach (TipoPromo value in (TipoPromo[])Enum.GetValues(typeof(TipoPromo)))
                {
                    DettaglioPromoFactory factory = DettaglioPromoFactory.Create(ctx, value);
                    DTO.DTOOffertaPromozioneDettaglio dato = factory.GetDettaglio(idTestata, primaryHash);
                    if (dato != null && dato.primaryHash == primaryHash)
                        return dato;
                }

            }
            return null;
        }

        /// <summary>
        /// Reads the header's detail view from the back-office database and returns it serialized
        /// as a recordset string.
        /// </summary>
        public string getView(int idtestata)
        {
            IEnumerable<DTOViewDettaglioPromo> lst = TestataPromoExtensions.getpromoView(GlobalSettings.ConnStringBackoffice.ConnectionString, idtestata, this.OptionManagerIdentifier);
            return new VelroVel.DTO.ComSerializer<DTOViewDettaglioPromo>().SerializeAsRecordset(lst);
        }


        /// <summary>
        /// Merges the details of every promotion type. Basket types are read basket by basket from
        /// GetPanieri, and other types are read once with an empty basket code.
        /// </summary>
        public List<DTO.DTOOffertaPromozioneDettaglio> GetDettagli(int idTestata)
        {
            List<DTO.DTOOffertaPromozioneDettaglio> ret = new List<DTO.DTOOffertaPromozioneDettaglio>();
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                foreach (TipoPromo tipoPromo in (TipoPromo[])Enum.GetValues(typeof(TipoPromo)))
                {
                    DettaglioPromoFactory factory = DettaglioPromoFactory.Create(ctx, tipoPromo);
                    if (tipoPromo.isPaniere())
                    {
                        foreach (string paniere in factory.GetPanieri(idTestata))
                        {
                            ret.AddRange(factory.GetDettagliPromo(idTestata, paniere));
                        }
                    }
                    else
                        ret.AddRange(factory.GetDettagliPromo(idTestata, ""));
                }
            }

            return ret;
        }

        /// <summary>
        /// Collects, for every promotion type, the barcode keys of products with promotions active
        /// between the two dates in warehouse idMagazzino. Results are appended type by type, so
        /// the same key can appear once per type.
        /// </summary>
        public IEnumerable<DTOChiaveBarcode> GetProdottiConPromoAttiveNelPeriodo(DateTime datainizio, DateTime datafine, int idMagazzino, string queryForidArticoloEVarianti)
        {
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                using (SqlConnection conn = new SqlConnection(this.GetVelroVelModelContext().Database.Connection.ConnectionString))
                {
                    if (conn.State != ConnectionState.Open)
                        conn.Open();
                    List<DTO.DTOChiaveBarcode> ret = new List<DTO.DTOChiaveBarcode>();
                    foreach (TipoPromo tipoPromo in (TipoPromo[])Enum.GetValues(typeof(TipoPromo)))
                    {

                        // Each type's engine comes from getPromoEngine and runs its own query,
                        // filtered by queryForidArticoloEVarianti.
                        var promoEngine = VelroVel.MotorePromo.Factories.TestataPromoExtensions.getPromoEngine(tipoPromo, OptionManagerIdentifier);
                        ret.AddRange(promoEngine.GetProdottiConPromoAttiveNelPeriodo(datainizio, datafine, idMagazzino, queryForidArticoloEVarianti).ToList());
                    }
                    return ret;
                }
            }
        }


        /// <summary>
        /// Iterator: nothing runs, not even the context opening, until the result is enumerated. It
        /// yields every other header that overlaps the detail's own header in dates, warehouses,
        /// weekdays and hours and that also holds an identical detail.
        /// </summary>
        public IEnumerable<DTO.DTOOffertaPromozione> AltreTestateAttiveCheContengonoPromo(DTO.DTOOffertaPromozioneDettaglio dati)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                DTO.DTOOffertaPromozione testatacorrente = this.GetTestatapromo(dati.idPromo);
                // If the detail's own header is not found, the sequence is empty.
                if (testatacorrente == null)
                    yield break;

                List<int> ids = ctx.tabTestatePromo.Where<tabTestatePromo>(x => x.IdPromo != dati.idPromo).Select<tabTestatePromo, int>(x => x.IdPromo).ToList<int>();
                foreach (int idtestata in ids)
                {
                    var testataaltra = this.GetTestatapromo(idtestata);
                    // Closed-interval overlap where a missing start counts as MinValue and a
                    // missing end as MaxValue. For example, current days 1–10 and other from day 5
                    // with no end: 1 <= MaxValue and 5 <= 10, so they overlap.
                    bool interseca = (testatacorrente.DataInizio ?? DateTime.MinValue) <= (testataaltra.DataFine ?? DateTime.MaxValue) && (testataaltra.DataInizio ?? DateTime.MinValue) <= (testatacorrente.DataFine ?? DateTime.MaxValue);
                    // An empty warehouse list on either side counts as all warehouses, so it
                    // overlaps anything; otherwise the headers need at least one warehouse in
                    // common.
                    bool intersecaMagazzino = testataaltra.Magazzini.Any(x => testatacorrente.Magazzini.Contains(x)) || !testataaltra.Magazzini.Any() || !testatacorrente.Magazzini.Any();
                    // Same rule as the warehouses: an empty weekday list on either header matches
                    // every day.
                    bool intersecaGiornidellaSettimana = testataaltra.GiorniDellaSettimana.Any(x => testatacorrente.GiorniDellaSettimana.Contains(x)) || !testataaltra.GiorniDellaSettimana.Any() || !testatacorrente.GiorniDellaSettimana.Any();
                    // Only the time-of-day part of the start and end values is compared; the date
                    // part is dropped.
                    TimeSpan? oraAdesso = testatacorrente.OraInizio.HasValue ? testatacorrente.OraInizio.Value.TimeOfDay : new TimeSpan?();
                    TimeSpan? oraFine = testataaltra.OraFine.HasValue ? testataaltra.OraFine.Value.TimeOfDay : new TimeSpan?();
                    TimeSpan? oraInizioAltra = testataaltra.OraInizio.HasValue ? testataaltra.OraInizio.Value.TimeOfDay : new TimeSpan?();
                    TimeSpan? oraFineCorrente = testatacorrente.OraFine.HasValue ? testatacorrente.OraFine.Value.TimeOfDay : new TimeSpan?();
                    // Lifted nullable comparisons give false when either side is null, so this
                    // test fails whenever any of the four hours is missing. For example, 09:00 <=
                    // 18:00 and 08:00 <= 12:00 gives true.
                    bool interseccaOraDiInizio = oraAdesso <= oraFine && oraInizioAltra <= oraFineCorrente;
                    // EsisteDettaglioIdentico comes last, so its extra context and factory query
                    // run only for headers that already pass every cheaper test.
                    if (interseca &&
                        intersecaMagazzino &&
                        intersecaGiornidellaSettimana &&
                        interseccaOraDiInizio && this.EsisteDettaglioIdentico(testataaltra.idTestataPromo, dati.primaryHash, dati))
                        yield return testataaltra;
                }
            }
        }

        /// <summary>
        /// The factory is chosen from the detail's own idTipoPromo, and the comparison checks
        /// idTestataPromo and idDettaglioPromo against dati.
        /// </summary>
        public bool EsisteDettaglioIdentico(int idTestataPromo, string idDettaglioPromo, DTO.DTOOffertaPromozioneDettaglio dati)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                DettaglioPromoFactory factory = DettaglioPromoFactory.Create(ctx, dati.idTipoPromo);
                return factory.EsisteDettaglioPromoIdentico(dati, idTestataPromo, idDettaglioPromo);
            }
        }

        public DTO.DTOOffertaPromozioneDettaglio GetDettaglioByBarcode(int idTestataPromo, string Barcode)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                // Barcode lookup goes through every type's factory, whichever factory is asked.
                var factory = DettaglioPromoFactory.Create(ctx, EnumeratoriDTO.TipoPromo.TaglioPrezzo);
                return factory.GetDettagliobyBarcode(idTestataPromo, Barcode);
            }
        }
        /// <summary>
        /// Uses the TaglioPrezzo factory no matter what the product's promotion type is.
        /// </summary>
        public DTO.DTOOffertaPromozioneDettaglio GetAllDettaglio(int idTestataPromo, DTO.Promozione.OffertaPromozione.DTOProdottoOffertaPromozioneDettaglio dtoProdottoOffertaPromozioneDettaglio)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {
                var factory = DettaglioPromoFactory.Create(ctx, EnumeratoriDTO.TipoPromo.TaglioPrezzo);
                return factory.GetAllDettaglio(idTestataPromo, dtoProdottoOffertaPromozioneDettaglio);
            }
        }

        /// <summary>
        /// Saves the detail through the factory for its own type, passing its basket code, and then
        /// flags the header as updated.
        /// </summary>
        public void SetDettaglioPromo(int idTestataPromo, string idDettaglioPromo, DTO.DTOOffertaPromozioneDettaglio dati)
        {
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
            {

                DettaglioPromoFactory factory = DettaglioPromoFactory.Create(ctx, dati.idTipoPromo);
                factory.SetDettaglioPromo(dati, idTestataPromo, idDettaglioPromo, dati.CodicePaniere, true);
                factory.FlagTestataAggiornata(idTestataPromo, true);
            }
        }

        public void DeleteDettaglioPromo(int idTestataPromo, string idDettaglioPromo)
        {
            using (VelroVelModelContext cntx = GetVelroVelModelContext())
            {
                // Any stops at the first factory whose delete returns true, so later types are not
                // asked once one type has removed the detail.
                if (Enum.GetValues(typeof(EnumeratoriDTO.TipoPromo)).Cast<TipoPromo>()
                     .Select(t => DettaglioPromoFactory.Create(cntx, t))
                     .Any(fk => fk.DeleteDettaglioPromo(idTestataPromo, idDettaglioPromo, true)))
                {
                    // Runs only after a type has actually deleted the detail. It marks the header
                    // updated and removes the detail's maximum-quantity entry through a
                    // TaglioPrezzo factory.
                    DettaglioPromoFactory DQM = DettaglioPromoFactory.Create(cntx, EnumeratoriDTO.TipoPromo.TaglioPrezzo);
                    DQM.FlagTestataAggiornata(idTestataPromo, true);
                    DQM.DeleteQuantitaMassima(idTestataPromo, idDettaglioPromo);
                }
                return;
            }
        }

        /// <summary>
        /// Captions come from DTOViewDettaglioPromo, the same type that getView serializes.
        /// </summary>
        public List<DTOCampiObbligatoriPromo> getCampiVisibili()
        {
            return DTO.Extensions.GetCaptions(typeof(DTOViewDettaglioPromo)).ToList();
        }

        /// <summary>
        /// The required fields are worked out per promotion type by GetDatiObbligatori on a DTO
        /// that carries only that type.
        /// </summary>
        public List<DTOCampiObbligatoriPromo> getCampiObbligatori(TipoPromo tipoPromo)
        {
            return new DTOTipoPromozioni { idTipoPromo = tipoPromo }.GetDatiObbligatori().ToList();
        }

        /// <summary>
        /// Reads the value of the field named by campo from dati as a string.
        /// </summary>
        public string GetValoreByNomeCampo(DTO.DTOOffertaPromozioneDettaglio dati, DTOCampiObbligatoriPromo campo)
        {


            return DTO.Extensions.getValore<DTOOffertaPromozioneDettaglio>(dati, campo);
        }

        /// <summary>
        /// Writes valore into the field of dati named by campo.
        /// </summary>
        public void SetValoreByNomeCampo(DTO.DTOOffertaPromozioneDettaglio dati, DTOCampiObbligatoriPromo campo, string valore)
        {
            DTO.Extensions.setValore(dati, campo, valore);
        }

        #endregion

        #region IService Members
        // A detail's key is its primaryHash, a GetNewId number unique across the promotion types.
        public List<DTOOffertaPromozioneDettaglio> GetAll()
        {
            // The IDs are read and the context is closed before GetDettagli, which opens its own
            // context for each header.
            List<int> ids;
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext())
                ids = ctx.tabTestatePromo.Select(x => x.IdPromo).ToList();
            return ids.SelectMany(GetDettagli).ToList();
        }

        /// <summary>
        /// Loads every detail of every header and compares primaryHash with the id as text, so id
        /// 42 matches "42" and no other form.
        /// </summary>
        public DTOOffertaPromozioneDettaglio GetById(int id)
        {
            return GetAll().FirstOrDefault(x => x.primaryHash == id.ToString());
        }

        public int? Insert(DTOOffertaPromozioneDettaglio dati)
        {
            SetDettaglioPromo(dati.idPromo, dati.primaryHash, dati);
            // Returns the primaryHash as an int when it parses, so "42" gives 42 and a non-numeric
            // hash gives null.
            return int.TryParse(dati.primaryHash, out int id) ? id : (int?)null;
        }

        public void Update(DTOOffertaPromozioneDettaglio dati)
        {
            SetDettaglioPromo(dati.idPromo, dati.primaryHash, dati);
        }

        /// <summary>
        /// An id with no matching detail is ignored.
        /// </summary>
        public void Remove(int id)
        {
            var dati = GetById(id);
            if (dati != null)
                DeleteDettaglioPromo(dati.idPromo, dati.primaryHash);
        }
        #endregion

        /// <summary>
        /// Raises Step only when something has subscribed.
        /// </summary>
        protected virtual void OnStep(int numstep, int maxstep, string description)
        {
            if (Step != null) Step(numstep, maxstep, description);
        }

        public event VelroVel.MotorePromo.Services.ApplicatoDettaglioPromoEvent ApplicatoDettaglioPromo;
        /// <summary>
        /// Relays the engine's applied-detail notice unchanged to ApplicatoDettaglioPromo, if
        /// anything has subscribed.
        /// </summary>
        protected virtual void OnApplicatoDettaglioPromo(int idtestatapromo, string iddettagliopromo, double quantita, VelroVel.DTO.DTOOffertaPromozioneDettaglio dettaglio, VelroVel.DTO.DTOOffertaPromozione testata)
        {
            if (ApplicatoDettaglioPromo != null) ApplicatoDettaglioPromo(idtestatapromo, iddettagliopromo, quantita, dettaglio, testata);
        }
    }
}
