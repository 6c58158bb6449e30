/*
 * Groups NPezzi, QpiuNPezzi and Scaglioni detail rows under one IdPromo and codicePaniere,
 * together with an integer QuantitaMassima. Each of those row types points back here through its
 * own navigation property.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public class tabDettaglioPromoNPezziQuantita
    {
        public tabDettaglioPromoNPezziQuantita()
        {
            // None of the three element classes overrides Equals or GetHashCode. Each set
            // therefore keeps distinct objects, even when their fields match.
            this.tabDettaglioPromoNPezzi = new HashSet<tabDettaglioPromoNPezzi>();
            this.tabDettaglioPromoQpiuNPezzi = new HashSet<tabDettaglioPromoQpiuNPezzi>();
            this.tabDettaglioPromoScaglioni = new HashSet<tabDettaglioPromoScaglioni>();
        }
    
        public int IdPromo { get; set; }
        public string codicePaniere { get; set; }
        /// <summary>
        /// This is an int here, while the detail rows carry QuantitaMassima as a double.
        /// </summary>
        public int QuantitaMassima { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    
        public virtual ICollection<tabDettaglioPromoNPezzi> tabDettaglioPromoNPezzi { get; set; }
        public virtual ICollection<tabDettaglioPromoQpiuNPezzi> tabDettaglioPromoQpiuNPezzi { get; set; }
        public virtual ICollection<tabDettaglioPromoScaglioni> tabDettaglioPromoScaglioni { get; set; }
    }
}
