/*
 * Maps one permission flag for a group and an operation code, with a navigation property back to
 * the group.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace VelroVel.ORM
{
    using System;
    
    /// <summary>
    /// Classe dell'entità: tabPermessi
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_tabPermessi))] 
    public partial class tabPermessi
    {
        public int IDGruppo { get; set; }
        public int CodiceOperazione { get; set; }
        /// <summary>
        /// Abilita is nullable, so a row can hold no value at all besides true or false.
        /// </summary>
        public Nullable<bool> Abilita { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    
        public virtual tabGruppi tabGruppi { get; set; }
    }

    /// <summary>
    /// Declares a two-part key: Column Order 0 and 1 put IDGruppo first and CodiceOperazione
    /// second, so the pair identifies each row.
    /// </summary>
    public class ItemRequestMetaData_tabPermessi
    {
        [Key]
        [Column(Order = 0)]
        public int IDGruppo { get; set; }
        [Key]
        [Column(Order = 1)]
        public string CodiceOperazione { get; set; }
    }
}
