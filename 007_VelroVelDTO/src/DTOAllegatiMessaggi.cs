namespace VelroVel.DTO
{
    /// <summary>
    /// DTO utilizzato per recuperare i dati degli allegati messaggi
    /// </summary>
    public class DTOAllegatiMessaggi
    {
        /// <summary>
        /// Id univoco utilizzato per identificare un messaggio tra più caricati
        /// </summary>
        public int idMessaggio { get; set; }
        public string PathAllegato { get; set; }
        /// <summary>
        /// Id univoco utilizzato per identificare un allegato
        /// </summary>
        public int idAllegato { get; set; }
    }
}
