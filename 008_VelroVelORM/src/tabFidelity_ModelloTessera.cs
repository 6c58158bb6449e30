/*
 * Holds one tabFidelity_ModelloTessera row: an idTipoTessera, a Descrizione and mode flags. It
 * also holds validity settings (idTipoValidita, GiorniValidita, and a start and end date), an
 * isPredefinito flag and a sconto.
 */
using System;

namespace VelroVel.ORM
{
    public class tabFidelity_ModelloTessera
    {
        public int ID { get; set; }
        public Nullable<int> idTipoTessera { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// isModoPunti, isModoImporto and isModoPrepagata are independent bool? values. Nothing
        /// here stops more than one being true, or all of them being null.
        /// </summary>
        public Nullable<bool> isModoPunti { get; set; }
        public Nullable<bool> isModoImporto { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> idTipoValidita { get; set; }
        public Nullable<int> GiorniValidita { get; set; }
        public Nullable<System.DateTime> DataInizioValidita { get; set; }
        public Nullable<System.DateTime> DataFineValidita { get; set; }
        public Nullable<bool> isPredefinito { get; set; }
        public Nullable<bool> isModoPrepagata { get; set; }
        public Nullable<double> sconto { get; set; }
    }
}
