namespace VelroVel.DTO
{
    /// <summary>
    /// Riga dell'esportazione CSV di clienti e destinazioni (GetClientiDestinazioniCsv): il cliente e l'indirizzo
    /// a cui spedire, quello della destinazione se c'è, altrimenti quello del cliente.
    /// </summary>
    public class DTOClienteDestinazioneView
    {
        public int IdCliente { get; set; }
        public int IdDestinazione { get; set; }
        public string RagioneSociale { get; set; }
        public string Indirizzo { get; set; }
        public string Civico { get; set; }
        public string CAP { get; set; }
        public string Citta { get; set; }
        public string Provincia { get; set; }
        public string Nazione { get; set; }
        public string Telefono { get; set; }
        public string Email { get; set; }
    }
}
