/*
 * Handles expiry-date selection when goods are loaded. The automatic step always defers to the
 * base helper that forces user interaction. StrategiaRisoluzione then builds a question listing
 * the article's dated barcodes, and ElaboraRispostaRicevuta passes the user's answer to the base
 * EsplodiRisultati. StrategiaRisoluzione needs the scanned barcode to exist in the company
 * database's tabBarcode.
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
    public class SelezioneScadenzeCarico : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.EsplodiBarcodeScadenza;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return ForzaRichiestaInterazione(ref entita);
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var locbc = entita.Barcode;
            // The article comes from the first tabBarcode row with this exact barcode; if no row
            // exists, the method throws instead of returning an empty question.
            var idarticolo = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x => x.BarCode == locbc)?.idArticolo;
            if (!idarticolo.HasValue)
            {
                throw new NotImplementedException("a questo punto il barcode dovrebbe esistere");
            }
            DTOOperazioneInterazioneBarcode r = new DTOOperazioneInterazioneBarcode
            {
                outIsSelezioneScadenze = true,
                InQuantita = entita.Quantita
            };


            // The choices offered are every barcode of the same article that has an expiry date,
            // so .Value is safe; new barcodes cannot be added. The question is singular for a
            // quantity up to 1 and plural above that.
            r.SelezioneMultipla = new DTOSelezioneMultipla
            {
                OutQuantitaTotale = entita.Quantita,
                OutPossoSuperareGiacenza = true, // perche devo acquistare
                OutPossoAggiungereBarcode = false,
                OutDisponibili = PreProcessor._dbAzienda.tabBarcode
                        .Where(x => x.idArticolo == idarticolo.Value && x.DataScadenza.HasValue)
                        .Select(x => new DTOSelezioneBarcode
                        {
                            Barcode = x.BarCode,
                            DataScadenza = x.DataScadenza.Value,
                        }).ToList(),
                OutDomanda = entita.Quantita <= 1 ? "Selezionare la data di consumazione per l'articolo" : "Selezionare le date di consumazione per l'articolo"

            };
            return r;
        }



        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return EsplodiRisultati(ref entita);
        }
    }
}
