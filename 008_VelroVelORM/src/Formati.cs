/*
 * Maps one Formati row with the same identifier, category, text and flag-grid columns as
 * Composizioni, plus a Weight, and takes ExternalId as its key from the buddy class named in
 * MetadataType.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_Formati))]
    public partial class Formati
    {
        public Nullable<System.DateTime> DataAgg { get; set; }
        public int ExternalId { get; set; }
        public Nullable<int> AppDescriptorSlug { get; set; }
        public Nullable<int> AppDescriptorSalt { get; set; }
        public Nullable<int> ParentCategoryId { get; set; }
        /// <summary>
        /// Unlike in Composizioni, ExternalParentCategoryId is nullable here, so a missing parent
        /// stays null instead of defaulting to 0.
        /// </summary>
        public Nullable<int> ExternalParentCategoryId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<bool> Visible { get; set; }
        /// <summary>
        /// Weight is the only decimal column in these entities, giving exact base-10 values rather
        /// than the doubles used for quantities and prices.
        /// </summary>
        public Nullable<decimal> Weight { get; set; }
        public string Icon { get; set; }
        /// <summary>
        /// Twenty non-nullable flags follow, one per pair of Fto group (Norm, 1 to 4) and Comp
        /// index (0 to 3), matching the grid in Composizioni.
        /// </summary>
        public bool IsBloccatoSelfOrd_FtoNorm_Comp0 { get; set; }
        public bool IsBloccatoSelfOrd_FtoNorm_Comp1 { get; set; }
        public bool IsBloccatoSelfOrd_FtoNorm_Comp2 { get; set; }
        public bool IsBloccatoSelfOrd_FtoNorm_Comp3 { get; set; }
        public bool IsBloccatoSelfOrd_Fto1_Comp0 { get; set; }
        public bool IsBloccatoSelfOrd_Fto1_Comp1 { get; set; }
        public bool IsBloccatoSelfOrd_Fto1_Comp2 { get; set; }
        public bool IsBloccatoSelfOrd_Fto1_Comp3 { get; set; }
        public bool IsBloccatoSelfOrd_Fto2_Comp0 { get; set; }
        public bool IsBloccatoSelfOrd_Fto2_Comp1 { get; set; }
        public bool IsBloccatoSelfOrd_Fto2_Comp2 { get; set; }
        public bool IsBloccatoSelfOrd_Fto2_Comp3 { get; set; }
        public bool IsBloccatoSelfOrd_Fto3_Comp0 { get; set; }
        public bool IsBloccatoSelfOrd_Fto3_Comp1 { get; set; }
        public bool IsBloccatoSelfOrd_Fto3_Comp2 { get; set; }
        public bool IsBloccatoSelfOrd_Fto3_Comp3 { get; set; }
        public bool IsBloccatoSelfOrd_Fto4_Comp0 { get; set; }
        public bool IsBloccatoSelfOrd_Fto4_Comp1 { get; set; }
        public bool IsBloccatoSelfOrd_Fto4_Comp2 { get; set; }
        public bool IsBloccatoSelfOrd_Fto4_Comp3 { get; set; }
        public int External2BitId { get; set; }
    }
    public class ItemRequestMetaData_Formati
    {
        [Key]
        public int ExternalId { get; set; }
    }
}
