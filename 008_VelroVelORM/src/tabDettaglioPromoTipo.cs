/*
 * Maps an IdTipoPromo to its Descrizione, with a DataAgg timestamp.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioPromoTipo
    {
        public int IdTipoPromo { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
