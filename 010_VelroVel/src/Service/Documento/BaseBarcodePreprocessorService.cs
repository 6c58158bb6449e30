/*
 * Classifies scanned barcodes for one document direction and drives each one through the workflow
 * steps registered for its document type and barcode type. Transform first applies any user
 * answers to pending steps. The recursive InnerTransform then identifies unknown codes
 * (CheckTypeLettura, then CheckTypeSpeciale), builds their step lists and sorts finished entries
 * into the BarcodeElaborati buckets. It runs the next automatic step on the rest through
 * DoFirstOperation and DoOperation. Operations receive this instance through SetProcessor, so they
 * share its contexts, options, warehouse and price list.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;





namespace VelroVel.Service.Documento
{
    /// <summary>
    /// Holds per-run state (contexts, warehouse, price list, result buckets) that Transform resets
    /// on every call, so one instance handles one batch at a time.
    /// </summary>
    public class BaseBarcodePreprocessorService : BaseDALService
    {

        /// <summary>
        /// Resolves the workflow for the current document type and the entry's barcode type. Both
        /// keys must exist, otherwise NotImplementedException is thrown; Transform catches and logs
        /// it, while InnerTransform and DoOperation let it propagate. The Select is lazy, so every
        /// enumeration calls SetProcessor(this) again on the registered operations.
        /// </summary>
        protected IEnumerable<IOperazioneTrasformazione> getOperazioni(DTOStrutturaAcquisizioneBarcode entita)
        {
            if (!WorkFlowDocumento.sWorkFlow.Value.ContainsKey(TipoDoc))
            {
                throw new NotImplementedException($"il documento di tipo {TipoDoc} non Sono gestiti");
            }
            if (!WorkFlowDocumento.sWorkFlow.Value[TipoDoc].ContainsKey(entita.Tipo))
            {
                throw new NotImplementedException($"il barcode di tipo {entita.Tipo} per il documento di tipo {TipoDoc} non Sono gestiti");
            }
            return WorkFlowDocumento.sWorkFlow.Value[TipoDoc][entita.Tipo].Select(x => x.SetProcessor(this));

        }
        // Set (o ripristina)l'operazione.
        public List<DTOOperazioneTrasformazioneBarcode> GetOperationsList(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Produces one fresh step record per workflow operation, in workflow order and all
            // NonElaborata, so assigning the result to ListaOperazioni discards any earlier
            // progress.
            return getOperazioni(entita).Select(x => new DTOOperazioneTrasformazioneBarcode { Stato = EnumStatoOperazioneTrasformazioneBarcode.NonGestito, TipoOperazione = x.TipoOperazione }).ToList();
        }

        /// <summary>
        /// Set only by the constructor that takes a document type; the single-argument constructor
        /// leaves it at the enum default.
        /// </summary>
        private VelroVel.DTO.EnumeratoriDTO.TipoRigaDocumento _tipoDoc;
        public TipoRigaDocumento TipoDoc { get => _tipoDoc; }

        /// <summary>
        /// Company database context, recreated by Transform; used for check-digit completion when
        /// online and for GS1-128 parsing.
        /// </summary>
        public VelroVelModelContext _dbAzienda;
        /// <summary>
        /// Point-of-sale database context, also recreated by Transform; used for almost every
        /// barcode and article lookup, and for check-digit completion in offline mode.
        /// </summary>
        public VelroVelModelContext _dbPos;
        /// <summary>
        /// Options read throughout classification, such as prefixes, partial-read lengths and the
        /// current warehouse; created only by the two-argument constructor.
        /// </summary>
        public OptionManagerService GestoreOpzioni;



        // cb eventuale per il processo automatico
        public DelTrasformazione CallBackTrasformazioneAutomatica { get; set; }
        /// <summary>
        /// Looks up the operation matching the entry's pending step and returns the interaction it
        /// proposes; the entry is passed by reference, so the operation may also change it.
        /// </summary>
        public DTOOperazioneInterazioneBarcode CreaStrategiaRisoluzione(DTOStrutturaAcquisizioneBarcode dto)
        {
            return getOperazioni(dto).FirstOrDefault(x => x.TipoOperazione == dto.ProssimaOperazione.TipoOperazione).StrategiaRisoluzione(ref dto);
        }

        /// <summary>
        /// Holds the transaction identifier last passed to Transform.
        /// </summary>
        public object IdentificatoreTestata { get; set; }

        /// <summary>
        /// Warehouse of the current run; Transform replaces -1 with the current warehouse option.
        /// </summary>
        public int idMagazzino { get; set; }
        /// <summary>
        /// Stays -1 until Transform sets it from its argument.
        /// </summary>
        public int idListino { get; set; } = -1;


        /// <summary>
        /// Leaves TipoDoc at its default and creates neither the contexts nor GestoreOpzioni;
        /// Transform recreates the contexts but not the option manager.
        /// </summary>
        public BaseBarcodePreprocessorService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Opens a company context and a point-of-sale context, and builds the option manager for
        /// the given identifier.
        /// </summary>
        public BaseBarcodePreprocessorService(OptionManagerIdentifier optionManagerIdentifier, TipoRigaDocumento tipoDoc) : base(optionManagerIdentifier)
        {
            _tipoDoc = tipoDoc;
            _dbAzienda = GlobalSettings.GetVelroVelModelContext();
            _dbPos = GlobalSettings.GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa);
            GestoreOpzioni = new OptionManagerService(OptionManagerIdentifier);
        }


        /// <summary>
        /// Builds a new processor with the same option identifier: Carico gives Scarico and Scarico
        /// gives Carico, while Raccolta and every other type keep their own type. The tipoDoc
        /// argument is used, not this instance's TipoDoc, and each call opens new contexts.
        /// </summary>
        public BaseBarcodePreprocessorService GetInvertedPreprocessor(TipoRigaDocumento tipoDoc)
        {
            switch (tipoDoc)
            {
                case TipoRigaDocumento.ColloCarico:
                    return new BaseBarcodePreprocessorService(OptionManagerIdentifier, TipoRigaDocumento.ColloScarico);
                case TipoRigaDocumento.ColloScarico:
                    return new BaseBarcodePreprocessorService(OptionManagerIdentifier, TipoRigaDocumento.ColloCarico);
                case TipoRigaDocumento.ColloInventario:
                    return new BaseBarcodePreprocessorService(OptionManagerIdentifier, TipoRigaDocumento.ColloInventario);
                default:
                    return new BaseBarcodePreprocessorService(OptionManagerIdentifier, tipoDoc);
            }
        }

        //risultato del processo di trasformazione 
        public DTORisultatoTrasformazioneBarcode BarcodeElaborati { get; set; }



        //caso normale
        public void Transform(IEnumerable<DTOStrutturaAcquisizioneBarcode> entityInput, object idTransazione, int _idListino, int _idMagazzino)
        {
            // Each run opens new contexts, so entities tracked during a previous run are not
            // reused.
            _dbAzienda = GlobalSettings.GetVelroVelModelContext();
            _dbPos = GlobalSettings.GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa);

            idMagazzino = _idMagazzino;
            idListino = _idListino;
            // Only -1 means the current warehouse from options; any other value, including 0, is
            // used as given.
            if (idMagazzino == -1)
            {
                idMagazzino = GestoreOpzioni.IdMagazzinoCorrente.OptionValue;
            }
            IdentificatoreTestata = idTransazione;
            // The result is reset before the null and empty checks, so a call with no input leaves
            // empty buckets instead of the previous run's results.
            BarcodeElaborati = new DTORisultatoTrasformazioneBarcode();

            if (entityInput == null)
            {
                return;
            }
            if (!entityInput.Any())
            {
                return;
            }



            //filtro gli elementi  in base al workflow.
            var filtra = entityInput.ToList();
            List<DTOStrutturaAcquisizioneBarcode> filtrati = new List<DTOStrutturaAcquisizioneBarcode>();
            foreach (var f in filtra)
            {
                // idTransazione must be null or a boxed int, or the cast throws
                // InvalidCastException; null leaves idTestata untouched.
                if (idTransazione != null)
                    f.idTestata = (int)idTransazione;
                var control = f;

                // Entries with no pending step go straight to classification.
                if (control.ProssimaOperazione == null)
                    filtrati.Add(control);
                else
                {
                    // The user's answer is applied only to a step that is NonElaborata or
                    // InAttesaConferma, and only when no automatic callback is set; every other
                    // entry passes through unchanged.
                    if (control.ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.NonGestito || control.ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente)
                    {
                        if (CallBackTrasformazioneAutomatica == null)
                        {
                            try
                            {
                                var operazione = control.ProssimaOperazione.TipoOperazione;
                                // The operation interprets the answer stored on the entry. A null
                                // result keeps the entry itself; otherwise the returned entries
                                // replace it, and the original is not queued unless it is among
                                // them.
                                var nuoveOperazioni = (getOperazioni(control)).FirstOrDefault(x => x.TipoOperazione == operazione).ElaboraRispostaRicevuta(ref control);
                                if (nuoveOperazioni == null)
                                {
                                    filtrati.Add(control);
                                }
                                else
                                {
                                    foreach (var n in nuoveOperazioni)
                                    {
                                        // Any returned entry still pointing at the answered step
                                        // has that step marked Elaborata, so InnerTransform does
                                        // not treat it as pending again.
                                        if (n.ProssimaOperazione != null && n.ProssimaOperazione.TipoOperazione == operazione)
                                        {
                                            n.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Gestito;
                                        }
                                    }
                                    filtrati.AddRange(nuoveOperazioni);
                                }
                                // The original entry's answered step is marked Elaborata as well,
                                // whether or not the entry was queued.
                                if (control.ProssimaOperazione != null && control.ProssimaOperazione.TipoOperazione == operazione)
                                {
                                    control.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Gestito;
                                }
                                continue; // non accodare alla lista finale
                            }
                            catch (NotImplementedException e)
                            {
                                // An unsupported document or barcode type is logged, and the entry
                                // passes on unchanged.
                                GlobalSettings.Log.Error(e);
                                filtrati.Add(control);
                                continue;
                            }
                        }
                    }
                    // Entries in other states, or any pending entry when the automatic callback is
                    // set, are queued as they are.
                    filtrati.Add(control);
                }
            }
            InnerTransform(ref filtrati);
        }

        /// <summary>
        /// Sorts each entry into one bucket of BarcodeElaborati or leaves it in the list, then runs
        /// one automatic step on what remains and recurses on the result. Recursion ends only when
        /// every entry lands in a bucket, so each automatic step must change an entry's states or
        /// type. The buckets accumulate across all recursion levels.
        /// </summary>
        private void InnerTransform(ref List<DTOStrutturaAcquisizioneBarcode> ListaInIngresso)
        {
            for (int pos = 0; pos < ListaInIngresso.Count; pos++)
            {
                // A newly identified type needs its own workflow, so the step list is cleared and
                // rebuilt below. Example: an unknown code registered for a lot-managed article,
                // with no bill of materials or serial numbers, becomes Lotti and receives the
                // Lotti workflow.
                if (ListaInIngresso[pos].Tipo == EnumTipoBarcode.bcBarcodeLetto)
                {
                    var temp = ListaInIngresso[pos];
                    CheckType(ref temp);
                    (ListaInIngresso[pos]).ListaOperazioni = null;
                }
                if ((ListaInIngresso[pos]).ListaOperazioni == null)
                {
                    var temp = ListaInIngresso[pos];
                    (ListaInIngresso[pos]).ListaOperazioni = GetOperationsList(ref temp);
                }

                // A barcode type whose workflow has no steps throws here rather than being
                // recorded.
                if (ListaInIngresso[pos].ListaOperazioni == null || !ListaInIngresso[pos].ListaOperazioni.Any())
                {
                    throw new NotImplementedException();
                }
                // succede qualcosa con gli stati 
                if (ListaInIngresso[pos].ListaOperazioni.Any(x => x.Stato == EnumStatoOperazioneTrasformazioneBarcode.InErrore))
                {
                    BarcodeElaborati.InErrore.Add(ListaInIngresso[pos]);
                    continue;
                }
                // No pending step with a non-empty list means the workflow is complete.
                if (ListaInIngresso[pos].ProssimaOperazione == null && ListaInIngresso[pos].ListaOperazioni.Any())
                {
                    BarcodeElaborati.Acquisibili.Add(ListaInIngresso[pos]);
                    continue;
                }
                // Without the callback, the operation builds the interaction for the pending step
                // and stores it there. It works on the entry by reference and may change the
                // step's state, so the bucket is chosen from the state afterwards. With the
                // callback set, no interaction is built and the entry is sorted by its current
                // state.
                if (ListaInIngresso[pos].ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente)
                {
                    if (CallBackTrasformazioneAutomatica == null)
                    {
                        var temp = ListaInIngresso[pos];
                        var nextop = ListaInIngresso[pos].ProssimaOperazione.TipoOperazione;
                        var strategia = getOperazioni(ListaInIngresso[pos]).FirstOrDefault(x => x.TipoOperazione == nextop).StrategiaRisoluzione(ref temp);
                        ListaInIngresso[pos] = temp;
                        ListaInIngresso[pos].ProssimaOperazione.OperazioneInterazioneBarcode = strategia;
                    }

                    // Only waiting and error are accepted after this point; any other state throws
                    // NotImplementedException.
                    if (ListaInIngresso[pos].ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente)
                        BarcodeElaborati.RichiestaConferma.Add(ListaInIngresso[pos]);
                    else if (ListaInIngresso[pos].ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.InErrore)
                        BarcodeElaborati.InErrore.Add(ListaInIngresso[pos]);
                    else
                        throw new NotImplementedException();
                    continue; //non seguire il resto della trasformazione
                }
                // a questo punto tutte le operazioni devono essere concluse
                if (ListaInIngresso[pos].ListaOperazioni.All(x => x.Stato == EnumStatoOperazioneTrasformazioneBarcode.Gestito))
                {
                    // Entries whose steps are not all Elaborata stay in the list and get another
                    // automatic step.
                    BarcodeElaborati.Acquisibili.Add(ListaInIngresso[pos]);
                }


            }

            // Removes everything sorted on this level or an earlier one, using Contains on the
            // accumulated buckets.
            ListaInIngresso.RemoveAll(x => BarcodeElaborati.RichiestaConferma.Contains(x) || BarcodeElaborati.Acquisibili.Contains(x) || BarcodeElaborati.InErrore.Contains(x));
            if (ListaInIngresso.Any())
            {
                // The next step of each remaining entry runs automatically; the returned list may
                // hold more or different entries and is classified again on the next level.
                var temp = DoFirstOperation(ListaInIngresso);
                InnerTransform(ref temp);
            }
        }
        // prima di effettuare il check, conmtrolli se è un EAN o non è un barcode di alcun tipo
        private void CheckType(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // A false result means the code resolved to a registered barcode (exact, partial or by
            // article code), and the article's settings then decide the final type; true means the
            // type is already final.
            if (!CheckTypeLettura(ref entita))
                CheckTypeSpeciale(ref entita);
        }
        /// <summary>
        /// Completes a 12- or 13-character code with the registered barcode that shares its first
        /// 12 characters, only when the TipoLetturaBarcode option is 0. Example: "123456789012"
        /// becomes the registered "1234567890128" if one exists; a 13-character code whose last
        /// character differs is replaced the same way. With no match or another length the input
        /// comes back unchanged, and null becomes an empty string.
        /// </summary>
        private string AddCheckDigit(string entita)
        {
            if (entita == null || entita.IsNullOrEmptyString())
            {
                entita = "";
            }
            var temp = entita;
            if (GestoreOpzioni.TipoLetturaBarcode.OptionValue == 0)
            {
                if (entita.Length == 13 || entita.Length == 12)
                {
                    // Offline the point-of-sale context is queried, otherwise the company context.
                    if (GlobalSettings.ModalitaOffline)
                    {
                        temp = (from b in Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode.Substring(0, 12) == entita.Substring(0, 12))
                                select b).FirstOrDefault()?.BarCode;
                    }
                    else
                    {
                        temp = (from b in Utilities.GetBarcodeByCondition(_dbAzienda, x => x.BarCode.Substring(0, 12) == entita.Substring(0, 12))
                                select b).FirstOrDefault()?.BarCode;
                    }
                    if (!string.IsNullOrEmpty(temp))
                        entita = temp;
                }
            }
            return entita;
        }

        /// <summary>
        /// Gives the code its reading type. Returns true when the type is final (generic, weighed,
        /// package, Eurobil, GS1-128, unregistered). Returns false after resolving to a registered
        /// barcode, so CheckType goes on to CheckTypeSpeciale.
        /// </summary>
        private bool CheckTypeLettura(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            if (string.IsNullOrEmpty(entita.Barcode))
            {
                entita.Barcode = string.Empty;
            }
            // Keeps the scanned value from before check-digit completion; the fixed-length partial
            // searches cut their prefixes from it.
            string locbarcode = entita.Barcode;
            // Entries that already have a type are left as they are and reported as final.
            if (entita.Tipo != EnumTipoBarcode.bcBarcodeLetto) return true;
            entita.Barcode = AddCheckDigit(entita.Barcode);
            // The scale PLU is used only when the completed barcode is not registered to an
            // article. The barcode then becomes the first barcode of the article with that PLU, or
            // empty, and also becomes the base for the partial searches.
            if (!string.IsNullOrEmpty(entita.CodicePLU))
            {
                var bc = entita.Barcode;
                if (!Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == bc && x.idArticolo > 0).Any())
                {
                    var plu = entita.CodicePLU;
                    entita.Barcode = (from b in Utilities.GetBarcodeByCondition(_dbPos, x => x.tabArticoli != null && x.tabArticoli.CodicePluBilancia == plu)
                                      select b).FirstOrDefault()?.BarCode ?? string.Empty;
                    locbarcode = entita.Barcode;
                }
            }



            // The configured generic barcode is recognised before the barcode table is searched.
            if (entita.Barcode == GestoreOpzioni.StrBarCodeGenerico)
            {
                entita.Tipo = EnumTipoBarcode.bcGenerici;
                return true;
            }


            var t = entita;
            var matchingItemCode = (from b in Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == t.Barcode) select b).FirstOrDefault()?.tabArticoli;

            // Unregistered codes are tried in this order, and the first hit wins: weighed
            // structure, package prefix, Eurobil prefix, the five fixed partial lengths, the
            // partial-reading window, article code, GS1-128. Both prefix checks need at least 12
            // characters, and if the two prefixes were configured equal, Colli would always win.
            if (matchingItemCode == null && !string.IsNullOrEmpty(entita.Barcode))
            {
                // A weighed-structure match with a positive row id makes the code a scale barcode,
                // and the row id is stored on the entry.
                var barcodeResult = new BarcodePesoStructService(OptionManagerIdentifier, true).GetMatch(entita.Barcode);
                if (barcodeResult != null && barcodeResult.idRiga > 0)
                {
                    entita.Tipo = EnumTipoBarcode.bcPesoBilancia;
                    entita.idBarcodePesoStruct = barcodeResult.idRiga;
                    return true;
                }


                if (entita.Barcode.Length >= 12
                && ((entita.Barcode.Substring(0, 2)) == GestoreOpzioni.PrefissoBarcodeColli.OptionValue))
                {
                    entita.Tipo = EnumTipoBarcode.bcCollo;
                    return true;
                }
                if (entita.Barcode.Length >= 12
                    && ((entita.Barcode.Substring(0, 2)) == GestoreOpzioni.Eurobil_PrefissoBarcode.OptionValue))
                {
                    entita.Tipo = EnumTipoBarcode.Eurobil;
                    return true;
                }
                // Partial lengths for slots 1 to 5 come from options, and a length of 0 disables
                // its slot. Example: with length 7, a scan of "8001234567895" is looked up as
                // "8001234"; a hit replaces the barcode with that registered code.
                for (int i = 1; i <= 5; i++)
                {
                    if (GestoreOpzioni.nCarParzialeBc[i].OptionValue > 0)
                    {
                        if (_dbPos.tabBarcode.Any(x => x.BarCode == locbarcode.Substring(0, GestoreOpzioni.nCarParzialeBc[i].OptionValue)))
                        {
                            entita.Barcode = (from b in Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == locbarcode.Substring(0, GestoreOpzioni.nCarParzialeBc[i].OptionValue))
                                              select b).FirstOrDefault()?.BarCode;
                            entita.Tipo = EnumTipoBarcode.bcBarcodeParziale;
                            return false;
                        }
                    }
                }
                // The partial-reading window is the first PCassa_LettParziale_Lungh characters. If
                // that length is 0 or longer than the code, it is everything from the 1-based
                // position PCassa_LettParziale_PosIN. Example: PosIN 3 on "AB12345" gives "12345".
                // When neither rule applies the window stays empty and is skipped.
                if (GestoreOpzioni.PCassa_LettParziale.OptionValue == 1)
                {
                    locbarcode = "";
                    if (GestoreOpzioni.PCassa_LettParziale_Lungh.OptionValue > 0 && entita.Barcode.Length >= GestoreOpzioni.PCassa_LettParziale_Lungh.OptionValue)
                    {
                        locbarcode = entita.Barcode.Substring(0, GestoreOpzioni.PCassa_LettParziale_Lungh.OptionValue);
                    }
                    else if (entita.Barcode.Length >= GestoreOpzioni.PCassa_LettParziale_PosIN.OptionValue && GestoreOpzioni.PCassa_LettParziale_PosIN.OptionValue > 0)
                    {
                        locbarcode = entita.Barcode.Substring(GestoreOpzioni.PCassa_LettParziale_PosIN.OptionValue - 1);
                    }

                    if (locbarcode != "")
                    {
                        if (Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == locbarcode).Any())
                        {
                            entita.Tipo = EnumTipoBarcode.bcBarcodeParziale;
                            entita.Barcode = (from b in Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == locbarcode)
                                              select b).FirstOrDefault()?.BarCode;
                            return false;
                        }
                    }

                }
                // The code is tried as an article code; an article with at least one barcode
                // resolves to its first barcode.
                if (GestoreOpzioni.PCassa_TestEsistenzaCodiceArt.OptionValue == 1)
                {
                    locbarcode = entita.Barcode;
                    var articolocod = _dbPos.tabArticoli.FirstOrDefault(x => x.CodiceArticolo == locbarcode);
                    if (articolocod != null && articolocod.tabBarcode.Any())
                    {
                        entita.Barcode = (from b in Utilities.GetBarcodeByContition(articolocod, x => true)
                                          select b).FirstOrDefault()?.BarCode;
                        entita.Tipo = EnumTipoBarcode.bcCodiceArticolo;
                        return false;
                    }
                }

                if (CheckisEAN128(ref entita))
                {
                    entita.Tipo = EnumTipoBarcode.bcEAN128;
                    return true;
                }

                entita.Tipo = EnumTipoBarcode.bcBarcodeInesistente;
                return true;
            }
            // A registered barcode sets the article. An empty barcode skips every pattern above,
            // so it arrives here as Risolto without an article. CheckTypeSpeciale then marks it
            // Errore unless a barcode row with an empty code exists.
            if (matchingItemCode != null)
                entita.idArticolo = matchingItemCode.idArticolo;
            entita.Tipo = EnumTipoBarcode.bcAcquisibile;
            return false;
        }

        /// <summary>
        /// Refines a resolved code by its article's settings, reading the barcode row again from
        /// the point-of-sale context. The checks run in a fixed priority and the first match
        /// returns: DistintaBase, NumeroDiSerie, Lotti, ScatolaSaldata, Raee, Alternativo. With no
        /// match, the type set by CheckTypeLettura is kept.
        /// </summary>
        private void CheckTypeSpeciale(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            string locBarcode = entita.Barcode;
            var barcode = (from b in Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == locBarcode)
                           select b).FirstOrDefault();

            // A missing row ends as Errore with a message for the user.
            if (barcode == null)
            {
                entita.Tipo = EnumTipoBarcode.bcNonAcquisibile;
                entita.UserMessage = "Barcode not loaded internal error";
                return;
            }
            entita.idArticolo = barcode.idArticolo;
            if (barcode.tabArticoli.hasDistinta.HasValue)
            {
                if (barcode.tabArticoli.hasDistinta.Value)
                {
                    // Requires the option to be 1 and no components loaded yet, so an entry whose
                    // CollDistintaBase is already filled is not classified again.
                    if (GestoreOpzioni.PuntoCassaApriDistintaBaseLetturaBC.OptionValue == 1
                        && (entita.CollDistintaBase == null || entita.CollDistintaBase.Count <= 0))
                    {
                        entita.Tipo = EnumTipoBarcode.bcDistinta;
                        return;
                    }
                }
            }

            if (barcode.tabArticoli.UsaCodiceSeriale.HasValue && barcode.tabArticoli.UsaCodiceSeriale.Value)
            {
                // A barcode that is itself marked as a serial number skips this type.
                if (!barcode.isNumSeriale.HasValue || !barcode.isNumSeriale.Value)
                {
                    entita.Tipo = EnumTipoBarcode.bcSeriale;
                    return;
                }
            }

            if (barcode.tabArticoli.isGestioneLotti.HasValue)
            {
                if (barcode.tabArticoli.isGestioneLotti.Value)
                {
                    // Barcodes marked NonVisibile skip the lot type.
                    if (!barcode.NonVisibile.HasValue || !barcode.NonVisibile.Value)
                    {
                        entita.Tipo = EnumTipoBarcode.bcDataScadenza;
                        return;
                    }
                }
            }

            if (barcode.IsBarcodeScatola.HasValue)
            {
                if (barcode.IsBarcodeScatola.Value)
                {
                    entita.Tipo = EnumTipoBarcode.bcConfezione;
                    return;
                }
            }


            if (barcode.tabArticoli.idArticoloRAEE.HasValue)
            {
                if (barcode.tabArticoli.idArticoloRAEE.Value > 0)
                {
                    entita.Tipo = EnumTipoBarcode.bcArticoloRAEE;
                    return;
                }
            }

            if (barcode.tabArticoli.IdAlternativo.HasValue)
            {
                if (barcode.tabArticoli.IdAlternativo.Value > 0)
                {
                    // Counts as alternative only when another article shares the same
                    // IdAlternativo.
                    if (_dbPos.tabArticoli.Any(x => x.IdAlternativo != null && x.IdAlternativo == barcode.tabArticoli.IdAlternativo && x.idArticolo != barcode.idArticolo))
                    {
                        entita.Tipo = EnumTipoBarcode.bcArticoloAlternativo;
                        return;
                    }
                }
            }
        }


        //ritorna true se il barcode è un EAN128 ed inizializza i dati di entita
        private bool CheckisEAN128(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Offline, no code is treated as GS1-128.
            if (GlobalSettings.ModalitaOffline)
            {
                return false;
            }
            var dati = Utilities.CreateEan128Frombarcode(_dbAzienda, entita.Barcode);
            if (dati == null)
                return false;

            // On success the raw barcode is cleared, so from here on the entry carries its data
            // only in DatiEan128.
            entita.Barcode = "";
            entita.DatiEan128 = dati;
            entita.Tipo = EnumTipoBarcode.bcEAN128;

            return true;
        }

        //esegue le prime operazioni automatiche
        private List<DTOStrutturaAcquisizioneBarcode> DoFirstOperation(List<DTOStrutturaAcquisizioneBarcode> ListaInIngresso)
        {
            // Runs one step for each remaining entry, keeping their order. An entry is replaced by
            // the entries its step returns, or kept with any changes made by reference when
            // nothing is returned.
            List<DTOStrutturaAcquisizioneBarcode> temp = new List<DTOStrutturaAcquisizioneBarcode>();

            for (int i = 0; i < ListaInIngresso.Count; i++)
            {

                // The entry is kept as it is, with a message.
                if (ListaInIngresso[i].ListaOperazioni == null || !ListaInIngresso[i].ListaOperazioni.Any())
                {
                    ListaInIngresso[i].UserMessage = "Automation Error: Possibile recursive acquisition loop";
                    temp.Add(ListaInIngresso[i]);
                    continue;
                }
                var stato = ListaInIngresso[i];
                var result = DoOperation(ref stato);
                if (result == null || !result.Any())
                {
                    temp.Add(stato);
                    continue;
                }
                temp.AddRange(result);
            }
            return temp;
        }
        /// <summary>
        /// Runs the entry's pending step without user input and returns the entries that replace
        /// it, or null to keep the entry.
        /// </summary>
        private List<DTOStrutturaAcquisizioneBarcode> DoOperation(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var operazione = entita.ProssimaOperazione;
            if (operazione != null)
            {
                List<DTOStrutturaAcquisizioneBarcode> result;
                // An Indeterminato step can be resolved only by the automatic callback, which
                // receives the entry, the step type and the document type; without the callback
                // the step is set to Errore.
                if (entita.ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.UsaCallBackLegacy)
                {
                    if (CallBackTrasformazioneAutomatica == null)
                    {
                        entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                        entita.UserMessage = $"Automation error - Transformation callback must still be set";
                        return null;
                    }
                    result = CallBackTrasformazioneAutomatica(ref entita, operazione.TipoOperazione, TipoDoc).ListaOggetti;
                }
                else
                {
                    // The workflow operation runs its automatic part. If the same step is still
                    // pending and still NonElaborata afterwards, it is marked Elaborata, so the
                    // next level moves on instead of running that step again.
                    result = (getOperazioni(entita)).FirstOrDefault(x => x.TipoOperazione == operazione.TipoOperazione).OperazioneAutomatica(ref entita);

                    if (entita.ProssimaOperazione != null && entita.ProssimaOperazione.TipoOperazione == operazione.TipoOperazione &&
                        entita.ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.NonGestito)
                        entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Gestito;
                }

                return result;
            }
            if (entita.ProssimaOperazione != null)
                entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
            // With no pending step the entry gets an automation message and is kept.
            entita.UserMessage = $"Automation Error: qui non ci dovrei mai arrivare";
            return null;
        }

    }



}
