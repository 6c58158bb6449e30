/*
 * Holds one MixMatch promotion detail row for an IdPromo: a group code, with PrendiN_MixMatch and
 * PaghiM_MixMatch counts. It also carries an expiry, a maximum quantity, and the article, variants
 * and barcode it applies to.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioPromoArticoliMixMatch
    {
        public int IdPromo { get; set; }
        public string CodiceGruppo_MixMatch { get; set; }
        /// <summary>
        /// Both counts are plain ints that default to 0. No check here relates one to the other.
        /// </summary>
        public int PrendiN_MixMatch { get; set; }
        public int PaghiM_MixMatch { get; set; }
        public Nullable<System.DateTime> DataScadenza { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public Nullable<int> idVariante1 { get; set; }
        public Nullable<int> idVariante2 { get; set; }
        public Nullable<int> idVariante3 { get; set; }
        public string primaryHash { get; set; }
        public double QuantitaMassima { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
