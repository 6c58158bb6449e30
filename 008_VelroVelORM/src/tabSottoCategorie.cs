/*
 * Record identified by idCategoria and idSottoCategoria, holding a set of tabArticoli and two
 * references to other tabSottoCategorie objects.
 */
namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    
    public class tabSottoCategorie
    {
        public tabSottoCategorie()
        {
            // Starts empty so callers can Add without a null check.
            this.tabArticoli = new HashSet<tabArticoli>();
        }
    
        public int idCategoria { get; set; }
        public int idSottoCategoria { get; set; }
        public string NomeSottoCategoria { get; set; }
        public string Locked { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> idCategoriaWeb { get; set; }
        public Nullable<int> idSottoCategoriaWeb { get; set; }
        public Nullable<long> IdCloud { get; set; }
    
        public virtual ICollection<tabArticoli> tabArticoli { get; set; }
        /// <summary>
        /// Both properties point to the same type, so an object graph can loop back on itself. A
        /// recursive walk or serialization over them needs a visited check to end.
        /// </summary>
        public virtual tabSottoCategorie tabSottoCategorie1 { get; set; }
        public virtual tabSottoCategorie tabSottoCategorie2 { get; set; }
    }
}
