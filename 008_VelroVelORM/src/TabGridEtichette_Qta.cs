/*
 * Plain record that ties a numeric id to a TabGridEtichette row id, with creation and update
 * timestamps.
 */
using System;

namespace VelroVel.ORM
{
    public partial class TabGridEtichette_Qta
    {
        public int id { get; set; }
        /// <summary>
        /// Non-nullable, so an unset instance points at id 0.
        /// </summary>
        public int IdTabGridEtichette { get; set; }
        public Nullable<int> IdUtente { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
