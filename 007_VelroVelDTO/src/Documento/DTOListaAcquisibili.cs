/*
 * Splits barcode lines into three outcome lists: acquirable, in error, and needing user
 * interaction. No constructor initializes them, so each list is null until it is assigned.
 */
using System.Collections.Generic;

namespace VelroVel.DTO.Documento
{
    public class DTOListaAcquisibili
    {

        public List<DTOBarcodeAcquisibile> Acquisibili { get; set; }
        public List<DTOBarcodeAcquisibile> InErrore { get; set; }

        public List<DTOBarcodeAcquisibile> RichiestaInterazione { get; set; }




    }
}
