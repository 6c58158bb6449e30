/*
 * Maps a user group keyed by idGruppo, holding its users and its permission rows as collections.
 */
using System.ComponentModel.DataAnnotations;
namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Classe dell'entità: tabGruppi
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_tabGruppi))] 
    public partial class tabGruppi
    {
        /// <summary>
        /// Starts both collections as empty HashSet instances, so code can add items to a new group
        /// right away without a null check; a HashSet skips an item that is already present by its
        /// equality.
        /// </summary>
        public tabGruppi()
        {
            this.tabUtenti = new HashSet<tabUtenti>();
            this.tabPermessi = new HashSet<tabPermessi>();
        }
    
        public int idGruppo { get; set; }
        public string NomeGruppo { get; set; }
        public Nullable<int> LivelloGruppo { get; set; }
        /// <summary>
        /// Bloccato is a nullable int, not a bool.
        /// </summary>
        public Nullable<int> Bloccato { get; set; }
        public Nullable<double> ScontoMax { get; set; }
        public Nullable<bool> Giustifica { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    
        public virtual ICollection<tabUtenti> tabUtenti { get; set; }
        public virtual ICollection<tabPermessi> tabPermessi { get; set; }
    }

    public class ItemRequestMetaData_tabGruppi
    {
        [Key]
        public int idGruppo { get; set; }
    }
}
