/*
 * Holds one row pairing an IdStatoRiga number with its Descrizione text.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class PIZ_KM_StatiRiga
    {
        public int IdStatoRiga { get; set; }
        public string Descrizione { get; set; }
    }
}
