/*
 * Sorts scanned barcodes for one document line type and moves each one through its workflow
 * operations until it is acquirable, waiting for user confirmation, or in error. Transform first
 * resets the shared state: both database contexts, idListino, idMagazzino, IdentificatoreTestata
 * and BarcodeElaborati. It then applies any pending user responses and hands the list to
 * InnerTransform. InnerTransform types unclassified entries through CheckType, which calls
 * CheckTypeLettura and then CheckTypeSpeciale. It then fetches each entry's operation chain from
 * WorkFlowDocumento.sWorkFlow, keyed by TipoDoc and barcode type, and files finished entries into
 * BarcodeElaborati. Entries still open get one automatic step each through DoFirstOperation, and
 * InnerTransform runs again on the results. A barcode missing from the point-of-sale database can
 * be copied from the company database by SyncBarcodeBetweenContexts and is then classified once
 * more.
 */
using VelroVel.DTO;
using VelroVel.DTO.DtoForCom;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VelroVel.Service.Documento
{
    /// <summary>
    /// The operations returned by getOperazioni are bound to this instance, so they can read its
    /// contexts, warehouse, price list and header while they run.
    /// </summary>
    public class BaseBarcodePreprocessorService : BaseDALService
    {
        /// <summary>
        /// Only the two-argument constructor sets this. With the one-argument constructor it keeps
        /// the enum default, and the contexts and GestoreOpzioni stay null.
        /// </summary>
        private TipoRigaDocumento _tipoDoc;
        /// <summary>
        /// The company-wide context. Online, AddCheckDigit searches it. CheckisEAN128 reads it, and
        /// it is the source for every copy made by SyncBarcodeBetweenContexts. Each Transform call
        /// replaces it.
        /// </summary>
        public VelroVelModelContext _dbAzienda;
        /// <summary>
        /// The point-of-sale context, opened with GlobalSettings.ConnStringPuntoCassa. Most
        /// classification lookups read it, and SyncBarcodeBetweenContexts writes into it.
        /// </summary>
        public VelroVelModelContext _dbPos;
        public OptionManagerService GestoreOpzioni;
        /// <summary>
        /// When this is set, Transform does not apply pending responses and InnerTransform builds
        /// no resolution strategy. DoOperation hands ManualProcessingCallBack steps to this
        /// callback.
        /// </summary>
        public DelTrasformazione CallBackTrasformazioneAutomatica { get; set; }

        /// <summary>
        /// Holds the header identifier from the last Transform call. Transform also casts it to int
        /// and writes it into each entry's idTestata.
        /// </summary>
        public object IdentificatoreTestata { get; set; }
        public TipoRigaDocumento TipoDoc
        {
            get
            {
                return _tipoDoc;
            }
        }
        /// <summary>
        /// Starts at -1. Transform overwrites it with the caller's value as given, with no fallback
        /// for -1.
        /// </summary>
        public int idListino { get; set; } = -1;
        /// <summary>
        /// Transform replaces a -1 here with the current-warehouse option.
        /// </summary>
        public int idMagazzino { get; set; }
        public BaseBarcodePreprocessorService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Opens both contexts and an option manager on the same identifier. Every Transform call
        /// reopens the contexts.
        /// </summary>
        public BaseBarcodePreprocessorService(OptionManagerIdentifier optionManagerIdentifier, TipoRigaDocumento tipoDoc)
            : base(optionManagerIdentifier)
        {
            _tipoDoc = tipoDoc;
            _dbAzienda = GlobalSettings.GetVelroVelModelContext(null);
            _dbPos = GlobalSettings.GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa);
            GestoreOpzioni = new OptionManagerService(OptionManagerIdentifier);
        }

        /// <summary>
        /// Builds a new preprocessor from the argument alone; this instance's own TipoDoc is
        /// ignored. Reso and Vendita swap with each other, while Ordine and every other type map to
        /// themselves.
        /// </summary>
        public BaseBarcodePreprocessorService GetInvertedPreprocessor(TipoRigaDocumento tipoDoc)
        {
            switch (tipoDoc)
            {
                case TipoRigaDocumento.Reso:
                    return new BaseBarcodePreprocessorService(OptionManagerIdentifier, TipoRigaDocumento.Vendita);
                case TipoRigaDocumento.Vendita:
                    return new BaseBarcodePreprocessorService(OptionManagerIdentifier, TipoRigaDocumento.Reso);
                case TipoRigaDocumento.Ordine:
                    return new BaseBarcodePreprocessorService(OptionManagerIdentifier, TipoRigaDocumento.Ordine);
                default:
                    return new BaseBarcodePreprocessorService(OptionManagerIdentifier, tipoDoc);
            }
        }


        /// <summary>
        /// Lista degli Barcode Lavorati
        /// </summary>  
        public DTORisultatoTrasformazioneBarcode BarcodeElaborati { get; set; }

        /// <summary>
        /// Returns the workflow chain for TipoDoc and the entity's barcode type, calling
        /// SetProcessor(this) on each step. The Select is deferred, so SetProcessor runs again on
        /// every enumeration. A missing document type or barcode type throws
        /// NotImplementedException. Transform catches that exception; the other callers let it
        /// propagate.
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

        /// <summary>
        /// Builds a new status list with one entry per workflow step, in chain order, each with
        /// state Nessuna. The ref parameter is never reassigned.
        /// </summary>
        public List<DTOOperazioneTrasformazioneBarcode> GetOperationsList(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return getOperazioni(entita).Select(x => new DTOOperazioneTrasformazioneBarcode { Stato = EnumStatoOperazioneTrasformazioneBarcode.Nessuna, TipoOperazione = x.TipoOperazione }).ToList();

        }

        /// <summary>
        /// Finds the step whose type matches the entity's ProssimaOperazione and asks it for the
        /// interaction to show the user. ProssimaOperazione must be non-null and must match a step
        /// in the chain.
        /// </summary>
        public DTOOperazioneInterazioneBarcode CreaStrategiaRisoluzione(DTOStrutturaAcquisizioneBarcode dto)
        {
            var operazione = getOperazioni(dto).FirstOrDefault(x => x.TipoOperazione == dto.ProssimaOperazione.TipoOperazione);
            var risp = operazione.StrategiaRisoluzione(ref dto);            
            return risp;
        }

        /// <summary>
        /// Metodo principale che permette la trnasformazione degli input letto in operazioni da eseguire per riuscire acquisire appieno un documento
        /// trasforma i DTOStrutturaAcquisizioneBarcode in BarcodeElaborati
        /// </summary>
        /// <param name="entityInput">il barcode da convertire</param> 
        /// <param name="idTransazione">IDENTIFICATIVO TESTATA</param>
        /// <param name="_idListino">id del listino con cui effettuare l'acquisizione</param>
        /// <param name="_idMagazzino">id del magazzino con cui effettuare l'acquisizione</param>
        public void Transform(IEnumerable<DTOStrutturaAcquisizioneBarcode> entityInput, object idTransazione, int _idListino, int _idMagazzino)
        {
            // The contexts are recreated on every call, so lookups and the copies made during
            // classification use fresh change tracking.
            _dbAzienda = GlobalSettings.GetVelroVelModelContext(null);
            _dbPos = GlobalSettings.GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa);
            idMagazzino = _idMagazzino;
            idListino = _idListino;
            // For example, a caller passing -1 gets GestoreOpzioni.IdMagazzinoCorrente. Any other
            // value, including 0, is kept as given.
            if (idMagazzino == -1)
            {
                idMagazzino = GestoreOpzioni.IdMagazzinoCorrente.OptionValue;
            }
            IdentificatoreTestata = idTransazione;
            // A new result object is created before the null and empty checks, so even those early
            // returns leave BarcodeElaborati set to a new object.
            BarcodeElaborati = new DTORisultatoTrasformazioneBarcode();
            if (entityInput == null)
            {
                return;
            }
            if (!entityInput.Any())
            {
                return;
            }
            // The input is materialised once so later passes don't enumerate the caller's sequence
            // again.
            var EntitaDaTrasformare = entityInput.ToList();
            #region Elabora le entita che hanno gia una strategia di interaszione
            // Collects the entries for classification: entries left untouched, entries whose
            // response was applied, and any entries a step returned in their place.
            List<DTOStrutturaAcquisizioneBarcode> TempValue = new List<DTOStrutturaAcquisizioneBarcode>();
            foreach (var item in EntitaDaTrasformare)
            {
                // When not null, idTransazione must hold a boxed int, or the cast throws
                // InvalidCastException.
                if (idTransazione != null)
                {
                    item.idTestata = (int)idTransazione;
                }

                // The copy is needed because a foreach iteration variable cannot be passed by ref.
                var item2 = item;

                // An entry with no pending step goes straight to classification.
                if (item2.ProssimaOperazione == null)
                {
                    TempValue.Add(item2);
                    continue;
                }

                // Only pending steps in these two states, and only when no callback is set, have
                // their response applied here. All other entries reach the Add after this block
                // unchanged.
                if (item2.ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.RichiestaAllUtenteNecessaria || item2.ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.Nessuna)
                {
                    if (CallBackTrasformazioneAutomatica == null)
                    {
                        try
                        {
                            var operazione1 = item2.ProssimaOperazione.TipoOperazione;
                            // ElaboraRispostaRicevuta may replace item2 through ref. A null result
                            // keeps item2. Otherwise the returned entries take its place and item2
                            // itself is not added.
                            var Risultati = getOperazioni(item2).FirstOrDefault(x => x.TipoOperazione == operazione1).ElaboraRispostaRicevuta(ref item2);
                            if (Risultati == null)
                            {
                                TempValue.Add(item2);
                            }
                            else
                            {
                                foreach (var itno in Risultati)
                                {
                                    // Returned entries still pointing at the same step type move
                                    // to state Operazione. That takes them out of the two states
                                    // checked above, so their response is not applied a second
                                    // time.
                                    if (itno.ProssimaOperazione != null && itno.ProssimaOperazione.TipoOperazione == operazione1)
                                    {
                                        itno.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Operazione;
                                    }
                                }
                                TempValue.AddRange(Risultati);
                            }

                            // The same state change for the original entry, which a caller may
                            // still hold.
                            if (item2.ProssimaOperazione != null && item2.ProssimaOperazione.TipoOperazione == operazione1)
                            {
                                item2.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Operazione;
                            }

                            continue;


                        }
                        catch (NotImplementedException ex)
                        {
                            // When no workflow exists for the type, the error is logged and the
                            // entry is kept unchanged, so the other entries are still processed.
                            GlobalSettings.Log.Error(ex);
                            TempValue.Add(item2);
                            continue;

                        }
                    }
                }
                TempValue.Add(item2);
            }
            EntitaDaTrasformare = TempValue;
            #endregion  
            //Faccio effettivamente i controlli 
            InnerTransform(ref EntitaDaTrasformare);

        }

        /// <summary>
        /// Runs one pass over the list and then calls itself on whatever is still open. Each pass
        /// classifies, attaches operation lists, files entries into BarcodeElaborati and removes
        /// those filed entries. DoFirstOperation then runs one automatic step on each remaining
        /// entry, and its output becomes the next pass's list. The recursion ends only when every
        /// entry has been filed, so steps must eventually move entries into a bucket.
        /// </summary>
        private void InnerTransform(ref List<DTOStrutturaAcquisizioneBarcode> ListaInIngresso)
        {
            #region Identifica le operazioni che potrebbero essere necessarie per l'elaborazione
            for (int i = 0; i < ListaInIngresso.Count; i++)
            {
                // Only unclassified entries are typed here. The operation list is cleared so it is
                // rebuilt for the new barcode type.
                if (ListaInIngresso[i].Tipo == EnumTipoBarcode.NonIndividuato)
                {
                    var tempEntityInput = ListaInIngresso[i];
                    CheckType(ref tempEntityInput);
                    ListaInIngresso[i].ListaOperazioni = null;
                }

                if (ListaInIngresso[i].ListaOperazioni == null)
                {
                    var temp_tempEntityInput = ListaInIngresso[i];
                    ListaInIngresso[i].ListaOperazioni = this.GetOperationsList(ref temp_tempEntityInput);
                }
                // An entry with no workflow steps stops the whole transformation with
                // NotImplementedException.
                if (ListaInIngresso[i].ListaOperazioni == null || !ListaInIngresso[i].ListaOperazioni.Any())
                {
                    throw new NotImplementedException();
                }

                #region se c'è una isola di operazioni che hanno dato un errore fermiamo tutto.
                // The branches are tested in order and the first match decides the bucket. A step
                // whose state has numeric value 254 files the entry under InErrore.
                if (ListaInIngresso[i].ListaOperazioni.Any(x => (int)x.Stato == 254))
                {
                    BarcodeElaborati.InErrore.Add(ListaInIngresso[i]);
                }
                #endregion
                #region se non c'è una prossimaoperazione da eseguire e l'oggetto non è in errore lo appiono come acquisibile
                else if (ListaInIngresso[i].ProssimaOperazione == null && ListaInIngresso[i].ListaOperazioni.Any())
                {
                    BarcodeElaborati.Acquisibili.Add(ListaInIngresso[i]);
                }
                #endregion
                #region se la prossima operazione richiede interazione con utente
                else if (ListaInIngresso[i].ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.RichiestaAllUtenteNecessaria)
                {
                    // Without a callback, the step's StrategiaRisoluzione may rewrite the entry
                    // through ref. The rewritten entry is stored back in the list before the
                    // interaction is attached to its pending step.
                    if (CallBackTrasformazioneAutomatica == null)
                    {
                        var i1 = ListaInIngresso[i];
                        var nextop = ListaInIngresso[i].ProssimaOperazione.TipoOperazione;
                        var a1 = getOperazioni(ListaInIngresso[i]).FirstOrDefault(x => x.TipoOperazione == nextop).StrategiaRisoluzione(ref i1);
                        ListaInIngresso[i] = i1;
                        ListaInIngresso[i].ProssimaOperazione.OperazioneInterazioneBarcode = a1;
                    }

                    // After resolution the step may still be waiting for the user, or it may have
                    // moved to state 254. Any other state aborts with NotImplementedException.
                    if (ListaInIngresso[i].ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.RichiestaAllUtenteNecessaria)
                    {
                        BarcodeElaborati.RichiestaConferma.Add(ListaInIngresso[i]);
                    }
                    else if ((int)ListaInIngresso[i].ProssimaOperazione.Stato == 254)
                    {
                        BarcodeElaborati.InErrore.Add(ListaInIngresso[i]);
                    }
                    else
                    {
                        throw new NotImplementedException();
                    }
                }
                #endregion
                #region se tutte le operazioni sono concluse lo valorizzo come acquisibile
                else if (ListaInIngresso[i].ListaOperazioni.All(x => (int)x.Stato == 255))
                {
                    BarcodeElaborati.Acquisibili.Add(ListaInIngresso[i]);
                }
                #endregion
            }
            #endregion            

            // BarcodeElaborati builds up over all recursive passes, so this removes entries filed
            // in this pass or any earlier one. Contains uses the DTO's default equality.
            ListaInIngresso.RemoveAll(x =>
                this.BarcodeElaborati.RichiestaConferma.Contains(x) ||
                this.BarcodeElaborati.Acquisibili.Contains(x) ||
                this.BarcodeElaborati.InErrore.Contains(x));


            // The remaining entries each get one automatic step, and the recursion goes on with
            // the results.
            if (ListaInIngresso.Any())
            {
                var a = DoFirstOperation(ListaInIngresso);
                InnerTransform(ref a);
            }
        }



        /// <summary>
        /// A true result from CheckTypeLettura means the type is settled. A false result means the
        /// barcode matched a stored barcode or article, or was empty, and CheckTypeSpeciale refines
        /// the type from the article's settings.
        /// </summary>
        private void CheckType(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            #region Check Base
            if (CheckTypeLettura(ref entita, false))
            {
                return;
            }
            #endregion
            CheckTypeSpeciale(ref entita);
        }

        /// <summary>
        /// Runs only when option TipoLetturaBarcode is 0 and the text has 12 or 13 characters. It
        /// returns the first stored barcode whose first 12 characters match, searching the POS
        /// database offline and the company database online. For example, "123456789012" with
        /// "1234567890128" stored returns "1234567890128". Without a match the input comes back
        /// unchanged; null becomes empty.
        /// </summary>
        private string AddCheckDigit(string entita)
        {
            #region verifica partenza
            if (string.IsNullOrEmpty(entita))
            {
                entita = "";
            }
            #endregion
            #region elaborazione barcode EAN a 12 caretteri oppure 13
            string TempBarCode = entita;
            if (this.GestoreOpzioni.TipoLetturaBarcode.OptionValue == 0)
            {
                if ((entita.Length == 13) || (entita.Length == 12))
                {
                    if (GlobalSettings.ModalitaOffline)
                    {
                        var b = Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode.Substring(0, 12) == entita.Substring(0, 12)).FirstOrDefault();
                        TempBarCode = b?.BarCode;
                    }
                    else
                    {
                        var b = Utilities.GetBarcodeByCondition(_dbAzienda, x => x.BarCode.Substring(0, 12) == entita.Substring(0, 12)).FirstOrDefault();
                        TempBarCode = b?.BarCode;
                    }
                    if (!string.IsNullOrEmpty(TempBarCode))
                    {
                        entita = TempBarCode;
                    }
                }
            }
            #endregion
            return entita;
        }

        /// <summary>
        /// Tries the recognition rules in a fixed order, and the first rule that matches returns.
        /// True means the type is final. False means the barcode now names a stored barcode or
        /// article, and CheckType should go on to the special checks. isInRicorsione allows one
        /// retry after the barcode is copied from the company database.
        /// </summary>
        private bool CheckTypeLettura(ref DTOStrutturaAcquisizioneBarcode entita, bool isInRicorsione)
        {
            #region verifica partenza
            if (string.IsNullOrEmpty(entita.Barcode))
            {
                entita.Barcode = string.Empty;
            }
            #endregion
            string locbarcode = entita.Barcode;
            #region Passo 1 verifico la conformita del barcode
            // An entry that is already typed returns true, so neither this method nor
            // CheckTypeSpeciale changes it.
            if (entita.Tipo != EnumTipoBarcode.NonIndividuato)
            {
                return true;
            }
            #endregion
            #region elaborazione barcode EAN a 12 caretteri oppure 13
            entita.Barcode = AddCheckDigit(entita.Barcode);
            #endregion
            #region elaborazione per scanner metrologici
            // For scale scanners: if the read barcode has no article in the POS database, the
            // barcode of the article with this PLU replaces it, or empty if none. locbarcode is
            // updated too, so the partial searches below use the replacement.
            if (!string.IsNullOrEmpty(entita.CodicePLU))
            {
                string bc = entita.Barcode;
                if (!Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == bc && x.idArticolo > 0).Any())
                {
                    string plu = entita.CodicePLU;
                    entita.Barcode = Utilities.GetBarcodeByCondition(_dbPos, x => x.tabArticoli != null && x.tabArticoli.CodicePluBilancia == plu).FirstOrDefault()?.BarCode ?? string.Empty;
                    locbarcode = entita.Barcode;
                }
            }
            #endregion
            #region Barcode generico
            // An exact match with the configured generic barcode string is typed Generico.
            if (entita.Barcode == this.GestoreOpzioni.StrBarCodeGenerico)
            {
                entita.Tipo = EnumTipoBarcode.Generico;
                return true;
            }
            #endregion
            #region Passo 2 Determino se il prodotto è caregabile
            var t = entita;
            var Articolo = Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == t.Barcode).FirstOrDefault()?.tabArticoli;
            // A barcode found in the POS database, or an empty one, becomes Valido and returns
            // false. The article id is set only when an article was found.
            if ((Articolo != null) || string.IsNullOrEmpty(entita.Barcode))
            {
                if (Articolo != null)
                {
                    entita.idArticolo = Articolo.idArticolo;
                }
                entita.Tipo = EnumTipoBarcode.Valido;
                return false;
            }
            #endregion
            #region Elaborazione Barcode Peso Struct
            // A match is accepted only with a positive idRiga. That row id is then stored so later
            // steps can decode the weight fields.
            var structRisposta = new BarcodePesoStructService(OptionManagerIdentifier, true).GetMatch(entita.Barcode);
            if (structRisposta != null)
            {
                if (structRisposta.idRiga > 0)
                {
                    entita.Tipo = EnumTipoBarcode.Bilancia;
                    entita.idBarcodePesoStruct = structRisposta.idRiga;
                    return true;
                }
            }
            #endregion
            #region Elaborazione Barcode Colli
            // The configured parcel prefix together with a length of at least 12 identifies a
            // Colli barcode.
            if ((entita.Barcode.Substring(0, GestoreOpzioni.PrefissoBarcodeColli.OptionValue.Length) == GestoreOpzioni.PrefissoBarcodeColli.OptionValue) && entita.Barcode.Length >= 12)
            {
                entita.Tipo = EnumTipoBarcode.Colli;
                return true;
            }
            #endregion
            #region Barcode Eurobil
            // The same prefix-and-length test with the Eurobil prefix option gives type Eurobill.
            if ((entita.Barcode.Substring(0, this.GestoreOpzioni.Eurobil_PrefissoBarcode.OptionValue.Length) == this.GestoreOpzioni.Eurobil_PrefissoBarcode.OptionValue) && entita.Barcode.Length >= 12)
            {
                entita.Tipo = EnumTipoBarcode.Eurobill;
                return true;
            }
            #endregion
            #region ricerca parziale
            // Slots 1 to 5 of nCarParzialeBc each give a count of leading characters of
            // locbarcode, tried in order. The first prefix equal to a stored POS barcode replaces
            // the read text. For example, with a slot value of 8, "12345678999" is tried as
            // "12345678". A zero slot gives an empty prefix and is skipped.
            string sParBC = "";
            for (int i = 1; i <= 5; i++)
            {
                sParBC = locbarcode.Substring(0, GestoreOpzioni.nCarParzialeBc[i].OptionValue);
                if (GestoreOpzioni.nCarParzialeBc[i].OptionValue > 0)
                {
                    if (_dbPos.tabBarcode.Any(x => x.BarCode == sParBC))
                    {
                        entita.Barcode = Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == sParBC,true).FirstOrDefault()?.BarCode;
                        entita.Tipo = EnumTipoBarcode.Valido;
                        return false;
                    }
                }
            }
            #endregion
            #region Letture parziali SX
            // If option Lungh is positive and the barcode is long enough, the first Lungh
            // characters are kept. Otherwise a positive PosIN keeps everything from that 1-based
            // position onward. For example, with Lungh 0 and PosIN 3, "AB12345" becomes "12345".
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
                    if (Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == locbarcode, true).Any())
                    {
                        entita.Tipo = EnumTipoBarcode.Valido;
                        entita.Barcode = Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == locbarcode,true).FirstOrDefault()?.BarCode;
                        return false;
                    }
                }
            }
            #endregion        
            #region Ricerca per codice articolo da effettuarsi per ultima
            // This runs only when the option is enabled and treats the read text as an article
            // code. If the article has barcodes and at most one variant row, its first barcode
            // replaces the text. Otherwise the entry is typed MultiBarCode and goes on to the
            // special checks.
            if (GestoreOpzioni.PCassa_TestEsistenzaCodiceArt.OptionValue == 1)
            {
                locbarcode = entita.Barcode;
                var idVarianti = 0;
                var art = _dbPos.tabArticoli.FirstOrDefault(x => x.CodiceArticolo == locbarcode);
                if (art != null)
                {
                    idVarianti = _dbPos.tabarticoli_varianti.Count(x => x.idArticolo == art.idArticolo);
                }
                if (art != null)
                {                    
                    if (art.tabBarcode.Any() && idVarianti <= 1)
                    {
                        entita.Barcode = Utilities.GetBarcodeByContition(art, x => true).FirstOrDefault()?.BarCode;
                        return true;
                    }
                    
                    entita.Tipo = EnumTipoBarcode.MultiBarCode;
                    return false;
                }
            }
            #endregion
            #region C128
            // CheckisEAN128 already sets the type and data when it succeeds.
            if (CheckisEAN128(ref entita))
            {
                entita.Tipo = EnumTipoBarcode.EAN128;
                return true;
            }
            #endregion
            #region Barcode non trovato nel database locale
            // Last resort: copy the barcode from the company database and classify once more with
            // isInRicorsione set. A failed copy, a second miss or any exception gives Invalido.
            try
            {
                if (!SyncBarcodeBetweenContexts(t.Barcode))
                {
                    entita.Tipo = EnumTipoBarcode.Invalido;
                    return true;
                }               
                if (!isInRicorsione)
                {
                    return CheckTypeLettura(ref entita, true);
                }
                entita.Tipo = EnumTipoBarcode.Invalido;
                return true;
            }
            catch (Exception ex)
            {
                entita.Tipo = EnumTipoBarcode.Invalido;
                return true;
            }
            #endregion
        }
        /// <summary>
        /// Copies one barcode from the company database to the POS database. It also copies the
        /// barcode's article when absent, plus any of that article's variant and price rows missing
        /// in POS. It returns false if the barcode already exists in POS (the thrown exception is
        /// logged), if the company database has no article for it, or on any failure.
        /// </summary>
        private bool SyncBarcodeBetweenContexts(string barcode)
        {
            try
            {
                if (_dbPos.tabBarcode.Any(x => x.BarCode == barcode))
                {
                    throw new Exception($"Barcode {barcode} già esistente su db POS");
                }

                var ArticoloAzienda = Utilities.GetBarcodeByCondition(_dbAzienda, x => x.BarCode == barcode).FirstOrDefault()?.tabArticoli;
                if (ArticoloAzienda == null)
                {
                    return false;
                }
                var BarCode = _dbAzienda.tabBarcode.Where(x => x.BarCode == barcode).FirstOrDefault();


                var ArticoloPos = _dbPos.tabArticoli.Where(x => x.idArticolo == ArticoloAzienda.idArticolo).FirstOrDefault();

                // Records that a new article was added, so that article is reloaded after saving.
                bool cambiamenti = false;
                if (ArticoloPos == null)
                {
                    var tbl = _dbAzienda.tabArticoli.Where(x => x.idArticolo == ArticoloAzienda.idArticolo).FirstOrDefault();
                    ArticoloPos = new tabArticoli();
                    CopyProperties(tbl, ArticoloPos);
                    _dbPos.tabArticoli.Add(ArticoloPos);
                    cambiamenti = true;
                }


                // Variants are matched on the article id and all three variant ids. Only missing
                // rows are added; existing rows are left as they are.
                foreach (var tblVar in _dbAzienda.tabarticoli_varianti.Where(x => x.idArticolo == ArticoloAzienda.idArticolo))
                {
                    var tbl = _dbPos.tabarticoli_varianti.Where(x => x.idArticolo == tblVar.idArticolo && x.idVariante1 == tblVar.idVariante1 && x.idVariante2 == tblVar.idVariante2 && x.idVariante3 == tblVar.idVariante3).FirstOrDefault();
                    if (tbl == null)
                    {
                        tbl = new tabarticoli_varianti();
                        CopyProperties(tblVar, tbl);
                        _dbPos.tabarticoli_varianti.Add(tbl);
                    }
                }

                // Prices are matched on article, price list and the three variant ids, and only
                // missing rows are added.
                foreach (var tblPrz in _dbAzienda.tabPrezziVendita.Where(x => x.IdArticolo == ArticoloAzienda.idArticolo))
                {
                    var tbl = _dbPos.tabPrezziVendita.Where(x => x.IdArticolo == tblPrz.IdArticolo && x.IdListino == tblPrz.IdListino && x.idVariante1 == tblPrz.idVariante1 && x.idVariante2 == tblPrz.idVariante2 && x.idVariante3 == tblPrz.idVariante3).FirstOrDefault();
                    if (tbl == null)
                    {
                        tbl = new tabPrezziVendita();
                        CopyProperties(tblPrz, tbl);
                        _dbPos.tabPrezziVendita.Add(tbl);
                    }
                }

                var newBarcode = new tabBarcode();
                CopyProperties(BarCode, newBarcode);
                _dbPos.tabBarcode.Add(newBarcode);

                // A single SaveChanges writes every addition. The new barcode is then reloaded
                // with its article and variant references, so later POS lookups can follow its
                // navigation properties.
                _dbPos.SaveChanges();
                _dbPos.Entry(newBarcode).Reload();
                _dbPos.Entry(newBarcode).Reference(p => p.tabArticoli).Load();
                _dbPos.Entry(newBarcode).Reference(p => p.tabAnagraficaVarianti).Load();
                _dbPos.Entry(newBarcode).Reference(p => p.tabAnagraficaVarianti1).Load();
                _dbPos.Entry(newBarcode).Reference(p => p.tabAnagraficaVarianti2).Load();
                if (cambiamenti)
                {
                    _dbPos.Entry(ArticoloPos).Reload();
                }
            }
            catch (Exception ex)
            {
                GlobalSettings.Log.Error(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies every public property by name, reading them from the runtime type of tblFrom.
        /// Properties declared in a dynamic assembly are set to null on the target instead of
        /// copied. The target's runtime type must have a writable property for each name.
        /// </summary>
        private void CopyProperties<T>(T tblFrom, T tblTo)
        {
            foreach (var prop in tblFrom.GetType().GetProperties())
            {
                if (prop.Module.Assembly.IsDynamic)
                {
                    tblTo.GetType().GetProperty(prop.Name).SetValue(tblTo, null, null);
                    continue;
                }
                tblTo.GetType().GetProperty(prop.Name).SetValue(tblTo, prop.GetValue(tblFrom, null), null);
            }
        }
        /// <summary>
        /// Determina il tipo di barcode caricato, nell'ipotesi in cui il barcode individuato corrisponderà ad un articolo nella BalsaDati
        /// </summary>
        /// <param name="entita"></param>
        private void CheckTypeSpeciale(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            #region verifica partenza
            // Looks the barcode up in the POS database. With no match the type becomes Errore,
            // unless it is already MultiBarCode, and a message is set. Otherwise the article id is
            // set and the article checks run in order: composite, serial, lots, box, RAEE,
            // alternative id. The first match returns. If none matches, the type set earlier, such
            // as Valido, stays.
            string locBarcode = entita.Barcode;
            var barcode = Utilities.GetBarcodeByCondition(_dbPos, x => x.BarCode == locBarcode).FirstOrDefault();
            if (barcode == null)
            {
                if (entita.Tipo != EnumTipoBarcode.MultiBarCode)
                {
                    entita.Tipo = EnumTipoBarcode.Errore;
                }
                entita.UserMessage = "Barcode not loaded internal error";
                return;
            }
            #endregion
            #region paso 1 spsso 1 se è comnposte
            entita.idArticolo = barcode.idArticolo;
            if (barcode.tabArticoli.hasDistinta.HasValue)
            {
                // Composite only when the open-bill-of-materials option is 1 and the entry has no
                // components yet. Once CollDistintaBase is filled, the entry falls through to the
                // next checks.
                if (barcode.tabArticoli.hasDistinta.Value && GestoreOpzioni.PuntoCassaApriDistintaBaseLetturaBC.OptionValue == 1)
                {
                    if (entita.CollDistintaBase == null || entita.CollDistintaBase.Count <= 0)
                    {
                        entita.Tipo = EnumTipoBarcode.Composto;
                        return;
                    }
                }
            }
            #endregion
            #region paso 1 spsso 2 se è seriale 
            if (barcode.tabArticoli.UsaCodiceSeriale.HasValue)
            {
                if (barcode.tabArticoli.UsaCodiceSeriale.Value)
                {
                    // The article uses serial codes, but this barcode is not flagged as a serial
                    // number, so the serial must be verified.
                    if (!barcode.isNumSeriale.HasValue || !barcode.isNumSeriale.Value)
                    {
                        entita.Tipo = EnumTipoBarcode.VerificaSeriale;
                        return;
                    }
                }
            }
            #endregion
            #region paso 1 spsso 3 se è gestito a lotti 
            if (barcode.tabArticoli.isGestioneLotti.HasValue)
            {
                if (barcode.tabArticoli.isGestioneLotti.Value)
                {
                    // For a lot-managed article, any barcode not flagged NonVisibile triggers lot
                    // verification.
                    if (!barcode.NonVisibile.HasValue || !barcode.NonVisibile.Value)
                    {
                        entita.Tipo = EnumTipoBarcode.VerificaLotto;
                        return;
                    }
                }
            }
            #endregion
            #region Barcode confezione 
            if (barcode.IsBarcodeScatola.HasValue)
            {
                if (barcode.IsBarcodeScatola.Value)
                {
                    entita.Tipo = EnumTipoBarcode.CollettameRibaltabile;
                    return;
                }
            }
            #endregion
            #region paso 1 spsso 4 Articolo collegato con RAEE 
            if (barcode.tabArticoli.idArticoloRAEE.HasValue)
            {
                if (barcode.tabArticoli.idArticoloRAEE.Value > 0)
                {
                    entita.Tipo = EnumTipoBarcode.RAEE;
                    return;
                }
            }
            #endregion
            #region paso 1 spsso 5 Articolo collegato con IdAlternativo
            if (barcode.tabArticoli.IdAlternativo.HasValue)
            {
                if (barcode.tabArticoli.IdAlternativo.Value > 0)
                {
                    // The alternative type applies only if another article shares the same
                    // IdAlternativo.
                    if (_dbPos.tabArticoli.Any(x => x.IdAlternativo.HasValue && x.IdAlternativo == barcode.tabArticoli.IdAlternativo && x.idArticolo != barcode.idArticolo))
                    {
                        entita.Tipo = EnumTipoBarcode.IdAlternativo;
                        return;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Always false offline. On success the parsed EAN-128 data replaces the barcode text,
        /// which is cleared.
        /// </summary>
        private bool CheckisEAN128(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            if (GlobalSettings.ModalitaOffline)
            {
                return false;
            }
            DtoDatiEan128 dato = Utilities.CreateEan128Frombarcode(_dbAzienda, entita.Barcode);
            if (dato == null)
            {
                return false;
            }
            entita.Barcode = "";
            entita.DatiEan128 = dato;
            entita.Tipo = EnumTipoBarcode.EAN128;
            return true;
        }

        /// <summary>
        /// Runs one automatic step per entry. An entry with no operations passes through with a
        /// message. A null or empty step result keeps the entry; otherwise the results replace it.
        /// The returned list is the next InnerTransform input.
        /// </summary>
        private List<DTOStrutturaAcquisizioneBarcode> DoFirstOperation(List<DTOStrutturaAcquisizioneBarcode> ListaInIngresso)
        {
            List<DTOStrutturaAcquisizioneBarcode> Returned = new List<DTOStrutturaAcquisizioneBarcode>();
            for (int i = 0; i < ListaInIngresso.Count; i++)
            {
                if (ListaInIngresso[i].ListaOperazioni == null || !ListaInIngresso[i].ListaOperazioni.Any())
                {
                    ListaInIngresso[i].UserMessage = "Automation Error: Possibile recursive acquisition loop";
                    Returned.Add(ListaInIngresso[i]);
                    continue;
                }

                DTOStrutturaAcquisizioneBarcode entita1 = ListaInIngresso[i];
                List<DTOStrutturaAcquisizioneBarcode> a = DoOperation(ref entita1);
                //in caso di operazione restituita null lascio l'entità sostanzialmente immutata
                if (a == null || !a.Any())
                {
                    Returned.Add(entita1);
                    continue;
                }

                Returned.AddRange(a);


            }

            return Returned;
        }

        /// <summary>
        /// A ManualProcessingCallBack step needs CallBackTrasformazioneAutomatica. Without it the
        /// step is set to Errore and null is returned. Otherwise the matching workflow step runs
        /// OperazioneAutomatica. If the entry still points to that step type in state Nessuna, it
        /// moves to Operazione.
        /// </summary>
        private List<DTOStrutturaAcquisizioneBarcode> DoOperation(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var operazione = entita.ProssimaOperazione;
            if (operazione != null)
            {
                List<DTOStrutturaAcquisizioneBarcode> a1;
                if (entita.ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.ManualProcessingCallBack)
                {
                    if (CallBackTrasformazioneAutomatica == null)
                    {
                        entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Errore;
                        entita.UserMessage = "Automation error - Transformation callback must still be set";
                        return null;
                    }
                    a1 = CallBackTrasformazioneAutomatica(ref entita, operazione.TipoOperazione, TipoDoc).ListaOggetti;
                }
                else
                {
                    a1 = getOperazioni(entita).FirstOrDefault(x => x.TipoOperazione == operazione.TipoOperazione).OperazioneAutomatica(ref entita);
                    if ((entita.ProssimaOperazione != null && entita.ProssimaOperazione.TipoOperazione == operazione.TipoOperazione) && entita.ProssimaOperazione.Stato == EnumStatoOperazioneTrasformazioneBarcode.Nessuna)
                    {
                        entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Operazione;
                    }
                }
                return a1;
            }
            if (entita.ProssimaOperazione != null)
            {
                entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Errore;
            }
            // Without a pending step no operation can run. The message is set, and the null return
            // makes DoFirstOperation keep the entry unchanged.
            entita.UserMessage = "Automation Error: qui non ci dovrei mai arrivare";
            return null;
        }
    }
}
