/*
 * Replaces only the resolution step of SelezioneSerialeVendita. It offers the user the serials of
 * the scanned article that have stock rows in PreProcessor.idMagazzino.
 */
using System;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service.Documento
{
    public class SelezioneSerialeStampa : SelezioneSerialeVendita
    {
        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var locbc = entita.Barcode;
            var articolo = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x => x.BarCode == locbc)?.tabArticoli;
            // The barcode must resolve to an article in the company database; otherwise this
            // throws.
            if (articolo == null) throw new NotImplementedException("Questo non è possibile: a questo punto Articolo non può essere null");

            // The query is deferred and runs at the ToList below.
            var giacenza = (from x in PreProcessor._dbAzienda.tabGiacenze
                            where x.IdArticolo == articolo.idArticolo && x.IdMagazzino == PreProcessor.idMagazzino
                            select x);

            DTOOperazioneInterazioneBarcode risp = new DTOOperazioneInterazioneBarcode { outIsSelezioneSeriale = true };
            // Each stock row becomes one choice with its barcode, user quantity 0 and stock fixed
            // at 1. Adding barcodes or expiry dates is disabled.
            risp.SelezioneMultipla = new DTOSelezioneMultipla
            {
                OutDomanda = entita.Quantita <= 1
                    ? "Selezionare il seriale per l'articolo"
                    : $"Selezionare {entita.Quantita} seriali per l'articolo",
                OutPossoAggiungereBarcode = false,
                OutPossoAggiungereScadenze = false,
                OutDisponibili = giacenza.Select(x => new DTOSelezioneBarcode { Barcode = x.Barcode, InQtaUtente = 0, OutGiacenza = 1 }).ToList()
            };
            return risp;
        }
    }
}
