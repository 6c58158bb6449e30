/*
 * Builds the interactive step for picking expiry dates when an article is loaded in, as a
 * SelezioneBarcode transformation operation. OperazioneAutomatica resolves nothing itself and
 * always hands off to ForzaRichiestaInterazione, so the flow goes on to StrategiaRisoluzione. That
 * method finds the scanned barcode's article and offers each barcode of that article that has an
 * expiry date, together with its stock. The user's answer then goes through
 * ElaboraRispostaRicevuta, which delegates to EsplodiRisultati in the base class.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service.Documento
{
    public class SelezioneLottoCarico : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.SelezioneBarcode;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            
            return ForzaRichiestaInterazione(ref entita);
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var locbc = entita.Barcode;
            // Only the first barcode row matching the scanned code is used to find the article; if
            // none matches, the method throws instead of offering an empty list.
            var idarticolo = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x=>x.BarCode==locbc)?.idArticolo;
            if(idarticolo==null)
            {
                throw new NotImplementedException("a questo punto il barcode dovrebbe esistere");
            }
            var arLotto = PreProcessor._dbAzienda.tabBarcode.Where(x => x.idArticolo == idarticolo.Value && x.DataScadenza != null).Select(x => new DTOSelezioneBarcode
            {
                Barcode = x.BarCode,
                DataScadenza = x.DataScadenza.Value,
                OutGiacenza = x.Giacenza ?? 0
            }).ToList();
            // Left join of the article's dated barcodes with tabGiacenze on article and barcode,
            // with no warehouse filter: a barcode with no stock row is listed with 0, and one with
            // rows in two warehouses appears twice.
            var temp = PreProcessor._dbAzienda.tabBarcode.Where(x => x.idArticolo == idarticolo.Value && x.DataScadenza != null).
                GroupJoin(PreProcessor._dbAzienda.tabGiacenze, barcode => new { IdArticolo = barcode.idArticolo, Barcode = barcode.BarCode }, giacenza => new { giacenza.IdArticolo, giacenza.Barcode }, (barcode, giacs) => new { barcode, giacs }).
                SelectMany(x => x.giacs.DefaultIfEmpty(), (x, giacenza) => new DTOSelezioneBarcode
                {
                    Barcode = x.barcode.BarCode,
                    DataScadenza = x.barcode.DataScadenza.Value,
                    OutGiacenza = giacenza == null ? 0 : (double)giacenza.Giacenza
                });
            return new DTOOperazioneInterazioneBarcode
            {
                outIsSelezioneScadenze = true,
                InQuantita = entita.Quantita,
                SelezioneMultipla = new DTOSelezioneMultipla
                {
                    OutQuantitaTotale = entita.Quantita,
                    OutPossoSuperareGiacenza = true,
                    OutPossoAggiungereBarcode = false,
                    OutDisponibili = temp.ToList(),
                    OutDomanda = entita.Quantita <= 1
                    ? "Selezionare la data di consumazione per l'articolo"
                    : "Selezionare le date di consumazione per l'articolo"
                }
            };
        }

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita) => EsplodiRisultati(ref entita);
        
    }
}
