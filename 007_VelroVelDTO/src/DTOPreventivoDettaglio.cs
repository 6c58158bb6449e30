/*
 * Holds one line of a quote under a header identified by IdTestata. Each line carries its item,
 * quantities, sale prices, up to four discounts, VAT, and cost and margin figures. The two key
 * properties form a composite key. The StringLength attributes let validation reject over-long
 * text and build messages from the property name and limit. Sale values are nullable doubles and
 * cost and margin values are nullable decimals, so code that moves figures between the two groups
 * must convert them explicitly.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.DTO
{
    
    public class DTOPreventivoDettaglio
    {
        /// <summary>
        /// IdTestata and IdDettaglio together make the key, and Column Order puts them in it as 0
        /// then 1, so both must be set to tell two lines apart.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int IdTestata { get; set; }

        [Key]
        [Column(Order = 1)]
        public int IdDettaglio { get; set; }

        /// <summary>
        /// MinimumLength 0 accepts an empty string, and StringLength lets null pass, so only text
        /// longer than 30 fails; the message fills {0} with the member name and {1} with 30.
        /// </summary>
        [StringLength(30, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Barcode { get; set; }
        public Nullable<int> IdArticolo { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        public Nullable<double> Quantita { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM { get; set; }
        public Nullable<double> PrezzoVenditaNettoIva { get; set; }
        public Nullable<double> PrezzoVendita { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<double> ImponibileNettoSconti { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Note { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<int> Riga { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIva { get; set; }
        public Nullable<double> TotaleNettoSconto { get; set; }
        public Nullable<double> Imponibile { get; set; }
        public Nullable<double> Iva { get; set; }

        /// <summary>
        /// UM2 and Quantita2 give a second unit and quantity, and UM2 allows only 8 characters
        /// where UM allows 50.
        /// </summary>
        [StringLength(8, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM2 { get; set; }
        public Nullable<double> Quantita2 { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Annotazioni { get; set; }

        public Nullable<int> IdMultiRow { get; set; }
        public Nullable<int> Accettazione { get; set; }
        public Nullable<int> IdOrdine { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string OrdineRiferimento { get; set; }

        public Nullable<double> Volume { get; set; }
        public Nullable<double> Peso { get; set; }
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
        /// <summary>
        /// MarginalitaEuro and MarginalitaPercen are stored values; nothing in this class keeps
        /// them in step with the cost and price fields.
        /// </summary>
        public decimal? MarginalitaEuro { get; set; }
        public decimal? MarginalitaPercen { get; set; }

    }
}
