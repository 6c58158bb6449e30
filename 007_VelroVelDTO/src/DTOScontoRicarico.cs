/*
 * Describes one pricing rule as a flat set of optional filters (customer, department, category,
 * producer, article, list, supplier, customer category and sector), amounts, four discount values,
 * a validity window and season fields. There is no logic, so all nullable fields start null.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Anagrafiche;
using System;

namespace VelroVel.DTO
{
    public class DTOScontoRicarico
    {
        public int Id { get; set; }

        public int? IdCliente { get; set; }

        public int? IdReparto { get; set; }

        public int? IdSottoReparto { get; set; }

        public int? IdCategoria { get; set; }

        public int? IdSottoCategoria { get; set; }

        public int? IdProduttore { get; set; }

        public int? IdArticolo { get; set; }

        /// <summary>
        /// Filters and amounts are nullable, so an unset criterion reads as null rather than being
        /// confused with an explicit 0.
        /// </summary>
        public double? Quantita { get; set; }

        public int? IdListino { get; set; }

        public int? IdFornitore { get; set; }

        public int? IdCli_Categoria { get; set; }

        public int? IdCli_Settore { get; set; }

        public double? Imponibile { get; set; }

        public double? Importo { get; set; }

        public double? Sconto1 { get; set; }

        public double? Sconto2 { get; set; }

        public double? Sconto3 { get; set; }

        public double? Sconto4 { get; set; }

        public int? IdScontoListini { get; set; }

        /// <summary>
        /// StringLength here accepts 1 or 2 characters: "A" and "AB" pass, while "" and "ABC" fail.
        /// Null passes because StringLength skips null. In the message, {0} and {1} become the
        /// property name and 2.
        /// </summary>
        [StringLength(2, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipoRegola { get; set; }

        public DateTime? DataAgg { get; set; }

        [StringLength(255)]
        public string UtenteUltimoAccesso { get; set; }

        public DateTime? DataInizio { get; set; }

        public DateTime? DataFine { get; set; }

        public bool? IsAttiva { get; set; }

        public bool? MoveImportoToImponibile { get; set; }

        public double? QuantitaMassima { get; set; }

        public bool? IsClienteFidelity { get; set; }

        /// <summary>
        /// The same 1-to-100 character rule applies to both season fields.
        /// </summary>
        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Stagione_Anno { get; set; }

        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Stagione_Periodicita { get; set; }

        public int? idCliente { get; set; }

    }
}
