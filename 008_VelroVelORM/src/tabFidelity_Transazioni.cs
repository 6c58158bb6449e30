/*
 * Holds one loyalty transaction, linking optional store, till, card, customer, type, article and
 * voucher ids to an amount and point figures. The point totals and closing fields are set from
 * outside, because the class has no logic.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabFidelity_Transazioni
    {
        public int ID { get; set; }
        public Nullable<int> idMagazzino { get; set; }
        public Nullable<int> idCassa { get; set; }
        public Nullable<int> idTessera { get; set; }
        public Nullable<int> idCliente { get; set; }
        public Nullable<int> idTipoTransazione { get; set; }
        public Nullable<System.DateTime> DataTransazione { get; set; }
        public Nullable<double> ImportoTransazione { get; set; }
        /// <summary>
        /// Punti_* are this transaction's points, and ProgressivoPunti_* are stored running values;
        /// nothing here adds one to the other, so a caller that changes points must update the
        /// running values itself.
        /// </summary>
        public Nullable<double> Punti_Conteggio { get; set; }
        public Nullable<double> Punti_Valore { get; set; }
        public Nullable<double> ProgressivoPunti_Conteggio { get; set; }
        public Nullable<double> ProgressivoPunti_Valore { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public string Descrizione { get; set; }
        public string tipoDocumento { get; set; }
        /// <summary>
        /// Nullable bool, so null is distinct from false.
        /// </summary>
        public Nullable<bool> isElaborato { get; set; }
        public Nullable<int> idBuono { get; set; }
        public Nullable<int> NumeroScontrino { get; set; }
        public Nullable<System.DateTime> DataScontrino { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        /// <summary>
        /// Both links are nullable ints, so an unset link is null rather than 0.
        /// </summary>
        public Nullable<int> idTestataDocumentoEmesso { get; set; }
        public Nullable<System.DateTime> DataChiusura { get; set; }
        public Nullable<int> idTestataChiusura { get; set; }
    }
}
