/*
 * Tracks QtaScaricata per promo and idMagazzino, with QtaScaricata defaulting to 0.
 * idDettaglioPromo and codicePaniere are strings, unlike the int ids.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabPromoQuantitaPerMagazzino
    {
        public int IdPromo { get; set; }
        public int TipoPromo { get; set; }
        public string idDettaglioPromo { get; set; }
        public int idMagazzino { get; set; }
        public double QtaScaricata { get; set; }
        public string codicePaniere { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
