/*
 * Plain data class for one zona: ImponibileDirittoChiamata and ImportoDirittoChiamata doubles,
 * CodiceIva and AliquotaIva, an int colore, decimal Peso, SpeseConsegna and Massimale, and
 * optional idSala and idMagazzino.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabZone
    {
        public int IdZona { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// These are double while Peso, SpeseConsegna and Massimale are decimal, so mixed
        /// arithmetic needs explicit casts.
        /// </summary>
        public Nullable<double> ImponibileDirittoChiamata { get; set; }
        public Nullable<double> ImportoDirittoChiamata { get; set; }
        public string CodiceIva { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public Nullable<int> idSala { get; set; }
        public Nullable<int> colore { get; set; }
        public Nullable<decimal> Peso { get; set; }
        public Nullable<decimal> SpeseConsegna { get; set; }
        public Nullable<decimal> Massimale { get; set; }
        public Nullable<int> idMagazzino { get; set; }
    }
}
