/*
 * Resolves EAN-128 data already attached to the entity into a stored barcode by matching article
 * code, expiry and lot. It then copies any nonzero quantity, price or total from that data onto
 * the entity.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service.Documento
{
    public class TrasformaEAN128 : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.TrasformaEan128;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Without EAN-128 data, the entity is left unchanged.
            if (entita.DatiEan128 == null)
            {
                return null; //questo step non deve proprio esitere
            }
            var mindate = new DateTime(1950, 1, 1);
            var locdatiean128 = entita.DatiEan128;
            // Expiry dates earlier than mindate are raised to mindate. A row matches on an equal
            // expiry, on no expiry, or when both dates are at or before mindate; the lot must also
            // match unless the scanned lot is empty.
            var locscadenza = locdatiean128.DataScadenza < mindate ? mindate : locdatiean128.DataScadenza;
            Expression<Func<tabBarcode, bool>> predicate = x =>
                x.tabArticoli.CodiceArticolo == locdatiean128.CodiceArticolo &&
                (x.DataScadenza == locscadenza ||
                 !x.DataScadenza.HasValue ||
                 ((x.DataScadenza <= mindate) && (locscadenza <= mindate))
                ) &&
                (x.CodiceLotto == locdatiean128.CodiceLotto || string.IsNullOrEmpty(locdatiean128.CodiceLotto));


            var ldbresult = Utilities.GetBarcodeByCondition(PreProcessor._dbPos, predicate);
            // The first matching row wins; with no match, the barcode becomes null.
            entita.Barcode = ldbresult.FirstOrDefault()?.BarCode;
            if (locdatiean128.Quantita != 0)
            {
                entita.Quantita = locdatiean128.Quantita;
            }

            if (locdatiean128.PrezzoIvato != 0)
            {
                entita.Prezzo = locdatiean128.PrezzoIvato;
            }

            // A total is applied after the unit price, so it overrides it: a total of 12.00 over
            // quantity 4 gives a price of 3.00.
            if (locdatiean128.TotaleIvato != 0)
            {
                entita.Prezzo = locdatiean128.TotaleIvato / entita.Quantita;
            }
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
