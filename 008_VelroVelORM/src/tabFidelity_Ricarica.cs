/*
 * Plain record pairing a card model id with a collected amount and a top-up amount.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabFidelity_Ricarica
    {
        public int ID { get; set; }
        public Nullable<int> idModelloTessera { get; set; }
        public Nullable<double> ImportoIncassato { get; set; }
        /// <summary>
        /// The two amounts are stored separately, and no ratio between them is enforced.
        /// </summary>
        public Nullable<double> ImportoRicarica { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
    }
}
