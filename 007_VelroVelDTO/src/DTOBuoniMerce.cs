/*
 * Single gift voucher: amount, issue, validity and return dates, the receipt it was bought on, and
 * the remaining balance, all nullable except IdBuono.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace VelroVel.DTO
{
    public class DTOBuoniMerce
    {
        public DTOBuoniMerce()
        {

        }

        public int IdBuono { get; set; }
        public double? Importo { get; set; }
        public DateTime? DataEmissione { get; set; }
        public DateTime? DataValidita { get; set; }
        public DateTime? DataRientro { get; set; }
        public int? IdTestataScontrino { get; set; }
        public int? IdCliente { get; set; }
        public double? ImportoVendutoScontrino { get; set; }
        public double? ImponibileVendutoScontrino { get; set; }
        public double? ImportoResiduo { get; set; }
        public int? IdTipoBuono { get; set; }
        public int? idCassaScontrinoAcquisto { get; set; }
        public int? idMagazzinoScontrinoAcquisto { get; set; }
        public int? NumeroScontrinoAcquisto { get; set; }
        public DateTime? DataScontrinoAcquisto { get; set; }
        /// <summary>
        /// StringLength fills {0} with the property name and {1} with the maximum, here 255;
        /// MinimumLength 0 lets an empty string pass, and null is not length-checked.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string MotivazioneImportoSottoSoglia { get; set; }
        public DateTime? DataInizioValidita { get; set; }
        /// <summary>
        /// Barcode is capped at 30 characters, with empty allowed.
        /// </summary>
        [StringLength(30, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String Barcode { get; set; }
        /// <summary>
        /// The percentage flag and its value are both nullable and are not tied to each other here.
        /// </summary>
        public Boolean? IsBuonoPercentuale { get; set; }
        public decimal? Percentuale { get; set; }
        public int? ExtCouponId { get; set; }
    }
}
