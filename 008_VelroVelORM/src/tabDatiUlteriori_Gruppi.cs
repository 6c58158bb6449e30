/*
 * Group record holding an ordered description and a collection of field definitions. The
 * constructor starts that collection empty, so it can be enumerated or added to right after
 * construction.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public partial class tabDatiUlteriori_Gruppi
    {
        public tabDatiUlteriori_Gruppi()
        {
            this.tabDatiUlteriori_DefinizioneDati = new HashSet<tabDatiUlteriori_DefinizioneDati>();
        }

        public int id { get; set; }
        public Nullable<int> idTipoTabella { get; set; }
        public Nullable<int> Ordine { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> DescriptionId { get; set; }
        public bool isFocused { get; set; }
    
        /// <summary>
        /// Virtual, so a subclass can override it; its contents are not kept in step with any
        /// definition's idGruppo by this class.
        /// </summary>
        public virtual ICollection<tabDatiUlteriori_DefinizioneDati> tabDatiUlteriori_DefinizioneDati { get; set; }
    }
}
