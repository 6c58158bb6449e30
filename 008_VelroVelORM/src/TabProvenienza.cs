/*
 * Plain record pairing an int idProvenienza with a description and last-update fields. It has no
 * logic.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class TabProvenienza
    {
        public int idProvenienza { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
