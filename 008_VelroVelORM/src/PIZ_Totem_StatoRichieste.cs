namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class PIZ_Totem_StatoRichieste
    {
        [Key]
        public Guid GuID { get; set; }
        public Guid GuIDTransazione { get; set; }
        public int idCassa { get; set; }
        public int idComanda { get; set; }
        public Nullable<int> idFormaPagamento { get; set; }
        public int idOperazione { get; set; }
        public Nullable<decimal> importoPagamento { get; set; }
        public int Stato { get; set; }
        public string Descrizione { get; set; }
        public string Segnaposto { get; set; }
        public string TransazionePos { get; set; }
        public Nullable<int> CodiceErrore { get; set; }
        public Nullable<int> IdComandaGuest { get; set; }
        public Nullable<bool> IsOperatore { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
