/*
 * Carries one row of a DTOMovimentoMagazzino: links to the header and to other rows, product data,
 * prices, discounts, cost and margin figures, and quantities. Amounts are doubles, while Quantita,
 * Quantita2 and QuantitaValidata are nullable decimals, and C# needs an explicit cast to convert
 * between decimal and double. The StringLength limits act only when a DataAnnotations validator
 * runs.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOMovimentoMagazzinoDettaglio
    {
        /// <summary>
        /// Key marks Id as this row's primary key; IdDTOMovimentoMagazzino is a plain nullable int,
        /// and nothing here ties it to the header's Id.
        /// </summary>
        [Key]
        public int Id { get; set; }

        public int? IdPrecedente { get; set; }
        public int? IdDTOMovimentoMagazzino { get; set; }
        public int? IdMagazzino { get; set; }

        public int? NumeroOrdine { get; set; }

        public int? RigaOrdine { get; set; }

        /// <summary>
        /// Barcode allows at most 30 characters here, while DTOOrdineClienteDettaglioPicking
        /// accepts up to 255, so a barcode that passes there can fail validation on this row.
        /// </summary>
        [StringLength(30, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Barcode { get; set; }

        public DTOProdotto DTOProdotto { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM { get; set; }

        /// <summary>
        /// Prices, totals and discounts are stored as given; no property derives Totale,
        /// ImportoSconto or TotaleNettoSconto from the others.
        /// </summary>
        public double? PrezzoVendita { get; set; }
        public double? PrezzoVenditaNettoIva { get; set; }
        public double? Totale { get; set; }
        public double? AliquotaIva { get; set; }
        public double? Sconto1 { get; set; }
        public double? Sconto2 { get; set; }
        public double? Sconto3 { get; set; }
        public double? Sconto4 { get; set; }
        public double? ImportoSconto { get; set; }
        public double? TotaleNettoSconto { get; set; }
        public double? Iva { get; set; }
        public double? Imponibile { get; set; }

        /// <summary>
        /// DataCreaz and OraCreaz are separate nullable values, and nothing here combines them.
        /// </summary>
        public DateTime? DataCreaz { get; set; }

        public DateTime? OraCreaz { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Note { get; set; }

        public int? IdDettaglioPrimario { get; set; }
        public int? IdDettaglioSecondario { get; set; }
        public int? IdDettaglioFattura { get; set; }
        public int? IdArticolo { get; set; }
        public int? Riga { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIva { get; set; }

        /// <summary>
        /// No ErrorMessage is set, so a NumeroScontrino longer than 10 characters gets the
        /// framework's default message.
        /// </summary>
        [StringLength(10)]
        public string NumeroScontrino { get; set; }

        public DateTime? DataScontrino { get; set; }

        public int? IdDettaglioRiferimento { get; set; }

        /// <summary>
        /// UM2 allows 8 characters, while UM allows 50.
        /// </summary>
        [StringLength(8, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM2 { get; set; }

        public DateTime? DataAgg { get; set; }
        public int? IdReparto { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Annotazioni { get; set; }

        public double? ProvvigionePercentuale { get; set; }
        public double? ProvvigioneImporto { get; set; }

        public bool? IsVuoto { get; set; }
        public int? IdRifDettaglioVuoto { get; set; }

        /// <summary>
        /// The Costo fields are an independent set of stored values; no property here computes the
        /// margin fields from them.
        /// </summary>
        public double? CostoTotale { get; set; }
        public int? IdMultiRow { get; set; }
        public double? CostoImponibile { get; set; }
        public double? CostoImporto { get; set; }

        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CostoCodiceIva { get; set; }

        public double? CostoSconto1 { get; set; }
        public double? CostoSconto2 { get; set; }
        public double? CostoSconto3 { get; set; }
        public double? CostoSconto4 { get; set; }
        public double? CostoTotaleImponibile { get; set; }
        public double? CostoTotaleIva { get; set; }
        public double? CostoTotaleImporto { get; set; }
        public double? MarginalitaEuro { get; set; }
        public double? MarginalitaPercen { get; set; }
        public double? Volume { get; set; }
        public double? Peso { get; set; }
        public double? ImponibileSpesaExtra { get; set; }
        /// <summary>
        /// QuantitaConSegno is a non-nullable double, so an unset value reads as 0 rather than
        /// null; the same holds for PrezzoValorizzazione.
        /// </summary>
        public double QuantitaConSegno { get; set; }
        public DateTime? DataDocumento { get; set; }

        /// <summary>
        /// Limited to one character: null and an empty string pass, while two characters fail.
        /// </summary>
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipoMovimento { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneEstesa { get; set; }

        public double PrezzoValorizzazione { get; set; }

        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ValutaValorizzazione { get; set; }
        /// <summary>
        /// QuantitaFatturata is double?, unlike the decimal? quantities below.
        /// </summary>
        public double? QuantitaFatturata { get; set; }
        public int? IdDettaglioScontrino { get; set; }
        public decimal? Quantita { get; set; }
        public decimal? Quantita2 { get; set; }
        public decimal? QuantitaValidata { get; set; }
        /// <summary>
        /// ScontiPersonalizzati has no length attribute, so validation sets no limit on it.
        /// </summary>
        public string ScontiPersonalizzati { get; set; }
    }
}
