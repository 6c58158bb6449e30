/*
 * Describes one barcode mapped to an article, three variant ids and an optional expiry date and
 * lot. It also carries conversion data, a linked DTOProdotto and a collection of DTOGiacenza
 * entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOBarcode
    {
        /// <summary>
        /// Starts DTOGiacenze as an empty list, so callers can add entries without a null check
        /// unless they later assign null.
        /// </summary>
        public DTOBarcode()
        {
            DTOGiacenze = new List<DTOGiacenza>();
        }

        /// <summary>
        /// Fails DataAnnotations validation on null, empty or whitespace-only values.
        /// </summary>
        [Required]
        public string Barcode { get; set; }
        public int IdArticolo { get; set; }

        public DateTime? DataScadenza { get; set; }
        public int IdVariante1 { get; set; }
        public int IdVariante2 { get; set; }
        public int IdVariante3 { get; set; }

        public DTOProdotto DTOProdotto { get; set; }
        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
        public bool IsNumSeriale { get; set; }
        public int? IdLotto { get; set; }
        public string BarcodeConversione { get; set; }
        public double? QtaConversione { get; set; }
        
        public bool? NonVisibile { get; set; }
        public ICollection<DTOGiacenza> DTOGiacenze { get; set; }
    }
}
