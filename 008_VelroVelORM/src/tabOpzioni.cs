/*
 * Plain record holding a key and value pair that can be scoped by optional store, till and user
 * ids.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabOpzioni
    {
        public int ID { get; set; }
        /// <summary>
        /// The key is a string and the value is also a string, so typed options need parsing by the
        /// caller.
        /// </summary>
        public string ChiaveOpzione { get; set; }
        /// <summary>
        /// null in a scope id is kept distinct from 0; nothing here enforces one row per key and
        /// scope.
        /// </summary>
        public Nullable<int> idMagazzino { get; set; }
        public Nullable<int> idCassa { get; set; }
        public Nullable<int> idUtente { get; set; }
        public string ValoreOpzione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
