/*
 * Day-and-time slot record with a start DateTime and a length in minutes; unlike
 * PIZ_Promo_FasceOrarie, every field except id is nullable.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class PIZ_tabCategorieFasceOrarie
    {
        public int id { get; set; }
        public Nullable<int> idCategoria { get; set; }
        public Nullable<int> Giorno { get; set; }
        public Nullable<System.DateTime> OraInizio { get; set; }
        public Nullable<int> DurataMinuti { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        /// <summary>
        /// Bare nullable int: no enum or range is applied here.
        /// </summary>
        public Nullable<int> tipoOrdine { get; set; }
    }
}
