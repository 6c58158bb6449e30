/*
 * Detail request validated by DataAnnotations. [Required] rejects null on the int? ids and null or
 * blank strings. On non-nullable IdTestataFattura, IdTestataMovimentoMagazzino and Quantita it
 * always passes, even at zero, and Riga defaults to 0.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOEvasioneOrdineClienteFatturaDettaglio 
    {
        [Required]
        public int IdTestataFattura { get; set; }
        [Required]
        public int IdTestataMovimentoMagazzino { get; set; }
        [Required]
        public string Barcode { get; set; }
        [Required]
        public decimal Quantita { get; set; }
        [Required]
        public string Um { get; set; }
        [Required]
        public int? IdCliente { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        [Required]
        public int? IdMagazzino { get; set; }
        [Required]
        public int? IdCausale { get; set; }
        public int Riga { get; set; }

    }
}
