/*
 * Record identified by IdFamiglia and IdSottoFamiglia that links to one TabFamiglie object and to
 * a set of tabArticoli.
 */
namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    
    public class TabSottoFamiglie
    {
        public TabSottoFamiglie()
        {
            // Starts the collection empty so callers can Add without a null check. The public
            // setter can still replace it with null.
            this.tabArticoli = new HashSet<tabArticoli>();
        }
    
        public int IdFamiglia { get; set; }
        public int IdSottoFamiglia { get; set; }
        public string NomeSottoFamiglia { get; set; }
        public string Locked { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Tipo_Permuta { get; set; }
        public Nullable<long> IdCloud { get; set; }
    
        public virtual ICollection<tabArticoli> tabArticoli { get; set; }
        public virtual TabFamiglie TabFamiglie { get; set; }
    }
}
