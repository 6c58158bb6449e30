/*
 * Plain record of one movement against a customer deposit, with a required parent id and operation
 * type and a nullable amount.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabDettaglioAccontiClienti
    {
        public int id { get; set; }
        public int idtabAccontiClienti { get; set; }
        /// <summary>
        /// Non-nullable int, so an instance not explicitly set carries 0.
        /// </summary>
        public int TipoOperazione { get; set; }
        public Nullable<int> TipoDocumento { get; set; }
        public Nullable<int> IdDettaglioDocumento { get; set; }
        public Nullable<double> ImportoMovimentoAcconto { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
