using VelroVel.DTO;
using VelroVel.LogNet;
using VelroVel.ORM;
using VelroVel.Service.OrdineCliente;
using VelroVel.Service.Prodotto;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    /// <summary>
    /// Effettua operazioni sul database per la gestione delle righe di dettaglio per gli ordini Cliente (Solo Righe non Tesate)
    /// </summary>
    public class OrdineClienteDettaglioService : BaseService<DTOOrdineClienteDettaglio, ORM.tabDettaglioOrdiniCliente, OrdineClienteDettaglioContext>, IOrdineClienteDettaglioService, IService<DTOOrdineClienteDettaglio>, IDocumentDetail
    {
        private readonly Service.Prodotto.ProdottoService _prodottoService;
        private readonly OrdineClienteDettaglioPickingService _ordineClienteDettaglioPickingService;
        private readonly UbicazioneService _ubicazioneService;
        private readonly AliquotaIvaService _aliquotaIvaService;

        /// <summary>
        /// Costruttore
        /// <param name="optionManagerIdentifier">DTO di identificazione del profilo aziendale corrente</param>
        /// </summary>
        public OrdineClienteDettaglioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            // Each service instance builds its own helper services for the same company profile,
            // so they share no context with this one.
            _ordineClienteDettaglioPickingService = new OrdineClienteDettaglioPickingService(optionManagerIdentifier);
            _prodottoService = new Service.Prodotto.ProdottoService(optionManagerIdentifier);
            _ubicazioneService = new UbicazioneService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Costruttore
        /// <param name="optionManagerIdentifier">DTO di identificazione del profilo aziendale corrente</param>
        /// <param name="tcontext">Contesto di mapping</param>
        /// </summary>
        public OrdineClienteDettaglioService(OptionManagerIdentifier optionManagerIdentifier, OrdineClienteDettaglioContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            // Only the base class receives the mapping context; the helper services are created
            // exactly as in the other constructor.
            _ordineClienteDettaglioPickingService = new OrdineClienteDettaglioPickingService(optionManagerIdentifier);
            _prodottoService = new Service.Prodotto.ProdottoService(optionManagerIdentifier);
            _ubicazioneService = new UbicazioneService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Metodo virtuale esposto dalla classe BaseService per la popolazione della classe ORM tabDettaglioOrdiniCliente a partire dalla classe DTO DTOOrdineClienteDettaglio
        /// </summary>
        /// <param name="source">Origine dati in formato DTO</param>
        /// <param name="destination">Destinazione dati in formato ORM</param>
        public override void FillDBfromDTO(DTOOrdineClienteDettaglio source, ORM.tabDettaglioOrdiniCliente destination)
        {
            destination.Annotazioni = source.Annotazioni ;
            destination.idOrdine = source.IdDTOOrdineCliente ;
            destination.Barcode = source.Barcode ;
            destination.idArticolo = source.IdArticolo ;
            destination.DescrizioneArticolo = source.DescrizioneArticolo ;
            destination.UM = source.UM ;
            destination.PrezzoNettoIva = source.PrezzoNettoIva ?? 0 ;
            destination.Prezzo = source.Prezzo ?? 0 ;
            // The default VAT rate is looked up only when the DTO carries none. The ?? operator
            // skips the right-hand call otherwise.
            destination.AliquotaIva = source.AliquotaIva ?? Convert.ToDouble(_aliquotaIvaService.GetAliquotaIvaPredefinita().AliquotaIva) ;
            destination.Sconto1 = source.Sconto1 ?? 0 ;
            destination.Sconto2 = source.Sconto2 ?? 0 ;
            destination.Sconto3 = source.Sconto3 ?? 0 ;
            destination.Sconto4 = source.Sconto4 ?? 0 ;
            destination.PrezzoUnitario = source.PrezzoUnitario ?? 0 ;
            destination.Evasa = source.Evasa ?? "N" ;                    
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now ;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now ;
            // The time part is dropped, so the arrival date is always stored as midnight. Without
            // a value it is today.
            destination.DataArrivo = source.DataArrivo?.Date ?? DateTime.Today ;
            // A row number of zero or less is treated as unset and becomes the highest saved
            // number for the order plus one. GetMaxRiga opens its own context, so rows added but
            // not yet saved are not counted. Example: saved rows 5, 10 and 15 give 16.
            destination.Riga = source.Riga > 0 ? source.Riga : (this.GetMaxRiga(source.IdDTOOrdineCliente) + 1) ;
            destination.CodiceIva = source.CodiceIva ?? this.OptionManagerService.CodiceIvaPredefinito.OptionValue ;
            destination.DettaglioNota = source.DettaglioNota ?? string.Empty ;
            destination.UM2 = source.UM2 ;
            destination.dataAgg = source.DataAgg ?? DateTime.Now ;
            // Without an explicit user, the current user is recorded as the last one to touch the
            // line.
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? this.getNomeUtenteCorrente() ;
            destination.Annotazioni = source.Annotazioni ?? string.Empty ;
            destination.idMultiRow = source.IdMultiRow ;
            destination.TotaleNettoSconto = source.TotaleNettoSconto ?? 0 ;
            destination.Imponibile = source.Imponibile ?? 0 ;
            destination.Iva = source.Iva ?? 0 ;
            destination.Volume = source.Volume ?? 0 ;
            destination.Peso = source.Peso ?? 0 ;
            destination.Quantita = source.Quantita ;
            destination.Quantita2 = source.Quantita2 ;
            destination.Consegnato = Convert.ToDouble(source.Consegnato) ;
            destination.IsRigaDaApp = source.IsRigaDaApp ;
            destination.IsRigaDescrittiva = source.IsRigaDescrittiva ;
            destination.CostoImponibile = source.CostoImponibile ?? 0 ;
            destination.CostoImporto = source.CostoImporto ?? 0 ;
            destination.CostoCodiceIva = source.CostoCodiceIva ?? this.OptionManagerService.CodiceIvaPredefinito.OptionValue ;
            destination.CostoSconto1 = source.CostoSconto1 ?? 0 ;
            destination.CostoSconto2 = source.CostoSconto2 ?? 0 ;
            destination.CostoSconto3 = source.CostoSconto3 ?? 0 ;
            destination.CostoSconto4 = source.CostoSconto4 ?? 0 ;
            destination.CostoTotaleImponibile = source.CostoTotaleImponibile ?? 0 ;
            destination.CostoTotaleIva = source.CostoTotaleIva ?? 0 ;
            destination.CostoTotaleImporto = source.CostoTotaleImporto ?? 0 ;
            destination.MarginalitaEuro = source.MarginalitaEuro ?? 0 ;
            destination.MarginalitaPercen = source.MarginalitaPercen ?? 0;
            // A null parent falls back to the row's own key. Insert assigns idRiga before calling
            // this method, so a new line there becomes its own parent. Callers that fill before
            // assigning the key get whatever idRiga held at that moment.
            destination.IdRigaPadre = source.IdRigaPadre ?? destination.idRiga;
            // This runs after the plain copy of Quantita2. It derives the secondary quantity only
            // when Quantita2 is null or zero and a coefficient is set. Example: Quantita 12 with
            // coefficient 6 stores Quantita2 = 2.
            if ((source.Quantita2 ?? 0) == (decimal) 0 && source.CoefficenteUM1UM2 != (decimal) 0) destination.Quantita2 = source.Quantita / source.CoefficenteUM1UM2;
        }

        /// <summary>
        /// Metodo virtuale esposto dalla classe BaseService per la popolazione della classe DTO DTOOrdineClienteDettaglio a partire dalla classe ORM tabDettaglioOrdiniCliente
        /// In questo metodo vengono effettuati eventuali calcoli per il popolamaneto di campi non mappati con la classe DB
        /// </summary>
        /// <param name="source">Origine dati in formato ORM</param>
        /// <param name="destination">Destinazione dati in formato DTO</param>
        public override bool FillDTOfromDB(ORM.tabDettaglioOrdiniCliente source, DTOOrdineClienteDettaglio destination)
        {
            destination.Annotazioni = source.Annotazioni ;
            destination.IdDTOOrdineCliente = source.idOrdine ;
            destination.IdRiga = source.idRiga ;
            destination.Barcode = source.Barcode ;
            destination.IdArticolo = source.idArticolo ;
            destination.DescrizioneArticolo = source.DescrizioneArticolo ;
            destination.UM = source.UM ;
            destination.PrezzoNettoIva = source.PrezzoNettoIva ;
            destination.Prezzo = source.Prezzo ;
            destination.AliquotaIva = source.AliquotaIva ;
            destination.Sconto1 = source.Sconto1 ;
            destination.Sconto2 = source.Sconto2 ;
            destination.Sconto3 = source.Sconto3 ;
            destination.Sconto4 = source.Sconto4 ;
            destination.PrezzoUnitario = source.PrezzoUnitario ;
            destination.Evasa = source.Evasa ;            
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz ;
            destination.DataArrivo = source.DataArrivo ;
            destination.Riga = source.Riga ;
            destination.CodiceIva = source.CodiceIva ;
            destination.DettaglioNota = source.DettaglioNota ;
            destination.UM2 = source.UM2 ;
            destination.DataAgg = source.dataAgg ;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ;
            destination.Annotazioni = source.Annotazioni ;
            destination.IdMultiRow = source.idMultiRow ;
            destination.TotaleNettoSconto = source.TotaleNettoSconto ;
            destination.Imponibile = source.Imponibile ;
            destination.Iva = source.Iva ;
            destination.Volume = source.Volume ;
            destination.Peso = source.Peso ;
            destination.Quantita = source.Quantita ;
            destination.Quantita2 = source.Quantita2 ;
            destination.Consegnato = Convert.ToDecimal(source.Consegnato ?? 0) ;
            destination.IsRigaDaApp = source.IsRigaDaApp ;
            destination.IsRigaDescrittiva = source.IsRigaDescrittiva ;
            destination.IdRigaPadre = source.IdRigaPadre ;

            #region Proprietà calcolate
            
            //Calcolo della quantità in UM secondaria
            if (destination.UM2 != destination.UM)
            {
                if (destination.CoefficenteUM1UM2 != (decimal)0)
                {
                    // A known coefficient wins over the stored value. Example: Quantita 10 with
                    // coefficient 2.5 gives Quantita2 = 4.
                    destination.Quantita2 = destination.Quantita / destination.CoefficenteUM1UM2;
                }
                else
                {
                    //Calcolo del coefficiente di conversione so vedere qtaUM1/qtaUM2
                    if (destination.Quantita2 > 0) destination.CoefficenteUM1UM2 = (destination.Quantita ?? 0) / (destination.Quantita2 ?? 0);
                }
            }

            #endregion

            #region Recupero delle informazioni tramite referenze incrociate col DB

            // A separate context is opened for each row mapped, so mapping a list costs one extra
            // connection and query per line.
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                // Recupero del prodotto tramite identificativo di barcode
                // Vista l'attuale implementazione dell'utilizzo del barcode sul progetto questo campo è da notre all'utilizzatore
                // Il mapping tra riga dettaglio e il DTOProdotto è ottenuto attraverso la selezione del barcode selezionato, questo perchè la riga potrebbe essere distinta nelle varianti
                // per il solo barcode
                ORM.tabBarcode ormBarcode = ctx.tabBarcode.FirstOrDefault(x => x.BarCode == source.Barcode);
                
                //Nel caso di avvalorizzazione di barcode al messaggio lo andiamo ad escludere
                if (Context.IsEscludiDettaglioSenzaDTOProdotto && ormBarcode == null) return false;
                
                // Without a matching barcode the line is still returned, just without DtoProdotto.
                if (ormBarcode != null)
                {
                    destination.DtoProdotto = _prodottoService.ValorizzaDTOProdotto(ormBarcode.idArticolo, ormBarcode.idVariante1, ormBarcode.idVariante2, ormBarcode.idVariante3, ormBarcode.DataScadenza, ormBarcode.idLotto);
                }


            }

            //Caricamento della quantità di picking totale per la riga se è stato richiesto
            if (Context.IsSommaPicking) destination.QtaPicking = _ordineClienteDettaglioPickingService.GetTotalePickingByDettagloOrdine(source.idOrdine, source.idRiga);
            //Caricamento delle quantità di picking per la singola riga se è stato richiesto
            if (Context.IsLoadOrdineClienteDettaglioPicking) destination.DTOOrdineClienteDettagliPicking = _ordineClienteDettaglioPickingService.GetByCondition(x => x.IdOrdine == destination.IdDTOOrdineCliente && x.IdRigaOrdine == destination.IdRiga).ToList();
            //Caricamento delle ubicazioni di un determinato articolo
            if (Context.IsLoadUbicazioni && destination.IdArticolo != null) destination.DTOUbicazioni = _ubicazioneService.GetUbicazioniByIdArticolo(destination.IdArticolo.Value);

            #endregion


            return true;
        }

        /// <summary>
        /// Metodo per l'inserimento di un dettaglio cliente
        /// <param name="dtoEntity">DTO del dettaglio cliente da inserire</param>
        /// </summary>        
        public int? Insert(DTOOrdineClienteDettaglio dtoEntity)
        {            
            int? retValue = null;   
            this.AnnotationValidation(dtoEntity);
            // The new key is requested before the fields are filled, so FillDBfromDTO can use
            // idRiga as the default parent.
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                ORM.tabDettaglioOrdiniCliente ormDettaglioOrdineCliente = new ORM.tabDettaglioOrdiniCliente();
                ctx.tabDettaglioOrdiniCliente.Add(ormDettaglioOrdineCliente);
                retValue = ctx.GetNewId("dbo", "tabDettaglioOrdiniCliente", "idRiga");
                ormDettaglioOrdineCliente.idRiga = retValue.Value;
                this.FillDBfromDTO(dtoEntity, ormDettaglioOrdineCliente);
                // All defaulting happens in FillDBfromDTO. Fields left null on the DTO are saved
                // as zero, empty string, today or the profile defaults.
                ctx.SaveChanges();
            }
            // Ad ogni inserimento di riga di dettaglio viene aggiornato il totale presente alla testata
            (new OrdineClienteService(this.OptionManagerIdentifier)).AggiornaTotaliTestata(dtoEntity.IdDTOOrdineCliente);

            return retValue;
        }

        /// <summary>
        /// Metodo di distruzione di un determinato dettaglio cliente
        /// Di conseguanza vengono distrutti anche i picking a questo associati
        /// </summary>
        /// <param name="id">Chiave</param>
        public void Remove(int id)
        {
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                ORM.tabDettaglioOrdiniCliente ormDettaglioOrdineCliente = ctx.tabDettaglioOrdiniCliente.FirstOrDefault(x => x.idRiga == id);
                // A missing key is ignored silently; nothing is removed and no error is raised.
                if (ormDettaglioOrdineCliente == null) return;
                ctx.tabDettaglioOrdiniCliente.Remove(ormDettaglioOrdineCliente);
                // Picking rows are matched by line key only, not by order key, and are deleted in
                // the same SaveChanges as the line.
                foreach (var item in ctx.tabDettaglioOrdiniClientePicking.Where(x => x.IdRigaOrdine == id))
                {
                    ctx.Entry(item).State = EntityState.Deleted;
                }
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Metodo di distruzione di tutte le righe dettaglio a partire dalla chiave di testata
        /// Di conseguanza vengono distrutti anche i picking a questo associati
        /// </summary>
        /// <param name="idTestata">Chiave di testata</param>
        public void RemoveByIdTestata(int idTestata)
        {
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                List<ORM.tabDettaglioOrdiniCliente> ormDettaglioOrdineCliente = ctx.tabDettaglioOrdiniCliente.Where(x => x.idOrdine == idTestata).ToList();
                // ToList never returns null. An order with no lines gives an empty list, and
                // RemoveRange then does nothing.
                if (ormDettaglioOrdineCliente == null) return;
                ctx.tabDettaglioOrdiniCliente.RemoveRange(ormDettaglioOrdineCliente);

                // Picking rows are matched by order key here, so every picking row of the order
                // goes, even one whose line is already gone.
                var ormDettaglioOrdineClientePicking = ctx.tabDettaglioOrdiniClientePicking.Where(x => x.IdOrdine == idTestata).ToList();

                ctx.tabDettaglioOrdiniClientePicking.RemoveRange(ormDettaglioOrdineClientePicking);

                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Metodo per l'aggiornamento di un determinato dettaglio cliente
        /// Se il dettaglio non è presente a DB viene inserita la riga
        /// <param name="dtoEntity">DTO del dettaglio cliente da aggiornare</param>
        /// </summary>        
        public void Update(DTOOrdineClienteDettaglio dtoEntity)
        {
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                // The match needs both line key and order key. The same line key under another
                // order counts as missing and triggers an insert.
                var ormDettaglioOrdineCliente = ctx.tabDettaglioOrdiniCliente.FirstOrDefault(x => x.idRiga == dtoEntity.IdRiga && x.idOrdine == dtoEntity.IdDTOOrdineCliente);
                if (ormDettaglioOrdineCliente == null)
                {
                    // Insert uses its own context and already refreshes the totals, so on this
                    // path the totals are refreshed twice.
                    this.Insert(dtoEntity);
                }
                else
                {                    
                    this.AnnotationValidation(dtoEntity);
                    FillDBfromDTO(dtoEntity, ormDettaglioOrdineCliente);
                    // The whole entity is marked modified, so every mapped column is written,
                    // including the defaults FillDBfromDTO supplied for null DTO fields.
                    ctx.Entry(ormDettaglioOrdineCliente).State = EntityState.Modified;
                    ctx.SaveChanges();
                }

            }
            // Ad ogni inserimento di riga di dettaglio viene aggiornato il totale presente alla testata
            (new OrdineClienteService(this.OptionManagerIdentifier)).AggiornaTotaliTestata(dtoEntity.IdDTOOrdineCliente);
        }

        /// <summary>
        /// Metodo per l'ottenimento di un determinato dettaglio a partire dalla sua chiave
        /// <param name="id">Chiave per la selezione di un certo dettaglio cliente</param>
        /// <returns>Riga di dettaglio se esiste una riga con la chiave fornita, altrimenti null</returns>
        /// </summary>
        public DTOOrdineClienteDettaglio GetById(int id)
        {
            return this.GetByCondition(x => x.idRiga == id).FirstOrDefault();
        }
        /// <summary>
        /// Metodo non implementato
        /// </summary>
        /// <returns></returns>
        public List<DTOOrdineClienteDettaglio> GetAll()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Metodo per ottenere il numero di riga incrementale massimo a partire dalla chiave di testata
        /// Ad ogni inserimento di riga il numero di riga sarà sempre maggiore del precedente
        /// </summary>
        /// <param name="idTestata">Chiave per la selezione della testata</param>
        /// <returns>Valore del numero di riga masimo attuale</returns>
        public int GetMaxRiga(int idTestata)
        {
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                // Max over nullable row numbers yields null for an order with no lines, which
                // becomes 0 below. The first line then gets 1 via FillDBfromDTO.
                var maxRiga = ctx.tabDettaglioOrdiniCliente.Where(x => x.idOrdine == idTestata).Max(x => x.Riga);
                return maxRiga ?? 0;
            }
        }

        /// <summary>
        /// Metodo per l'inserimento di un dettaglio cliente se non esiste già un dettaglio cliente con la stessa chiave
        /// <param name="dtoEntity">DTO del dettaglio cliente da inserire</param>
        /// </summary>        
        public int? InsertOrUpdate(DTOOrdineClienteDettaglio dtoEntity)
        {
            this.AnnotationValidation(dtoEntity);            
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                // The existence check and the write that follows run in separate contexts, so
                // nothing holds the row between them.
                if (ctx.tabDettaglioOrdiniCliente.Any(x => x.idRiga == dtoEntity.IdRiga && x.idOrdine == dtoEntity.IdDTOOrdineCliente))
                {
                    // Update opens its own context and refreshes the header totals; the insert
                    // branch below does neither.
                    this.Update(dtoEntity);
                    return dtoEntity.IdRiga;
                }
                else
                {
                    ORM.tabDettaglioOrdiniCliente ormOrdiniClientedettaglio = new ORM.tabDettaglioOrdiniCliente();
                    ctx.tabDettaglioOrdiniCliente.Add(ormOrdiniClientedettaglio);
                    this.FillDBfromDTO(dtoEntity, ormOrdiniClientedettaglio);
                    // Here FillDBfromDTO runs before idRiga is assigned, unlike in Insert. A null
                    // IdRigaPadre therefore takes the value idRiga held at fill time, not the
                    // final key. A caller's positive IdRiga is kept as the key.
                    ormOrdiniClientedettaglio.idRiga = dtoEntity.IdRiga <= 0 ? ctx.GetNewId("dbo", "tabDettaglioOrdiniCliente", "idRiga") : dtoEntity.IdRiga;
                    ctx.SaveChanges();
                    return ormOrdiniClientedettaglio.idRiga;
                }
            }
        }

        /// <summary>
        /// Adds a text-only line to an order. It is marked as already fulfilled, and its number
        /// leaves a gap of 5 after the highest existing one.
        /// </summary>
        public int InsertRigaDescrittiva(int idTestataOrdine, string descrizione)
        {
            DTOOrdineClienteDettaglio newRig = new DTOOrdineClienteDettaglio
            {
                IdDTOOrdineCliente = idTestataOrdine,
                DescrizioneArticolo = descrizione,
                IsRigaDescrittiva= true,
                Riga = (this.GetMaxRiga(idTestataOrdine))+5,
                //In questo caso non è da evadere pertanto lo impostiamo già a "S"
                Evasa = "S"
            };

            int? retval = this.Insert(newRig);

            // A null key from Insert is returned as 0.
            return retval ?? 0;
        }

        /// <summary>
        /// Adds a line scanned from the mobile app under a parent line. The barcode must resolve to
        /// an article, otherwise error -32 is raised.
        /// </summary>
        public int InsertRigaDaApp(int idTestataOrdine, int idRigaPadre, string barcode, decimal qta)
        {
            DTOArticolo dtoArticolo = new ArticoloService(OptionManagerIdentifier).GetByBarcode(barcode).FirstOrDefault();
            if(dtoArticolo == null)
            {
                throw new FwkException(string.Format("Il barcode {0} non esiste", barcode), -32);
            }
            
            var newRigApp = new DTOOrdineClienteDettaglio
            {
                IdDTOOrdineCliente = idTestataOrdine,
                IsRigaDaApp = true,
                Barcode = barcode,
                Quantita = qta,
                Quantita2 = qta,
                DescrizioneArticolo = dtoArticolo.Descrizione,
                UM = dtoArticolo.TipoUmMagazzino== 1 ? dtoArticolo.UM:dtoArticolo.UM2,
                IdRigaPadre = idRigaPadre,
                Consegnato = 0,
                Riga = (this.GetMaxRiga(idTestataOrdine)) + 5,
                Evasa = "N"
            };

            int? retval = this.Insert(newRigApp);

            return retval ?? 0;
        }

        /// <summary>
        /// Metodo per l'ottenimento di righe a partire dalla chiave di testata
        /// <param name="id">Chiave di testata</param>
        /// <returns>Lista di dettagli cliente</returns>
        /// </summary>
        public List<DTOOrdineClienteDettaglio> GetByIdTestata(int id)
        {
            return this.GetByCondition(x => x.idOrdine == id).ToList();
        }

        /// <summary>
        /// Metodo per l'ottenimento delle righe in vista di una evasione di picking
        /// <param name="idTestata">Chiave di testata</param>
        /// <returns>Lista di dettagli cliente</returns>
        /// </summary>
        public IEnumerable<DTOOrdineClienteDettaglio> GetRigheForEvasionePicking(int idTestata)
        {
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                var query = ctx.tabDettaglioOrdiniCliente.Where(x => x.idOrdine == idTestata);
                // The query runs lazily while the caller enumerates. The context stays open until
                // enumeration ends or the enumerator is disposed.
                foreach (var ormDettaglio in query)
                {
                    DTOOrdineClienteDettaglio dto = new DTOOrdineClienteDettaglio();
                    // The result of FillDTOfromDB is ignored here, so lines without a product are
                    // yielded even when exclusion is enabled.
                    this.FillDTOfromDB(ormDettaglio, dto);
                    yield return dto;
                }
            }
        }

        /// <summary>
        /// Metodo di aggiunta di una riga di ordine cliente a partire da un DTOAggiungiDettaglioClienteDaPicking
        /// Questo metodo viene utilizzato quando ci sono righe in fase di picking
        /// </summary>
        /// <param name="dtoAggiungiDettaglioClienteDaPicking">DTO con i dati della riga da aggiungere</param>
        /// <returns>DTOOrdineClienteDettaglio della riga inserita, altrimenti null</returns>
        public DTOOrdineClienteDettaglio AggiungiDettaglioClienteDaPicking(DTOAggiungiDettaglioClienteDaPicking dtoAggiungiDettaglioClienteDaPicking)
        {
            this.AnnotationValidation(dtoAggiungiDettaglioClienteDaPicking);
            //Verifico che sia passato l'identificativo di testata dell'ordine cliente
            if (dtoAggiungiDettaglioClienteDaPicking.IdOrdineCliente == 0)
            {
                throw new FwkException("IdOrdineCliente non può essere uguale a zero. Deve essere valorizzato. [DTOAggiungiDettaglioClienteDaPicking]", -17);
            }

            int? retval = null;
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                var ormOrdineClienteStrutturaOrigineAcquisizioneBarcode = ctx.tabStruttreAcquisizioneBarcode.FirstOrDefault(x => x.MainGuid == dtoAggiungiDettaglioClienteDaPicking.ValidaBarcodeGuid);
                // The GUID must match an acquisition structure row, otherwise error -15 is raised.
                // That row supplies barcode, article, description, unit and quantity.
                if (ormOrdineClienteStrutturaOrigineAcquisizioneBarcode == null)
                {
                    throw new FwkException(string.Format("Il guid passato non è valido. [Not found in tabStruttreAcquisizioneBarcode: MaindGuid {0}]", dtoAggiungiDettaglioClienteDaPicking.ValidaBarcodeGuid), -15);
                }

                //Creo il dettaglio con le informazioni minime partendo dalla struttura ordinebarcode secondo le figure
                DTOOrdineClienteDettaglio dtoOrdineClienteDettaglio = new DTOOrdineClienteDettaglio
                {
                    IdDTOOrdineCliente = dtoAggiungiDettaglioClienteDaPicking.IdOrdineCliente,
                    Barcode = ormOrdineClienteStrutturaOrigineAcquisizioneBarcode.Barcode,
                    IdArticolo = ormOrdineClienteStrutturaOrigineAcquisizioneBarcode.idArticolo,
                    DescrizioneArticolo = ormOrdineClienteStrutturaOrigineAcquisizioneBarcode.Descrizione,
                    UM = ormOrdineClienteStrutturaOrigineAcquisizioneBarcode.UM,                    
                    PrezzoNettoIva = 0,
                    Prezzo = 0,
                    AliquotaIva = 0,
                    Sconto1 = 0,
                    Sconto2 = 0,
                    Sconto3 = 0,
                    Sconto4 = 0,
                    PrezzoUnitario = 0,
                    DettaglioNota = " ",
                    Evasa = "N",                    
                    Consegnato = 0,
                    DataCreaz = DateTime.Now,
                    TotaleNettoSconto = 0,
                    Imponibile = 0,
                    Iva = 0,
                    CostoImponibile = 0,
                    CostoImporto = 0,
                    CostoCodiceIva = "0",
                    CostoSconto1 = 0,
                    CostoSconto2 = 0,
                    CostoSconto3 = 0,
                    CostoSconto4 = 0,
                    CostoTotaleImponibile = 0,
                    CostoTotaleIva = 0,
                    CostoTotaleImporto = 0,
                    MarginalitaEuro = 0,
                    MarginalitaPercen = 0,
                    Quantita = Convert.ToDecimal(ormOrdineClienteStrutturaOrigineAcquisizioneBarcode.Quantita),
                    Quantita2 = 0,
                    UtenteUltimoAccesso = Service.FwkMessage.NoUser,
                    Annotazioni = " "     
                };

                // Recupero della progressione sulla riga, non bisogna passare dal service, per evitare loop infinito, o ulteriore coda
                // La select viene fatta tramite condizione di testata
                int? driverValue = ctx.tabDettaglioOrdiniCliente.Where(x => x.idOrdine == dtoAggiungiDettaglioClienteDaPicking.IdOrdineCliente).Max(x => x.Riga);
                // Il driver aumenta di 5 progressivamente
                dtoOrdineClienteDettaglio.Riga = driverValue == 0 ? 1 : driverValue + 5;

                // Insert opens its own context and refreshes the header totals; the outer context
                // is only used for reads.
                retval = this.Insert(dtoOrdineClienteDettaglio);
            }
            // The saved line is read back through GetById so that computed and linked fields are
            // filled as in any other read.
            return retval == null ? null : this.GetById(retval.Value);                                       
        }
                        
        /// <summary>
        /// For each entry, replaces the picking record of an existing order line with a single new
        /// one and returns the reloaded lines. The first missing line aborts with error -14.
        /// Entries handled before it stay saved, because each picking write commits through its own
        /// service.
        /// </summary>
        public List<DTOOrdineClienteDettaglio> AggiornaPicking(List<DTOAggiornaPicking> dtoAggiornaPickingList)
        {
            this.AnnotationValidation(dtoAggiornaPickingList);
            List<DTOOrdineClienteDettaglio> dtoOrdineClienteDettaglioList = new List<DTOOrdineClienteDettaglio>();
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                foreach (DTOAggiornaPicking dtoAggiornaPicking in dtoAggiornaPickingList)
                {
                    var ormOrdineClienteDettaglio = ctx.tabDettaglioOrdiniCliente.FirstOrDefault(x => x.idOrdine == dtoAggiornaPicking.IdOrdineCliente && x.idRiga == dtoAggiornaPicking.IdRigaOrdineCliente);
                    if (ormOrdineClienteDettaglio == null)
                    {
                        throw new FwkException(string.Format("La riga che si sta tentando di aggiornare non esiste. [tabDettaglioOrdiniCliente: IdOrdine {0}, IdRiga {1}]", dtoAggiornaPicking.IdOrdineCliente.ToString(), dtoAggiornaPicking.IdRigaOrdineCliente.ToString()), -14);
                    }

                    DTOOrdineClienteDettaglioPicking dtoOrdineClienteDettaglioPicking = new DTOOrdineClienteDettaglioPicking
                    {
                        IdOrdine = dtoAggiornaPicking.IdOrdineCliente,
                        IdRigaOrdine = dtoAggiornaPicking.IdRigaOrdineCliente,
                        Barcode = dtoAggiornaPicking.Barcode,
                        BarcodeDiPartenza = ormOrdineClienteDettaglio.Barcode,
                        QtaDaEvadereDiPartenza = ormOrdineClienteDettaglio.Quantita ?? 0,
                        QtaPicking = Convert.ToDecimal(dtoAggiornaPicking.QtaPicking),
                        DataCreaz = DateTime.Now
                    };

                    //Prima di salvare le informazioni è corretto rimuovere i dettagli inseriti
                    _ordineClienteDettaglioPickingService.RemoveByChiaveDettaglio(dtoAggiornaPicking.IdOrdineCliente, dtoAggiornaPicking.IdRigaOrdineCliente);

                    //Viene inserito il dettaglio di picking
                    _ordineClienteDettaglioPickingService.Insert(dtoOrdineClienteDettaglioPicking);

                    // The line is read back after the picking insert, so a QtaPicking total, when
                    // the context loads it, includes the new value.
                    DTOOrdineClienteDettaglio dtoOrdineClienteDettaglio = this.GetByCondition(x => x.idOrdine == dtoAggiornaPicking.IdOrdineCliente && x.idRiga == dtoAggiornaPicking.IdRigaOrdineCliente).FirstOrDefault();
                    dtoOrdineClienteDettaglioList.Add(dtoOrdineClienteDettaglio);
                }
                // This context only read data; the picking changes were already persisted by the
                // picking service.
                ctx.SaveChanges();
            }
            return dtoOrdineClienteDettaglioList;
        }
    }
}
