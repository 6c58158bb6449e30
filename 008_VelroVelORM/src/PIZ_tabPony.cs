/*
 * Holds one row with a name, a contact string, duration and capacity numbers, a state code and
 * optional links to other ids. idPony is marked as key through the MetadataType link to
 * ItemRequestMetaData_PIZ_tabPony.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabPony))]
    public class PIZ_tabPony
    {



      
        public int idPony { get; set; }
        
        public string nome { get; set; }
        
        public string contatto { get; set; }
        
        /// <summary>
        /// This property is a double here, while PIZ_tabTestateComande declares one of the same
        /// name as DateTime?. Copying between them needs an explicit conversion.
        /// </summary>
        public Nullable<double> durataConsegna { get; set; }
        
        public Nullable<double> portataMassima { get; set; }
        
        public Nullable<int> stato { get; set; }
        
        public Nullable<int> IdPersonale { get; set; }
        
        public Nullable<bool> Predefinito { get; set; }
        
        public Nullable<bool> UsaPerBanco { get; set; }
        
        public Nullable<long> IdCloud { get; set; }
    }

    public class ItemRequestMetaData_PIZ_tabPony
    {
        [Key]  //Specifies the Key Entry property for the table. 
        public int idPony { get; set; }
    }
}
