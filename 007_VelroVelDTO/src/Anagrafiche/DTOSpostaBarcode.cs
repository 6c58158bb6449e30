/*
 * Carries a request to move a barcode from its original product to a target product, along with
 * the target's three variant ids.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Anagrafiche
{
    public class DTOSpostaBarcode
    {
        [Required]
        public string Barcode { get; set; }
        [Required]
        public string BarcodeOriginale { get; set; }
        /// <summary>
        /// This id is not Required and defaults to 0, like the variant ids; Required on
        /// IdArticoloOriginale is always met because it is a non-nullable int.
        /// </summary>
        public int IdArticolo { get; set; }
        [Required]
        public int IdArticoloOriginale { get; set; }

        public int IdVariante1 { get; set; }
        public int IdVariante2 { get; set; }
        public int IdVariante3 { get; set; }
    }
}
