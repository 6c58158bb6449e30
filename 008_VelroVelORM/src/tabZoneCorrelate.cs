/*
 * Holds one row pairing idZona with idZonaCorrelata as plain properties with no checks.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.Validation;
using System.Linq.Expressions;
using System.Security;


namespace VelroVel.ORM {
    public class tabZoneCorrelate 
    {

        public int id { get; set; }
        /// <summary>
        /// Both zone ids are nullable, so a row may lack either side.
        /// </summary>
        public int? idZona { get; set; }
        public int? idZonaCorrelata { get; set; }
        public DateTime? DataCreaz { get; set; }
       
    }
}
