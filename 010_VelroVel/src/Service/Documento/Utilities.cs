/*
 * Extension methods on the model context, on an article and on the barcode preprocessor that query
 * barcodes, articles, default-list sale prices, stock and owner records, and decode Ean128
 * strings. Most are thin filters that return deferred queries, or null when a prerequisite record
 * is missing. The two quantity methods add the pending detail rows in the point-of-sale database
 * to the items the preprocessor has already accepted. CreateEan128Frombarcode repeatedly strips
 * one application identifier field off the front of the barcode, converts it through
 * StrutturaDatoEan128.Format and stores it in a DtoDatiEan128.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service.Documento;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service.Documento
{
    public static class Utilities
    {
        /// <summary>
        /// True for a null or empty code.
        /// </summary>
        public static bool IsNullOrEmptyString(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        /// <summary>
        /// estrae tutti i barcode rispetto al filtro
        /// </summary>
        /// <param name="Context">contesto</param>
        /// <param name="xExpression">filtro</param>
        /// <returns></returns>
        public static IEnumerable<tabBarcode> GetBarcodeByCondition(this VelroVelModelContext Context, System.Linq.Expressions.Expression<Func<tabBarcode, bool>> xExpression)
        {
            // The query is returned with the static type IEnumerable, so any further LINQ a caller
            // chains on it runs in memory, not in the database.
            return Context.tabBarcode.Where(xExpression);
        }

        /// <summary>
        /// estrae tutti gli articoli rispetto al filtro
        /// </summary>
        /// <param name="Context">contesto</param>
        /// <param name="xExpression">filtro</param>
        /// <returns></returns>
        public static IEnumerable<tabArticoli> GetArticoloByCondition(this VelroVelModelContext Context, System.Linq.Expressions.Expression<Func<tabArticoli, bool>> xExpression)
        {
            return Context.tabArticoli.Where(xExpression);
        }

        /// <summary>
        /// estrae tutti i prezzi di vendita della rigaPredefinita
        /// </summary>
        /// <param name="Context">contesto</param>
        /// <param name="xExpression">filtro</param>
        /// <returns></returns>
        public static IEnumerable<tabPrezziVendita> GetPrezzoVenditaPredefinitoByCondition(this VelroVelModelContext Context, System.Linq.Expressions.Expression<Func<tabPrezziVendita, bool>> xExpression)
        {
            // Takes the first list flagged predefinito in whatever order the database returns,
            // since no ordering is applied.
            var recListPred = Context.TabTipoListini.Where(x => x.predefinito == true).FirstOrDefault();
            if (recListPred != null)
            {
                return Context.tabPrezziVendita.Where(xExpression).Where(y => y.IdListino == recListPred.IdListino);
            }
            // With no default list the result is null, not an empty sequence, so callers must test
            // for null.
            return null;
        }

        /// <summary>
        /// estrae tutti i barcode dell'articolo rispetto a condizioni.
        /// </summary>
        /// <param name="Articolo">l'articolo</param>
        /// <param name="xExpression">filtro sui barcode</param>
        /// <returns></returns>
        public static IEnumerable<tabBarcode> GetBarcodeByContition(this tabArticoli Articolo, System.Linq.Expressions.Expression<Func<tabBarcode, bool>> xExpression)
        {
            // AsQueryable wraps the article's loaded barcode collection so the expression filter
            // can be applied to it; the filtering runs over those in-memory items.
            return Articolo.tabBarcode.AsQueryable().Where(xExpression).OrderByDescending(x => x.NonVisibile).OrderByDescending(x => x.isNumSeriale).OrderByDescending(x => x.IsBarcodeScatola == true);
        }

        /// <summary>
        /// estrae tutte le giacenze per l'articolo indicato dal barcode.
        /// </summary>
        /// <param name="DbContext">contesto</param>
        /// <param name="entitaBarcode">barcode</param>
        /// <param name="idMagazzino">Seleziona le giacenze relative al magazzino indicato da idMagazzino </param>
        /// <returns></returns>
        public static IEnumerable<tabGiacenze> GetGiacenzeByBarcode(this VelroVelModelContext DbContext, DTOStrutturaAcquisizioneBarcode entitaBarcode, int idMagazzino)
        {
            // Looks up the barcode record by exact text; a missing record or a record with no
            // linked article both give null instead of an empty sequence.
            var barcodeElaborato = DbContext.tabBarcode.FirstOrDefault(x => x.BarCode == entitaBarcode.Barcode);
            if (barcodeElaborato == null)
            {
                return null;
            }
            var articolo = barcodeElaborato?.tabArticoli;

            if (articolo == null) return null;

            // Only stock rows for that article in the given warehouse are returned.
            return DbContext.tabGiacenze.Where(x => x.IdArticolo == articolo.idArticolo && x.IdMagazzino == idMagazzino);
        }

        /// <summary>
        ///  estrae quantità transazione corrente per tutti i barcode
        /// </summary>
        /// <returns></returns>
        public static double GetQuantitaTransazioneCorrenteByBarcode(this BaseBarcodePreprocessorService Preprocessor, string Barcode)
        {
            double Quantita = 0;
            switch (Preprocessor.TipoDoc)
            {
                case TipoRigaDocumento.VenditaPuntoCassa:
                case TipoRigaDocumento.ResoPuntoCassa:
                    {
                        // Sums the quantities of detail rows with IdCausale 1 whose header is not
                        // yet printed and that carry this barcode. The database sum is null when
                        // no row matches, and the HasValue check leaves Quantita at 0 in that
                        // case.
                        var q = Preprocessor._dbPos.tabDettaglio.Where(x => x.IdCausale == 1 && x.tabTestate.Printed == false && x.BarCode == Barcode).Sum(x => x.Quantita);
                        if (q.HasValue)
                        {
                            Quantita += q.Value;
                        }

                        break;
                    }
                // Any other document type is only logged, so the database part counts as 0 and
                // only the in-memory acquisitions are added.
                default:
                    {
                        GlobalSettings.Log.Error(new NotImplementedException());
                        break;
                    }
            }
            //aggiunge tutti i pezzi inclusi nell'elaborato  con lo stesso barcode
            Quantita += Preprocessor.BarcodeElaborati.Acquisibili.Where(x => x.Barcode == Barcode).Sum(x => x.Quantita);

            // Example: 3 pieces on unprinted rows plus 2 already accepted by the preprocessor
            // gives 5.
            return Quantita;
        }

        /// <summary>
        ///  estrae quantità transazione corrente per idArticolo
        /// </summary>
        /// <returns></returns>
        public static double GetQuantitaTransazioneCorrenteByidArticolo(this BaseBarcodePreprocessorService Preprocessor, int idArticolo)
        {
            // All barcodes of the article, kept as a deferred query that both filters below reuse,
            // so a row counts when its barcode is any of the article's codes.
            var barcodes = Preprocessor._dbPos.tabBarcode.Where(x => x.idArticolo == idArticolo);
            double Quantita = 0;
            switch (Preprocessor.TipoDoc)
            {
                case TipoRigaDocumento.VenditaPuntoCassa:
                case TipoRigaDocumento.ResoPuntoCassa:
                    {
                        // Same rule as the barcode variant, with causale 1 and unprinted header,
                        // but matched against every barcode of the article.
                        var q = Preprocessor._dbPos.tabDettaglio.Where(x => x.IdCausale == 1 && x.tabTestate.Printed == false && barcodes.AsQueryable().Any(k => k.BarCode == x.BarCode)).Sum(x => x.Quantita);
                        if (q.HasValue)
                        {
                            Quantita += q.Value;
                        }

                        break;
                    }
                default:
                    {
                        GlobalSettings.Log.Error(new NotImplementedException());
                        Quantita = 0;
                        break;
                    }
            }
            //aggiunge tutti i pezzi inclusi nell'elaborato  con lo stesso barcode
            Quantita += Preprocessor.BarcodeElaborati.Acquisibili.Where(x => barcodes.AsQueryable().Any(k => k.BarCode == x.Barcode)).Sum(x => x.Quantita);

            // The result is the database sum plus the matching in-memory acquisitions, as in
            // GetQuantitaTransazioneCorrenteByBarcode.
            return Quantita;
        }


        /// <summary>
        /// estriae owner dell'articolo indicato da idArticoli se presente
        /// </summary>
        /// <param name="Context"></param>
        /// <param name="idArticolo"></param>
        /// <returns></returns>
        public static Articoli1 GetOwnerbyIdArticolo(this VelroVelModelContext Context, int idArticolo, int idMagazzino)
        {
            // Matches on both article and warehouse; null when no such record exists.
            return Context.Articoli1Set.FirstOrDefault(x => x.idArticolo == idArticolo && x.IdMagazzino == idMagazzino);
        }

        /// <summary>
        /// Create an Ean128 object based on the data contained inside the provided barcode 
        /// </summary>
        /// <param name="Context">dbContext</param>
        /// <param name="barcode">barcode</param>
        /// <returns>an Ean128 object with properties from the provided barcode</returns>
        public static DtoDatiEan128 CreateEan128Frombarcode(this VelroVelModelContext Context, string barcode)
        {
            List<ApplicationIdentifiers> identifiers;

            // Identifiers are tried in AI text order and the first one whose prefix matches wins.
            // ToList never yields null, so an empty table is the case that actually returns null.
            identifiers = Context.ApplicationIdentifiers.OrderBy(x => x.AI).ToList();

            if (identifiers == null)
            {
                return null;
            }

            if (identifiers.Count == 0)
            {
                return null;
            }

            var retVal = new DtoDatiEan128();

            StrutturaDatoEan128 barcodeElaborazione = null;
            // Continua becomes true only once a field has been fully consumed; the outer loop
            // stops when the barcode is used up or a whole pass over the identifiers consumes
            // nothing.
            bool Continua = true;
            //loooks for every application identifier in the barcode 
            while (Continua && barcode.Length > 0)
            {
                foreach (var item in identifiers)
                {
                    // Reset for every identifier; only the Ignorare branch sets it back to true.
                    Continua = false;
                    try
                    {
                        // In these AIs the last character stands for a digit that gives the
                        // decimal count. Example: AI "310y" and barcode "3102001250" match on
                        // "310", digit '2' sets two decimals, and the value starts as "001250".
                        if (item.AI.EndsWith("x") || item.AI.EndsWith("y") || item.AI.EndsWith("n"))
                        {
                            if (barcode.StartsWith(item.AI.Substring(0, item.AI.Length - 1)))
                            {
                                barcodeElaborazione = new StrutturaDatoEan128
                                {
                                    identifier = item,
                                    ValoreStringaDato = barcode.Substring(item.AI.Length),
                                    NumeroCifreDecimali = Int32.Parse(barcode.Substring(item.AI.Length - 1, 1)),
                                };
                            }
                        }
                        else if (barcode.StartsWith(item.AI))
                        {
                            // Plain AIs must match in full and carry no implied decimals.
                            barcodeElaborazione = new StrutturaDatoEan128
                            {
                                ValoreStringaDato = barcode.Substring(item.AI.Length),
                                identifier = item,
                                NumeroCifreDecimali = 0,
                            };
                        }

                        // No match for this identifier, so the foreach moves on to the next one.
                        if (barcodeElaborazione == null)
                        {
                            continue;
                        }
                        #region Estrae il valore del dato secondo la lunghezza fissa o variabile
                        // A variable-length field ends at the ASCII 29 group separator, or after
                        // LunghezzaDato_Massima characters when no separator is present.
                        if (barcodeElaborazione.identifier.LunghezzaDato_Fissa == null)
                        {
                            var indexFine = barcodeElaborazione.ValoreStringaDato.IndexOf((char)29); // 29 ASCII fine campo
                            if (indexFine < 0)
                            {
                                indexFine = barcodeElaborazione.identifier.LunghezzaDato_Massima;
                            }

                            // Example: value "ABC" + GS + "17..." gives indexFine 3, the value
                            // becomes "ABC" and the barcode is cut after the AI, the 3 characters
                            // and the separator. A value no longer than indexFine takes the rest
                            // of the barcode, which is then emptied.
                            if (barcodeElaborazione.ValoreStringaDato.Length > indexFine)
                            {
                                barcodeElaborazione.ValoreStringaDato = barcodeElaborazione.ValoreStringaDato.Substring(0, indexFine);
                                barcode = barcode.Substring(indexFine + 1 + barcodeElaborazione.identifier.AI.Length);
                            }
                            else
                            {
                                barcode = "";
                            }
                        }
                        else
                        {//“Fixed length items must have their data field length fill to their fixed size, right justified with leading zeros if necessary.” 
                            // A fixed-length field takes exactly LunghezzaDato_Fissa characters.
                            // Example: AI "01", length 14, barcode "01" + 14 digits + "10AB"
                            // leaves "10AB". A shorter value makes Substring throw, and the catch
                            // below absorbs it.
                            barcodeElaborazione.ValoreStringaDato = barcodeElaborazione.ValoreStringaDato.Substring(0, (int)barcodeElaborazione.identifier.LunghezzaDato_Fissa);
                            barcode = barcode.Substring((int)barcodeElaborazione.identifier.LunghezzaDato_Fissa + barcodeElaborazione.identifier.AI.Length);
                        }
                        #endregion Estrazione variabile

                        // A missing transcoding type is treated as Ignorare and written back onto
                        // the loaded identifier object.
                        if (barcodeElaborazione.identifier.idTipoTranscodifica == null)
                        {
                            barcodeElaborazione.identifier.idTipoTranscodifica = (int)TipoTranscodificaDocumentoEan128.kEan128TTD_Ignorare;
                        }
                        // Each mapped case stores its formatted value on the result and then jumps
                        // to the Ignorare branch, which handles the description and marks the
                        // field as consumed.
                        switch ((TipoTranscodificaDocumentoEan128)barcodeElaborazione.identifier.idTipoTranscodifica)
                        {

                            case TipoTranscodificaDocumentoEan128.kEan128TTD_CodiceArticolo:
                                //trova articolo
                                retVal.CodiceArticolo = barcodeElaborazione.Format(barcodeElaborazione.ValoreStringaDato)?.ToString();
                                goto case TipoTranscodificaDocumentoEan128.kEan128TTD_Ignorare;
                            case TipoTranscodificaDocumentoEan128.kEan128TTD_CodiceLotto:
                                retVal.CodiceLotto = barcodeElaborazione.Format(barcodeElaborazione.ValoreStringaDato)?.ToString();
                                goto case TipoTranscodificaDocumentoEan128.kEan128TTD_Ignorare;

                            case TipoTranscodificaDocumentoEan128.kEan128TTD_DataScadenza:
                                // The casts unbox the value Format returned; a null date or a
                                // value of another type throws, and the catch absorbs it.
                                retVal.DataScadenza = (DateTime)barcodeElaborazione.Format(barcodeElaborazione.ValoreStringaDato);
                                goto case TipoTranscodificaDocumentoEan128.kEan128TTD_Ignorare;

                            case TipoTranscodificaDocumentoEan128.kEan128TTD_PrezzoIvato:
                                retVal.PrezzoIvato = (double)barcodeElaborazione.Format(barcodeElaborazione.ValoreStringaDato);
                                goto case TipoTranscodificaDocumentoEan128.kEan128TTD_Ignorare;

                            case TipoTranscodificaDocumentoEan128.kEan128TTD_Quantita:
                                retVal.Quantita = (double)barcodeElaborazione.Format(barcodeElaborazione.ValoreStringaDato);
                                goto case TipoTranscodificaDocumentoEan128.kEan128TTD_Ignorare;

                            case TipoTranscodificaDocumentoEan128.kEan128TTD_SerialNumber:
                                retVal.NumeroSeriale = barcodeElaborazione.Format(barcodeElaborazione.ValoreStringaDato).ToString();
                                goto case TipoTranscodificaDocumentoEan128.kEan128TTD_Ignorare;
                            case TipoTranscodificaDocumentoEan128.kEan128TTD_TotaleIvato:
                                retVal.TotaleIvato = (double)barcodeElaborazione.Format(barcodeElaborazione.ValoreStringaDato);
                                goto case TipoTranscodificaDocumentoEan128.kEan128TTD_Ignorare;

                            case TipoTranscodificaDocumentoEan128.kEan128TTD_Ignorare:
                                {
                                    // Fields flagged isTrasponiInDescrizione are also appended to
                                    // Descrizione, preceded by a line break when isMandaACapoRiga
                                    // is true.
                                    if (barcodeElaborazione.identifier.isTrasponiInDescrizione)
                                    {
                                        //va a capo
                                        if (barcodeElaborazione.identifier.isMandaACapoRiga != null)
                                        {
                                            if (barcodeElaborazione.identifier.isMandaACapoRiga.Value)
                                            {
                                                retVal.Descrizione += "\r\n";
                                            }
                                        }
                                        retVal.Descrizione += barcodeElaborazione.Format(barcodeElaborazione.ValoreStringaDato);
                                    }
                                    // Clearing the field and setting Continua makes the check
                                    // below break the foreach, so the while restarts from the
                                    // first identifier on the shortened barcode.
                                    barcodeElaborazione = null;
                                    Continua = true;
                                    break;
                                }
                            default:
                                // An unknown transcoding code throws here and is swallowed like
                                // any other error, so this identifier leaves Continua false.
                                throw new NotSupportedException();
                        }
                    }
                    catch (Exception)
                    {
                        // continua il processo
                    }
                    // Leaving the foreach after a consumed field restarts the identifier scan on
                    // the remaining barcode.
                    if (Continua)
                    {
                        break;
                    }
                }//for each      
            }
            // The decoded data is returned only when it yielded an article code or a serial
            // number; otherwise the result is null, even if other fields were read.
            Continua = (!String.IsNullOrEmpty(retVal.CodiceArticolo) || !String.IsNullOrEmpty(retVal.NumeroSeriale));
            if (Continua)
            {
                return retVal;
            }
            else
            {
                return null;
            }
        }
    }
}
