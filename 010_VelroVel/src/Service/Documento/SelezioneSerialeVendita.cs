using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service.Documento
{
    /// <summary>
    /// Serial selection on a sale or unload: the user picks, among the article's serials in stock
    /// in the current warehouse, as many as the quantity; stock cannot be exceeded.
    /// </summary>
    public class SelezioneSerialeVendita : BaseOperazioneTrasformazione
    {
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.SelezioneSeriale;

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente;
            return null;
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var locbc = entita.Barcode;
            int idArticolo = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x => x.BarCode == locbc)?.idArticolo ?? -1;
            int idMagazzino = PreProcessor.idMagazzino;
            if (entita.Quantita < 1)
                entita.Quantita = 1;
            var disponibili = (from b in PreProcessor._dbAzienda.tabBarcode
                               join g in PreProcessor._dbAzienda.tabGiacenze on b.BarCode equals g.Barcode
                               where b.idArticolo == idArticolo && b.isNumSeriale == true && g.IdMagazzino == idMagazzino && g.Giacenza > 0
                               select new { b.BarCode, g.Giacenza }).ToList();
            return new DTOOperazioneInterazioneBarcode
            {
                outIsSelezioneSeriale = true,
                SelezioneMultipla = new DTOSelezioneMultipla
                {
                    OutDomanda = entita.Quantita <= 1 ? "Selezionare il seriale per l'articolo" : $"Selezionare {entita.Quantita} seriali per l'articolo",
                    OutQuantitaTotale = entita.Quantita,
                    OutPossoAggiungereBarcode = false,
                    OutPossoSuperareGiacenza = false,
                    OutQuantitaMassimaPerBarcode = 1,
                    OutDisponibili = disponibili.Select(x => new DTOSelezioneBarcode { Barcode = x.BarCode, InQtaUtente = 0, OutGiacenza = (double)x.Giacenza }).ToList()
                }
            };
        }

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return EsplodiRisultati(ref entita);
        }
    }
}
