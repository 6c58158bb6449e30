/*
 * Holds one row with a description, an image path, optional listino, magazzino and area ids, a
 * service percentage and creation and update times. It is keyed on idSala through the MetadataType
 * link to ItemRequestMetaData_PIZ_tabSale.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabSale))]
    public class PIZ_tabSale
    {




      
        public int idSala { get; set; }
        
        public string descrizioneSala { get; set; }
        
        public Nullable<int> idListino { get; set; }
        
        public string pathImmagine { get; set; }
        
        public Nullable<bool> inserimentoCoperti { get; set; }
        
        public Nullable<int> idMagazzino { get; set; }
        
        public Nullable<double> percentualeServizio { get; set; }
        
        public Nullable<System.DateTime> dataCreaz { get; set; }
        
        public Nullable<System.DateTime> dataAgg { get; set; }
        
        /// <summary>
        /// IdListinoBackup is stored separately from idListino, and nothing in this class copies
        /// one into the other.
        /// </summary>
        public Nullable<int> IdListinoBackup { get; set; }
        
        public Nullable<int> idAreaCompetenza { get; set; }
        
        public Nullable<long> IdCloud { get; set; }
    }

    public class ItemRequestMetaData_PIZ_tabSale
    {
        [Key]  //Specifies the Key Entry property for the table. 
        public int idSala { get; set; }
    }
}
