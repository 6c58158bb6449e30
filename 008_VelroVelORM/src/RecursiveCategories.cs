/*
 * Holds a row plus two links to instances of its own type: a collection, which the constructor
 * creates empty, and a single reference. Nothing here fills either link from the id values.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public partial class RecursiveCategories
    {
        public RecursiveCategories()
        {
            // Creating the set up front lets callers add to a new instance without a null check.
            // The setter stays public, so later code can still replace the set, even with null.
            this.RecursiveCategories1 = new HashSet<RecursiveCategories>();
        }

        public int id { get; set; }
        /// <summary>
        /// Nullable, so a row may have no value here. Nothing in this class ties this id to
        /// RecursiveCategories2.
        /// </summary>
        public Nullable<int> id_parent { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string imagePath { get; set; }
        public bool pubblicaSuEcommerce { get; set; }
        public Nullable<int> NameLocID { get; set; }
        public Nullable<int> DescriptionLocID { get; set; }
        public int Ordine { get; set; }
        public string RiferimentoImport { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    
        public virtual ICollection<RecursiveCategories> RecursiveCategories1 { get; set; }
        public virtual RecursiveCategories RecursiveCategories2 { get; set; }
    }
}
