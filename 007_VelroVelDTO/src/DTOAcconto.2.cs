/*
 * Carries an acconto record as plain settable properties with no logic: its Id and Descrizione, a
 * client id, two invoice-detail ids, a double amount, a VAT code and decimal rate, a creation date
 * and a destination id.
 */
using VelroVel.ORM.Interfaces;
using System;

namespace VelroVel.DTO
{
    public class DTOAcconto
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public int idCliente { get; set; }
        public int idDettaglioFattura { get; set; }
        public int idDettaglioFatturaStorno { get; set; }
        public double ImportoAcconto { get; set; }
        public string CodiceIva { get; set; }
        public decimal AliquotaIva { get; set; }
        public DateTime DataCreazione { get; set; }
        public int idDestinazione { get; set; }
    }
}
