/*
 * Holds one category row: update time, external id, two optional descriptors, name, description,
 * visibility and a gallery string, with annotations supplied through MetadataType.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_Categorie))]
    public class Categorie
    {
        public Nullable<System.DateTime> DataAgg { get; set; }
        public int ExternalID { get; set; }
        public Nullable<int> AppDescriptorSlug { get; set; }
        public Nullable<int> AppDescriptorSalt { get; set; }
        /// <summary>
        /// Name is a nullable int here, not a string, so it cannot hold display text directly.
        /// </summary>
        public Nullable<int> Name { get; set; }
        public string Description { get; set; }
        public Nullable<int> Visible { get; set; }
        public string GalleryImageArray { get; set; }
    }
}
