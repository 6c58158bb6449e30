/*
 * Holds the shared context of the transformation steps (preprocessor, option identifier, user) and
 * the logic that turns a dialog answer back into changes on the scanned entry. ElaboraRisultati
 * first copies the required quantity and price from the dialog. It then applies a yes/no answer,
 * or expands a multiple selection into cloned entries, one per barcode with a positive user
 * quantity. Serial or expiry barcodes added by the user are created on the way. Outcomes are
 * written to ProssimaOperazione.Stato, where InErrore with an empty message marks a refusal.
 * calcolaGiacenzaArticolo computes remaining stock net of what the current transaction already
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service.Documento
{
    /// <summary>
    /// Classe che gestisce le componenti minimali delle strutture di dati
    /// utilizzate per identificare un barcode. Gestisce sia la presenza di
    /// dialoghi con l'utente, sia le chiamate con il necessario contesto
    /// </summary>
    public class ElaboratoreRisultati
    {
        protected BaseBarcodePreprocessorService PreProcessor { get; set; }
        protected Int32 idUtente
        {
            get
            {
                // Yields -1 when the identifier carries no user id.
                return OptionManagerIdentifier.IdUtente ?? -1;
            }
        }
        public OptionManagerIdentifier OptionManagerIdentifier { get; set; }
        #region Elaborazione risultati
        
        /// <summary>
        /// Gestisce il dialogo con l'utente
        /// </summary>
        /// <param name="entita"></param>
        /// <returns></returns>
        public List<DTOStrutturaAcquisizioneBarcode> ElaboraRisultati(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Required fields are applied first, so a quantity or price typed in the dialog is on
            // the entry before the answer or selection is handled.
            CheckCampiObbligatori(ref entita);
            // A yes/no answer takes precedence when both RispostaMultiple and SelezioneMultipla
            // are set.
            if (entita.ProssimaOperazione?.OperazioneInterazioneBarcode?.RispostaMultiple != null)
            {
                ElaboraRisultatoDomanda(ref entita);
            }
            else if (entita.ProssimaOperazione?.OperazioneInterazioneBarcode?.SelezioneMultipla != null)
            {
                return EsplodiRisultati(ref entita);
            }
            return null;
        }

        /// <summary>
        /// Gestisce le operazioni ennesime partendo dal cliccato sul box di dialogo ricevuto
        /// </summary>
        /// <param name="entita"></param>
        /// <returns></returns>
        protected List<DTOStrutturaAcquisizioneBarcode> EsplodiRisultati(ref DTOStrutturaAcquisizioneBarcode entita)
        {

            DTOOperazioneInterazioneBarcode domanda = entita.ProssimaOperazione.OperazioneInterazioneBarcode;
            if (domanda.SelezioneMultipla == null)
            {
                //Nulla di che preoccuparsi
                entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                entita.UserMessage = "";
                return null;
            }
            List<DTOStrutturaAcquisizioneBarcode> listaNuovi = new List<DTOStrutturaAcquisizioneBarcode>();
            if (domanda.SelezioneMultipla != null)
            {
                // Each offered barcode with a positive user quantity becomes a clone, with
                // MainGuid reset and BarcodeDiPartenza set to the scanned code. For example, A=2,
                // B=0, C=1 yields clones A(2) and C(1).
                foreach (var interazione in domanda.SelezioneMultipla.OutDisponibili.Where(x => x.InQtaUtente > 0).ToList())
                {
                    DTOStrutturaAcquisizioneBarcode clone = entita.JSonClone();
                    clone.Quantita = interazione.InQtaUtente;
                    clone.Barcode = interazione.Barcode;
                    clone.MainGuid = Guid.Empty;
                    clone.BarcodeDiPartenza = entita.Barcode;
                    listaNuovi.Add(clone);
                }
            }
            // Rows the user typed in are handled by selection kind. When neither the serial nor
            // the expiry flag is set, this throws even if the available list already produced
            // clones.
            if (domanda.outIsSelezioneSeriale)
            {
                OptionManagerService om = new OptionManagerService(OptionManagerIdentifier);
                if (domanda.SelezioneMultipla.InAggiunti != null)
                {
                    foreach (var bc in domanda.SelezioneMultipla.InAggiunti.Where(x => x.InQtaUtente > 0).ToList())
                    {
                        BarcodeService bService = new BarcodeService(OptionManagerIdentifier);
                        // A serial is created through AddSeriale only when no barcode with that
                        // code exists, and the clone takes the barcode that was returned. These
                        // clones do not reset MainGuid or BarcodeDiPartenza.
                        if (!bService.GetByCondition(x => x.BarCode == bc.Barcode).Any())
                        {
                            DTOBarcode dbc = bService.AddSeriale(entita.idArticolo, bc.Barcode);
                            bc.Barcode = dbc.Barcode;
                        }
                        DTOStrutturaAcquisizioneBarcode clone = entita.JSonClone();
                        clone.Quantita = bc.InQtaUtente;
                        clone.Barcode = bc.Barcode;
                        listaNuovi.Add(clone);
                    }
                }
            }
            else if (domanda.outIsSelezioneScadenze)
            {
                BarcodeService bService = new BarcodeService(OptionManagerIdentifier);
                if (domanda.SelezioneMultipla.InAggiunti != null)
                {
                    foreach (var bc in domanda.SelezioneMultipla.InAggiunti.Where(x => x.InQtaUtente > 0).ToList())
                    {
                        // Each added date goes through AddDataScadenza with no prior lookup, and
                        // the clone uses the barcode it returns.
                        DTOBarcode dbc = bService.AddDataScadenza(entita.idArticolo, bc.DataScadenza);
                        DTOStrutturaAcquisizioneBarcode clone = entita.JSonClone<DTOStrutturaAcquisizioneBarcode>();
                        clone.Barcode = dbc.Barcode;
                        clone.Quantita = bc.InQtaUtente;
                        listaNuovi.Add(clone);
                    }
                }
            }
            else
                throw new NotImplementedException();
            return listaNuovi;
        }

        /// <summary>
        /// Marks the entry Gestito, which lets a check step pass over a barcode it cannot evaluate.
        /// </summary>
        protected List<DTOStrutturaAcquisizioneBarcode> ForzaTipoAcquisibile(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Gestito;
            return null;
        }
        protected void CheckCampiObbligatori(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var op = entita.ProssimaOperazione.OperazioneInterazioneBarcode;
            // A required quantity left empty becomes 0.
            if (op.OutIsRequiredQuantita)
                entita.Quantita = op.InQuantita ?? 0;
            if (op.OutIsRequiredPrezzo)
            {
                // A required price that is missing is logged and sets InErrore, and no discounts
                // are copied.
                if (!op.InOutPrezzo.HasValue)
                {
                    GlobalSettings.Log.Error(new VelroVelServiceException(FwkMessage.MancaPrezzo, entita), null);
                    entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                    return;
                }
                entita.Prezzo = op.InOutPrezzo.Value;
                entita.Sconto1 = op.InOutSconto1;
                entita.Sconto2 = op.InOutSconto2;
                entita.Sconto3 = op.InOutSconto3;
                entita.Sconto4 = op.InOutSconto4;
            }

        }

        /// <summary>
        /// "Si" carries the entry's current quantity and "No" carries 0. ElaboraRisultatoDomanda
        /// reads 0 as refusal, so with quantity 2 a "Si" answer keeps Quantita at 2.
        /// </summary>
        protected DTOOperazioneInterazioneBarcode CreateYesNo(DTOStrutturaAcquisizioneBarcode entita, String domanda)
        {
            DTOOperazioneInterazioneBarcode op = new DTOOperazioneInterazioneBarcode();
            op.RispostaMultiple = new DTORispostaMultipla();
            op.RispostaMultiple.InDomanda = domanda + "\r\nAcquisire comunque?";
            op.RispostaMultiple.OutRisposte = new List<DTORipostaUtente> { 
                    new DTORipostaUtente() { OutQuantita = entita.Quantita, OutDescrizione="Si"},
                    new DTORipostaUtente() { OutQuantita = 0, OutDescrizione="No" }
            };
            return op;
        }

        protected void ElaboraRisultatoDomanda(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            DTOOperazioneTrasformazioneBarcode op = entita.ProssimaOperazione;
            if (op.OperazioneInterazioneBarcode.RispostaMultiple != null)
            {
                // The first answer flagged InisSet wins.
                var risposta = op.OperazioneInterazioneBarcode.RispostaMultiple.OutRisposte.FirstOrDefault(x => x.InisSet);
                if (risposta == null || risposta.OutQuantita == 0)
                {
                    entita.UserMessage = "";
                    entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                    return;
                }
                entita.Quantita = risposta.OutQuantita;
                return;
            }
            // Reached only when there is no yes/no answer to process.
            throw new NotImplementedException();

        }

        protected double? calcolaGiacenzaArticolo(DTOStrutturaAcquisizioneBarcode entita)
        {

            // Returns null when the barcode is unknown or its article does not update stock.
            var articolo = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x => x.BarCode == entita.Barcode)?.tabArticoli;
            if (articolo == null || !articolo.AggiornaGiacenze)
                return null;

            Boolean isGiacenza = false;
            // In either ControllaDisponibilita mode the available quantity (Disponibile) is summed
            // instead of the physical stock (Giacenza).
            Boolean isGiacenzaParziale = PreProcessor.GestoreOpzioni.PCassaAvvisoGiacenza.OptionValue == TipoAvvisoGiacenza.ControllaDisponibilitaEBlocca
                || PreProcessor.GestoreOpzioni.PCassaAvvisoGiacenza.OptionValue == TipoAvvisoGiacenza.ControllaDisponibilitaEChiedi;
            double giacenza = 0;
            var artibolo = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x => x.BarCode == entita.Barcode);


            var giacenze = Utilities.GetGiacenzeByBarcode(PreProcessor._dbAzienda, entita, PreProcessor.idMagazzino);
            if (giacenze == null)
                giacenza = 0;
            else
            {
                // Stock is counted across the whole article when per-code stock is on and the
                // article has neither active variants nor lot management. It is also counted that
                // way for a lot article whose barcode is not hidden, or for a serial-code article
                // whose barcode is not a serial. Otherwise only the scanned barcode counts.
                if (PreProcessor.GestoreOpzioni.GiacenzaPerCodice.OptionValue && ((articolo.VariantiAttive ?? 0) <= 0)
                    && ((articolo.isGestioneLotti ?? false) == false))
                {
                    isGiacenza = true;
                }
                if ((articolo.isGestioneLotti ?? false) == true)
                {
                    if ((artibolo.NonVisibile ?? false) == false)
                        isGiacenza = true;
                }
                if ((articolo.UsaCodiceSeriale ?? false) == true)
                {
                    if ((artibolo.isNumSeriale ?? false) == false)
                        isGiacenza = true;
                }
            }
            if (isGiacenza)
            {
                if (isGiacenzaParziale)
                    giacenza = (double)giacenze.Sum(x => x.Disponibile);
                else
                    giacenza = (double)giacenze.Sum(x => x.Giacenza);
                // Subtracts what the current transaction already holds for the article. For
                // example, rows of 10 and 5 with 3 already in the transaction give 12.
                giacenza -= Utilities.GetQuantitaTransazioneCorrenteByidArticolo(PreProcessor, articolo.idArticolo);
            }
            else
            {
                if (isGiacenzaParziale)
                    giacenza = (double)giacenze.Where(x => x.Barcode == entita.Barcode).Sum(x => x.Disponibile);
                else
                    giacenza = (double)giacenze.Where(x => x.Barcode == entita.Barcode).Sum(x => x.Giacenza);
                // Counts only rows for the scanned barcode and subtracts the transaction's
                // quantity for that barcode. For example, 4 in stock with 1 already scanned gives
                // 3.
                giacenza -= Utilities.GetQuantitaTransazioneCorrenteByBarcode(PreProcessor, entita.Barcode);
            }
            return giacenza;
        }
        /// <summary>
        /// Virtual, so a step can change how it forces a question, while the default just sets
        /// RichiediInterazioneUtente.
        /// </summary>
        protected virtual List<DTOStrutturaAcquisizioneBarcode> ForzaRichiestaInterazione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente;
            return null;
        }

        #endregion


    }//class

}//ns
