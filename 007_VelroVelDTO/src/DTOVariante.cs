using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Una variante (taglia, colore, ...) dell'anagrafica varianti, con il gruppo a cui appartiene.
    /// </summary>
    public class DTOVariante
    {
        public int Id { get; set; }
        public int? Livello { get; set; }
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public int? Ordinamento { get; set; }
        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
        public int? IdGruppoVariante { get; set; }
        public string DescrizioneGruppoVariante { get; set; }
    }
}
