/*
 * Holds one category row: id, optional parent id, texts, image path, publish flag, optional
 * localisation ids, sort order, import reference, and creation and update times.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class Categories
    {
        public int id { get; set; }
        /// <summary>
        /// id_parent is nullable, so a row can exist with no parent id.
        /// </summary>
        public Nullable<int> id_parent { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string imagePath { get; set; }
        public bool pubblicaSuEcommerce { get; set; }
        public Nullable<int> NameLocID { get; set; }
        public Nullable<int> DescriptionLocID { get; set; }
        /// <summary>
        /// Ordine is a plain int, so a new object starts at 0.
        /// </summary>
        public int Ordine { get; set; }
        public string RiferimentoImport { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
