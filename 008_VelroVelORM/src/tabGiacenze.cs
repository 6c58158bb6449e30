/*
 * Maps one stock row for an article barcode in a warehouse, keyed by IdGiacenza through its
 * metadata class.
 */
using System.ComponentModel.DataAnnotations;
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabGiacenze
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_tabGiacenze))] 
    public partial class tabGiacenze
    {
        public int IdGiacenza { get; set; }
        public int IdMagazzino { get; set; }
        /// <summary>
        /// Barcode and IdArticolo are stored as plain values, with no navigation property to the
        /// barcode or article entities.
        /// </summary>
        public string Barcode { get; set; }
        public int IdArticolo { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// These quantities are non-nullable decimal and read 0 when unset, while the two Venduto
        /// counters below are nullable, so null there is distinct from zero.
        /// </summary>
        public decimal Giacenza { get; set; }
        public decimal Ordinato { get; set; }
        public decimal Arrivato { get; set; }
        public decimal Impegnato { get; set; }
        public decimal Disponibile { get; set; }
        public decimal ScortaMinima { get; set; }
        public Nullable<decimal> Venduto1 { get; set; }
        public Nullable<decimal> Venduto2 { get; set; }
    }

    public class ItemRequestMetaData_tabGiacenze
    {
        [Key]
        public int IdGiacenza { get; set; }
    }
}
