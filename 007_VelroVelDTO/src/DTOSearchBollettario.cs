using System.Runtime.InteropServices;
using VelroVel.DTO.DtoForCom;

namespace VelroVel.DTO
{
    /// <summary>
    /// Criteri per scegliere il bollettario di un documento. Le proprietà Nullable* espongono ai client COM
    /// gli id facoltativi, con -1 al posto di null.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOSearchBollettario : IDTOSearchBollettario
    {
        public int idMagazzino { get; set; }
        public int idCausale { get; set; }
        public int? idBollettario { get; set; }
        public int? idDocumentoPartenza { get; set; }
        public int? idCausaleDocumentoPartenza { get; set; }

        public int NullableidBollettario
        {
            get { return idBollettario.To2BitNullable(); }
            set { idBollettario = value.From2BitNullable(); }
        }

        public int NullableidDocumentoPartenza
        {
            get { return idDocumentoPartenza.To2BitNullable(); }
            set { idDocumentoPartenza = value.From2BitNullable(); }
        }

        public int NullableidCausaleDocumentoPartenza
        {
            get { return idCausaleDocumentoPartenza.To2BitNullable(); }
            set { idCausaleDocumentoPartenza = value.From2BitNullable(); }
        }
    }
}
