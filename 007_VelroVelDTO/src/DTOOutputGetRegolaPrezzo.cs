using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOOutputGetRegolaPrezzo
    {
        /// <summary>
        /// Id listino
        /// </summary>
        public int IdListino { get; set; }
        /// <summary>
        /// Sconto ricarico
        /// </summary>
        public EnumeratoriDTO.ScontoRicarico ScontoRicarico { get; set; }
        /// <summary>
        /// Sconto 1
        /// </summary>
        public double Sconto1 { get; set; }
        /// <summary>
        /// Sconto 2
        /// </summary>
        public double Sconto2 { get; set; }
        /// <summary>
        /// Sconto 3
        /// </summary>
        public double Sconto3 { get; set; }
        /// <summary>
        /// Sconto 4
        /// </summary>
        public double Sconto4 { get; set; }
        /// <summary>
        /// Importo
        /// </summary>
        public double? Importo { get; set; }

        /// <summary>
        /// Imponibile (scontato)
        /// </summary>
        public double? Imponibile { get; set; }

        /// <summary>
        /// Informazioni
        /// </summary>
        public string Info { get; set; }

    }
}
