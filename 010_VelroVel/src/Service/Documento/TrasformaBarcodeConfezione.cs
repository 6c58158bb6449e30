/*
 * Converts a pack barcode into its unit barcode. The scanned code is looked up in the POS
 * database; when found, it is replaced by BarcodeConversione and the quantity is multiplied by
 * QtaConversione.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LinqKit;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service.Documento
{
    public class TrasformaBarcodeConfezione : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.TrasformaBarcodeConfezione;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var locbc = entita.Barcode;
            tabBarcode dbRecordBarcode = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.BarCode == locbc).FirstOrDefault();
            if (dbRecordBarcode == null)
            {
                // Unknown barcodes are handed to the base ForzaTipoAcquisibile instead of being
                // converted.
                return ForzaTipoAcquisibile(ref entita);
            }
            entita.Barcode = dbRecordBarcode.BarcodeConversione;
            // A null conversion factor counts as 1; 2 scanned packs with factor 6 become quantity
            // 12.
            entita.Quantita = entita.Quantita * (dbRecordBarcode.QtaConversione ?? 1);
            return null;
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }
    }
}
