/*
 * Carries one warehouse record: name, code, lock text, display order, an optional customer link,
 * three destination price-list ids and a layout id each paired with a timestamp, a group id and
 * two optional related warehouse ids.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOMagazzino
    {
        public Int32 Id { get; set; }
        /// <summary>
        /// StringLength accepts 1 to 50 characters and is checked only when DataAnnotations
        /// validation runs; in the message {0} becomes the field name and {1} the limit 50, and the
        /// same rule repeats on the next three strings.
        /// </summary>
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Magazzino { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }
        public DateTime? DataAgg { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Codice { get; set; }
        public Int32? OrdineVisualizzazione { get; set; }

        /// <see cref="DTOCliente.Id"/>
        /// <summary>
        ///  foreign key references to = A_Clienti.Id
        /// </summary>   
        public Int32? Idcliente { get; set; }
        public decimal? EspostoContoVendita { get; set; }
        public bool IsMagazzinoPrincipale { get; set; }
        /// <see cref="DTOListino.Id"/>
        public int? EP_IdListino_DestPrezzi1 { get; set; }
        /// <see cref="DTOListino.Id"/>
        public int? EP_IdListino_DestPrezzi2 { get; set; }
        /// <see cref="DTOListino.Id"/>
        public int? EP_IdListino_DestPrezzi3 { get; set; }
        public DateTime? EP_DataOraUltimoRibaltamentoPrezzi { get; set; }
        /// <see cref="DTOLayout.Id"/>
        public int? EP_IdLayout { get; set; }
        public DateTime? EP_DataOraUltimoRibaltamentoLayout { get; set; }
        /// <see cref="DTOGruppiMagazzino.Id"/>
        public Int32 IdGruppo { get; set; }
        public int? idMagazzinoViaggiante { get; set; }
        public int? idMagazzinoStockaggio { get; set; }

    }
}
