/*
 * Maps an IdStatoPromo to its Descrizione, with a DataAgg timestamp.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioPromoStato
    {
        public int IdStatoPromo { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
