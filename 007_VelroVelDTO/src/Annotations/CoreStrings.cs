namespace VelroVel.DTO.Annotations
{
    /// <summary>
    /// Messaggi condivisi dagli attributi di validazione dei DTO.
    /// </summary>
    public static class CoreStrings
    {
        /// <summary>
        /// {0} nome del campo, {1} lunghezza massima (StringLength).
        /// </summary>
        public const string LunghezzaUltraCaratteri = "{0} -> Lunghezza massima {1}";
    }
}
