/*
 * Offers the same six typed value members as tabDatiUlteriori_Dati, plus an isPredefinito flag. It
 * links instances of its own type through a collection and a single reference. The constructor
 * creates the collection empty, and nothing here ties parentID to
 * tabDatiUlteriori_datiPredefiniti2.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public partial class tabDatiUlteriori_datiPredefiniti
    {
        public tabDatiUlteriori_datiPredefiniti()
        {
            // Starting with an empty set lets items be added to a new instance without a null
            // check. The public setter can still replace the set.
            this.tabDatiUlteriori_datiPredefiniti1 = new HashSet<tabDatiUlteriori_datiPredefiniti>();
        }

        public int id { get; set; }
        public Nullable<int> idDefinizioneDatoUlteriore { get; set; }
        public string ValoreText { get; set; }
        public string ValoreMemo { get; set; }
        public Nullable<bool> ValoreBoolean { get; set; }
        public Nullable<System.DateTime> ValoreDate { get; set; }
        /// <summary>
        /// ValoreLong is a Nullable&lt;int&gt; here as well, so it is limited to the int range.
        /// </summary>
        public Nullable<int> ValoreLong { get; set; }
        public Nullable<double> ValoreFloat { get; set; }
        public Nullable<bool> isPredefinito { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> DescriptionID { get; set; }
        public Nullable<int> parentID { get; set; }
    
        public virtual ICollection<tabDatiUlteriori_datiPredefiniti> tabDatiUlteriori_datiPredefiniti1 { get; set; }
        public virtual tabDatiUlteriori_datiPredefiniti tabDatiUlteriori_datiPredefiniti2 { get; set; }
        public virtual tabDatiUlteriori_DefinizioneDati tabDatiUlteriori_DefinizioneDati { get; set; }
    }
}
