/*
 * Marketplace order: number and date, customer, delivery and billing addresses, payment type,
 * VAT-inclusive contrassegno and transport charges each with its VAT rate, a total discount with
 * its rate, a status id, and the order lines. The constructor creates an empty line list, so a new
 * order can take lines at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOOrdineClienteMarketplace
    {
        public DTOOrdineClienteMarketplace() {
            DTOOrdineClienteDettagliMarketplace = new List<DTOOrdineClienteDettaglioMarketplace>();
        }
        /// <summary>
        /// AssociationId is a non-nullable long, so an unset one reads 0.
        /// </summary>
        public long AssociationId { get; set; }
        public int? NumeroOrdineMarketplace { get; set; }
        public string DescrizioneConsegna { get; set; }
        public DateTime? DataOrdineMarketplace { get; set; }
        public DTOCliente Cliente { get; set; }
        public DTODestinazione IndirizzoConsegna { get; set; }
        public DTODestinazione IndirizzoFatturazione { get; set; }
        public string CodiceTipoPagamento { get; set; }
        public string DescrizioneTipoPagamento { get; set; }
        public double? SpeseContrassegnoConIva { get; set; }
        public double? AliquotaIvaContrassegno { get; set; }
        public double? SpeseTrasportoConIva { get; set; }
        public double? AliquotaIvaTrasporto { get; set; }
        public double? ScontoSulTotale { get; set; }
        public double? AliquotaIvaScontoSulTotale { get; set; }
        public int? IdStatoOrdine { get; set; }

        public ICollection<DTOOrdineClienteDettaglioMarketplace> DTOOrdineClienteDettagliMarketplace { get; set; }
    }
}
