/*
 * Maps one row linking a nullable idCategoria to a nullable idTipoVariazione with a nullable
 * Obbligatoria flag, keyed by idRiga through its MetadataType buddy class.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabAssociazioneVariazioni))]
    public partial class PIZ_tabAssociazioneVariazioni
    {
        public int idRiga { get; set; }
        public Nullable<int> idCategoria { get; set; }
        public Nullable<int> idTipoVariazione { get; set; }
        public Nullable<bool> Obbligatoria { get; set; }
    }

    public class ItemRequestMetaData_PIZ_tabAssociazioneVariazioni
    {
        [Key]
        public int idRiga { get; set; }
    }

}
