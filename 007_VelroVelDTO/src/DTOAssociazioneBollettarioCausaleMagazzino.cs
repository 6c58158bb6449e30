namespace VelroVel.DTO
{
    /// <summary>
    /// Il bollettario da usare per una causale in un magazzino (tabBollettarioMagazzinoCausale).
    /// </summary>
    public class DTOAssociazioneBollettarioCausaleMagazzino
    {
        public int ID { get; set; }
        public int IdMagazzino { get; set; }
        public int IdCausale { get; set; }
        public int IdBollettario { get; set; }
    }
}
