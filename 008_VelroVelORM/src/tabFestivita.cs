/*
 * Plain record of a dated entry with start, pre and end dates plus a description and type id.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabFestivita
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> DataFestivita { get; set; }
        public Nullable<System.DateTime> DataPreFestivita { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// Note the repeated "Data" in the name, which differs from DataCreaz on the other classes.
        /// </summary>
        public Nullable<System.DateTime> DataDataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> IdTipoDato { get; set; }
        public Nullable<System.DateTime> DataFineFestivita { get; set; }
    }
}
