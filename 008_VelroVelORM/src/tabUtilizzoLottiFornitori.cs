namespace VelroVel.ORM
{
    using System;
    
    public class tabUtilizzoLottiFornitori
    {
        public int ID { get; set; }
        public int IdMagazzino { get; set; }
        public System.DateTime DataOraInizio { get; set; }
        public int IdArticolo { get; set; }
        public string CodiceLotto { get; set; }
        public int IdFornitore { get; set; }
        public string TipoDocumentoFornitore { get; set; }
        public string NumeroDocumentoFornitore { get; set; }
        public System.DateTime DataDocumentoFornitore { get; set; }
        public Nullable<int> IdUtente { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<bool> IsEliminato { get; set; }
        public Nullable<System.DateTime> DataScadenza { get; set; }
    }
}
