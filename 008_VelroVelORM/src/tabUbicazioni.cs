/*
 * Plain data class for one ubicazione and its tabArticoli.
 */
namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    
    public class tabUbicazioni
    {
        public tabUbicazioni()
        {
            // Starts as an empty HashSet, so items can be added to a new instance without a null
            // check.
            this.tabArticoli = new HashSet<tabArticoli>();
        }
    
        public int IdUbicazione { get; set; }
        public string Ubicazione { get; set; }
        public string Locked { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> Ordinamento { get; set; }
    
        /// <summary>
        /// Virtual, so Entity Framework proxies can override it for lazy loading.
        /// </summary>
        public virtual ICollection<tabArticoli> tabArticoli { get; set; }
    }
}
