/*
 * Pairs a question and its id with a list of answers that starts empty through the property
 * initializer.
 */
using System.Collections.Generic;
using System.Security.Cryptography;

namespace VelroVel.DTO
{
    public class DTORispostaMultipla
    {
        public int InId { get; set; }
        public string InDomanda { get; set; }

        public List<VelroVel.DTO.DTORipostaUtente> OutRisposte { get; set; } = new List<VelroVel.DTO.DTORipostaUtente>();
    }
}
