/*
 * Record of four values: three non-nullable ints and a document-type string; no using directive is
 * needed here, since it references no System types.
 */
namespace VelroVel.ORM
{
    public  class PIZ_tabComandeDaScaricare
    {
        public int idcomanda { get; set; }
        public int idconto { get; set; }
        public int idTestataDocumentoEmesso { get; set; }
        public string TipoDocumento { get; set; }
    }
}
