/*
 * Holds one record as plain settable properties with no logic, identified by the non-nullable
 * idFornitore and three variant ids plus the CodiceArticoloFornitore string. The price figures
 * come as six parallel groups of the same eight fields: one unsuffixed group, then copies suffixed
 * _1 to _5. Six matching ScontiPersonalizzati strings follow the same suffixes. Nothing here
 * indexes or links the groups, so calling code must choose the suffix itself.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class TabPrezziAcquisto
    {
        /// <summary>
        /// This and the three variant ids are non-nullable ints, so each is 0 on a new instance
        /// until set.
        /// </summary>
        public int idFornitore { get; set; }
        public string CodiceArticoloFornitore { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
        /// <summary>
        /// Nullable doubles keep null apart from 0. Arithmetic on a null operand yields null, so
        /// Imponibile - Sconto1 is null whenever either one is unset.
        /// </summary>
        public Nullable<double> Imponibile { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<double> PrezzoAcquisto { get; set; }
        /// <summary>
        /// Date and time are two separate DateTime? properties, and nothing in the class combines
        /// them or keeps them in step.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        /// <summary>
        /// Start of the first suffixed copy. _1 through _5 each repeat the unsuffixed block's eight
        /// properties in the same order.
        /// </summary>
        public Nullable<double> Imponibile_1 { get; set; }
        public Nullable<double> Sconto1_1 { get; set; }
        public Nullable<double> Sconto2_1 { get; set; }
        public Nullable<double> Sconto3_1 { get; set; }
        public Nullable<double> Sconto4_1 { get; set; }
        public Nullable<double> PrezzoAcquisto_1 { get; set; }
        public Nullable<System.DateTime> DataCreaz_1 { get; set; }
        public Nullable<System.DateTime> OraCreaz_1 { get; set; }
        public Nullable<double> Imponibile_2 { get; set; }
        public Nullable<double> Sconto1_2 { get; set; }
        public Nullable<double> Sconto2_2 { get; set; }
        public Nullable<double> Sconto3_2 { get; set; }
        public Nullable<double> Sconto4_2 { get; set; }
        public Nullable<double> PrezzoAcquisto_2 { get; set; }
        public Nullable<System.DateTime> DataCreaz_2 { get; set; }
        public Nullable<System.DateTime> OraCreaz_2 { get; set; }
        public Nullable<double> Imponibile_3 { get; set; }
        public Nullable<double> Sconto1_3 { get; set; }
        public Nullable<double> Sconto2_3 { get; set; }
        public Nullable<double> Sconto3_3 { get; set; }
        public Nullable<double> Sconto4_3 { get; set; }
        public Nullable<double> PrezzoAcquisto_3 { get; set; }
        public Nullable<System.DateTime> DataCreaz_3 { get; set; }
        public Nullable<System.DateTime> OraCreaz_3 { get; set; }
        public Nullable<double> Imponibile_4 { get; set; }
        public Nullable<double> Sconto1_4 { get; set; }
        public Nullable<double> Sconto2_4 { get; set; }
        public Nullable<double> Sconto3_4 { get; set; }
        public Nullable<double> Sconto4_4 { get; set; }
        public Nullable<double> PrezzoAcquisto_4 { get; set; }
        public Nullable<System.DateTime> DataCreaz_4 { get; set; }
        public Nullable<System.DateTime> OraCreaz_4 { get; set; }
        public Nullable<double> Imponibile_5 { get; set; }
        public Nullable<double> Sconto1_5 { get; set; }
        public Nullable<double> Sconto2_5 { get; set; }
        public Nullable<double> Sconto3_5 { get; set; }
        public Nullable<double> Sconto4_5 { get; set; }
        public Nullable<double> PrezzoAcquisto_5 { get; set; }
        public Nullable<System.DateTime> DataCreaz_5 { get; set; }
        public Nullable<System.DateTime> OraCreaz_5 { get; set; }
        public Nullable<double> aIva { get; set; }
        public string RifCatalogoFornitore { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string valuta { get; set; }
        /// <summary>
        /// One string per group, matched to the price groups only by suffix. The strings are stored
        /// as given, without parsing.
        /// </summary>
        public string ScontiPersonalizzati { get; set; }
        public string ScontiPersonalizzati_1 { get; set; }
        public string ScontiPersonalizzati_2 { get; set; }
        public string ScontiPersonalizzati_3 { get; set; }
        public string ScontiPersonalizzati_4 { get; set; }
        public string ScontiPersonalizzati_5 { get; set; }
        public Nullable<long> IdCloud { get; set; }
    
        /// <summary>
        /// Virtual, so a derived class may override it. Nothing in this class assigns it, so it
        /// stays null until set.
        /// </summary>
        public virtual tabClienti tabClienti { get; set; }
    }
}
