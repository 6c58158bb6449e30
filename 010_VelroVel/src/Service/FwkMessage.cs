using System;
using VelroVel.DTO;

namespace VelroVel.Service
{
    /// <summary>
    /// Texts of the messages, progress steps and validation results the services give.
    /// </summary>
    public static class FwkMessage
    {
        /// <summary>
        /// Name written in UtenteUltimoAccesso when no user is known.
        /// </summary>
        public const string NoUser = "NoUser";
        /// <summary>
        /// Value of the foreign keys that point at nothing.
        /// </summary>
        public const int DefaultValueFKMeno1 = -1;

        public const string FileNonValido = "Il file indicato non è valido o non esiste.";
        public const string SheetNonValido = "Il foglio indicato non esiste nel file.";
        public const string SheetNonHaRighe = "Il foglio non contiene righe da importare.";
        public const string DTOPerExcelNonValido = "L'elenco da esportare in Excel è vuoto o non valido.";
        public const string DTOPagamentoIdPagamentoEmpty = "Indicare il pagamento.";
        public const string DTOPagamentoImportoEmpty = "Indicare l'importo del pagamento.";
        public const string ImpossibileEliminareMovimentiCassetto = "Impossibile eliminare i movimenti del cassetto.";
        public const string MancaPrezzo = "Prezzo mancante.";
        public const string ArticoloSenzaFornitore = "Articolo senza fornitore.";
        public const string OrdineFornitoreAutomatico = "Ordine fornitore creato automaticamente.";
        public const string InizioEvasioneOrdini = "Inizio evasione ordini.";
        public const string RaggruppamentoTestateOrdiniDaEvadere = "Raggruppamento delle testate degli ordini da evadere.";
        public const string VerrannoCreatiNMovimentiMagazzino = "Verranno creati {0} movimenti di magazzino.";
        public const string RifOrdineFornitore = "Rif. ordine fornitore {0} n. {1} del {2:dd/MM/yyyy}";
        public const string DatiConsolidati = "Dati consolidati.";
        public const string EsecuzioneTerminata = "Esecuzione terminata.";

        public static string FidoSuperato(decimal totale, decimal fido, string valuta)
        {
            return string.Format("Fido superato: esposizione {0:N2} {2}, fido accordato {1:N2} {2}.", totale, fido, valuta);
        }

        public static string StatoArticoloEsistente(string descrizione)
        {
            return string.Format("Lo stato articolo '{0}' esiste già.", descrizione);
        }

        public static string CreataTestataMagazzino(DTOMovimentoMagazzino movimento)
        {
            return string.Format("Creato movimento di magazzino {0} n. {1} del {2:dd/MM/yyyy}.", movimento?.Bollettario, movimento?.NumeroDocumento, movimento?.DataDocumento);
        }

        public static string CreazioneRigheMovimentoEvasioneOrdineFornitore(DTOOrdineFornitoreDettaglio riga)
        {
            return string.Format("Creazione righe del movimento per la riga {0} ({1} {2}).", riga?.IdRiga, riga?.Barcode, riga?.DescrizioneArticolo);
        }

        public static string AggiornataRigaFornitore(DTOOrdineFornitoreDettaglio riga)
        {
            return string.Format("Aggiornata la riga {0} dell'ordine fornitore ({1} {2}).", riga?.IdRiga, riga?.Barcode, riga?.DescrizioneArticolo);
        }

        public static string EvasaRigaForntiore(DTOOrdineFornitoreDettaglio riga)
        {
            return string.Format("Evasa la riga {0} dell'ordine fornitore ({1} {2}).", riga?.IdRiga, riga?.Barcode, riga?.DescrizioneArticolo);
        }
    }
}
