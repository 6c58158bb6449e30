namespace VelroVel.DTO.Comanda
{
    /// <summary>
    /// Il gruppo (famiglia) sotto cui una riga di comanda si stampa.
    /// </summary>
    public class DTOGruppo
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
    }
}
