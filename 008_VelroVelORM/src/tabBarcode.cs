/*
 * Maps a barcode row tied to an article and up to three variant references, with creation and
 * update stamps, box and conversion data, lot data and quantity fields. Its primary key is set
 * indirectly: the MetadataType attribute points at a companion class whose Key attribute marks
 * BarCode, so the barcode string itself identifies each row.
 */
using System.ComponentModel.DataAnnotations;
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabBarcode
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_tabBarcode))] 
    public partial class tabBarcode
    {
        public string BarCode { get; set; }
        public int idArticolo { get; set; }
        /// <summary>
        /// Creation and update each have a Data field and an Ora field, and both are typed as full
        /// nullable DateTime values, so nothing here limits either one to a date part or a time
        /// part.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public string Locked { get; set; }
        public string FlagStato { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// These three variant ids are plain int, so they can never be null and read 0 when unset.
        /// </summary>
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
        public Nullable<bool> IsBarcodeScatola { get; set; }
        public string BarcodeConversione { get; set; }
        public Nullable<double> QtaConversione { get; set; }
        public Nullable<bool> NonVisibile { get; set; }
        public Nullable<System.DateTime> DataScadenza { get; set; }
        public Nullable<bool> Annullato { get; set; }
        public Nullable<bool> isNumSeriale { get; set; }
        public Nullable<int> idLotto { get; set; }
        public string CodiceLotto { get; set; }
        public Nullable<double> Giacenza { get; set; }
        public Nullable<double> Disponibile { get; set; }
        public Nullable<int> idAppoggioCalcoloBC { get; set; }
        public Nullable<long> IdCloud { get; set; }
    
        /// <summary>
        /// The three tabAnagraficaVarianti references share one type and differ only by their
        /// suffix; they are virtual, so a derived type can override them.
        /// </summary>
        public virtual tabArticoli tabArticoli { get; set; }
        public virtual tabAnagraficaVarianti tabAnagraficaVarianti { get; set; }
        public virtual tabAnagraficaVarianti tabAnagraficaVarianti1 { get; set; }
        public virtual tabAnagraficaVarianti tabAnagraficaVarianti2 { get; set; }
    }

    /// <summary>
    /// Holds only the key attribute for tabBarcode; its property name must match the entity's
    /// BarCode for the Key to apply.
    /// </summary>
    public class ItemRequestMetaData_tabBarcode
    {
        [Key]
        public string BarCode { get; set; }
    }
}
