/*
 * Describes one field definition that can belong to a group and link to other definitions of the
 * same type. The constructor sets up all three collection members, so they start out empty rather
 * than null. Scalar ids such as idGruppo and ParentId sit beside the navigation references, and
 * nothing in this class keeps the two in step.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public partial class tabDatiUlteriori_DefinizioneDati
    {
        /// <summary>
        /// Assigning empty HashSets here lets callers Add to the collections straight away without
        /// a null check; a caller can still set them to null later through the public setters.
        /// </summary>
        public tabDatiUlteriori_DefinizioneDati()
        {
            this.tabDatiUlteriori_Dati = new HashSet<tabDatiUlteriori_Dati>();
            this.tabDatiUlteriori_datiPredefiniti = new HashSet<tabDatiUlteriori_datiPredefiniti>();
            this.tabDatiUlteriori_DefinizioneDati1 = new HashSet<tabDatiUlteriori_DefinizioneDati>();
        }

        public int id { get; set; }
        public Nullable<int> idTipoTabella { get; set; }
        public Nullable<int> idGruppo { get; set; }
        public Nullable<int> Ordine { get; set; }
        public string DescrizioneCampo { get; set; }
        public Nullable<int> TipoCampo { get; set; }
        public Nullable<int> TipoRappresentazione { get; set; }
        public Nullable<int> LunghezzaMax { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> DescriptionId { get; set; }
        /// <summary>
        /// ParentId is a plain nullable int; nothing here ties it to the self-referencing members
        /// below.
        /// </summary>
        public Nullable<int> ParentId { get; set; }
        /// <summary>
        /// Non-nullable bool, so it defaults to false.
        /// </summary>
        public bool isFocused { get; set; }
    
        public virtual ICollection<tabDatiUlteriori_Dati> tabDatiUlteriori_Dati { get; set; }
        public virtual ICollection<tabDatiUlteriori_datiPredefiniti> tabDatiUlteriori_datiPredefiniti { get; set; }
        /// <summary>
        /// Two members point back at this same type, a collection (…1) and a single reference (…2),
        /// and no code in this class keeps them consistent with each other.
        /// </summary>
        public virtual ICollection<tabDatiUlteriori_DefinizioneDati> tabDatiUlteriori_DefinizioneDati1 { get; set; }
        public virtual tabDatiUlteriori_DefinizioneDati tabDatiUlteriori_DefinizioneDati2 { get; set; }
        public virtual tabDatiUlteriori_Gruppi tabDatiUlteriori_Gruppi { get; set; }
    }
}
