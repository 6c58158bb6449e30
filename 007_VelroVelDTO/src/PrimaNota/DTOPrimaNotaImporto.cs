/*
 * One VAT breakdown line of a journal entry: taxable amount, VAT code and rate, tax, total, and
 * deductible versus non-deductible VAT, with nothing computed here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.PrimaNota
{
    public class DTOPrimaNotaImporto
    {
        public int Id { get; set; }
        public Nullable<int> IdPrimaNota { get; set; }
        /// <summary>
        /// All amounts are nullable doubles, so sums over them need null handling and carry binary
        /// floating-point rounding.
        /// </summary>
        public Nullable<double> Imponibile { get; set; }
        /// <summary>
        /// CodiceIva allows up to 100 characters, enforced only when the object is validated.
        /// </summary>
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIva { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public Nullable<double> Iva { get; set; }
        public Nullable<double> Importo { get; set; }
        public Nullable<double> IvaIndetraibile { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<double> ImportoIvaDetraibile { get; set; }
        public Nullable<double> ImportoIvaIndetraibile { get; set; }
    }
}
