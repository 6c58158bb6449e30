/*
 * Barcode transformation step whose only working part is the automatic operation. That step forces
 * the scanned entry's quantity to 1 and fills its description from the article linked to the
 * barcode. The response and resolution steps return null, and TipoOperazione reports
 * SelezioneSerialeSingolo.
 */
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service.Documento {
    public class SelezioneSerialeSingolo : BaseOperazioneTrasformazione {
        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(
            ref DTOStrutturaAcquisizioneBarcode entita) {
            return null;
        }

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(
            ref DTOStrutturaAcquisizioneBarcode entita) {
            entita.Quantita = 1;
            var barcode = entita.Barcode;
            // Only the first row whose BarCode matches exactly is used; with no match the entry
            // keeps its previous description.
            var ent = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.BarCode == barcode).FirstOrDefault();
            if (ent != null) {
                entita.Descrizione = ent.tabArticoli.Descrizione;
            }
            return null;
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(
            ref DTOStrutturaAcquisizioneBarcode entita) {
            return null;
        }

        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } =
            EnumTipoOperazioneTrasformazioneBarcode.SelezioneSerialeSingolo;
    }
}
