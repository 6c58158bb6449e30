/*
 * Gathers what a customer has on account: receipts on credit with their balance, and a prepaid
 * card with its movements. The constructor creates both lists empty and leaves the card null.
 * DTOCreditoClienteItem describes one credit document: its type, book, number, date and amount.
 */
namespace VelroVel.DTO
{
    using VelroVel.DTO;
    using System;
    using System.Collections.Generic;

    public class DTOCreditoCliente
    {
        public DTOCreditoCliente()  
        {
            ScontriniACredito = new List<DTOCreditoClienteItem>();
            MovimentiPrepagata = new List<DTOTransazioneTessera>();
        }

        public int IdCliente { get; set; }
        public List<DTOCreditoClienteItem> ScontriniACredito { get; set; }
        /// <summary>
        /// The balance is stored as its own value and is not computed from ScontriniACredito, so
        /// whoever fills one must keep it in line with the other.
        /// </summary>
        public decimal SaldoScontriniACredito { get; set; }

        public DTOTessera TesseraPrepagata { get; set; }
        public List<DTOTransazioneTessera> MovimentiPrepagata { get; set; }

    }

    public class DTOCreditoClienteItem
    {
        public DTOCreditoClienteItem() { 
        }
        public string TipoDocumento { get; set; }
        public string Bollettario { get; set; }
        public string NumeroDocumento { get; set; }
        public DateTime DataDocumento { get; set; }
        public decimal Importo { get; set; }
    }
}
