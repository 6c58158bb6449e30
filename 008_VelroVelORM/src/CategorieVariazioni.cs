/*
 * Has the same shape as Categorie without Visible and GalleryImageArray; annotations come from the
 * class named in MetadataType.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_CategorieVariazioni))]
    public class CategorieVariazioni
    {
        public Nullable<System.DateTime> DataAgg { get; set; }
        public int ExternalID { get; set; }
        public Nullable<int> AppDescriptorSlug { get; set; }
        public Nullable<int> AppDescriptorSalt { get; set; }
        public Nullable<int> Name { get; set; }
        public string Description { get; set; }
    }
}
