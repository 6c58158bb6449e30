namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class TabTipoListini
    {
        [Key]
        public int IdListino { get; set; }
        public string NomeListino { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public string note_listino { get; set; }
        public string tipoListino { get; set; }
        public bool predefinito { get; set; }
        public string Locked { get; set; }
        public Nullable<System.DateTime> DataInizioVal { get; set; }
        public Nullable<System.DateTime> DataFineVal { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> idTipoValenza { get; set; }
        public Nullable<bool> NascondiMenoImportante { get; set; }
        public string Valuta { get; set; }
        public bool isWeb { get; set; }
        public bool isWebDefault { get; set; }
        public bool toPrint { get; set; }
        public Nullable<int> PrezzoDaSincronizzare { get; set; }
    }
}
