/*
 * Fills an acquired-barcode entry with data from the article linked to its barcode in the POS
 * database. OperazioneAutomatica looks up the barcode and follows it to its article. It copies the
 * description and article code only where the entry has none, may switch printing off, takes the
 * department from the article family when none is set, and then sets idArticolo. Every path
 * returns null, so all results come through the entry passed by ref.
 */
using System.Linq.Expressions;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;
using System;

namespace VelroVel.Service.Documento
{
    public class CaricaDatiArticolo : BaseOperazioneTrasformazione
    {
        public override List<DTO.DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTO.DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }

        public override List<DTO.DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTO.DTOStrutturaAcquisizioneBarcode entita)
        {
            var bc = entita.Barcode;
            var barcode = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, x => x.BarCode == bc).FirstOrDefault();
            // An unknown barcode, or one with no linked article, leaves the entry unchanged.
            if (barcode == null) return null;
            var articolo = barcode.tabArticoli;
            if (articolo == null) return null;

            if (string.IsNullOrEmpty(entita.Descrizione))
            {
                entita.Descrizione = articolo.Descrizione;
            }
            if (string.IsNullOrEmpty(entita.CodiceArticolo))
            {
                entita.CodiceArticolo = articolo.CodiceArticolo;
            }
            if (entita.ArticoloDaStampare)
            {
                // This can turn printing off but never on. A true flag stays true unless
                // ScontriniNonStampare is set and true.
                entita.ArticoloDaStampare = !(articolo.ScontriniNonStampare.HasValue && articolo.ScontriniNonStampare.Value);
            }
            // A negative idReparto counts as unset. If the article has no family, it stays
            // negative.
            if (entita.idReparto<0)
            {
                if (articolo.idFamiglia.HasValue)
                {
                    entita.idReparto = articolo.idFamiglia.Value;
                }
            }
            entita.idArticolo = articolo.idArticolo;
            return null;
        }

        public override DTO.DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTO.DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new NotImplementedException();
        }

        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.CaricaDatiArticolo;
    }
}
