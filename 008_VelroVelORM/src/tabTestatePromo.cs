/*
 * Holds one tabTestatePromo record plus its two detail collections. The constructor fills each
 * collection with an empty HashSet, so a newly built object can be iterated or added to without a
 * null check. Scalar validity settings, such as dates, hours and weekday flags, are stored as
 * given, with no logic tying them together.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public class tabTestatePromo
    {
        /// <summary>
        /// Runs before any property is read, so both detail collections are non-null and empty on a
        /// new instance.
        /// </summary>
        public tabTestatePromo()
        {
            this.tabDettaglioPromoFidelity = new HashSet<tabDettaglioPromoFidelity>();
            this.tabDettaglioPromoMagazzini = new HashSet<tabDettaglioPromoMagazzini>();
        }

        public int IdPromo { get; set; }
        public string Descrizione { get; set; }
        public Nullable<int> TipoPromoDefault { get; set; }
        public Nullable<System.DateTime> DataInizio { get; set; }
        public Nullable<System.DateTime> DataFine { get; set; }
        public int idStatoPromo { get; set; }
        public Nullable<bool> ValidoPerFidelity { get; set; }
        public Nullable<bool> ValidoPerMagazzino { get; set; }
        public Nullable<System.DateTime> OraInizio { get; set; }
        public Nullable<System.DateTime> OraFine { get; set; }
        /// <summary>
        /// Each weekday flag is a nullable bool. Null is a third state beside true and false, so
        /// code reading these flags must decide how to treat it.
        /// </summary>
        public Nullable<bool> ValidoPerLunedi { get; set; }
        public Nullable<bool> ValidoPerMartedi { get; set; }
        public Nullable<bool> ValidoPerMercoledi { get; set; }
        public Nullable<bool> ValidoPerGiovedi { get; set; }
        public Nullable<bool> ValidoPerVenerdi { get; set; }
        public Nullable<bool> ValidoPerSabato { get; set; }
        public Nullable<bool> ValidoPerDomenica { get; set; }
        public Nullable<int> Priorita { get; set; }
        public bool isSincronizzabile { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so a value never assigned reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public System.DateTime DataAgg { get; set; }
        /// <summary>
        /// Decimal, unlike the nullable fields around it, so it starts at 0 and keeps exact base-10
        /// values such as 0.1.
        /// </summary>
        public decimal QuantitaMassima { get; set; }
        public string NotaMessaggioP1 { get; set; }
        public string NotaMessaggioP3 { get; set; }
    
        /// <summary>
        /// Both collections have public setters, so callers can replace the HashSet from the
        /// constructor, including with null.
        /// </summary>
        public virtual ICollection<tabDettaglioPromoFidelity> tabDettaglioPromoFidelity { get; set; }
        public virtual ICollection<tabDettaglioPromoMagazzini> tabDettaglioPromoMagazzini { get; set; }
    }
}
