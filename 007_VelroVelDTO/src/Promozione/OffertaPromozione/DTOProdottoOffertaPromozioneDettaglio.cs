/*
 * Identifies one product in a promotional offer by offer header, article, barcode and three
 * variant ids, with an optional expiry date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Promozione.OffertaPromozione
{
    public class DTOProdottoOffertaPromozioneDettaglio
    {

        public Int32 idTestataOffertaPromozione { get;set;}

        public Int32 IdArticolo { get; set; }

        public  String Barcode { get; set; }

        /// <summary>
        /// Variant ids are non-nullable, so an unset variant reads as zero.
        /// </summary>
        public Int32 IdVariante1 { get; set; }

        public Int32 IdVariante2 { get; set; }

        public Int32 IdVariante3 { get; set; }

        public DateTime? DataScadenza { get; set; }




    }
}
