/*
 * Holds one row linking idArticolo to IdMagazzino, with five nullable flags and an optional update
 * time, and no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class Articoli1
    {
        public int Id { get; set; }
        public int idArticolo { get; set; }
        public int IdMagazzino { get; set; }
        /// <summary>
        /// Each flag is a nullable bool, so readers must handle three states: true, false and null.
        /// </summary>
        public Nullable<bool> Proprietario { get; set; }
        public Nullable<bool> Acquisito { get; set; }
        public Nullable<bool> Visibile { get; set; }
        public Nullable<bool> Modificabile { get; set; }
        public Nullable<bool> Cancellabile { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
