/*
 * Holds one NPezzi promotion detail row for a CodicePaniere: a NuovoPrezzo and a Sconto for the
 * given article, variants and barcode. It also carries an expiry and a primaryHash.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioPromoNPezzi
    {
        public int IdPromo { get; set; }
        public string CodicePaniere { get; set; }
        public string primaryHash { get; set; }
        public Nullable<System.DateTime> DataScadenza { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public Nullable<int> idVariante1 { get; set; }
        public Nullable<int> idVariante2 { get; set; }
        public Nullable<int> idVariante3 { get; set; }
        public double NuovoPrezzo { get; set; }
        public double Sconto { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    
        /// <summary>
        /// Points back to the tabDettaglioPromoNPezziQuantita whose tabDettaglioPromoNPezzi set can
        /// hold this row. IdPromo and CodicePaniere repeat the parent's pair of fields.
        /// </summary>
        public virtual tabDettaglioPromoNPezziQuantita tabDettaglioPromoNPezziQuantita { get; set; }
    }
}
