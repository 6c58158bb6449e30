namespace VelroVel.DTO
{
    /// <summary>
    /// DTO utilizzato per recuperare il dettaglio di un messaggio
    /// </summary>
    public class DTODettaglioMessaggi
    {
        /// <summary>
        /// Id univoco utilizzato per identificare un messaggio tra più caricati
        /// </summary>
        public int idMessaggio { get; set; }
        /// <summary>
        /// Stringa che rappresenta il contenuto del messaggio
        /// </summary>
        public string TestoMessaggio { get; set; }
        /// <summary>
        /// Stringa che rappresenta l'oggetto
        /// </summary>
        public string Oggetto { get; set; }
    }
}
