/*
 * Implements a barcode transformation step whose automatic action looks up the entity's barcode in
 * PreProcessor._dbPos and fills the entity's Descrizione. The reply and resolution overrides
 * return null without doing anything. If the DueRetailMobile_DescrizioneArticolo option has a
 * non-empty value, DescrizioneArticolo from the flat barcode-article lookup is preferred, with the
 * article's DescrizioneCassa as fallback. Otherwise DescrizioneCassa is used.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service.Documento
{
    public class SelezioneDataScadenzaSingolo : BaseOperazioneTrasformazione
    {

        /// <summary>
        /// Key that selects this step among the transformation operation types.
        /// </summary>
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione => EnumTipoOperazioneTrasformazioneBarcode.SelezioneDataScadenzaSingolo;

        /// <summary>
        /// Metodo di elaborazione del pacchetto inviato indietro.
        /// </summary>
        /// <param name="entita"></param>
        /// <returns></returns>
        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return null;
        }

        /// <summary>
        /// Esegue l'azione automatica.
        /// </summary>
        /// <param name="entita"></param>
        /// <returns></returns>
        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Built up front, but only used when the description option is set.
            BarcodeService barcodeService = new BarcodeService(OptionManagerIdentifier);

            var barcode = entita.Barcode;
            // Only the first row whose BarCode equals the entity's barcode counts; when none
            // matches, the entity is left as it was.
            var codedBarcode = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.BarCode == barcode).FirstOrDefault();

            if (codedBarcode != null)
            {
                OptionManagerService optmgr = new OptionManagerService(OptionManagerIdentifier);

                if (!String.IsNullOrEmpty(optmgr.DueRetailMobile_DescrizioneArticolo.OptionValue))
                {
                    var barcodeArticolo = barcodeService.GetBarcodeArticoloFlat(barcode).FirstOrDefault();
                    // When the flat lookup has no row for this barcode, fall back to the article's
                    // DescrizioneCassa.
                    if (barcodeArticolo == null)
                    {
                        entita.Descrizione = codedBarcode.tabArticoli.DescrizioneCassa;
                    }
                    else
                    {
                        entita.Descrizione = barcodeArticolo.DescrizioneArticolo;
                    }
                }
                else
                {
                    entita.Descrizione = codedBarcode.tabArticoli.DescrizioneCassa;
                }
            }
            // Any result reaches the caller through the modified entity, not the return value.
            return null;
        }

        /// <summary>
        /// Risolve la strategia per la richiesta di conferma.
        /// </summary>
        /// <param name="entita"></param>
        public override DTO.DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return null;
        }
    }
}
