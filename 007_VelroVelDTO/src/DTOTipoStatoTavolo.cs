namespace VelroVel.DTO
{
    /// <summary>
    /// Uno stato che un tavolo può avere, con il colore con cui si mostra e la sua priorità.
    /// </summary>
    public class DTOTipoStatoTavolo
    {
        public EnumeratoriDTO.EnumStatoTavolo Id { get; set; }
        public string Descrizione { get; set; }
        public int BackColor { get; set; }
        public int GradoDiImportanza { get; set; }
    }
}
