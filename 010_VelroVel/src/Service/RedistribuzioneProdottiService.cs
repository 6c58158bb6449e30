/*
 * Builds and saves redistribution sessions. Each run inserts header rows into
 * tabTestateRedistribuzione with raw SQL, tagged with a session Guid. Each header holds an
 * article/variant and the quantity available in an analysis warehouse. The headers are then read
 * back, given one detail per target warehouse (stock, min/max levels, computed quantity) and saved
 * with those details. The four elaboration methods differ in where the header quantities come from
 * and how detail quantities are assigned. The three order-creation methods read a session back
 * through GetBySession and turn positive detail quantities into DTOCollo packages, split by a
 * configured row limit and converted into customer orders or, for leftovers, warehouse movements.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service.Core.Object;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Data.Entity.Migrations;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
using System.Threading;
using VelroVel.DTO.Documenti;

namespace VelroVel.Service
{
    /// <summary>
    /// Service over tabTestateRedistribuzione headers and their tabDettaglioRedistribuzione rows,
    /// exposed as DTORedistribuzioneProdotti with a Dettagli list. GetByCondition and
    /// GetVelroVelModelContext are not defined here and come from the base class; every method that
    /// writes opens its own VelroVelModelContext through the latter.
    /// </summary>
    public class RedistribuzioneProdottiService : BaseService<DTORedistribuzioneProdotti, tabTestateRedistribuzione, GenericContext>, IRedistribuzioneProdottiService
    {
        /// <summary>
        /// Helper services built in each constructor from the same OptionManagerIdentifier.
        /// _optionManagerService supplies the rows-per-document limit and the causal for leftover
        /// movements. The others resolve warehouses, summed stock rows and the barcodes of a
        /// variant.
        /// </summary>
        OptionManagerService _optionManagerService;
        MagazzinoService _magazzinoService;
        GiacenzaService _giacenzaService;
        BarcodeService _barcodeService;

        /// <summary>
        /// Each helper receives only the identifier, so none of them is handed a context from this
        /// service.
        /// </summary>
        public RedistribuzioneProdottiService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _magazzinoService = new MagazzinoService(optionManagerIdentifier);
            _giacenzaService = new GiacenzaService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
        }
        /// <summary>
        /// Hands an existing GenericContext to the base class. The helper services are still built
        /// from the identifier alone and do not receive tcontext.
        /// </summary>
        public RedistribuzioneProdottiService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _magazzinoService = new MagazzinoService(optionManagerIdentifier);
            _giacenzaService = new GiacenzaService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
        }
        /// <summary>
        /// Copies the header fields and appends one detail entity per DTO detail to
        /// destination.tabDettaglioRedistribuzione without clearing it, so callers pass a newly
        /// created entity; filling the same entity twice would add the details twice. Each detail's
        /// idTestata is taken from source.Id rather than from the detail DTO, which ties every
        /// detail to the header being filled. Ids must already be set, as Insert and the save
        /// sections do before calling this.
        /// </summary>
        public override void FillDBfromDTO(DTORedistribuzioneProdotti source, tabTestateRedistribuzione destination)
        {
            destination.id = source.Id;
            destination.idArticolo = source.idArticolo;
            destination.idMagazzinoAnalisi = source.idMagazzinoAnalisi;
            destination.idVariante1 = source.idVariante1;
            destination.idVariante2 = source.idVariante2;
            destination.idVariante3 = source.idVariante3;
            destination.MagazzinoAnalisi_Giacenza = source.MagazzinoAnalisi_Giacenza;
            destination.MagazzinoAnalisi_Disponibile = source.MagazzinoAnalisi_Disponibile;
            destination.Sessione = source.Sessione;
            foreach (var dett in source.Dettagli)
            {
                destination.tabDettaglioRedistribuzione.Add(new tabDettaglioRedistribuzione()
                {
                    id = dett.Id,
                    Giacenza = dett.Giacenza,
                    Disponibile = dett.Disponibile,
                    idMagazzinoDestinazione = dett.idMagazzinoDestinazione,
                    idTestata = source.Id,
                    PercentualeRedistribuzione = dett.PercentualeRedistribuzione,
                    Priorita = dett.Priorita,
                    QuantitaRedistribuzione = dett.QuantitaRedistribuzione,
                    ScortaMassima = dett.ScortaMassima,
                    ScortaMinima = dett.ScortaMinima,
                    QuantitaTeorica = dett.QuantitaTeorica,
                });
            }
        }
        /// <summary>
        /// Reverse mapping. Nullable Disponibile values on the header and on each detail become 0,
        /// so later arithmetic on the DTO never meets null. Dettagli is replaced with a new list
        /// built from the entity's detail collection, and the method returns true in every case.
        /// </summary>
        public override bool FillDTOfromDB(tabTestateRedistribuzione source, DTORedistribuzioneProdotti destination)
        {
            destination.Id = source.id;
            destination.idArticolo = source.idArticolo;
            destination.idMagazzinoAnalisi = source.idMagazzinoAnalisi;
            destination.idVariante1 = source.idVariante1;
            destination.idVariante2 = source.idVariante2;
            destination.idVariante3 = source.idVariante3;
            destination.MagazzinoAnalisi_Giacenza = source.MagazzinoAnalisi_Giacenza;
            destination.MagazzinoAnalisi_Disponibile = source.MagazzinoAnalisi_Disponibile ?? 0;
            destination.Sessione = source.Sessione;
            destination.Dettagli = new List<DTODettaglioRedistribuzioneProdotti>();
            foreach (var dett in source.tabDettaglioRedistribuzione)
            {
                destination.Dettagli.Add(new DTODettaglioRedistribuzioneProdotti()
                {
                    Id = dett.id,
                    Giacenza = dett.Giacenza,
                    Disponibile = dett.Disponibile ?? 0,
                    idMagazzinoDestinazione = dett.idMagazzinoDestinazione,
                    idTestata = dett.idTestata,
                    PercentualeRedistribuzione = dett.PercentualeRedistribuzione,
                    Priorita = dett.Priorita,
                    QuantitaRedistribuzione = dett.QuantitaRedistribuzione,
                    QuantitaTeorica = dett.QuantitaTeorica,
                    ScortaMassima = dett.ScortaMassima,
                    ScortaMinima = dett.ScortaMinima,
                });
            }
            return true;
        }
        /// <summary>
        /// Loads headers through the base GetByCondition with a null condition, fills
        /// CodiceArticolo, then sorts by it. The sort has to come after SetCodiceArticolo because
        /// FillDTOfromDB leaves CodiceArticolo unset.
        /// </summary>
        public List<DTORedistribuzioneProdotti> GetAll()
        {
            var res = base.GetByCondition(null);
            SetCodiceArticolo(res);
            return res.OrderBy(x => x.CodiceArticolo).ToList();
        }
        /// <summary>
        /// Opens one context and runs a separate tabArticoli query for each header, so the cost
        /// grows with the list length. The matched article is dereferenced directly, so every
        /// header's idArticolo must exist in tabArticoli. An empty list opens and closes the
        /// context without querying.
        /// </summary>
        private void SetCodiceArticolo(List<DTORedistribuzioneProdotti> lista)
        {
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                foreach (var item in lista)
                {
                    var ent = dbContext.tabArticoli.Where(x => x.idArticolo == item.idArticolo).FirstOrDefault();
                    item.CodiceArticolo = ent.CodiceArticolo;
                }
            }
        }
        /// <summary>
        /// FirstOrDefault on the possibly empty result gives null when no header has this id; the
        /// article code is filled before that on whatever matched.
        /// </summary>
        public DTORedistribuzioneProdotti GetById(int id)
        {
            var lst = base.GetByCondition(x => x.id == id);
            SetCodiceArticolo(lst);
            return lst.FirstOrDefault();
        }
        /// <summary>
        /// Main read path for the elaboration and order methods: the headers of one session with
        /// their details, ordered by article code. Callers that need article and variant id order
        /// re-sort the result.
        /// </summary>
        public List<DTORedistribuzioneProdotti> GetBySession(Guid session)
        {
            var res = base.GetByCondition(x => x.Sessione == session);
            SetCodiceArticolo(res);
            return res.OrderBy(x => x.CodiceArticolo).ToList();
        }
        /// <summary>
        /// Upserts a header and its details. Ids that are zero or negative are replaced with fresh
        /// values from GetNewId before mapping, so new rows get keys. Positive ids make AddOrUpdate
        /// match the stored rows by primary key. Everything is written by one SaveChanges, and the
        /// header id is returned.
        /// </summary>
        public int? Insert(DTORedistribuzioneProdotti dtoEntity)
        {

            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                tabTestateRedistribuzione entity = new tabTestateRedistribuzione();
                if (dtoEntity.Id <= 0)
                {
                    // The new id is written back into the DTO, so the caller's object carries its
                    // key afterwards and a second call updates instead of inserting.
                    dtoEntity.Id = dbContext.GetNewId("dbo", nameof(tabTestateRedistribuzione), nameof(tabTestateRedistribuzione.id));
                }
                foreach (var dett in dtoEntity.Dettagli)
                {
                    if (dett.Id <= 0)
                    {
                        dett.Id = dbContext.GetNewId("dbo", nameof(tabDettaglioRedistribuzione), nameof(tabDettaglioRedistribuzione.id));
                    }
                }
                // Mapping must follow the id assignment, because FillDBfromDTO copies the header
                // id into every detail's idTestata.
                FillDBfromDTO(dtoEntity, entity);
                dbContext.tabTestateRedistribuzione.AddOrUpdate(entity);
                // Details are upserted one by one after the header, each matched by its own key.
                foreach (var dett in entity.tabDettaglioRedistribuzione)
                {
                    dbContext.tabDettaglioRedistribuzione.AddOrUpdate(dett);
                }
                dbContext.SaveChanges();
                return entity.id;
            }
        }

        /// <summary>
        /// Looks up the header by id and passes only that entity to Remove before saving; detail
        /// rows are not touched by this method.
        /// </summary>
        public void Remove(int id)
        {
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                var tmp = dbContext.tabTestateRedistribuzione.Where(x => x.id == id).FirstOrDefault();
                dbContext.tabTestateRedistribuzione.Remove(tmp);
                dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Delegates to Insert. Because Insert keeps positive ids and upserts by key, an existing
        /// DTO updates its rows, while details added with id 0 get new keys and are inserted.
        /// </summary>
        public void Update(DTORedistribuzioneProdotti dtoEntity)
        {
            Insert(dtoEntity);
        }
        /// <summary>
        /// Turns a session's positive detail quantities into customer orders. Goods move from each
        /// detail's warehouse (idMagazzinoDestinazione) to the session's analysis warehouse, or to
        /// that warehouse's travelling warehouse when isCreaOcSuMagDestViaggiante is set and one is
        /// configured. Lines are grouped into one collo per source warehouse. Each collo is then
        /// split into chunks of at most the configured row count, and each saved chunk becomes an
        /// OrdineCliente document.
        /// </summary>
        public void CreaOrdiniANegoziPerRiapprovvigionamentoMagStock(Guid SessionGuid, bool isCreaOcSuMagDestViaggiante)
        {
            try
            {
                // Validation runs before any data is read; anything it throws is rethrown to the
                // caller and stops the method.
                ValidazioneDatiDiSessione(SessionGuid);
            }
            catch (Exception ex)
            {
                throw ex;

            }

            ClienteService clienteService = new ClienteService(this.OptionManagerIdentifier);
            // Maximum number of lines per generated document. The ceiling division below divides
            // by it, so it must be positive; zero makes the integer division throw.
            int nrMaxRighePerDocumento = _optionManagerService.CreazioneDocumentiDaRedistribuzione_NrMaxRighePerDocumento.OptionValue;
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                var sessionData = GetBySession(SessionGuid);
                ColloService colloService = new ColloService(OptionManagerIdentifier);
                OrdineClienteService ordineClienteService = new OrdineClienteService(OptionManagerIdentifier);
                MovimentoMagazzinoService movimentoMagService = new MovimentoMagazzinoService(OptionManagerIdentifier);
                ArticoloService artService = new ArticoloService(this.OptionManagerIdentifier);
                // Keeps only headers with at least one detail above zero, sorted by article code
                // so the lines inside each collo follow that order. If none qualify, the method
                // returns before creating anything.
                var sessionDataValidi = sessionData.Where(x => x.Dettagli.Any(y => y.QuantitaRedistribuzione > 0)).OrderBy(x => x.CodiceArticolo);

                if (!sessionDataValidi.Any()) return;

                // listColli works as a lookup keyed by source warehouse. A collo is created the
                // first time a warehouse appears and reused for that warehouse's later lines.
                List<DTOCollo> listColli = new List<DTOCollo>();
                // -1 means no warehouse has been chosen yet. The analysis warehouse is read from
                // the first qualifying header only and reused for every later one, so the session
                // is expected to share a single analysis warehouse.
                int idMagazzinoAnalisi = -1;
                foreach (DTORedistribuzioneProdotti test in sessionDataValidi)
                {
                    if (idMagazzinoAnalisi == -1)
                    {
                        idMagazzinoAnalisi = test.idMagazzinoAnalisi;
                        if (isCreaOcSuMagDestViaggiante)
                        {
                            var dtomag = _magazzinoService.GetById(idMagazzinoAnalisi);
                            if (dtomag != null)
                            {
                                // A null idMagazzinoViaggiante counts as -1 and is ignored, so
                                // only a configured id of zero or more redirects the orders.
                                if ((dtomag.idMagazzinoViaggiante ?? -1) >= 0)
                                {
                                    idMagazzinoAnalisi = dtomag.idMagazzinoViaggiante.Value;
                                }
                            }
                        }
                    }
                    // Only details with a positive quantity become lines; other details under the
                    // same header are skipped.
                    foreach (var dett in test.Dettagli.Where(x => x.QuantitaRedistribuzione > 0))
                    {
                        // The detail's idMagazzinoDestinazione becomes the collo's departure and
                        // the analysis warehouse its destination, so the goods flow from the
                        // target warehouses back to the analysis warehouse.
                        var col = listColli.Where(x => x.IdMagazzinoPartenza == dett.idMagazzinoDestinazione).FirstOrDefault();
                        if (col == null)
                        {
                            col = new DTOCollo();
                            // The customer is the one linked to the analysis (or travelling)
                            // warehouse. Its Id is read immediately, so that warehouse must have a
                            // linked customer.
                            col.DTOCliente = clienteService.GetByIdMagazzino(idMagazzinoAnalisi);
                            col.IdCliente = col.DTOCliente.Id;
                            col.DataAgg = DateTime.Now;
                            col.DataCreaz = DateTime.Now;
                            // The default retail price list is fetched for every new collo and
                            // copied onto each of its lines.
                            col.IdListino = (new ListinoVenditaRetailService(OptionManagerIdentifier)).GetListinoPredefinito();
                            col.IdMagazzinoPartenza = dett.idMagazzinoDestinazione;
                            col.IdMagazzinoDestinazione = idMagazzinoAnalisi;
                            listColli.Add(col);
                        }
                        string prodbarcode = "";
                        // Variant products (idVariante1 above zero) take the barcode matching all
                        // three variant ids; otherwise the first barcode of the article is used.
                        if (test.idVariante1 > 0)
                        {
                            prodbarcode = dbContext.tabBarcode.Where(x =>
                                x.idArticolo == test.idArticolo && x.idVariante1 == test.idVariante1 && x.idVariante2 == test.idVariante2 && x.idVariante3 == test.idVariante3
                                ).Select(x => x.BarCode).FirstOrDefault();
                        }
                        else
                        {
                            prodbarcode = dbContext.tabBarcode.Where(x =>
                                   x.idArticolo == test.idArticolo
                                   ).Select(x => x.BarCode).FirstOrDefault();
                        }
                        // The chosen barcode also drives the description lookup, whose first
                        // result is dereferenced, so the barcode must resolve to an article.
                        // Quantita is a double on the collo line, so the decimal quantity is
                        // converted here.
                        col.DTOColloDettagli.Add(new DTO.DTOColloDettaglio()
                        {
                            DTOProdotto = new DTO.DTOProdotto() { IdArticolo = test.idArticolo, IdVariante1 = test.idVariante1, IdVariante2 = test.idVariante2, IdVariante3 = test.idVariante3 },
                            Barcode = prodbarcode,
                            Quantita = (double)dett.QuantitaRedistribuzione,
                            Descrizione = artService.GetByBarcode(prodbarcode).FirstOrDefault().Descrizione,
                            IdListino = col.IdListino
                        });

                    }
                }
                foreach (var col in listColli)
                {
                    if (col.DTOColloDettagli.Count > 0)
                    {
                        int nrrighe = col.DTOColloDettagli.Count;
                        // Ceiling division. With 45 lines and a limit of 20 it gives 45 / 20 = 2,
                        // plus 1 for the remainder of 5, so three colli of 20, 20 and 5 lines;
                        // with 40 lines it gives exactly 2.
                        int nrAggregazioni = nrrighe / nrMaxRighePerDocumento + (nrrighe % nrMaxRighePerDocumento == 0 ? 0 : 1);
                        for (int i = 0; i < nrAggregazioni; i++)
                        {
                            // Each chunk is a new DTOCollo that copies the grouping collo's
                            // customer id, dates, price list and warehouses, reloads the customer
                            // by id, and receives only its slice of lines through Skip(i *
                            // limit).Take(limit).
                            var coll = new DTOCollo();
                            coll.DTOCliente = clienteService.GetById((int)col.IdCliente);
                            coll.IdCliente = (int)col.IdCliente;
                            coll.DataAgg = col.DataAgg;
                            coll.DataCreaz = col.DataCreaz;
                            coll.IdListino = col.IdListino;
                            coll.IdMagazzinoPartenza = col.IdMagazzinoPartenza;
                            coll.IdMagazzinoDestinazione = col.IdMagazzinoDestinazione;
                            coll.DTOColloDettagli = new List<DTOColloDettaglio>(col.DTOColloDettagli.Skip(i * nrMaxRighePerDocumento).Take(nrMaxRighePerDocumento).ToList());
                            // Only when the collo is stored and an id comes back is it reloaded
                            // from the database and converted into a customer order. A null id
                            // skips the order for that chunk without stopping the others.
                            int? idCollo = colloService.InsertOrUpdate(coll);
                            if (idCollo != null)
                            {

                                ordineClienteService.CreaDocumentoFromCollo(new DTOCreaDocumentoDaCollo()
                                {
                                    DtoCollo = colloService.GetById((int)idCollo),
                                    TipoDocumento = TipoDocumento.OrdineCliente
                                });
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Splits the availability of one warehouse (idMagazzinoDaElaborare) among the warehouses
        /// listed in lstCsvMagazziniAnalisi. A SQL INSERT creates one header per article/variant
        /// holding the source stock, and the headers are read back. Each header gets one detail per
        /// target with its stock, min/max levels and theoretical need, then the available quantity
        /// is shared out by priority and percentage and the details are saved. Options add
        /// travelling and storage warehouse stock to a target, restrict needs to targets below
        /// their minimum, and hand out a guaranteed minimum first.
        /// </summary>
        public void ElaborazioneRedistribuzione(Guid SessionGuid, int idMagazzinoDaElaborare, string lstCsvMagazziniAnalisi, bool isSoloSeGiacenzaSottoScortaMinima, decimal qtaMinimaGarantita, bool isUsaMagazziniViaggianti, bool isIncludiGiacenzeMagazzinoStock)
        {
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                #region Calcolo delle giacenze/disponibili per articolo/variante
                // Groups tabGiacenze by article and the variant ids of its barcode, per warehouse.
                // Giacenza is the summed stock and Disponibile the summed stock minus committed,
                // with nulls counting as 0. HAVING keeps only the warehouse being processed and
                // groups whose summed Disponibile column is not zero. The session Guid is written
                // into each row so the rows can be read back by session.
                string sqlQry = @"INSERT INTO tabTestateRedistribuzione " +
                               @" (  " +
                               @" [Sessione]  " +
                               @" ,[idArticolo]  " +
                               @" ,[idVariante1]  " +
                               @" ,[idVariante2]  " +
                               @" ,[idVariante3]  " +
                               @" ,[idMagazzinoAnalisi]  " +
                               @" ,[MagazzinoAnalisi_Giacenza]  " +
                               @" ,[MagazzinoAnalisi_Disponibile]  " +
                               @" ) " +
                               @" SELECT " +
                               $" '{SessionGuid}' as Sessione," +
                               @" tabgiacenze.IdArticolo, " +
                               @" tabbarcode.idVariante1, " +
                               @" tabbarcode.idVariante2, " +
                               @" tabbarcode.idVariante3, " +
                               $@" tabgiacenze.idmagazzino, " +
                               @" SUM(tabGiacenze.Giacenza), " +
                               @" SUM(ISNULL(tabGiacenze.Giacenza, 0) - ISNULL(tabGiacenze.Impegnato,0)) " +
                               @" FROM tabgiacenze " +
                               @" INNER JOIN tabbarcode ON tabGiacenze.Barcode = tabbarcode.barcode " +
                               $@" GROUP BY " +
                               @" tabgiacenze.IdArticolo, " +
                               @" tabbarcode.idVariante1, " +
                               @" tabbarcode.idVariante2, " +
                               @" tabbarcode.idVariante3, " +
                               $@" tabgiacenze.idmagazzino" +
                               $@" HAVING SUM(tabGiacenze.Disponibile) <> 0 AND tabgiacenze.idmagazzino = {idMagazzinoDaElaborare}";


                // The 180-second timeout is set on the context's Database before executing the
                // aggregation.
                dbContext.Database.CommandTimeout = 180;
                dbContext.Database.ExecuteSqlCommand(sqlQry);
                #endregion
                #region Creo topLevel ma con solo le info giacenze
                // Headers are read back after the insert so they carry the ids assigned by the
                // database. The ordering is applied lazily over the list from GetBySession, so
                // both loops below re-sort the same DTO objects, and the save loop sees the
                // Dettagli filled in the first loop.
                var testate = GetBySession(SessionGuid).OrderBy(x => x.idArticolo).ThenBy(x => x.idVariante1).ThenBy(x => x.idVariante2).ThenBy(x => x.idVariante3);
                // Splits the semicolon list into strings that the warehouse filter compares with
                // IdMagazzino.ToString(). For example '3;5' matches warehouses 3 and 5, while an
                // entry written as ' 5' would not match.
                var lvCsvMagani = lstCsvMagazziniAnalisi.Split(';').ToList();
                // Targets are the listed warehouses except the one being processed and any flagged
                // as principal, ordered by OrdineVisualizzazione. That field also becomes each
                // detail's Priorita.
                var listMagAnal = _magazzinoService.GetByCondition(x => x.IdMagazzino != idMagazzinoDaElaborare && x.isMagazzinoPrincipale != true && lvCsvMagani.Contains(x.IdMagazzino.ToString())).OrderBy(x => x.OrdineVisualizzazione);
                #endregion

                #region Calcolo della quantità teorica di redistribuzione in base alla qtaMin..Max
                foreach (var testata in testate)
                {
                    testata.Dettagli = new List<DTODettaglioRedistribuzioneProdotti>();
                    foreach (var magazzino in listMagAnal)
                    {
                        TabScortaArticoliView scortaArticolo;
                        TabScortaArticoliView scortaArticoloStock = null;
                        decimal giacenza = 0;
                        decimal disponibile = 0;
                        // idVariante1 of -1 is handled as an article without variants: its min/max
                        // row and its stock are looked up by article and warehouse only, summing
                        // every stock row of the article.
                        if (testata.idVariante1 == -1)
                        {
                            scortaArticolo = dbContext.TabScortaArticoliView.Where(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == magazzino.Id).FirstOrDefault();
                            var giacenzeArticolo = _giacenzaService.GetByCondition(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == magazzino.Id);
                            giacenza = giacenzeArticolo.Sum(x => x.QtaGiacenza);
                            disponibile = giacenzeArticolo.Sum(x => x.QtaDisponibile);
                            // With the travelling option, the stock of the target's travelling
                            // warehouse is added when its id is zero or more; a null id counts as
                            // -1 and adds nothing.
                            if (isUsaMagazziniViaggianti)
                            {
                                if ((magazzino.idMagazzinoViaggiante ?? -1) >= 0)
                                {
                                    var giacenzeArticoloViaggiante = _giacenzaService.GetByCondition(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == magazzino.idMagazzinoViaggiante);
                                    giacenza += giacenzeArticoloViaggiante.Sum(x => x.QtaGiacenza);
                                    disponibile += giacenzeArticoloViaggiante.Sum(x => x.QtaDisponibile);
                                }
                            }
                            // With the storage option, the target's storage warehouse adds its
                            // stock. Its own min/max row is kept separately in scortaArticoloStock
                            // so both sets of levels are summed into the detail.
                            if (isIncludiGiacenzeMagazzinoStock)
                            {
                                if ((magazzino.idMagazzinoStockaggio ?? -1) >= 0)
                                {
                                    var giacenzeArticoloStock = _giacenzaService.GetByCondition(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == magazzino.idMagazzinoStockaggio);
                                    giacenza += giacenzeArticoloStock.Sum(x => x.QtaGiacenza);
                                    disponibile += giacenzeArticoloStock.Sum(x => x.QtaDisponibile);

                                    scortaArticoloStock = dbContext.TabScortaArticoliView.Where(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == (magazzino.idMagazzinoStockaggio ?? -1) ).FirstOrDefault();
                                }
                            }

                        }
                        else
                        {
                            // Variant branch: min/max levels are matched on all three variant ids,
                            // and stock is summed over every barcode of the variant.
                            scortaArticolo = dbContext.TabScortaArticoliView.Where(x =>
                               x.IdArticolo == testata.idArticolo && x.IdMagazzino == magazzino.Id
                               && x.idVariante1 == testata.idVariante1
                               && x.IdVariante2 == testata.idVariante2
                               && x.idVariante3 == testata.idVariante3
                               ).FirstOrDefault();
                            var lvProd = _barcodeService.GetByDTOProdottoLight(new DTOProdotto() { IdArticolo = testata.idArticolo, IdVariante1 = testata.idVariante1, IdVariante2 = testata.idVariante2, IdVariante3 = testata.idVariante3 });
                            // lstBarcodeMag pairs each barcode of the variant with the target
                            // warehouse, which is the input
                            // GetSommaGiacenzaArticoloByBarcodeMagazzino takes.
                            var lstBarcodeMag = new List<DTOBarcodeMagazzino>();
                            foreach (var bc in lvProd)
                            {
                                lstBarcodeMag.Add(new DTOBarcodeMagazzino()
                                {
                                    Barcode = bc.Barcode,
                                    IdMagazzino = magazzino.Id
                                });
                            }
                            var giacenzeArticolo = _giacenzaService.GetSommaGiacenzaArticoloByBarcodeMagazzino(lstBarcodeMag);
                            giacenza = giacenzeArticolo.Sum(x => x.QtaGiacenza);
                            disponibile = giacenzeArticolo.Sum(x => x.QtaDisponibile);
                            if (isUsaMagazziniViaggianti)
                            {
                                if ((magazzino.idMagazzinoViaggiante ?? -1) >= 0)
                                {
                                    // The barcode list is rebuilt with the travelling warehouse so
                                    // the same barcodes are summed there too.
                                    lstBarcodeMag = new List<DTOBarcodeMagazzino>();
                                    foreach (var bc in lvProd)
                                    {
                                        lstBarcodeMag.Add(new DTOBarcodeMagazzino()
                                        {
                                            Barcode = bc.Barcode,
                                            IdMagazzino = magazzino.idMagazzinoViaggiante
                                        });
                                    }
                                    var giacenzeArticoloViaggiante = _giacenzaService.GetSommaGiacenzaArticoloByBarcodeMagazzino(lstBarcodeMag);
                                    giacenza += giacenzeArticoloViaggiante.Sum(x => x.QtaGiacenza);
                                    disponibile += giacenzeArticoloViaggiante.Sum(x => x.QtaDisponibile);
                                }
                            }
                            if (isIncludiGiacenzeMagazzinoStock)
                            {
                                if ((magazzino.idMagazzinoStockaggio ?? -1) >= 0)
                                {
                                    // Same rebuild for the storage warehouse, whose stock is then
                                    // added to the target's totals.
                                    lstBarcodeMag = new List<DTOBarcodeMagazzino>();
                                    foreach (var bc in lvProd)
                                    {
                                        lstBarcodeMag.Add(new DTOBarcodeMagazzino()
                                        {
                                            Barcode = bc.Barcode,
                                            IdMagazzino = magazzino.idMagazzinoStockaggio
                                        });
                                    }
                                    var giacenzeArticoloStock = _giacenzaService.GetSommaGiacenzaArticoloByBarcodeMagazzino(lstBarcodeMag);
                                    giacenza += giacenzeArticoloStock.Sum(x => x.QtaGiacenza);
                                    disponibile += giacenzeArticoloStock.Sum(x => x.QtaDisponibile);
                                    // In the variant branch the storage warehouse's min/max row
                                    // replaces scortaArticolo instead of going into
                                    // scortaArticoloStock, so here the detail's levels come from
                                    // the storage warehouse alone.
                                    scortaArticolo = dbContext.TabScortaArticoliView.Where(x =>
                                       x.IdArticolo == testata.idArticolo && x.IdMagazzino == (magazzino.idMagazzinoStockaggio??-1)
                                       && x.idVariante1 == testata.idVariante1
                                       && x.IdVariante2 == testata.idVariante2
                                       && x.idVariante3 == testata.idVariante3
                                       ).FirstOrDefault();

                                }
                            }


                        }
                        // Builds the detail for this target. Missing min/max rows count as 0, and
                        // storage-warehouse levels, when present, are added to the target's own.
                        DTODettaglioRedistribuzioneProdotti dett = new DTODettaglioRedistribuzioneProdotti()
                        {
                            idMagazzinoDestinazione = magazzino.Id,
                            idTestata = testata.Id,
                            Priorita = magazzino.OrdineVisualizzazione ?? 0,
                            Giacenza = giacenza,
                            Disponibile = disponibile,
                            ScortaMassima = (decimal)(scortaArticolo?.ScortaMassima ?? 0) + (decimal)(scortaArticoloStock?.ScortaMassima ?? 0),
                            ScortaMinima = (decimal)(scortaArticolo?.ScortaMinima ?? 0) + (decimal)(scortaArticoloStock?.ScortaMinima ?? 0),
                        };
                        // The theoretical need fills the target up to its maximum: ScortaMassima
                        // 12 with Disponibile 5 gives 7. A negative result, meaning stock above
                        // the maximum, is clamped to 0 on the next line.
                        dett.QuantitaTeorica = dett.ScortaMassima - dett.Disponibile;
                        if (dett.QuantitaTeorica < 0) dett.QuantitaTeorica = 0;
                        // With isSoloSeGiacenzaSottoScortaMinima, a target at or above its minimum
                        // gets no need: Disponibile 5 against ScortaMinima 4 turns the 7 above
                        // into 0.
                        if (dett.Disponibile >= dett.ScortaMinima && isSoloSeGiacenzaSottoScortaMinima)
                        {
                            dett.QuantitaTeorica = 0;
                        }
                        testata.Dettagli.Add(dett);
                    }
                    // Percentages are each target's share of the total need, rounded to two
                    // decimals: needs of 10 and 30 give 25.00 and 75.00. Targets with no need, or
                    // a total of zero, keep the PercentualeRedistribuzione the new detail started
                    // with.
                    var quantitaTeoricaSum = testata.Dettagli.Sum(x => x.QuantitaTeorica);
                    foreach (DTODettaglioRedistribuzioneProdotti dett in testata.Dettagli.OrderBy(x => x.Priorita))
                    {
                        if (dett.QuantitaTeorica > 0 && quantitaTeoricaSum > 0)
                        {
                            dett.PercentualeRedistribuzione = Math.Round(dett.QuantitaTeorica / quantitaTeoricaSum * 100, 2);
                        }

                    }
                    // When the total need exceeds what the processed warehouse has available, the
                    // available quantity is rationed in priority order; otherwise every target
                    // receives its full need.
                    if (testata.Dettagli.Sum(x => x.QuantitaTeorica) > testata.MagazzinoAnalisi_Disponibile)
                    {
                        decimal quantitaDaIncrementare = testata.MagazzinoAnalisi_Disponibile;
                        // Guaranteed-minimum pass. In priority order, each target still short of
                        // its need gets qtaMinimaGarantita, or what is left if that is less, until
                        // the available quantity runs out. With 20 available, a minimum of 2 and
                        // two needy targets, each gets 2 and 16 remain.
                        if (qtaMinimaGarantita > 0)
                        {
                            foreach (var dett in testata.Dettagli.OrderBy(x => x.Priorita))
                            {
                                if (dett.QuantitaTeorica - dett.QuantitaRedistribuzione > 0)
                                    if (quantitaDaIncrementare > 0)
                                    {
                                        decimal redisAssegnata = quantitaDaIncrementare >= qtaMinimaGarantita ? qtaMinimaGarantita : quantitaDaIncrementare;
                                        dett.QuantitaRedistribuzione += redisAssegnata;
                                        quantitaDaIncrementare -= redisAssegnata;
                                    }
                            }
                        }
                        {
                            // Proportional pass on what is left after the minimum pass. It runs
                            // whether or not that pass ran, and totPerc fixes the base amount
                            // before any share is taken.
                            decimal totPerc = quantitaDaIncrementare;
                            foreach (var dett in testata.Dettagli.OrderBy(x => x.Priorita))
                            {
                                if (dett.QuantitaTeorica - dett.QuantitaRedistribuzione > 0)
                                    if (quantitaDaIncrementare > 0)
                                    {
                                        // Each share is the target's percentage of totPerc,
                                        // truncated to a whole number. Continuing the example with
                                        // 16 left and 25/75 percentages, the first target gets
                                        // (int)4 = 4 and the second (int)12 = 12, leaving 0.
                                        decimal redisAssegnata = (int)(totPerc / 100 * dett.PercentualeRedistribuzione);
                                        // A share is never larger than the target's theoretical
                                        // need.
                                        if (redisAssegnata > dett.QuantitaTeorica) redisAssegnata = dett.QuantitaTeorica;
                                        dett.QuantitaRedistribuzione += redisAssegnata;
                                        quantitaDaIncrementare -= redisAssegnata;
                                    }
                            }
                            // Truncation can leave units unassigned. They are handed out one at a
                            // time in priority order to targets still below their need, in a
                            // single pass, so each target gains at most one unit here. With needs
                            // of 1, 1 and 1 (33.33% each) and 2 available, every proportional
                            // share truncates to 0, and this pass gives 1 to the first two targets
                            // and nothing to the third.
                            if (quantitaDaIncrementare > 0)
                            {
                                foreach (var dett in testata.Dettagli.OrderBy(x => x.Priorita))
                                {
                                    if (dett.QuantitaTeorica - dett.QuantitaRedistribuzione > 0)
                                        if (quantitaDaIncrementare > 0)
                                        {
                                            dett.QuantitaRedistribuzione += 1;
                                            quantitaDaIncrementare -= 1;
                                        }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Enough stock for everyone: each target's quantity is its full need.
                        foreach (DTODettaglioRedistribuzioneProdotti dett in testata.Dettagli)
                        {
                            dett.QuantitaRedistribuzione = dett.QuantitaTeorica;
                        }
                    }
                }
                #endregion
                #region Salva Testate
                // The header entity first gets a new id, but FillDBfromDTO then overwrites it with
                // the DTO's id, so AddOrUpdate matches the header the SQL inserted and updates it.
                // Details without an id get fresh ones.
                foreach (var dtoTestata in testate)
                {
                    tabTestateRedistribuzione testata = new tabTestateRedistribuzione();
                    testata.id = dbContext.GetNewId("dbo", nameof(tabTestateRedistribuzione), nameof(tabTestateRedistribuzione.id));
                    foreach (var dett in dtoTestata.Dettagli)
                    {
                        if (dett.Id <= 0)
                        {
                            dett.Id = dbContext.GetNewId("dbo", nameof(tabDettaglioRedistribuzione), nameof(tabDettaglioRedistribuzione.id));
                        }
                    }
                    FillDBfromDTO(dtoTestata, testata);
                    dbContext.tabTestateRedistribuzione.AddOrUpdate(testata);
                    // Details go through AddRange, as inserts, since each was just given a new id.
                    dbContext.tabDettaglioRedistribuzione.AddRange(testata.tabDettaglioRedistribuzione);
                }
                #endregion
                // A single SaveChanges writes every header update and detail insert of the session
                // together.
                dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Builds a session from validated warehouse documents. The quantities on those documents
        /// become each header's available amount, attributed to the picking warehouse's storage
        /// warehouse. Each header gets a single detail for the picking warehouse that tops it up to
        /// its maximum, never beyond what the documents hold. The picking warehouse must have a
        /// storage warehouse, otherwise the method throws before writing anything.
        /// </summary>
        public void ElaborazionePickingDopoValidazione(Guid SessionGuid,
                                                       int IdMagazzinoPicking,
                                                       string ListCsvIdDocumentiValidati,
                                                       bool isSoloSeGiacenzaSottoScortaMinima
                                                       )
        {
            // Normalises the id list for the SQL IN clause: '12; 15;abc;' becomes '12, 15,abc,',
            // the trailing comma is dropped, entries are trimmed and those that do not parse as
            // long are removed, leaving '12,15'. An empty input makes the Substring call throw,
            // and if no entry survives, the IN list is empty and the statement fails.
            string lstCsvIdValidati = ListCsvIdDocumentiValidati.Replace(";", ",");

            if (lstCsvIdValidati.Substring(lstCsvIdValidati.Length - 1, 1) == ",")
            {
                lstCsvIdValidati = lstCsvIdValidati.Substring(0, lstCsvIdValidati.Length - 1);
            };
            lstCsvIdValidati = string.Join(",", lstCsvIdValidati.Split(',').Select(x => x.Trim()).Where(x => long.TryParse(x, out _)));
            var MagazzinoInAnalisi = _magazzinoService.GetById(IdMagazzinoPicking);
            // A null storage warehouse counts as -1. Since the headers are attributed to that
            // warehouse, the method stops with an exception when there is none.
            if ((MagazzinoInAnalisi.idMagazzinoStockaggio ?? -1) < 0)
            {
                throw new Exception($"Il magazzino {MagazzinoInAnalisi.Magazzino} non presenta un magazzino di stoccaggio associato. Procedura interrotta.");
            }
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                #region Calcolo delle giacenze/disponibili per articolo/variante
                // Sums the line quantities of the listed documents, only lines with IdArticolo
                // above 0, per article and barcode variant. The same sum fills both the stock and
                // the available column. idMagazzinoAnalisi is the picking warehouse's storage
                // warehouse, written into the statement.
                string sqlQry = @"INSERT INTO tabTestateRedistribuzione " +
                               @" (  " +
                               @" [Sessione]  " +
                               @" ,[idArticolo]  " +
                               @" ,[idVariante1]  " +
                               @" ,[idVariante2]  " +
                               @" ,[idVariante3]  " +
                               @" ,[idMagazzinoAnalisi]  " +
                               @" ,[MagazzinoAnalisi_Giacenza]  " +
                               @" ,[MagazzinoAnalisi_Disponibile]  " +
                               @" ) " +
                               @" SELECT " +
                               $" '{SessionGuid}' as Sessione," +
                               $@"   BC.idArticolo, " +
                               $@"	BC.idVariante1, " +
                               $@"	BC.idVariante2, " +
                               $@"	BC.idVariante3, " +
                               $"	{MagazzinoInAnalisi.idMagazzinoStockaggio} AS idMagazzinoStock, " +
                               $@"   SUM(DM.Quantita) AS Quantita,   " +
                               $@"   SUM(DM.Quantita) AS Disponibile " +
                               $@"FROM tabDettaglioMagazzino AS DM " +
                               $@"INNER JOIN tabTestateMagazzino AS TM ON DM.idTestata = TM.idTestata " +
                               $@"INNER JOIN tabBarcode AS BC ON DM.Barcode = BC.Barcode " +
                               $"WHERE TM.IdTestata IN ({lstCsvIdValidati})  " +
                               $"  AND DM.IdArticolo > 0 " +
                               $@"GROUP BY   " +
                               $@"   BC.idArticolo, " +
                               $@"	BC.idVariante1, " +
                               $@"	BC.idVariante2, " +
                               $@"	BC.idVariante3 ";


                dbContext.Database.CommandTimeout = 180;
                dbContext.Database.ExecuteSqlCommand(sqlQry);
                #endregion
                #region Creo topLevel ma con solo le info giacenze
                // Read back after the insert so the headers carry their database ids; the ordered
                // sequence is enumerated again by the save loop over the same DTO objects.
                var testate = GetBySession(SessionGuid).OrderBy(x => x.idArticolo).ThenBy(x => x.idVariante1).ThenBy(x => x.idVariante2).ThenBy(x => x.idVariante3);
                #endregion

                #region Calcolo della quantità teorica di redistribuzione in base alla qtaMin..Max
                foreach (var testata in testate)
                {
                    testata.Dettagli = new List<DTODettaglioRedistribuzioneProdotti>();


                    TabScortaArticoliView scortaArticolo;
                    decimal giacenza = 0;
                    decimal disponibile = 0;
                    // Stock and min/max of the picking warehouse itself, by article when
                    // idVariante1 is -1 and by the variant's barcodes otherwise. Unlike
                    // ElaborazioneRedistribuzione, no travelling or storage stock is added.
                    if (testata.idVariante1 == -1)
                    {
                        scortaArticolo = dbContext.TabScortaArticoliView.Where(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == MagazzinoInAnalisi.Id).FirstOrDefault();
                        var giacenzeArticolo = _giacenzaService.GetByCondition(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == MagazzinoInAnalisi.Id);
                        giacenza = giacenzeArticolo.Sum(x => x.QtaGiacenza);
                        disponibile = giacenzeArticolo.Sum(x => x.QtaDisponibile);
                    }
                    else
                    {
                        scortaArticolo = dbContext.TabScortaArticoliView.Where(x =>
                           x.IdArticolo == testata.idArticolo && x.IdMagazzino == MagazzinoInAnalisi.Id
                           && x.idVariante1 == testata.idVariante1
                           && x.IdVariante2 == testata.idVariante2
                           && x.idVariante3 == testata.idVariante3
                           ).FirstOrDefault();
                        var lvProd = _barcodeService.GetByDTOProdottoLight(new DTOProdotto() { IdArticolo = testata.idArticolo, IdVariante1 = testata.idVariante1, IdVariante2 = testata.idVariante2, IdVariante3 = testata.idVariante3 });
                        var lstBarcodeMag = new List<DTOBarcodeMagazzino>();
                        foreach (var bc in lvProd)
                        {
                            lstBarcodeMag.Add(new DTOBarcodeMagazzino()
                            {
                                Barcode = bc.Barcode,
                                IdMagazzino = MagazzinoInAnalisi.Id
                            });
                        }
                        var giacenzeArticolo = _giacenzaService.GetSommaGiacenzaArticoloByBarcodeMagazzino(lstBarcodeMag);
                        giacenza = giacenzeArticolo.Sum(x => x.QtaGiacenza);
                        disponibile = giacenzeArticolo.Sum(x => x.QtaDisponibile);
                    }
                    // One detail per header, addressed to the picking warehouse, with its display
                    // order as priority.
                    DTODettaglioRedistribuzioneProdotti dett = new DTODettaglioRedistribuzioneProdotti()
                    {
                        idMagazzinoDestinazione = MagazzinoInAnalisi.Id,
                        idTestata = testata.Id,
                        Priorita = MagazzinoInAnalisi.OrdineVisualizzazione ?? 0,
                        Giacenza = giacenza,
                        Disponibile = disponibile,
                        ScortaMassima = (decimal)(scortaArticolo?.ScortaMassima ?? 0),
                        ScortaMinima = (decimal)(scortaArticolo?.ScortaMinima ?? 0),
                    };
                    // Need is the maximum minus the picking availability. It is then zeroed by the
                    // minimum-level option, clamped at 0, and capped at the documents' quantity.
                    // With a maximum of 10, availability of 3 and 5 on the documents, the need of
                    // 7 is capped to 5.
                    dett.QuantitaTeorica = dett.ScortaMassima - dett.Disponibile;
                    if (isSoloSeGiacenzaSottoScortaMinima && dett.Disponibile >= dett.ScortaMinima)
                    {
                        dett.QuantitaTeorica = 0;
                    }
                    if (dett.QuantitaTeorica < 0) dett.QuantitaTeorica = 0;

                    // The cap applies only to a positive need that exceeds what the documents
                    // provide.
                    if (dett.QuantitaTeorica > 0 && testata.MagazzinoAnalisi_Disponibile < dett.QuantitaTeorica)
                    {
                        dett.QuantitaTeorica = testata.MagazzinoAnalisi_Disponibile;
                    }
                    // Second clamp: when MagazzinoAnalisi_Disponibile is negative, the cap turns a
                    // need of 7 into -3, and this line brings it back to 0.
                    if (dett.QuantitaTeorica < 0) dett.QuantitaTeorica = 0;
                    // With a single detail there is nothing to ration, so the capped need is the
                    // quantity to move.
                    dett.QuantitaRedistribuzione = dett.QuantitaTeorica;
                    testata.Dettagli.Add(dett);
                }
                #endregion
                #region Salva Testate
                // Same save pattern as ElaborazioneRedistribuzione: FillDBfromDTO replaces the
                // GetNewId value with the DTO id, so the SQL-inserted header is updated and its
                // new details are inserted.
                foreach (var dtoTestata in testate)
                {
                    tabTestateRedistribuzione testata = new tabTestateRedistribuzione();
                    testata.id = dbContext.GetNewId("dbo", nameof(tabTestateRedistribuzione), nameof(tabTestateRedistribuzione.id));
                    foreach (var dett in dtoTestata.Dettagli)
                    {
                        if (dett.Id <= 0)
                        {
                            dett.Id = dbContext.GetNewId("dbo", nameof(tabDettaglioRedistribuzione), nameof(tabDettaglioRedistribuzione.id));
                        }
                    }
                    FillDBfromDTO(dtoTestata, testata);
                    dbContext.tabTestateRedistribuzione.AddOrUpdate(testata);
                    dbContext.tabDettaglioRedistribuzione.AddRange(testata.tabDettaglioRedistribuzione);
                }
                #endregion
                dbContext.SaveChanges();

            }
        }
        /// <summary>
        /// Prepares a restocking session for a stock warehouse. Headers list every variant moved in
        /// the stock warehouse or its storage warehouse between the two dates, with stock and
        /// availability from a database function. They can be limited to variants whose storage
        /// warehouse has nothing available. Each header gets one detail per listed target with its
        /// stock and min/max levels, but quantities stay at 0, so the order methods find no
        /// positive lines in this session as it stands.
        /// </summary>
        public void ElaborazioneRiapprovvigionamentoStock(Guid SessionGuid,
                                                          int idMagazzinoStock,
                                                          string lstCsvMagazziniAnalisi,
                                                          DateTime DataInizioMovimenti,
                                                          DateTime DataFineMovimenti,
                                                          bool isSoloSeGiacenzaStockEsaurita,
                                                          bool isUsaMagazziniViaggianti)
        {
            // The caller's culture is saved so it can be restored once the SQL containing date
            // literals has run.
            var lvLanguage = Thread.CurrentThread.CurrentCulture;
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                var MagazzinoInAnalisi = _magazzinoService.GetById(idMagazzinoStock);
                if ((MagazzinoInAnalisi.idMagazzinoStockaggio ?? -1) < 0)
                {
                    throw new Exception($"Il magazzino {MagazzinoInAnalisi.Magazzino} non presenta un magazzino di stoccaggio associato. Procedura interrotta.");
                }
                #region Calcolo delle giacenze/disponibili per articolo/variante/magazzino analisi
                // The dates below use the custom format 'dd/MM/yyyy HH:mm:ss', where '/' and ':'
                // stand for the current culture's separators. Setting it-IT makes those separators
                // independent of the caller's culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
                // Optional HAVING for the storage subquery: keeps only variants whose summed
                // Disponibile column in the storage warehouse is zero or less, with nulls counting
                // as 0.
                string filtroGiacenzaStockEsaurita = isSoloSeGiacenzaStockEsaurita ? " HAVING SUM(ISNULL(GC.Disponibile,0))<=0" : "";
                // Subquery MV lists distinct article/variant pairs with movements in the stock or
                // storage warehouse whose DataCompetenza lies between the two dates. It is joined
                // to GC, which groups barcodes by variant with availability in the storage
                // warehouse. The RIGHT JOIN with ISNULL(GC.idMagazzino, storage) in its ON clause
                // keeps barcodes that have no stock rows there, so they still join. Giacenza and
                // Disponibile call the same function and differ only in the last argument, 1 or 3.
                string sqlQry = @"INSERT INTO tabTestateRedistribuzione " +
                              @" (  " +
                              @" [Sessione]  " +
                              @" ,[idArticolo]  " +
                              @" ,[idVariante1]  " +
                              @" ,[idVariante2]  " +
                              @" ,[idVariante3]  " +
                              @" ,[idMagazzinoAnalisi]  " +
                              @" ,[MagazzinoAnalisi_Giacenza]  " +
                              @" ,[MagazzinoAnalisi_Disponibile]  " +
                              @" ) " +
                              @" SELECT " +
                              $" '{SessionGuid}' as Sessione," +
                              $@" 	MV.IdArticolo, " +
                              $@" 	MV.idVariante1, " +
                              $@" 	MV.idVariante2, " +
                              $@" 	MV.idVariante3, " +
                              $@"   {idMagazzinoStock} AS idMagazzinoAnalisi, " +
                              $@"	[due_prd].[GetParametricAggregatedVariantStockAvailability] " +
                              @"		( " +
                              $@"		MV.IdArticolo, " +
                              $@" 		MV.idVariante1, " +
                              $@" 		MV.idVariante2, " +
                              $@" 		MV.idVariante3," +
                              $@" 		{idMagazzinoStock}," +
                              $@" 		{1}) AS Giacenza," +
                              $@"	[due_prd].[GetParametricAggregatedVariantStockAvailability] " +
                              @"		( " +
                              $@"		MV.IdArticolo, " +
                              $@" 		MV.idVariante1, " +
                              $@" 		MV.idVariante2, " +
                              $@" 		MV.idVariante3," +
                              $@" 		{idMagazzinoStock}," +
                              $@" 		{3}) AS Disponibile" +
                              @" FROM " +
                              @" 	( " +
                              $@" 	SELECT DISTINCT " +
                              $@" 	MV.IdArticolo, " +
                              $@" 	MV.idVariante1, " +
                              $@" 	MV.idVariante2, " +
                              $@" 	MV.idVariante3 " +
                              $@" 	FROM dbo.Movimentato AS MV " +
                              $@" 	WHERE " +
                              $" 		MV.idmagazzino IN ({idMagazzinoStock}, {MagazzinoInAnalisi.idMagazzinoStockaggio}) " +
                              @"		AND MV.DataCompetenza BETWEEN '" + DataInizioMovimenti.ToString("dd/MM/yyyy HH:mm:ss") + @"' " +
                              @"                                 AND '" + DataFineMovimenti.ToString("dd/MM/yyyy HH:mm:ss") + @"' " +
                              @" 	) AS MV " +
                              @" INNER JOIN " +
                              @" 	( " +
                              @" 	SELECT " +
                              @" 		BC.IdArticolo, " +
                              @" 		BC.idVariante1, " +
                              @" 		BC.idVariante2, " +
                              @" 		BC.idVariante3, " +
                              @"      SUM(ISNULL(GC.Giacenza, 0) - ISNULL(GC.Impegnato, 0)) AS DisponibileStock" +
                              @" 	FROM tabGiacenze AS GC " +
                              @" 	RIGHT JOIN tabBarcode AS BC " +
                              @" 		ON GC.Barcode = BC.barcode " +
                              @" 	AND " +
                              $"      ISNULL(GC.idMagazzino, {MagazzinoInAnalisi.idMagazzinoStockaggio}) = ({MagazzinoInAnalisi.idMagazzinoStockaggio}) " +
                              @" 	GROUP BY " +
                              @" 	    BC.IdArticolo, " +
                              @" 	    BC.idVariante1, " +
                              @" 	    BC.idVariante2, " +
                              @" 	    BC.idVariante3 " +
                              filtroGiacenzaStockEsaurita +
                              @" 	) AS GC " +
                              @" ON MV.idArticolo = GC.idArticolo " +
                              @" AND MV.idVariante1 = GC.idVariante1 " +
                              @" AND MV.idVariante2 = GC.idVariante2 " +
                              @" AND MV.idVariante3 = GC.idVariante3 ";
                dbContext.Database.CommandTimeout = 180;
                dbContext.Database.ExecuteSqlCommand(sqlQry);
                // Restores the caller's culture once the date literals have been used.
                Thread.CurrentThread.CurrentCulture = lvLanguage;
                #endregion
                #region Creo topLevel ma con solo le info giacenze
                var testate = GetBySession(SessionGuid).OrderBy(x => x.idArticolo).ThenBy(x => x.idVariante1).ThenBy(x => x.idVariante2).ThenBy(x => x.idVariante3);
                var lvCsvMagani = lstCsvMagazziniAnalisi.Split(';').ToList();
                // Same target filter as ElaborazioneRedistribuzione: the listed warehouses except
                // the stock one and any principal warehouse, in display order.
                var listMagAnal = _magazzinoService.GetByCondition(x => x.IdMagazzino != idMagazzinoStock && x.isMagazzinoPrincipale != true && lvCsvMagani.Contains(x.IdMagazzino.ToString())).OrderBy(x => x.OrdineVisualizzazione);
                // All warehouses are loaded once so each target's principal warehouse can be found
                // in memory inside the loop.
                var lstAllMagAnal = _magazzinoService.GetAll();
                #endregion
                #region Calcolo giacenze e scorte per magazzino di analisi
                foreach (var testata in testate)
                {
                    testata.Dettagli = new List<DTODettaglioRedistribuzioneProdotti>();
                    foreach (var magazzino in listMagAnal)
                    {
                        TabScortaArticoliView scortaArticolo;
                        decimal giacenza = 0;
                        decimal disponibile = 0;
                        // The principal warehouse is the one whose idMagazzinoStockaggio points at
                        // this target; only when one exists can its travelling warehouse's stock
                        // be added.
                        DTOMagazzino magPrincipale = lstAllMagAnal.Where(x => x.idMagazzinoStockaggio == magazzino.Id).FirstOrDefault();
                        bool isMagPrincipaleTrovato = magPrincipale != null;
                        if (testata.idVariante1 == -1)
                        {
                            scortaArticolo = dbContext.TabScortaArticoliView.Where(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == magazzino.Id).FirstOrDefault();
                            var giacenzeArticolo = _giacenzaService.GetByCondition(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == magazzino.Id);
                            giacenza = giacenzeArticolo.Sum(x => x.QtaGiacenza);
                            // Availability here is computed as stock minus committed from the
                            // stock rows, not read from QtaDisponibile.
                            disponibile = giacenzeArticolo.Sum(x => x.QtaGiacenza) - giacenzeArticolo.Sum(x => x.QtaImpegnato);
                            if (isUsaMagazziniViaggianti && isMagPrincipaleTrovato)
                            {
                                // Travelling stock comes from the principal warehouse's travelling
                                // warehouse, not from a travelling warehouse of the target itself.
                                var giacenzeArticoloViaggiante = _giacenzaService.GetByCondition(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == magPrincipale.idMagazzinoViaggiante);
                                giacenza += giacenzeArticoloViaggiante.Sum(x => x.QtaGiacenza);
                                disponibile += giacenzeArticoloViaggiante.Sum(x => x.QtaGiacenza) - giacenzeArticoloViaggiante.Sum(x => x.QtaImpegnato);
                            }
                        }
                        else
                        {
                            scortaArticolo = dbContext.TabScortaArticoliView.Where(x =>
                               x.IdArticolo == testata.idArticolo && x.IdMagazzino == magazzino.Id
                               && x.idVariante1 == testata.idVariante1
                               && x.IdVariante2 == testata.idVariante2
                               && x.idVariante3 == testata.idVariante3
                               ).FirstOrDefault();
                            var lvProd = _barcodeService.GetByDTOProdottoLight(new DTOProdotto() { IdArticolo = testata.idArticolo, IdVariante1 = testata.idVariante1, IdVariante2 = testata.idVariante2, IdVariante3 = testata.idVariante3 });
                            var lstBarcodeMag = new List<DTOBarcodeMagazzino>();
                            foreach (var bc in lvProd)
                            {
                                lstBarcodeMag.Add(new DTOBarcodeMagazzino()
                                {
                                    Barcode = bc.Barcode,
                                    IdMagazzino = magazzino.Id
                                });
                            }
                            // Same barcode-based summing as the other variant branches, for the
                            // target warehouse.
                            var giacenzeArticolo = _giacenzaService.GetSommaGiacenzaArticoloByBarcodeMagazzino(lstBarcodeMag);
                            giacenza = giacenzeArticolo.Sum(x => x.QtaGiacenza);
                            disponibile = giacenzeArticolo.Sum(x => x.QtaGiacenza) - giacenzeArticolo.Sum(x => x.QtaImpegnato);
                            if (isUsaMagazziniViaggianti && isMagPrincipaleTrovato)
                            {
                                lstBarcodeMag = new List<DTOBarcodeMagazzino>();
                                foreach (var bc in lvProd)
                                {
                                    lstBarcodeMag.Add(new DTOBarcodeMagazzino()
                                    {
                                        Barcode = bc.Barcode,
                                        IdMagazzino = magPrincipale.idMagazzinoViaggiante
                                    });
                                }
                                var giacenzeArticoloViaggiante = _giacenzaService.GetSommaGiacenzaArticoloByBarcodeMagazzino(lstBarcodeMag);
                                giacenza += giacenzeArticoloViaggiante.Sum(x => x.QtaGiacenza);
                                disponibile += giacenzeArticoloViaggiante.Sum(x => x.QtaGiacenza) - giacenzeArticoloViaggiante.Sum(x => x.QtaImpegnato);
                            }
                        }
                        // Quantities start at 0, since this method records stock and levels only.
                        DTODettaglioRedistribuzioneProdotti dett = new DTODettaglioRedistribuzioneProdotti()
                        {
                            idMagazzinoDestinazione = magazzino.Id,
                            idTestata = testata.Id,
                            Priorita = magazzino.OrdineVisualizzazione ?? 0,
                            Giacenza = giacenza,
                            Disponibile = disponibile,
                            ScortaMassima = (decimal)(scortaArticolo?.ScortaMassima ?? 0),
                            ScortaMinima = (decimal)(scortaArticolo?.ScortaMinima ?? 0),
                            QuantitaTeorica = 0,
                            QuantitaRedistribuzione = 0
                        };
                        testata.Dettagli.Add(dett);
                    }
                }
                #endregion
                #region Salva Testate
                // Same save pattern: the header row inserted by SQL is updated through its DTO id,
                // and the details are inserted with fresh ids.
                foreach (var dtoTestata in testate)
                {
                    tabTestateRedistribuzione testata = new tabTestateRedistribuzione();
                    testata.id = dbContext.GetNewId("dbo", nameof(tabTestateRedistribuzione), nameof(tabTestateRedistribuzione.id));
                    foreach (var dett in dtoTestata.Dettagli)
                    {
                        if (dett.Id <= 0)
                        {
                            dett.Id = dbContext.GetNewId("dbo", nameof(tabDettaglioRedistribuzione), nameof(tabDettaglioRedistribuzione.id));
                        }
                    }
                    FillDBfromDTO(dtoTestata, testata);
                    dbContext.tabTestateRedistribuzione.AddOrUpdate(testata);
                    dbContext.tabDettaglioRedistribuzione.AddRange(testata.tabDettaglioRedistribuzione);
                }
                #endregion
                dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Creates customer orders for one route, from idMagazzinoPartenza to
        /// idMagazzinoDestinazione, using the session's details addressed to the destination
        /// warehouse. Unlike the per-warehouse grouping in
        /// CreaOrdiniANegoziPerRiapprovvigionamentoMagStock, every line goes into a single collo.
        /// That collo is then split into chunks of the configured size, each converted into an
        /// OrdineCliente.
        /// </summary>
        public void CreaOrdiniInterniPerPickingDaDocumento(Guid SessionGuid, int idMagazzinoPartenza, int idMagazzinoDestinazione)
        {
            try
            {
                // Validation comes first; an exception from it is rethrown and nothing is created.
                ValidazioneDatiDiSessione(SessionGuid);
            }
            catch (Exception ex)
            {
                throw ex;

            }

            ClienteService clienteService = new ClienteService(this.OptionManagerIdentifier);
            // Rows per document from the options; it is used as a divisor below, so it must be
            // positive.
            int nrMaxRighePerDocumento = _optionManagerService.CreazioneDocumentiDaRedistribuzione_NrMaxRighePerDocumento.OptionValue;
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                var sessionData = GetBySession(SessionGuid);
                ColloService colloService = new ColloService(OptionManagerIdentifier);
                OrdineClienteService ordineClienteService = new OrdineClienteService(OptionManagerIdentifier);
                MovimentoMagazzinoService movimentoMagService = new MovimentoMagazzinoService(OptionManagerIdentifier);
                ArticoloService artService = new ArticoloService(this.OptionManagerIdentifier);
                var sessionDataValidi = sessionData.Where(x => x.Dettagli.Any(y => y.QuantitaRedistribuzione > 0)).OrderBy(x => x.CodiceArticolo);

                // With no header holding a positive detail there is nothing to order, so the
                // method returns before any customer or collo lookup.
                if (!sessionDataValidi.Any()) return;
                var col = new DTOCollo();
                // Customer of the destination warehouse; its Id is read straight away, so that
                // warehouse must have a linked customer.
                col.DTOCliente = clienteService.GetByIdMagazzino(idMagazzinoDestinazione);
                col.IdCliente = col.DTOCliente.Id;
                col.DataAgg = DateTime.Now;
                col.DataCreaz = DateTime.Now;
                col.IdListino = (new ListinoVenditaRetailService(OptionManagerIdentifier)).GetListinoPredefinito();
                col.IdMagazzinoPartenza = idMagazzinoPartenza;
                col.IdMagazzinoDestinazione = idMagazzinoDestinazione;
                foreach (DTORedistribuzioneProdotti test in sessionDataValidi)
                {
                    // Lines are taken for every detail addressed to the destination warehouse; the
                    // positive-quantity filter above applies to the header as a whole.
                    foreach (var dett in test.Dettagli.Where(x => x.idMagazzinoDestinazione == idMagazzinoDestinazione))
                    {
                        string prodbarcode = "";
                        // Variant products match the barcode on all three variant ids; articles
                        // with idVariante1 of zero or less take the first barcode of the article.
                        if (test.idVariante1 > 0)
                        {
                            prodbarcode = dbContext.tabBarcode.Where(x =>
                                x.idArticolo == test.idArticolo && x.idVariante1 == test.idVariante1 && x.idVariante2 == test.idVariante2 && x.idVariante3 == test.idVariante3
                                ).Select(x => x.BarCode).FirstOrDefault();
                        }
                        else
                        {
                            prodbarcode = dbContext.tabBarcode.Where(x =>
                                   x.idArticolo == test.idArticolo
                                   ).Select(x => x.BarCode).FirstOrDefault();
                        }
                        col.DTOColloDettagli.Add(new DTO.DTOColloDettaglio()
                        {
                            DTOProdotto = new DTO.DTOProdotto() { IdArticolo = test.idArticolo, IdVariante1 = test.idVariante1, IdVariante2 = test.idVariante2, IdVariante3 = test.idVariante3 },
                            Barcode = prodbarcode,
                            Quantita = (double)dett.QuantitaRedistribuzione,
                            Descrizione = artService.GetByBarcode(prodbarcode).FirstOrDefault().Descrizione,
                            IdListino = col.IdListino
                        });
                    }
                }
                if (col.DTOColloDettagli.Count > 0)
                {
                    int nrrighe = col.DTOColloDettagli.Count;
                    // Ceiling division again: 21 lines with a limit of 10 give 2 + 1 = 3 colli of
                    // 10, 10 and 1 lines.
                    int nrAggregazioni = nrrighe / nrMaxRighePerDocumento + (nrrighe % nrMaxRighePerDocumento == 0 ? 0 : 1);
                    for (int i = 0; i < nrAggregazioni; i++)
                    {
                        var coll = new DTOCollo();
                        coll.DTOCliente = clienteService.GetById((int)col.IdCliente);
                        coll.IdCliente = (int)col.IdCliente;
                        coll.DataAgg = col.DataAgg;
                        coll.DataCreaz = col.DataCreaz;
                        coll.IdListino = col.IdListino;
                        coll.IdMagazzinoPartenza = col.IdMagazzinoPartenza;
                        coll.IdMagazzinoDestinazione = col.IdMagazzinoDestinazione;
                        coll.DTOColloDettagli = new List<DTOColloDettaglio>(col.DTOColloDettagli.Skip(i * nrMaxRighePerDocumento).Take(nrMaxRighePerDocumento).ToList());
                        // Each chunk is stored, reloaded by its new id and converted into a
                        // customer order; a null id skips only that chunk.
                        int? idCollo = colloService.InsertOrUpdate(coll);
                        if (idCollo != null)
                        {

                            ordineClienteService.CreaDocumentoFromCollo(new DTOCreaDocumentoDaCollo()
                            {
                                DtoCollo = colloService.GetById((int)idCollo),
                                TipoDocumento = TipoDocumento.OrdineCliente
                            });
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a store-restocking session. Headers list variants moved in the picking or stock
        /// warehouse between the two dates, each with the stock warehouse's stock and availability,
        /// plus the picking warehouse's travelling warehouse when requested. Each header gets one
        /// detail that tops the picking warehouse up to its maximum, capped at that availability.
        /// After saving, headers with no availability and details with nothing to move are deleted
        /// with SQL.
        /// </summary>
        public void ElaborazioneRiapprovvigionamentoStore(Guid SessionGuid, int idMagazzinoPicking, int idMagazzinoStock, DateTime DataInizioMovimenti, DateTime DataFineMovimenti, bool isSoloSeGiacenzaSottoScortaMinima, bool isUsaMagazziniViaggianti)
        {
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                string idMagStockCheck = idMagazzinoStock.ToString();
                var MagazzinoInAnalisi = _magazzinoService.GetById(idMagazzinoPicking);
                #region Calcolo delle giacenze/disponibili per articolo/variante/magazzino analisi
                // The culture is switched to it-IT around the SQL so the formatted date literals
                // use fixed separators, then restored after execution.
                var lvLanguage = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
                // The SELECT is assembled in pieces: the fixed columns, then Giacenza and
                // Disponibile expressions, each optionally extended with a travelling-warehouse
                // term, then the MV subquery. idMagazzinoAnalisi is the stock warehouse, and the
                // last function argument is 1 for Giacenza and 3 for Disponibile.
                string sqlQry = @"INSERT INTO tabTestateRedistribuzione " +
                               @" (  " +
                               @" [Sessione]  " +
                               @" ,[idArticolo]  " +
                               @" ,[idVariante1]  " +
                               @" ,[idVariante2]  " +
                               @" ,[idVariante3]  " +
                               @" ,[idMagazzinoAnalisi]  " +
                               @" ,[MagazzinoAnalisi_Giacenza]  " +
                               @" ,[MagazzinoAnalisi_Disponibile]  " +
                               @" ) " +
                               @" SELECT " +
                               $" '{SessionGuid}' as Sessione," +
                               $@" 	MV.IdArticolo, " +
                               $@" 	MV.idVariante1, " +
                               $@" 	MV.idVariante2, " +
                               $@" 	MV.idVariante3, " +
                               $@"   {idMagazzinoStock} AS idMagazzinoAnalisi, " +
                               $@"	ISNULL([due_prd].[GetParametricAggregatedVariantStockAvailability] " +
                               @"		( " +
                               $@"		MV.IdArticolo, " +
                               $@" 		MV.idVariante1, " +
                               $@" 		MV.idVariante2, " +
                               $@" 		MV.idVariante3," +
                               $@" 		{idMagazzinoStock}," +
                               $"      {1}), 0)";
                // ISNULL around each function call turns a null result into 0, so adding the
                // travelling-warehouse amount cannot make the whole sum null. With this option the
                // picking warehouse's idMagazzinoViaggiante is written into the SQL, so it must be
                // set; a null value would leave an empty argument.
                if (isUsaMagazziniViaggianti)
                {

                    sqlQry += $@" + ISNULL([due_prd].[GetParametricAggregatedVariantStockAvailability] " +
                               @"		( " +
                               $@"		MV.IdArticolo, " +
                               $@" 		MV.idVariante1, " +
                               $@" 		MV.idVariante2, " +
                               $@" 		MV.idVariante3," +
                               $@" 		{MagazzinoInAnalisi.idMagazzinoViaggiante}," +
                               $"      {1}), 0)";
                }
                sqlQry += " AS Giacenza, ";
                sqlQry += $@"	ISNULL([due_prd].[GetParametricAggregatedVariantStockAvailability] " +
                              @"		( " +
                              $@"		MV.IdArticolo, " +
                              $@" 		MV.idVariante1, " +
                              $@" 		MV.idVariante2, " +
                              $@" 		MV.idVariante3," +
                              $@" 		{idMagazzinoStock}," +
                              $"      {3}), 0)";
                if (isUsaMagazziniViaggianti)
                {

                    sqlQry += $@" + ISNULL([due_prd].[GetParametricAggregatedVariantStockAvailability] " +
                                   @"		( " +
                                   $@"		MV.IdArticolo, " +
                                   $@" 		MV.idVariante1, " +
                                   $@" 		MV.idVariante2, " +
                                   $@" 		MV.idVariante3," +
                                   $@" 		{MagazzinoInAnalisi.idMagazzinoViaggiante}," +
                                   $"      {3}), 0)";
                }
                sqlQry += " AS Disponibile ";
                // MV lists distinct article/variant pairs with DataCompetenza between the two
                // dates in either the picking or the stock warehouse. There is no join on storage
                // availability here, so every moved variant gets a header.
                sqlQry += @" FROM " +
                              @" 	( " +
                              $@" 	SELECT DISTINCT " +
                              $@" 	MV.IdArticolo, " +
                              $@" 	MV.idVariante1, " +
                              $@" 	MV.idVariante2, " +
                              $@" 	MV.idVariante3 " +
                              $@" 	FROM dbo.Movimentato AS MV " +
                              $@" 	WHERE " +
                              $" 		MV.idmagazzino IN ({idMagazzinoPicking}, {idMagazzinoStock}) " +
                              @"		AND MV.DataCompetenza BETWEEN '" + DataInizioMovimenti.ToString("dd/MM/yyyy HH:mm:ss") + @"' " +
                              @"                                 AND '" + DataFineMovimenti.ToString("dd/MM/yyyy HH:mm:ss") + @"' " +
                              @" 	) AS MV ";
                dbContext.Database.CommandTimeout = 180;
                dbContext.Database.ExecuteSqlCommand(sqlQry);
                Thread.CurrentThread.CurrentCulture = lvLanguage;
                #endregion
                #region Creo topLevel ma con solo le info giacenze
                var testate = GetBySession(SessionGuid).OrderBy(x => x.idArticolo).ThenBy(x => x.idVariante1).ThenBy(x => x.idVariante2).ThenBy(x => x.idVariante3);
                #endregion

                #region Calcolo della quantità teorica di redistribuzione in base alla qtaMin..Max
                foreach (var testata in testate)
                {
                    testata.Dettagli = new List<DTODettaglioRedistribuzioneProdotti>();

                    TabScortaArticoliView scortaArticolo;
                    decimal giacenza = 0;
                    decimal disponibile = 0;
                    // Stock and min/max of the picking warehouse, by article when idVariante1 is
                    // -1 and by the variant's barcodes otherwise.
                    if (testata.idVariante1 == -1)
                    {
                        scortaArticolo = dbContext.TabScortaArticoliView.Where(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == idMagazzinoPicking).FirstOrDefault();
                        var giacenzeArticolo = _giacenzaService.GetByCondition(x => x.IdArticolo == testata.idArticolo && x.IdMagazzino == idMagazzinoPicking);
                        giacenza = giacenzeArticolo.Sum(x => x.QtaGiacenza);
                        disponibile = giacenzeArticolo.Sum(x => x.QtaDisponibile);
                    }
                    else
                    {
                        scortaArticolo = dbContext.TabScortaArticoliView.Where(x =>
                           x.IdArticolo == testata.idArticolo && x.IdMagazzino == idMagazzinoPicking
                           && x.idVariante1 == testata.idVariante1
                           && x.IdVariante2 == testata.idVariante2
                           && x.idVariante3 == testata.idVariante3
                           ).FirstOrDefault();
                        var lvProd = _barcodeService.GetByDTOProdottoLight(new DTOProdotto() { IdArticolo = testata.idArticolo, IdVariante1 = testata.idVariante1, IdVariante2 = testata.idVariante2, IdVariante3 = testata.idVariante3 });
                        var lstBarcodeMag = new List<DTOBarcodeMagazzino>();
                        foreach (var bc in lvProd)
                        {
                            lstBarcodeMag.Add(new DTOBarcodeMagazzino()
                            {
                                Barcode = bc.Barcode,
                                IdMagazzino = idMagazzinoPicking
                            });
                        }
                        var giacenzeArticolo = _giacenzaService.GetSommaGiacenzaArticoloByBarcodeMagazzino(lstBarcodeMag);
                        giacenza = giacenzeArticolo.Sum(x => x.QtaGiacenza);
                        disponibile = giacenzeArticolo.Sum(x => x.QtaDisponibile);
                    }
                    DTODettaglioRedistribuzioneProdotti dett = new DTODettaglioRedistribuzioneProdotti()
                    {
                        idMagazzinoDestinazione = idMagazzinoPicking,
                        idTestata = testata.Id,
                        Priorita = MagazzinoInAnalisi.OrdineVisualizzazione ?? 0,
                        Giacenza = giacenza,
                        Disponibile = disponibile,
                        ScortaMassima = (decimal)(scortaArticolo?.ScortaMassima ?? 0),
                        ScortaMinima = (decimal)(scortaArticolo?.ScortaMinima ?? 0),
                    };
                    // Same need rule as the picking method: maximum minus picking availability,
                    // zeroed by the minimum option, clamped at 0, capped at the header's
                    // availability and clamped again. A maximum of 8, availability of 2 and a
                    // header availability of 4 give 6, capped to 4.
                    dett.QuantitaTeorica = dett.ScortaMassima - dett.Disponibile;
                    if (isSoloSeGiacenzaSottoScortaMinima && dett.Disponibile >= dett.ScortaMinima)
                    {
                        dett.QuantitaTeorica = 0;
                    }
                    if (dett.QuantitaTeorica < 0) dett.QuantitaTeorica = 0;

                    if (dett.QuantitaTeorica > 0 && testata.MagazzinoAnalisi_Disponibile < dett.QuantitaTeorica)
                    {
                        dett.QuantitaTeorica = testata.MagazzinoAnalisi_Disponibile;
                    }
                    if (dett.QuantitaTeorica < 0) dett.QuantitaTeorica = 0;
                    dett.QuantitaRedistribuzione = dett.QuantitaTeorica;
                    testata.Dettagli.Add(dett);
                }
                #endregion
                #region Salva Testate
                // Same save pattern as the other elaborations; the header inserted by SQL is
                // updated through its DTO id.
                foreach (var dtoTestata in testate)
                {
                    tabTestateRedistribuzione testata = new tabTestateRedistribuzione();
                    testata.id = dbContext.GetNewId("dbo", nameof(tabTestateRedistribuzione), nameof(tabTestateRedistribuzione.id));
                    foreach (var dett in dtoTestata.Dettagli)
                    {
                        if (dett.Id <= 0)
                        {
                            dett.Id = dbContext.GetNewId("dbo", nameof(tabDettaglioRedistribuzione), nameof(tabDettaglioRedistribuzione.id));
                        }
                    }
                    FillDBfromDTO(dtoTestata, testata);
                    dbContext.tabTestateRedistribuzione.AddOrUpdate(testata);
                    dbContext.tabDettaglioRedistribuzione.AddRange(testata.tabDettaglioRedistribuzione);
                }
                #endregion
                // The rows must be saved before the cleanup, because the DELETE statements below
                // act on the stored rows, not on the DTOs.
                dbContext.SaveChanges();
                #region Cancello i prodotti in testata di magazzino con disponibilità pari a 0 o con quantità nulla
                // Cleanup in three steps: details of headers with no availability, then those
                // headers, then any remaining detail of the session with a quantity of zero or
                // less. Details go first so none is left pointing at a removed idTestata. Headers
                // whose only detail is removed in the last step stay in place without details.
                sqlQry = "DELETE tabDettaglioRedistribuzione ";
                sqlQry += "FROM tabDettaglioRedistribuzione INNER JOIN tabTestateRedistribuzione ";
                sqlQry += "ON tabDettaglioRedistribuzione.idTestata = tabTestateRedistribuzione.ID ";
                sqlQry += $"WHERE MagazzinoAnalisi_Disponibile <=0 AND Sessione = '{SessionGuid}'";
                dbContext.Database.CommandTimeout = 180;
                dbContext.Database.ExecuteSqlCommand(sqlQry);

                // Headers of this session with zero or negative availability are dropped once
                // their details are gone.
                sqlQry = $"DELETE FROM tabTestateRedistribuzione WHERE MagazzinoAnalisi_Disponibile<=0 AND Sessione = '{SessionGuid}'";
                dbContext.Database.CommandTimeout = 180;
                dbContext.Database.ExecuteSqlCommand(sqlQry);

                sqlQry = "DELETE tabDettaglioRedistribuzione ";
                sqlQry += "FROM tabDettaglioRedistribuzione INNER JOIN tabTestateRedistribuzione ";
                sqlQry += "ON tabDettaglioRedistribuzione.idTestata = tabTestateRedistribuzione.ID ";
                // Removes details with nothing to move, restricted to this session through the
                // join on the header's Sessione.
                sqlQry += $"WHERE Sessione = '{SessionGuid}' AND QuantitaRedistribuzione<=0 ";
                dbContext.Database.CommandTimeout = 180;
                dbContext.Database.ExecuteSqlCommand(sqlQry);
                #endregion
            }
        }
        /// <summary>
        /// Turns a redistribution session into store orders. Each warehouse other than the
        /// session's analysis warehouse is handled in display order: its positive details become
        /// lines, split into chunks of the configured size, each saved as a collo leaving the
        /// analysis warehouse and converted into an OrdineCliente. With IsSpostaRimanenzaSuMagSede,
        /// whatever each header did not distribute is moved to the principal warehouse through
        /// movement documents with a configured causal.
        /// </summary>
        public void CreazioneOrdiniClienteNegozi(Guid SessionGuid, bool IsSpostaRimanenzaSuMagSede, bool isCreaOcSuMagViaggiante)
        {
            try
            {
                ValidazioneDatiDiSessione(SessionGuid);
            }
            catch (Exception ex)
            {
                throw ex;

            }

            ClienteService clienteService = new ClienteService(this.OptionManagerIdentifier);

            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                // All warehouse ids in OrdineVisualizzazione order, so orders are created store by
                // store in that order.
                var listaMag = dbContext.tabMagazzini.OrderBy(y => y.OrdineVisualizzazione).Select(x => x.IdMagazzino).ToList();
                var sessionData = GetBySession(SessionGuid);
                ColloService colloService = new ColloService(OptionManagerIdentifier);
                OrdineClienteService ordineClienteService = new OrdineClienteService(OptionManagerIdentifier);
                MovimentoMagazzinoService movimentoMagService = new MovimentoMagazzinoService(OptionManagerIdentifier);
                ArticoloService artService = new ArticoloService(this.OptionManagerIdentifier);
                int rowsPerDocuments = _optionManagerService.CreazioneDocumentiDaRedistribuzione_NrMaxRighePerDocumento.OptionValue;
                // The analysis warehouse is taken from the first header; it is the departure of
                // every collo and is skipped as a destination. An empty session yields 0, and then
                // no store has any lines.
                int IdMagazzinoStocco = sessionData.Select(x => x.idMagazzinoAnalisi).FirstOrDefault();
                foreach (var idMag in listaMag)
                { // scorro per magazzini per avere le bolle per negozio
                    if (idMag != IdMagazzinoStocco)
                    {
                        // A header qualifies for this warehouse when at least one of its details
                        // targets it with a positive quantity.
                        var sessionDataValidi = sessionData.Where(x => x.Dettagli.Any(y => y.idMagazzinoDestinazione == idMag && y.QuantitaRedistribuzione>0)).OrderBy(x => x.CodiceArticolo);
                        if (sessionDataValidi.Any())
                        {
                            // col only collects this warehouse's lines; the colli actually saved
                            // are built per chunk below.
                            var col = new DTOCollo();
                            foreach (DTORedistribuzioneProdotti test in sessionDataValidi)
                            {
                                
                                foreach (var dett in test.Dettagli.Where(x => x.idMagazzinoDestinazione == idMag))
                                {
                                    string prodbarcode = "";
                                    if (test.idVariante1 > 0)
                                    {
                                        prodbarcode = dbContext.tabBarcode.Where(x =>
                                            x.idArticolo == test.idArticolo && x.idVariante1 == test.idVariante1 && x.idVariante2 == test.idVariante2 && x.idVariante3 == test.idVariante3
                                            ).Select(x => x.BarCode).FirstOrDefault();
                                    }
                                    else
                                    {
                                        prodbarcode = dbContext.tabBarcode.Where(x =>
                                               x.idArticolo == test.idArticolo
                                               ).Select(x => x.BarCode).FirstOrDefault();
                                    }
                                    col.DTOColloDettagli.Add(new DTO.DTOColloDettaglio()
                                    {
                                        DTOProdotto = new DTO.DTOProdotto() { IdArticolo = test.idArticolo, IdVariante1 = test.idVariante1, IdVariante2 = test.idVariante2, IdVariante3 = test.idVariante3 },
                                        Barcode = prodbarcode,
                                        Quantita = (double)dett.QuantitaRedistribuzione,
                                        Descrizione = artService.GetByBarcode(prodbarcode).FirstOrDefault().Descrizione,
                                        IdListino = col.IdListino
                                    });
                                }
                            }
                            if (col.DTOColloDettagli.Count > 0)
                            {
                                int nrrighe = col.DTOColloDettagli.Count;
                                // Same ceiling division; each chunk gets its own customer lookup,
                                // timestamps and default price list.
                                int nrAggregazioni = nrrighe / rowsPerDocuments + (nrrighe % rowsPerDocuments == 0 ? 0 : 1);
                                for (int i = 0; i < nrAggregazioni; i++)
                                {
                                    var coll = new DTOCollo();
                                    // The travelling warehouse is looked up for every chunk. When
                                    // none is configured idMagR is -1, and that value is used for
                                    // the customer and destination if isCreaOcSuMagViaggiante is
                                    // set.
                                    var magViaggia = (_magazzinoService.GetById(idMag)).idMagazzinoViaggiante;
                                    int idMagR = magViaggia != null ? (int)magViaggia : -1;

                                    if (isCreaOcSuMagViaggiante)
                                    {
                                        coll.DTOCliente = clienteService.GetByIdMagazzino(idMagR);
                                    }
                                    else
                                    {
                                        coll.DTOCliente = clienteService.GetByIdMagazzino(idMag);
                                    }
                                    coll.IdCliente = coll.DTOCliente.Id;
                                    coll.DataAgg = DateTime.Now;
                                    coll.DataCreaz = DateTime.Now;
                                    coll.IdListino = (new ListinoVenditaRetailService(OptionManagerIdentifier)).GetListinoPredefinito();
                                    coll.IdMagazzinoPartenza = IdMagazzinoStocco;
                                    // The destination follows the same choice as the customer: the
                                    // travelling warehouse with isCreaOcSuMagViaggiante, the store
                                    // itself otherwise.
                                    coll.IdMagazzinoDestinazione = isCreaOcSuMagViaggiante ? idMagR : idMag;
                                    coll.DTOColloDettagli = new List<DTOColloDettaglio>(col.DTOColloDettagli.Skip(i * rowsPerDocuments).Take(rowsPerDocuments).ToList());
                                    int? idCollo = colloService.InsertOrUpdate(coll);
                                    if (idCollo != null)
                                    {

                                        ordineClienteService.CreaDocumentoFromCollo(new DTOCreaDocumentoDaCollo()
                                        {
                                            DtoCollo = colloService.GetById((int)idCollo),
                                            TipoDocumento = TipoDocumento.OrdineCliente
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
                if (IsSpostaRimanenzaSuMagSede)
                {
                    // The principal warehouse is the first one flagged isMagazzinoPrincipale; with
                    // none, FirstOrDefault gives 0.
                    var lstMag = _magazzinoService.GetByCondition(x => x.isMagazzinoPrincipale == true);
                    int idMagSedeCentrale = lstMag.Select(x=>x.Id).FirstOrDefault();
                    DTOCollo col = new DTOCollo();
                    // Every header of the session is checked, not only those that produced store
                    // orders.
                    foreach(var testata in sessionData)
                    {
                        // Leftover is what the analysis warehouse had minus all detail quantities:
                        // 20 available with 6 + 8 distributed leaves 6, which becomes one line.
                        // Zero or negative leftovers add nothing.
                        var remain = testata.MagazzinoAnalisi_Disponibile - testata.Dettagli.Sum(x => x.QuantitaRedistribuzione);
                        if (remain > 0)
                        {
                                string prodbarcode = "";
                                if (testata.idVariante1 > 0)
                                {
                                    prodbarcode = dbContext.tabBarcode.Where(x =>
                                        x.idArticolo == testata.idArticolo && x.idVariante1 == testata.idVariante1 && x.idVariante2 == testata.idVariante2 && x.idVariante3 == testata.idVariante3
                                        ).Select(x => x.BarCode).FirstOrDefault();
                                }
                                else
                                {
                                    prodbarcode = dbContext.tabBarcode.Where(x =>
                                           x.idArticolo == testata.idArticolo
                                           ).Select(x => x.BarCode).FirstOrDefault();
                                }
                                col.DTOColloDettagli.Add(new DTO.DTOColloDettaglio()
                                {
                                    DTOProdotto = new DTO.DTOProdotto() { IdArticolo = testata.idArticolo, IdVariante1 = testata.idVariante1, IdVariante2 = testata.idVariante2, IdVariante3 = testata.idVariante3 },
                                    Barcode = prodbarcode,
                                    Quantita = (double)remain,
                                    Descrizione = artService.GetByBarcode(prodbarcode).FirstOrDefault().Descrizione,
                                    IdListino = col.IdListino
                                });
                        }
                    }
                    // The causal for leftover movements comes from the options and is read once
                    // before the chunks are saved.
                    int idCausalePerProdottoInEccesso = _optionManagerService.IdCausaleSpostamentoRimanenzaDaRedistribuzione.OptionValue;
                    if (col.DTOColloDettagli.Count > 0)
                    {
                        int nrrighe = col.DTOColloDettagli.Count;
                        // Leftover lines are split with the same ceiling division and row limit as
                        // the store orders.
                        int nrAggregazioni = nrrighe / rowsPerDocuments + (nrrighe % rowsPerDocuments == 0 ? 0 : 1);
                        for (int i = 0; i < nrAggregazioni; i++)
                        {
                            var coll = new DTOCollo();
                            coll.DTOCliente = clienteService.GetByIdMagazzino(idMagSedeCentrale);
                            coll.IdCliente = coll.DTOCliente.Id;
                            coll.DataAgg = DateTime.Now;
                            coll.DataCreaz = DateTime.Now;
                            coll.IdListino = (new ListinoVenditaRetailService(OptionManagerIdentifier)).GetListinoPredefinito();
                            coll.IdMagazzinoPartenza = IdMagazzinoStocco;
                            coll.IdMagazzinoDestinazione = idMagSedeCentrale;
                            coll.DTOColloDettagli = new List<DTOColloDettaglio>(col.DTOColloDettagli.Skip(i * rowsPerDocuments).Take(rowsPerDocuments).ToList());
                            int? idCollo = colloService.InsertOrUpdate(coll);
                            if (idCollo != null)
                            {

                                // Leftover chunks become MovimentoMagazzino documents with that
                                // causal, created through the movement service rather than the
                                // customer-order service.
                                movimentoMagService.CreaDocumentoFromCollo(new DTOCreaDocumentoDaCollo()
                                {
                                    DtoCollo = colloService.GetById((int)idCollo),
                                    TipoDocumento = TipoDocumento.MovimentoMagazzino,
                                    IdCausale = idCausalePerProdottoInEccesso
                                });
                            }
                        }
                    }
                }
            }
        }

        private void ValidazioneDatiDiSessione(Guid sessionGuid) { }
    }

}
