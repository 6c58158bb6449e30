/*
 * Plain data class with an int ID, description, CodiceContabilita, an optional idPagamenti link,
 * modalitaPagamentoSDI text and two priority values kept as strings.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabTipologiaPagamenti
    {
        public int ID { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string prioritaSpeseIncasso { get; set; }
        public string prioritaSpeseBollo { get; set; }
        public string CodiceContabilita { get; set; }
        public Nullable<int> idPagamenti { get; set; }
        public string modalitaPagamentoSDI { get; set; }
    }
}
