/*
 * Plain data class for one tabTestateSolleciti row, linking optional idCliente and idTipoSollecito
 * to a send date, a decimal interest percentage and message and report text.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabTestateSolleciti
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string utenteUltimoAccesso { get; set; }
        public Nullable<int> idCliente { get; set; }
        public Nullable<int> idTipoSollecito { get; set; }
        public Nullable<System.DateTime> DataInvioSollecito { get; set; }
        public Nullable<decimal> PercentualeInteressi { get; set; }
        public string TestoMessaggio { get; set; }
        public string ReportMessaggio { get; set; }
    }
}
