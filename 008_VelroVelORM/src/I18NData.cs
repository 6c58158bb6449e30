/*
 * Plain data holder for a Description string tagged with a CultureName, with creator and updater
 * ids and their timestamps.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class I18NData
    {
        public int DataID { get; set; }
        public string CultureName { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// These DateTime members are not nullable, so an unset value reads as DateTime.MinValue,
        /// not null.
        /// </summary>
        public System.DateTime CreatedOn { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime UpdatedOn { get; set; }
        public int UpdatedBy { get; set; }
    }
}
