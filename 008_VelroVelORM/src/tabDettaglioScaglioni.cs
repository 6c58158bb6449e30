/*
 * Holds one QuantitaDA row for an IdPromo and CodicePaniere, with a NuovoPrezzo and a
 * ScontoPercentuale. All three are decimal? rather than double, so they keep exact base-10 values.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioScaglioni
    {
        public int ID { get; set; }
        public int IdPromo { get; set; }
        public string CodicePaniere { get; set; }
        public Nullable<decimal> QuantitaDA { get; set; }
        public Nullable<decimal> NuovoPrezzo { get; set; }
        public Nullable<decimal> ScontoPercentuale { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
