/*
 * Plain link record pairing idPietanza with idGruppoVariazione, plus a nullable long IdCloud.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class PIZ_tabAssociazioneGruppiVariazioni
    {
        public int idPietanza { get; set; }
        public int idGruppoVariazione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
