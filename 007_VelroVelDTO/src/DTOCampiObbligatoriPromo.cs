/*
 * Attribute tagging promotion DTO properties with a caption, visibility, required flag, field kind
 * and basket flag; the Extensions reflection helpers read it and set NomeCampo to the property
 * name.
 */
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DTOCampiObbligatoriPromo : System.Attribute, IDTOCampiObbligatoriPromo
    {
        public DTOCampiObbligatoriPromo()
        {
        }

        public string NomeCampo { get; set; }

        public string DescrizioneCampo { get; set; }

        public Boolean isVisible { get; set; } = true;

        public Boolean isRequired { get; set; }

        public EnumeratoriDTO.TipoCampoPromo type { get; set; }

        public Boolean isCampoPaniere { get; set; }
    }
}
