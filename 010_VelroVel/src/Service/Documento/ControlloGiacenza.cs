/*
 * Checks the article's stock against the requested quantity, according to the PCassaAvvisoGiacenza
 * option. OperazioneAutomatica does nothing in offline mode, for the options Nessuno and
 * ControllaDisponibilitaEChiedi, for quantities of zero or less, or when calcolaGiacenzaArticolo
 * gives no value. When stock is short, it marks the next operation InErrore under the two blocking
 * options and RichiediInterazioneUtente otherwise, and sets a message. StrategiaRisoluzione builds
 * the question and choices for that interaction. ElaboraRispostaRicevuta hands the answer to
 * ElaboraRisultati.
 */
using System.Collections.Generic;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Linq.Expressions;
using VelroVel.ORM;

namespace VelroVel.Service.Documento
{
    public class ControlloGiacenza : BaseOperazioneTrasformazione
    {
        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return ElaboraRisultati(ref entita);
        }

        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            if (GlobalSettings.ModalitaOffline) return null;

            if (PreProcessor.GestoreOpzioni.PCassaAvvisoGiacenza.OptionValue == TipoAvvisoGiacenza.Nessuno
                || PreProcessor.GestoreOpzioni.PCassaAvvisoGiacenza.OptionValue == TipoAvvisoGiacenza.ControllaDisponibilitaEChiedi) return null;

            if (entita.Quantita <= 0) return null;

            var giacenzaArticolo = calcolaGiacenzaArticolo(entita);
            // A null stock is read as unknown, and the entry passes unchecked.
            if (giacenzaArticolo == null) return null;

            // For example, stock 3 with quantity 5 is short, while stock 5 with quantity 5 passes.
            if (giacenzaArticolo.Value < entita.Quantita)
            {
                if (PreProcessor.GestoreOpzioni.PCassaAvvisoGiacenza.OptionValue == TipoAvvisoGiacenza.ControllaGiacenzaEBlocca
                    || PreProcessor.GestoreOpzioni.PCassaAvvisoGiacenza.OptionValue == TipoAvvisoGiacenza.ControllaDisponibilitaEBlocca)
                    entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
                else
                    entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente;

                entita.UserMessage = $"La giacenza dell'articolo non è sufficiente (Richiesti {entita.Quantita} , Disponibili {giacenzaArticolo})";
            }
            return null;
        }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            var risposta = new DTOOperazioneInterazioneBarcode();
            risposta.RispostaMultiple = new DTORispostaMultipla();
            risposta.RispostaMultiple.OutRisposte = new List<DTORipostaUtente>();
            var giacenzaArticolo = calcolaGiacenzaArticolo(entita);
            // Here unknown stock counts as 0, so the user still gets a question.
            if (!giacenzaArticolo.HasValue) giacenzaArticolo = 0;
            // With no stock there are two choices: take the requested quantity, or take nothing.
            if (giacenzaArticolo <= 0)
            {
                risposta.RispostaMultiple.InDomanda = $"L'articolo non ha giacenza a magazzino.";
                risposta.RispostaMultiple.OutRisposte.Add(new DTORipostaUtente { OutDescrizione = $"Acquisisci {entita.Quantita}", OutQuantita = entita.Quantita });
                risposta.RispostaMultiple.OutRisposte.Add(new DTORipostaUtente { OutDescrizione = $"Non Acquisire", OutQuantita = 0 });
            }
            else
            {
                risposta.RispostaMultiple.InDomanda = $"La giacenza dell'articolo non è sufficiente (Richiesti {entita.Quantita} , Disponibili {giacenzaArticolo})";
                risposta.RispostaMultiple.OutRisposte.Add(new DTORipostaUtente { OutDescrizione = $"Acquisisci {entita.Quantita}", OutQuantita = entita.Quantita });
                // For example, stock 3 and quantity 5 give "Acquisisci 5", "Acquisisci 3" and "Non
                // Acquisire", with quantities 5, 3 and 0.
                risposta.RispostaMultiple.OutRisposte.Add(new DTORipostaUtente { OutDescrizione = $"Acquisisci {giacenzaArticolo}", OutQuantita = giacenzaArticolo.Value });
                risposta.RispostaMultiple.OutRisposte.Add(new DTORipostaUtente { OutDescrizione = $"Non Acquisire", OutQuantita = 0 });
            }
            return risposta;
        }

        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; }
    }
}
