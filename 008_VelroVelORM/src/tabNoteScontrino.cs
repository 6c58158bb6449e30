/*
 * Holds one tabNoteScontrino row: a Descrizione linked to idTestataScontrino and idPromoAttivata,
 * with priority and idChiaveUnionePromo ints.
 */
using System;

namespace VelroVel.ORM
{
    public class tabNoteScontrino
    {
        public int ID { get; set; }
        /// <summary>
        /// All id and priority fields are non-nullable ints, so unset values read as 0 rather than
        /// null.
        /// </summary>
        public int idPromoAttivata { get; set; }
        public int idTestataScontrino { get; set; }
        public int idPriorita { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public int idPrioritaInserimento { get; set; }
        public int idChiaveUnionePromo { get; set; }
    }
}
