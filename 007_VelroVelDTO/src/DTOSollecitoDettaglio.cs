/*
 * One reminder detail row linking a header and a payment due entry, with the signalled amount and
 * payment data.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOSollecitoDettaglio
    {
        public int ID { get; set; }
        public int IDTestata { get; set; }
        public int IDScadenzePagamenti { get; set; }
        /// <summary>
        /// Amounts are non-nullable decimals, so an unset amount reads as 0 rather than null,
        /// unlike Datapagamento.
        /// </summary>
        public Decimal ImportoSegnalato { get; set; }

        public int IdPagamento { get; set; }
        public DateTime? Datapagamento { get; set; }
        public Decimal ImportoPagamento { get; set; }

        public Boolean SaldatoPagamento { get; set; }
        public string Rifpagamento { get; set; }

        public int? RifRiba { get; set; }
        public decimal ImportoPagato { get; set; }

        public int idTipologiaPagamento { get; set; }
    }

}
