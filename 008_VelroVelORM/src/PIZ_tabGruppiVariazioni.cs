/*
 * Data holder with a description, a button label, four numbered language copies of each, an active
 * flag, an order number and audit stamps.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class PIZ_tabGruppiVariazioni
    {
        public int id { get; set; }
        public string Descrizione { get; set; }
        public string DescrizionePulsante { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt;: null is distinct from false for readers.
        /// </summary>
        public Nullable<bool> IsAttiva { get; set; }
        public Nullable<int> Ordine { get; set; }
        /// <summary>
        /// Four fixed language slots; adding a fifth language needs a new property, not data.
        /// </summary>
        public string Descrizione_Lingua_1 { get; set; }
        public string Descrizione_Lingua_2 { get; set; }
        public string Descrizione_Lingua_3 { get; set; }
        public string Descrizione_Lingua_4 { get; set; }
        public string DescrizionePulsante_Lingua_1 { get; set; }
        public string DescrizionePulsante_Lingua_2 { get; set; }
        public string DescrizionePulsante_Lingua_3 { get; set; }
        public string DescrizionePulsante_Lingua_4 { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        /// <summary>
        /// Nullable long, matching the IdCloud in PIZ_tabAssociazioneGruppiVariazioni and
        /// PIZ_tabDettagliGruppiVariazioni.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
    }
}
