using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Un tipo di dato aggiuntivo delle pietanze (una tabella o un testo) come lo configurano le opzioni.
    /// </summary>
    public class DTOPietanzaTipoDatoExtra
    {
        public int Id { get; set; }
        public string TipoDatoExtra { get; set; }
        public bool Attivo { get; set; }
        public DateTime DataAgg { get; set; }
    }
}
