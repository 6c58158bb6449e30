/*
 * Plain record of a transaction type with a description, flags and a numeric coefficient.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabFidelity_TipoTransazione
    {
        public int ID { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// Nullable bools, so null is a third state besides true and false.
        /// </summary>
        public Nullable<bool> isSistema { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// Held as a double; nothing here limits it to particular values.
        /// </summary>
        public Nullable<double> FlagCoefficiente { get; set; }
        public Nullable<bool> isPrepagata { get; set; }
    }
}
