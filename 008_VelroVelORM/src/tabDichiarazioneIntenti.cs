/*
 * Plain record of a declaration tied to an optional customer, holding numbers and dates for both
 * the declaration and its registration.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabDichiarazioneIntenti
    {
        public int Id { get; set; }
        public Nullable<int> IdCliente { get; set; }
        public string Dichiarazione { get; set; }
        public Nullable<int> NumDichiarazione { get; set; }
        public Nullable<System.DateTime> DataDichiarazione { get; set; }
        public Nullable<int> NumRegistrazione { get; set; }
        public Nullable<System.DateTime> DataRegistrazione { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        /// <summary>
        /// IdCloud is a nullable long, wider than the int Id, so the two can't be swapped without a
        /// range check.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
    }
}
