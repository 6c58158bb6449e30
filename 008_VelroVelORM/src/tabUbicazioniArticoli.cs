/*
 * Plain link row pairing an optional IdUbicazione with an optional IdArticolo, plus update time
 * and user.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabUbicazioniArticoli
    {
        public int ID { get; set; }
        public Nullable<int> IdUbicazione { get; set; }
        public Nullable<int> IdArticolo { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
