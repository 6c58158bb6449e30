/*
 * Maps one Pietanze row keyed by ExternalID through its MetadataType buddy class; every column
 * except ExternalID accepts null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_Pietanze))]
    public partial class Pietanze
    {
        public Nullable<System.DateTime> DataAgg { get; set; }
        public int ExternalID { get; set; }
        public Nullable<int> AppDescriptorSlug { get; set; }
        public Nullable<int> AppDescriptorSalt { get; set; }
        public Nullable<int> ParentCategoryID { get; set; }
        public Nullable<int> ExternalParentCategory { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<bool> Visible { get; set; }
        /// <summary>
        /// GalleryImageArray and VariationGroupsArray are single strings despite their names;
        /// nothing here parses or checks their contents.
        /// </summary>
        public string GalleryImageArray { get; set; }
        public string Icon { get; set; }
        public string VariationGroupsArray { get; set; }
        public Nullable<bool> IsPietanzaMostraSoloIngredientiInDiminuzione { get; set; }
    }
    public class ItemRequestMetaData_Pietanze
    {
        [Key]
        public int ExternalID { get; set; }
    }
}
