/*
 * Minimal row holder: an int id, a description string and two nullable timestamps, with no logic.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabAreeCompetenza
    {
        public int id { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
