/*
 * Holds one answer: a set flag, a description and a quantity.
 */
using System.Security.Cryptography;

namespace VelroVel.DTO
{
    public class DTORipostaUtente
    {
        public bool InisSet { get; set; }
        public string OutDescrizione { get; set; }

        public double OutQuantita { get; set; }
    }
}
