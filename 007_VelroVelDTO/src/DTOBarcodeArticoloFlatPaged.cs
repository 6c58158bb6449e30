/*
 * Holds one page of barcode-article rows with the total page count and a timestamp. The
 * constructor creates an empty list, so callers can add or iterate rows without a null check.
 */
using VelroVel.ORM;
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOBarcodeArticoloFlatPaged
    {
        public DTOBarcodeArticoloFlatPaged()
        {
            dtoBarcodeArticoloFlats = new List<DTOBarcodeArticoloFlat>();

        }
        public ICollection<DTOBarcodeArticoloFlat> dtoBarcodeArticoloFlats { get; set; }
        public int TotalPages { get; set; }
        public DateTime DataOraCorrente { get; set; }
    }
}
