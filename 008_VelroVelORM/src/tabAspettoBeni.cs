/*
 * Plain data class for an appearance-of-goods entry with description, code, update date and
 * last-access user.
 */
using System;

namespace VelroVel.ORM
{
    public class tabAspettoBeni
    {
        public int id { get; set; }
        public string Descrizione { get; set; }
        public DateTime? dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string CodiceAspettoBeni { get; set; }

    }
}
