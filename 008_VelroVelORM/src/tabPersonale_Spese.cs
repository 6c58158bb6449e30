/*
 * Maps one expense entry for a staff member on a given date, with its type id, description and
 * cost.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPersonale_Spese
    /// </summary>
    public partial class tabPersonale_Spese
    {
        public int id { get; set; }
        public Nullable<int> idPersonale { get; set; }
        public Nullable<System.DateTime> DataPresenza { get; set; }
        public Nullable<int> idTipoSpesa { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// CostoSpesa is a nullable double, so an entry can exist with no cost recorded.
        /// </summary>
        public Nullable<double> CostoSpesa { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
