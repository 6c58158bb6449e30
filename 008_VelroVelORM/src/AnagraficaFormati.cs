/*
 * Holds the same kind of record as AnagraficaComposizioni, with Weight in place of Steps, as a
 * plain property bag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_AnagraficaFormati))]
    public class AnagraficaFormati
    {
        public int ExternalID { get; set; }
        public Nullable<int> AppDescriptorSlug { get; set; }
        public Nullable<int> AppDescriptorSalt { get; set; }
        public Nullable<int> ParentCategoryID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Visible is a string here but a nullable int in AnagraficaComposizioni, so code reading
        /// both types cannot treat the value alike.
        /// </summary>
        public string Visible { get; set; }
        public string Weight { get; set; }
        public string Icon { get; set; }
    }
}
