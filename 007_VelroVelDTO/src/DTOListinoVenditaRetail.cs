/*
 * Describes one retail sale price list: identity, description, notes, validity dates, default and
 * web flags, currency, type and a sync value.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOListinoVenditaRetail
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public string Note { get; set; }
        public bool IsPredefinito { get; set; }
        /// <summary>
        /// Both validity bounds are nullable, and the class does not check their order.
        /// </summary>
        public DateTime? DataInizioVal { get; set; }
        public DateTime? DataFineVal { get; set; }
        public bool IsWeb { get; set; }
        public bool IsWebDefault { get; set; }
        public string Valuta { get; set; }
        public string TipoListino { get; set; }
        public int? PrezzoDaSincronizzare { get; set; }
    }
}
