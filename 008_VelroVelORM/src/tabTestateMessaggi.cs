/*
 * Holds one tabTestateMessaggi record as plain get/set properties with no logic of its own.
 * Nullable fields start as null, while idMessaggio starts at 0 and IsErroreInvio at false until
 * they are assigned.
 */
using System;

namespace VelroVel.ORM
{
    public class tabTestateMessaggi
    {
        public int idMessaggio { get; set; }
        public Nullable<int> idDestinatario { get; set; }
        public Nullable<int> tipoDocumento { get; set; }
        public Nullable<int> idReferente { get; set; }
        public Nullable<int> IDPersonale { get; set; }
        public Nullable<int> NPag { get; set; }
        public string Priorita { get; set; }
        /// <summary>
        /// Date and time are separate nullable properties, so one may be set while the other is
        /// null.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataSped { get; set; }
        public Nullable<System.DateTime> OraSped { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string NumeroCellulare { get; set; }
        public bool IsErroreInvio { get; set; }
    }
}
