/*
 * Handles expiry-date selection on sale. When the ModoEsplosioneScadenza option is
 * FefoSenzaControllo, the quantity is split automatically across the available expiry barcodes and
 * the entity is replaced by one acquirable entry per barcode. Every other mode asks the user:
 * StrategiaRisoluzione builds the question from the same list, and ElaboraRispostaRicevuta passes
 * the answer to the base EsplodiRisultati.
 */
using LinqKit;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service.Documento
{
    public class SelezioneScadenzeVendita : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.EsplodiBarcodeScadenza;


        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Only FefoSenzaControllo returns entries; NoFefo, FefoConControllo and any other
            // value set RichiediInterazioneUtente and return null.
            switch (PreProcessor.GestoreOpzioni.ModoEsplosioneScadenza.OptionValue)
            {
                case TipoEsplosioneGiacenza.FefoSenzaControllo:
                    return getproductsByFefo( entita);
                case TipoEsplosioneGiacenza.NoFefo:
                case TipoEsplosioneGiacenza.FefoConControllo:
                default:
                    entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente;
                    break;
            }
            return null;
        }
        /// <summary>
        /// Fills the available entries in the order getScadenzeDisponibili returns them, each up to
        /// its stock, until the quantity is covered: quantity 5 over stocks 2 and 4 gives 2 and 3.
        /// </summary>
        private List<DTOStrutturaAcquisizioneBarcode> getproductsByFefo(DTOStrutturaAcquisizioneBarcode entita)
        {
            var disponibili = getScadenzeDisponibili(entita);
            // An empty list marks the entity InErrore with a not-found message.
            if (!disponibili.Any())
            {
                entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                entita.UserMessage = string.Format("Il Barcode {0} non è stato trovato nell'anagrafica", entita.Barcode);
                return null;
            }
            double quantita = entita.Quantita;

            foreach (DTOSelezioneBarcode omv in disponibili)
            {
                if (omv.OutGiacenza >= quantita)
                {
                    omv.InQtaUtente = quantita;
                    quantita = 0;
                    break;
                }

                omv.InQtaUtente = omv.OutGiacenza;
                quantita = quantita - omv.InQtaUtente;
            }

            // Any remainder beyond total stock goes onto the last entry: quantity 10 over stocks 2
            // and 3 gives 2 and 8.
            if (quantita > 0)
            {
                disponibili.Last().InQtaUtente += quantita;
            }
            // Entries with no positive assigned quantity are dropped before cloning.
            disponibili.RemoveAll(x => x.InQtaUtente <= 0);
            List<DTOStrutturaAcquisizioneBarcode> r = new List<DTOStrutturaAcquisizioneBarcode>();
            foreach(var obc in disponibili)
            {
                // Each result is a JSON clone of the scanned entity with its own barcode and
                // quantity, no operation list and type bcAcquisibile.
                var omv = entita.JSonClone();
                omv.Barcode = obc.Barcode;
                omv.ListaOperazioni = null;
                omv.Tipo = EnumTipoBarcode.bcAcquisibile;
                omv.Quantita=obc.InQtaUtente;
                r.Add(omv);
            }
            return r;
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            DTOOperazioneInterazioneBarcode r = new DTOOperazioneInterazioneBarcode
            {
                outIsSelezioneScadenze = true
            };


            // Exceeding stock is allowed only when the stock-warning option is
            // ControllaGiacenzaEChiedi or Nessuno.
            r.SelezioneMultipla = new DTOSelezioneMultipla
            {
                OutDisponibili = getScadenzeDisponibili(entita),
                OutDomanda = entita.Quantita <= 1 ? "Selezionare la data di consumazione per l'articolo" : "Selezionare le date di consumazione per l'articolo",
                //devo far si che il client non possa aggiungere articiolo se e' nello stesso step del barcode, dato che potrebbe o non potrebbe avere scadenze
                OutPossoAggiungereScadenze = false,
                OutPossoSuperareGiacenza = PreProcessor.GestoreOpzioni.PCassaAvvisoGiacenza.OptionValue==TipoAvvisoGiacenza.ControllaGiacenzaEChiedi || PreProcessor.GestoreOpzioni.PCassaAvvisoGiacenza.OptionValue==TipoAvvisoGiacenza.Nessuno,
                OutQuantitaTotale = entita.Quantita
            };

            return r;
        }



        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return EsplodiRisultati(ref entita);
        }

    }
}
