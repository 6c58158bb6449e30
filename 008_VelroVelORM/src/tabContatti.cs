/*
 * Holds one record as public auto-properties with no logic or validation; a new instance has
 * IdContatto 0 and every other member null, since all the others are strings or nullables.
 */
using System;

namespace VelroVel.ORM
{
    public class tabContatti
    {
        public int IdContatto { get; set; }
        public Nullable<int> IdCliente { get; set; }
        public string NomeContatto { get; set; }
        public string Telefono { get; set; }
        public string Cellulare { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Reparto { get; set; }
        public string Funzione { get; set; }
        public string Locked { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
