/*
 * Plain data holder that pairs a nullable integer id with a string.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class GetMagazziniVisibiliMovimenti_Result
    {
        public Nullable<int> idMagazzino { get; set; }
        public string Magazzino { get; set; }
    }
}
