/*
 * Row holder with only nullable int ids, a movement type and audit values. There is no reference
 * property, so reaching the related tabCausaliContabili row or the account needs a separate lookup
 * by IdCausaleContabile or idConto.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabCausaliContabili_Conti
    {
        public int ID { get; set; }
        public Nullable<int> IdCausaleContabile { get; set; }
        public Nullable<int> IdImputazione { get; set; }
        public Nullable<int> idConto { get; set; }
        public Nullable<int> TipoMovimento { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
