/*
 * Row holding nullable links, IdGruppoVariazione and IdVariazione, with an inclusion flag and an
 * order number.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class PIZ_tabDettagliGruppiVariazioni
    {
        public int id { get; set; }
        public Nullable<int> IdGruppoVariazione { get; set; }
        public Nullable<int> IdVariazione { get; set; }
        /// <summary>
        /// A null IsInclusa is neither true nor false; callers must choose how to treat it.
        /// </summary>
        public Nullable<bool> IsInclusa { get; set; }
        public Nullable<int> Ordine { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
