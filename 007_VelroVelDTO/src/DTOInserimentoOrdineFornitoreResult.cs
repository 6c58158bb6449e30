/*
 * Returns a created supplier order's id, number and reference with quantity, taxable, total and
 * VAT sums, all nullable so any can be left unset.
 */
namespace VelroVel.DTO {
    using static VelroVel.DTO.EnumeratoriDTO;
    using System.ComponentModel.DataAnnotations;

    public class DTOInserimentoOrdineFornitoreResult
    {
        public int? IdOrdine { get; set; }
    public int? NumeroOrdine { get; set; }
    public string RifOrdine { get; set; }
    public double? TotaleQuantita { get; set; }
    public double? TotaleImponibile { get; set; }
    public double? TotaleImporto { get; set; }
    public double? TotaleIva { get; set; }
    }
    }
