/*
 * Carries a row of nullable numeric values with no logic. The six price members are separate
 * doubles, so nothing here computes prezzo1Dim, Prezzo2Dim or Prezzo3Dim from Prezzo1 to Prezzo3
 * or keeps them in step.
 */
using System;

namespace VelroVel.ORM
{
    public partial class PIZ_tabVariazioniPrezziExtra
    {
        public int ID { get; set; }
        public Nullable<int> idVariazione { get; set; }
        public Nullable<int> formato { get; set; }
        public Nullable<double> porzione { get; set; }
        public Nullable<double> Prezzo1 { get; set; }
        public Nullable<double> Prezzo2 { get; set; }
        public Nullable<double> Prezzo3 { get; set; }
        public Nullable<double> prezzo1Dim { get; set; }
        public Nullable<double> Prezzo2Dim { get; set; }
        public Nullable<double> Prezzo3Dim { get; set; }
    }
}
