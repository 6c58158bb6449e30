/*
 * Plain row tying an article code string to an optional IdWebSite.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabWebAssociations
    {
        public int ID { get; set; }
        public string CodiceArticolo { get; set; }
        public Nullable<int> IdWebSite { get; set; }
    }
}
