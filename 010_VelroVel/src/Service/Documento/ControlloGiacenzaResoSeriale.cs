/*
 * Rejects a serial-number barcode that still has stock in the current warehouse. If the barcode is
 * flagged as serial in the POS database and the company database shows stock above zero for it in
 * IdMagazzinoCorrente, the entry gets a message and its next operation is marked InErrore. In
 * every other case the entry is left unchanged, and null is always returned.
 */
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service.Documento
{
    public class ControlloGiacenzaResoSeriale : BaseOperazioneTrasformazione
    {
        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new System.NotImplementedException();
        }

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            string bct = entita.Barcode;
            var bc = PreProcessor._dbPos.tabBarcode.FirstOrDefault(x => x.BarCode == bct);
            if (bc != null)
            {
                // A null isNumSeriale counts as not serial.
                if (bc.isNumSeriale != null && bc.isNumSeriale.Value)
                {
                    var giacenza = PreProcessor._dbAzienda.tabGiacenze.FirstOrDefault(x => x.Barcode == bct && x.IdMagazzino == PreProcessor.GestoreOpzioni.IdMagazzinoCorrente.OptionValue)?.Giacenza;
                    // giacenza is nullable. When no stock row exists it is null, the comparison is
                    // false and the entry passes.
                    if (giacenza > 0)
                    {
                        entita.UserMessage = "La giacenza del seriale deve essere uguale a 0";
                        entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                    }
                }
            }
            return null;
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new System.NotImplementedException();
        }

        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.ControlloGiacenzaResoSeriale;
    }
}
