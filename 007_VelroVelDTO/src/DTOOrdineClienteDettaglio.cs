/*
 * Carries one row of a customer order, linked to its header by IdDTOOrdineCliente and identified
 * within it by IdRiga. Besides product, price, tax, cost and quantity fields, it holds a nested
 * DTOProdotto, an optional DTOUbicazione list and a collection of picking entries that the
 * constructor starts empty. There is no logic beyond defaults, and the length rules apply only
 * when DataAnnotations validation is run.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOOrdineClienteDettaglio
    {
        /// <summary>
        /// The factor starts at 1 instead of the decimal default 0, so a new row holds a neutral
        /// value: 5 multiplied by it stays 5, not 0.
        /// </summary>
        public decimal CoefficenteUM1UM2 { get; set; } = decimal.One;

        /// <summary>
        /// Only the picking collection is created here, and DTOUbicazioni stays null until it is
        /// assigned.
        /// </summary>
        public DTOOrdineClienteDettaglio()
        {
            DTOOrdineClienteDettagliPicking = new List<DTOOrdineClienteDettaglioPicking>();
        }

        /// <summary>
        /// Two properties carry [Key], and their Column Order puts the order id (0) before the row
        /// id (1) in the composite key.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int IdDTOOrdineCliente { get; set; }
        [Key]
        [Column(Order = 1)]
        public int IdRiga { get; set; }
        [StringLength(30, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Barcode { get; set; }
        public int? IdArticolo { get; set; }
        /// <summary>
        /// This is a plain decimal, so it reads 0 when unset, whereas Quantita and Quantita2 below
        /// are nullable and read null.
        /// </summary>
        public decimal QtaPicking { get; set; }
        public DTOProdotto DtoProdotto { get; set; }

        /// <summary>
        /// No initializer is set, so code that loops over this list must handle null.
        /// </summary>
        public List<DTOUbicazione> DTOUbicazioni { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneArticolo { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM { get; set; }
        public double? PrezzoNettoIva { get; set; }
        public double? Prezzo { get; set; }
        public double? AliquotaIva { get; set; }
        public double? Sconto1 { get; set; }
        public double? Sconto2 { get; set; }
        public double? Sconto3 { get; set; }
        public double? Sconto4 { get; set; }
        public double? PrezzoUnitario { get; set; }
        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DettaglioNota { get; set; }
        /// <summary>
        /// Because MinimumLength is 1, an empty string fails and a one-character value passes, but
        /// null is still accepted since StringLength skips null. The message only reports the
        /// maximum, "Evasa -&gt; Lunghezza massima 1".
        /// </summary>
        [StringLength(1, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Evasa { get; set; }
        /// <summary>
        /// As a plain decimal, this field starts at 0 rather than null.
        /// </summary>
        public decimal Consegnato { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? OraCreaz { get; set; }
        public DateTime? DataArrivo { get; set; }
        public int? Riga { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIva { get; set; }
        [StringLength(8, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM2 { get; set; }
        public DateTime? DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Annotazioni { get; set; }
        public int? IdMultiRow { get; set; }
        public double? TotaleNettoSconto { get; set; }
        public double? Imponibile { get; set; }
        public double? Iva { get; set; }
        public double? Volume { get; set; }
        public double? Peso { get; set; }
        public decimal? CostoImponibile { get; set; }
        public decimal? CostoImporto { get; set; }
        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CostoCodiceIva { get; set; }
        public decimal? CostoSconto1 { get; set; }
        public decimal? CostoSconto2 { get; set; }
        public decimal? CostoSconto3 { get; set; }
        public decimal? CostoSconto4 { get; set; }
        public decimal? CostoTotaleImponibile { get; set; }
        public decimal? CostoTotaleIva { get; set; }
        public decimal? CostoTotaleImporto { get; set; }
        public decimal? MarginalitaEuro { get; set; }
        public decimal? MarginalitaPercen { get; set; }
        public decimal? Quantita { get; set; }
        public decimal? Quantita2 { get; set; }
        /// <summary>
        /// Both flags are plain bools that default to false, so a new row counts as neither
        /// descriptive nor coming from the app unless they are set.
        /// </summary>
        public bool IsRigaDescrittiva { get; set; }
        public bool IsRigaDaApp { get; set; }
        public int? IdRigaPadre { get; set; }
        public ICollection<DTOOrdineClienteDettaglioPicking> DTOOrdineClienteDettagliPicking { get; set; }
    }
}
