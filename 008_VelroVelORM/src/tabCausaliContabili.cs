/*
 * Row holder with no logic: an int ID, a description, audit fields and a set of nullable flags and
 * ids.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabCausaliContabili
    {
        public int ID { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// Each Nullable&lt;bool&gt; flag here can be true, false or null, and C# does not treat
        /// null as false. Compare with == true or call GetValueOrDefault() before branching on one.
        /// </summary>
        public Nullable<bool> ClienteObbligatorio { get; set; }
        public Nullable<int> idRegistroContabile { get; set; }
        public Nullable<bool> DocumentoObbligatorio { get; set; }
        public Nullable<int> Relazione { get; set; }
        public Nullable<bool> isMostraScadenziario { get; set; }
        public Nullable<int> TipoScadenzaFornitore { get; set; }
        public Nullable<bool> BloccoImputazione { get; set; }
        public Nullable<bool> RichiediCliFor { get; set; }
        public Nullable<int> idTipoCausaleContabile { get; set; }
    }
}
