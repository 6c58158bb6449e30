/*
 * Maps a user keyed by IDUtente through its metadata class, with login name, password string,
 * contact data, web flag and a link to its group.
 */
using System.ComponentModel.DataAnnotations;
namespace VelroVel.ORM
{
    using System;
    
    /// <summary>
    /// Classe dell'entità: tabUtenti
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_tabUtenti))] 
    public partial class tabUtenti
    {
        public int IDUtente { get; set; }
        public string Nome { get; set; }
        public string Pwd { get; set; }
        /// <summary>
        /// Gruppo is a nullable int, so a user can have no group; NomeGruppo keeps a group name as
        /// a separate string beside it.
        /// </summary>
        public Nullable<int> Gruppo { get; set; }
        public string NomeGruppo { get; set; }
        public string NomeCompleto { get; set; }
        public string Fax { get; set; }
        public string eMail { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<bool> isWeb { get; set; }
        public Nullable<int> idAreaCompetenza { get; set; }
        public Nullable<System.DateTime> DataUltimaModifica { get; set; }
        public Nullable<long> IdCloud { get; set; }
    
        /// <summary>
        /// The ForeignKey attribute names Gruppo as the key behind this navigation, so the group it
        /// points to follows the value in Gruppo.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Gruppo")]
        public virtual tabGruppi tabGruppi { get; set; }
    }

    public class ItemRequestMetaData_tabUtenti
    {
        [Key]
        public int IDUtente { get; set; }
    }
}
