/*
 * Row holder pairing idMagazzino with idMagazzinoDaVisualizzare, both nullable, plus a nullable
 * Attivo flag and a creation timestamp, with no logic.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabDataServiceStockVisible
    {
        public int id { get; set; }
        public Nullable<int> idMagazzino { get; set; }
        public Nullable<int> idMagazzinoDaVisualizzare { get; set; }
        public Nullable<bool> Attivo { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
    }
}
