/*
 * Holds one row linking an entity id and entity-type id to an area id, with creation and update
 * times and a client code.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class PIZ_AreeCompetenzaPerEntita
    {
        public int ID { get; set; }
        public int IdEntita { get; set; }
        public int IdTipoEntita { get; set; }
        public int IdAreaCompetenza { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string ClientCode { get; set; }
    }
}
