/*
 * Plain record of a group with a description, timestamps and an optional shortcut key number.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabPersonale_Gruppi
    {
        public int idGruppo { get; set; }
        public string descrizione { get; set; }
        public Nullable<System.DateTime> dataCreaz { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public Nullable<int> tastoSceltaRapida { get; set; }
    }
}
