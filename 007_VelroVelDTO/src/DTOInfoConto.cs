/*
 * Closing details of a bill: document number, closing-form enum, total and tip as nullable
 * decimals, a timestamp, and an optional id for the tip payment.
 */
using System;
using System.ComponentModel.DataAnnotations;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO
{
    public class DTOInfoConto
    {
        public int IdConto { get; set; }
        public int NumeroDocumento { get; set; }
        public EnumFormaDiChiusuraConto IdFormaDiChiusuraConto { get; set; }
        public Decimal? TotaleImporto { get; set; }
        public Decimal? ImportoMancia { get; set; }
        public DateTime DataOra { get; set; }
        public int? IdPagamentoMancia { get; set; }
    }
}
