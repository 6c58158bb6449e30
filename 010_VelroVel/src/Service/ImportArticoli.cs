/*
 * Defines plain data shapes for importing purchase and sale price rows. Each import class carries
 * identifying fields marked Required for DataAnnotations validation, plus optional gross and
 * taxable prices, four discounts and VAT data. Each Key class repeats only the five identifying
 * fields of its import row.
 */
namespace VelroVel.Service
{
    /// <summary>
    /// A purchase price row is identified by supplier id, supplier article code and three variant
    /// ids, the same five fields that make up TabPrezziAcquistoKey.
    /// </summary>
    public class ImportPrezzoAcquisto
    {
        [System.ComponentModel.DataAnnotations.Required]
        public int IdFornitore { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string CodiceArticoloFornitore { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public int IdVariante1 { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public int IdVariante2 { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public int IdVariante3 { get; set; }
        /// <summary>
        /// Prices and discounts are nullable, so a row may omit any of them; nothing here derives
        /// one price from another.
        /// </summary>
        public double? PrezzoAcquistoLordo { get; set; }
        public double? PrezzoAcquistoImponibile { get; set; }
        public double? Sconto1 { get; set; }
        public double? Sconto2 { get; set; }
        public double? Sconto3 { get; set; }
        public double? Sconto4 { get; set; }
        /// <summary>
        /// CodiceIva has no Required attribute in the purchase row, while AliquotaIva does.
        /// </summary>
        public string CodiceIva { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public decimal? AliquotaIva { get; set; }
    }
    public class TabPrezziAcquistoKey
    {
        public int IdFornitore { get; set; }
        public string CodiceArticoloFornitore { get; set; }
        public int IdVariante1 { get; set; }
        public int IdVariante2 { get; set; }
        public int IdVariante3 { get; set; }
    }
    /// <summary>
    /// A sale price row is identified by price list id, article id and three variant ids, matching
    /// TabPrezziVenditaKey.
    /// </summary>
    public class ImportPrezzoVendita
    {
        [System.ComponentModel.DataAnnotations.Required]
        public int IdListino { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public int IdArticolo { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public int IdVariante1 { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public int IdVariante2 { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public int IdVariante3 { get; set; }
        public double? PrezzoVenditaLordo { get; set; }
        public double? PrezzoVenditaImponibile { get; set; }
        public double? Sconto1 { get; set; }
        public double? Sconto2 { get; set; }
        public double? Sconto3 { get; set; }
        public double? Sconto4 { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public string CodiveIva { get; set; }
        /// <summary>
        /// AliquotaIva is a double here but a decimal in ImportPrezzoAcquisto.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public double? AliquotaIva { get; set; }
    }
    public class TabPrezziVenditaKey
    {
        public int IdListino { get; set; }
        public int IdArticolo { get; set; }
        public int IdVariante1 { get; set; }
        public int IdVariante2 { get; set; }
        public int IdVariante3 { get; set; }
    }
}
