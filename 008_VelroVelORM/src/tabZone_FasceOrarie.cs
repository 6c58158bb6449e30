/*
 * Holds one row of idZona, Giorno, OraInizio and DurataMinuti as plain properties with no checks
 * of its own.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.Validation;
using System.Linq.Expressions;
using System.Security;


namespace VelroVel.ORM {
    public class tabZone_FasceOrarie  
    {

        public int id { get; set; }
        public int idZona { get; set; }
        public int Giorno { get; set; }
        public DateTime OraInizio { get; set; }
        /// <summary>
        /// Nothing here limits Giorno or DurataMinuti to a range, so zero or negative values are
        /// accepted.
        /// </summary>
        public int DurataMinuti { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
       
    }
}
