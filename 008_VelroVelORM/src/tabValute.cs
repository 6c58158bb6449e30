/*
 * Plain data class for one tabValute row with Valuta, CodiceISO, description, double Cambio and
 * Arrotondamento values, and a long IdCloud.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabValute
    {
        public int idValuta { get; set; }
        public string Valuta { get; set; }
        public string Descrizione { get; set; }
        public Nullable<double> Cambio { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<double> Arrotondamento { get; set; }
        public string CodiceISO { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
