/*
 * COM dispatch contract for one named field, with DescrizioneCampo, the isRequired, isVisible and
 * isCampoPaniere flags, and a type taken from EnumeratoriDTO.TipoCampoPromo.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOCampiObbligatoriPromo
    {
        string NomeCampo { get; set; }
        string DescrizioneCampo { get; set; }
        bool isRequired { get; set; }
        bool isVisible { get; set; }
        bool isCampoPaniere  { get; set; }
        EnumeratoriDTO.TipoCampoPromo type { get; set; }
    }
}
