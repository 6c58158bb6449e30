/*
 * Joins a tabTestatePromo to a tabMagazzini. IdPromo and IdMagazzino hold the ids beside the two
 * navigation properties, and setting one does not change the other.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioPromoMagazzini
    {
        public int ID { get; set; }
        public Nullable<int> IdPromo { get; set; }
        public Nullable<int> IdMagazzino { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    
        public virtual tabTestatePromo tabTestatePromo { get; set; }
        public virtual tabMagazzini tabMagazzini { get; set; }
    }
}
