/*
 * Plain data class for one web site entry: short and extended names, a website string, an enabled
 * flag, a key string, and default price list, category and language ids.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabWebSites
    {
        public int ID { get; set; }
        public string ShortName { get; set; }
        public string ExtendedName { get; set; }
        public Nullable<bool> isEnabled { get; set; }
        public string website { get; set; }
        public string Chiave { get; set; }
        public Nullable<int> PriceList { get; set; }
        public Nullable<int> HomeCategoryId { get; set; }
        public Nullable<int> DefaultLanguageId { get; set; }
    }
}
