/*
 * Fills price, four discounts, VAT code and VAT rate for the scanned barcode from the price list
 * currently selected on the preprocessor. It uses the first matching sale-price row and the first
 * article found for the barcode.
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
    public class CaricaPrezzoDiListino : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.CaricaPrezzi;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            PrezzoVenditaRetailService prezzoVenditaRetailService = new PrezzoVenditaRetailService(this.OptionManagerIdentifier);
            var locbc = entita.Barcode;
            var locidListino = PreProcessor.idListino;
            var dtPrezzoVendita = prezzoVenditaRetailService.GetPrezziVenditaBytabBarcodeAndidListino(x => x.BarCode == locbc, locidListino).FirstOrDefault();
            // With no price row for this barcode and list, the entity is left untouched, VAT
            // included.
            if (dtPrezzoVendita == null)
            {
                return null;
            }
            // Null price or discount values become 0.
            entita.Prezzo = dtPrezzoVendita.Prezzo ?? 0;
            entita.Sconto1 = dtPrezzoVendita.Sconto1 ?? 0;
            entita.Sconto2 = dtPrezzoVendita.Sconto2 ?? 0;
            entita.Sconto3 = dtPrezzoVendita.Sconto3 ?? 0;
            entita.Sconto4 = dtPrezzoVendita.Sconto4 ?? 0;
            // VAT is taken only when an article is found for the barcode; otherwise the existing
            // CodiceIva and AliquotaIva stay.
            var dtArticolo=new ArticoloService(OptionManagerIdentifier).GetByBarcode(locbc).FirstOrDefault();
            if (dtArticolo != null)
            {
                entita.CodiceIva = dtArticolo.CodiceIva;
                // A VAT code with no rate record yields a rate of 0.
                entita.AliquotaIva = (double)(new AliquotaIvaService(OptionManagerIdentifier).GetById(dtArticolo.CodiceIva)?.AliquotaIva??0);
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
