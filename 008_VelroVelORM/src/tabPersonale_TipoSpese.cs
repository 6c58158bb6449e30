/*
 * Maps an expense type with a description, a nullable isSistema flag, creation and update stamps
 * and the last user.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPersonale_TipoSpese
    /// </summary>
    public partial class tabPersonale_TipoSpese
    {
        public int id { get; set; }
        public string Descrizione { get; set; }
        public Nullable<bool> isSistema { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
