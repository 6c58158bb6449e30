/*
 * Carries three int ids, an area id and audit values, plus references to a tabCasse and a
 * tabMagazzini instance. Nothing here keeps idCassa or idMagazzino equal to the ids of the
 * referenced objects.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabAccessoGruppiUtenti
    {
        public int idMagazzino { get; set; }
        public int idCassa { get; set; }
        public int idGruppo { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public int idAreaCompetenza { get; set; }
    
        public virtual tabCasse tabCasse { get; set; }
        public virtual tabMagazzini tabMagazzini { get; set; }
    }
}
