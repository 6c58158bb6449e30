/*
 * Holds one tabOperazioni row keyed by an int CodiceOP, with Nome, Descrizione, a string idKey,
 * UtenteUltimoAccesso and DataAgg.
 */
using System;

namespace VelroVel.ORM
{
    public class tabOperazioni
    {
        public int CodiceOP { get; set; }
        public string Nome { get; set; }
        public string Descrizione { get; set; }
        public string idKey { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
