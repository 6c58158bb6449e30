/*
 * Holds one currency-rate row as plain properties with no logic of its own.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.Validation;
using System.Linq.Expressions;
using System.Security;


namespace VelroVel.ORM {
    public class tabValute_Cambi 
    {

        public string ValutaIniziale { get; set; }
        public string ValutaFinale { get; set; }
        /// <summary>
        /// DataValidoDal and Cambio are non-nullable, so an unset instance reads DateTime.MinValue
        /// and 0 rather than null.
        /// </summary>
        public DateTime DataValidoDal { get; set; }
        public decimal Cambio { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public long? IdCloud { get; set; }
       
    }
}
