namespace VelroVel.DTO.Anagrafiche
{
    /// <summary>
    /// Classe che rappresenta un prezzo per una certa composizione e formato
    /// </summary>
    public class DTOPrezzoFOOD
    {
        /// <summary>
        /// Tipologia di composizione di una porzione (Singola, Doppia)
        /// </summary>
        public EnumeratoriDTO.EnumTipoComposizione Composizione { get; set; }
        /// <summary>
        /// Formato di una porzione (piccola, media, grande)
        /// </summary>
        public EnumeratoriDTO.EnumTipoFormato Formato { get; set; }
        /// <summary>
        /// Prezzo relativo al formato e alla composizione di porzione
        /// </summary>
        public decimal Prezzo { get; set; }
    }
}
