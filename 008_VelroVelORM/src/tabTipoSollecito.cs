/*
 * Plain data class for one tabTipoSollecito row: description, default report name, message text
 * and a decimal interest percentage, with creation and update timestamps.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabTipoSollecito
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string utenteUltimoAccesso { get; set; }
        public Nullable<decimal> PercentualeInteressi { get; set; }
        public string TestoMessaggio { get; set; }
        public string Descrizione { get; set; }
        public string NomeReportPredefinito { get; set; }
    }
}
