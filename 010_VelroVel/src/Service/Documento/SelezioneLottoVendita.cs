/*
 * Handles lot choice when an article leaves stock on sale, as a SelezioneBarcode transformation
 * operation. OperazioneAutomatica checks that the scanned barcode exists and is tied to an
 * article. If it is not, it falls back to ForzaTipoAcquisibile; otherwise it marks the pending
 * operation as Gestito and returns null. StrategiaRisoluzione builds a selection of the article's
 * hidden lot barcodes that have positive stock in PreProcessor's current warehouse. Answers come
 * back through EsplodiRisultati.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Linq;
using System.Collections.Generic;
using LinqKit;

namespace VelroVel.Service.Documento
{
    public class SelezioneLottoVendita : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.SelezioneBarcode;
        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita) =>EsplodiRisultati(ref entita);

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var locbc = entita.Barcode;
            var barcode = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x => x.BarCode == locbc);
            // The null-conditional covers both an unknown barcode and a barcode row with no linked
            // article.
            if(barcode?.tabArticoli==null)
            {
                // di solito questa variabile dovrebbe essere processata prima di chiamare 
                // questa operazione. per sicurezza però vado a forzarla qua
                return ForzaTipoAcquisibile(ref entita);
            }
            // Returning null adds no rows; the Gestito state on ProssimaOperazione carries the
            // outcome.
            entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.Gestito;
            return null;
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var locbc = entita.Barcode;
            // Looks the article up again and throws if the barcode has none.
            var articolo = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x => x.BarCode == locbc)?.tabArticoli;
            if(articolo==null)
            {
                throw new NotImplementedException("Questo non è possibile: a questo punto Articolo non può essere null");
            }
            var magQuery = PreProcessor._dbAzienda.tabGiacenze.Where(x => x.IdArticolo == articolo.idArticolo
            && x.IdMagazzino == PreProcessor.idMagazzino && x.Giacenza >= 1);

            return new DTOOperazioneInterazioneBarcode
            {
                outIsSelezioneLotti = true,
                SelezioneMultipla = new DTOSelezioneMultipla
                {
                    OutQuantitaTotale = entita.Quantita,
                    OutDomanda = entita.Quantita <= 1? "Seleziona singolo barcode lotto" : $"Selezionare {entita.Quantita} lotti per l'articolo",
                    OutPossoAggiungereBarcode = false,
                    OutPossoAggiungereScadenze =false,
                    OutPossoSuperareGiacenza = false,
                    OutDisponibili = getLottoGiacenzaMaggioreZero(entita.idArticolo)
                }
            };
        }


        /// <summary>
        /// i lotti vengono messi in rimanenza. ovvero il barcode diventa nonvisibile.
        /// questa funzione ricerca i barcode aventi articolo e magazzino dato, rimanenza=true, giacenza>0
        /// </summary>
        List<DTOSelezioneBarcode> getLottoGiacenzaMaggioreZero(int idArticolo)
        {
            var idmagazzino = PreProcessor.idMagazzino;
            var dbAzienda = PreProcessor._dbAzienda;

            // cerco i barcode che hanno rimanenza=true, articolo=c.s., magazzino=c.s.
            var barcodes = dbAzienda.tabBarcode.Where(x => x.NonVisibile == true && x.idArticolo == idArticolo).ToList();

            // A deferred projection over the in-memory list, used as the set for Contains in the
            // tabGiacenze query.
            var barcodesCode = barcodes.Select(b => b.BarCode);
            // ricerco le giacenze con magazzino = pre.idmagazzino e la cui colonna barcode contenuta in barcodesCode (ovvero barcode in rimanenza)
            var giacenzeConCodice = dbAzienda.tabGiacenze.Where(x => x.IdMagazzino == idmagazzino
                && barcodesCode.Contains(x.Barcode)).ToList();

            var barcodeCompleti = new List<DTOSelezioneBarcode>();
            // Each barcode takes the Giacenza of the first matching stock row, or 0 by default
            // when none matches. It is kept only if some matching row has Giacenza above 0, so a
            // lot with no stock row in this warehouse is dropped.
            foreach (var barcode in barcodes)
            {
                var buildedBarcode = new DTOSelezioneBarcode()
                {
                    Barcode = barcode.BarCode,
                    OutGiacenza = (double)giacenzeConCodice.Where(x => x.Barcode == barcode.BarCode).Select(x => x.Giacenza).FirstOrDefault(),
                    CodiceLotto = barcode.CodiceLotto
                };
                if (giacenzeConCodice.Any(x => x.Barcode == barcode.BarCode && x.Giacenza > 0))
                {
                    barcodeCompleti.Add(buildedBarcode);
                }
            }

            return barcodeCompleti;
        }
    }
}
