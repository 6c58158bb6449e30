/*
 * Wraps one page of flat marketplace article rows with the total page count and a timestamp.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOArticoloFlatMarketPlacePaged
    {
        /// <summary>
        /// Creates an empty list so a new page never holds a null collection.
        /// </summary>
        public DTOArticoloFlatMarketPlacePaged()
        {
            dtoArticoloFlatMarketplaces = new List<DTOArticoloFlatMarketplace>();
        }

        public ICollection<DTOArticoloFlatMarketplace> dtoArticoloFlatMarketplaces { get; set; }
        public int TotalPages { get; set; }

        public DateTime DataOraCorrente { get; set; }
    }
}
