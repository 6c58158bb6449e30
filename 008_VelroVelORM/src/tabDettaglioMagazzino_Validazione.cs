/*
 * Holds one row as public auto-properties; QtaOrdinata and QtaValidata are decimal?, so
 * subtracting one from the other yields null when either is missing, as 5m minus null is null, not
 * 5.
 */
using System;

namespace VelroVel.ORM
{   
    public class tabDettaglioMagazzino_Validazione
    {
        public int ID { get; set; }
        public Nullable<int> Idtestata { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> IdArticolo { get; set; }
        public string UM { get; set; }
        public string Descrizione { get; set; }
        public Nullable<decimal> QtaOrdinata { get; set; }
        public Nullable<decimal> QtaValidata { get; set; }
        public string NoteRiga { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
