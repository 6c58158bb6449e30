/*
 * Holds one page of flat marketplace article rows with the total page count and a timestamp, and
 * the constructor starts the collection as an empty List.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOArticoloFlatMarketPlacePaged
    {
        public DTOArticoloFlatMarketPlacePaged()
        {
            dtoArticoloFlatMarketplaces = new List<DTOArticoloFlatMarketplace>();
        }
        public ICollection<DTOArticoloFlatMarketplace> dtoArticoloFlatMarketplaces { get; set; }

        public int TotalPages { get; set; }

        public DateTime DataOraCorrente { get; set; }
    }
}
