/*
 * Handles serial-number selection when goods are loaded. The automatic step always sets
 * RichiediInterazioneUtente. StrategiaRisoluzione offers the serials from getSerialiGiacenzaZero
 * for the scanned article, with at most one unit each, and ElaboraRispostaRicevuta passes the
 * answer to the base EsplodiRisultati.
 */
using System.Collections.Generic;
using System.Linq;
using LinqKit;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service.Documento
{
    public class SelezioneSerialeCarico : BaseOperazioneTrasformazione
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
            // When the barcode has no tabBarcode row, IdArticolo is -1 and that value goes to
            // getSerialiGiacenzaZero.
            int IdArticolo = PreProcessor._dbAzienda.tabBarcode.FirstOrDefault(x => x.BarCode == locbc)?.idArticolo ?? -1;


            // Any quantity below 1, such as 0.5, is raised to 1, and the raised value is written
            // back to the entity.
            if (entita.Quantita < 1)
            {
                //il cliente capace e' riuscito a passare una qta diversa da 1
                entita.Quantita = 1;
            }

            return new DTOOperazioneInterazioneBarcode
            {
                outIsSelezioneSeriale = true,
                SelezioneMultipla = new DTOSelezioneMultipla
                {
                    OutDomanda = entita.Quantita<=1?"Selezionare il seriale per l'articolo": $"Selezionare {entita.Quantita} seriali per l'articolo",
                    OutQuantitaTotale = entita.Quantita,
                    OutPossoAggiungereBarcode = false,
                    OutPossoSuperareGiacenza = true, // perche devo acquistare
                    OutQuantitaMassimaPerBarcode = 1,
                    OutDisponibili = getSerialiGiacenzaZero(IdArticolo)
                }
            };
        }

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return EsplodiRisultati(ref entita);
        }

    }
}
