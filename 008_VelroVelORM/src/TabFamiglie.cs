/*
 * Holds one TabFamiglie row as settable properties, with navigation collections of tabArticoli and
 * TabSottoFamiglie items. The class has no logic of its own: values are read and written directly.
 * Most columns are nullable, so an unset field stays null instead of taking a default.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public class TabFamiglie
    {
        public TabFamiglie()
        {
            // Both collections start empty, so a new instance can be added to at once. Their
            // setters stay public, so a caller can still replace either set, null included.
            this.tabArticoli = new HashSet<tabArticoli>();
            this.TabSottoFamiglie = new HashSet<TabSottoFamiglie>();
        }
    
        public int IdFamiglia { get; set; }
        public string NomeFamiglia { get; set; }
        public string Locked { get; set; }
        /// <summary>
        /// Creation and last-update moments each span two DateTime? fields, one named Data and one
        /// named Ora. Nothing here combines or checks them.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public string CodiceIva { get; set; }
        public string UM { get; set; }
        public Nullable<bool> VisibilePCassa { get; set; }
        public Nullable<bool> InsVelocePCassa { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<bool> IsNonStampare { get; set; }
        public string Codice { get; set; }
        public Nullable<int> IdOrdinamento { get; set; }
        public Nullable<int> ColoreSfondo { get; set; }
        public Nullable<int> ColoreTesto { get; set; }
        public Nullable<double> Coeff_Conv_Permuta { get; set; }
        public string DescrizioneGenerica { get; set; }
        public Nullable<int> idCategoriaEasypos { get; set; }
        public Nullable<int> DescriptionID { get; set; }
        public Nullable<bool> IsCorrettivoPCassa { get; set; }
        public Nullable<long> IdCloud { get; set; }
    
        public virtual ICollection<tabArticoli> tabArticoli { get; set; }
        public virtual ICollection<TabSottoFamiglie> TabSottoFamiglie { get; set; }
    }
}
