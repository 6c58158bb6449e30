/*
 * Pairs two nullable int ids with two references to tabArticoli. Nothing in this class links
 * either id to either reference, so which reference matches idArticolo is not stated here.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabArticoliCorrelati
    {
        public int id { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public Nullable<int> idArticoloCorrelato { get; set; }
        public Nullable<int> Ordinamento { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    
        public virtual tabArticoli tabArticoli { get; set; }
        public virtual tabArticoli tabArticoli1 { get; set; }
    }
}
