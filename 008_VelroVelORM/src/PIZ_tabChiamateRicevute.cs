/*
 * Record of a received call: time, optional client id, phone string, a nullable Processed flag and
 * a user name.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class PIZ_tabChiamateRicevute
    {
        public int id { get; set; }
        public Nullable<System.DateTime> Ora { get; set; }
        public Nullable<int> idCliente { get; set; }
        public string telefono { get; set; }
        /// <summary>
        /// Nullable, so null and false are different states to a reader.
        /// </summary>
        public Nullable<bool> Processed { get; set; }
        public string Utente { get; set; }
    }
}
