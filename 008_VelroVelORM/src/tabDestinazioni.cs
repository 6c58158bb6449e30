/*
 * Carries one record as settable auto-properties and does nothing with them; values pass in and
 * out unchanged, with no validation, trimming or length limit on the strings.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDestinazioni
    {
        public int idDestinazione { get; set; }
        public Nullable<int> idCliente { get; set; }
        public string RagioneSociale { get; set; }
        public string Indirizzo { get; set; }
        public string CAP { get; set; }
        public string Citta { get; set; }
        public string Provincia { get; set; }
        public string Stato { get; set; }
        /// <summary>
        /// Predefinita is a plain bool, so an unset instance reads false, while isFatturazione and
        /// WebSyncEnabled are nullable and start null; test those with == true, since null is
        /// neither true nor false.
        /// </summary>
        public bool Predefinita { get; set; }
        public string Locked { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<bool> isFatturazione { get; set; }
        public Nullable<int> coloreDestinazione { get; set; }
        public Nullable<int> idZona { get; set; }
        public string CodiceDestinazione { get; set; }
        public string PartitaIva { get; set; }
        public string Telefono { get; set; }
        public Nullable<bool> WebSyncEnabled { get; set; }
        public string WebUsername { get; set; }
        public string Coordinata { get; set; }
        public string Telefono2 { get; set; }
        public string Civico { get; set; }
        public string Interno { get; set; }
        public string Piano { get; set; }
        public string Scala { get; set; }
        /// <summary>
        /// IdCloud is a long?, unlike the int? keys above, so copying it into an int needs an
        /// explicit cast that can overflow.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
    }
}
