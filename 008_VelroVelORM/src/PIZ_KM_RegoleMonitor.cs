/*
 * Holds one rule row tying an optional idMonitor to up to five optional CDP ids, idCDP and idCDP1
 * to idCDP4, with creation and update times.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class PIZ_KM_RegoleMonitor
    {
        public int id { get; set; }
        public Nullable<int> idMonitor { get; set; }
        public Nullable<int> idCDP { get; set; }
        public Nullable<int> idCDP1 { get; set; }
        public Nullable<int> idCDP2 { get; set; }
        public Nullable<int> idCDP3 { get; set; }
        public Nullable<int> idCDP4 { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
