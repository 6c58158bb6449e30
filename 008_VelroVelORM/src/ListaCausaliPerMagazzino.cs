/*
 * Flat property bag with no behavior: every member is an auto-property, so an instance carries
 * only what the caller or the data layer assigns. The members mix plain bool flags, which read as
 * false when unset, with Nullable<bool>, Nullable<short> and Nullable<int> members, which read as
 * null. Code that reads a row must therefore tell null apart from false or zero for the nullable
 * members only. No member refers to another type, and no rule between members is enforced.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class ListaCausaliPerMagazzino
    {
        public int IdCausale { get; set; }
        public string Causale { get; set; }
        public string CausaleMovimentoSecondario { get; set; }
        public string TipoCausale { get; set; }
        public string TipoMovimento { get; set; }
        public string Memo { get; set; }
        public bool Gestionale { get; set; }
        public bool Ddt { get; set; }
        public bool Fatture { get; set; }
        public bool RiferimentoDDT { get; set; }
        public bool Magazzino { get; set; }
        public bool Cliente { get; set; }
        public bool FlagVendita { get; set; }
        public bool CausaleDiSistema { get; set; }
        /// <summary>
        /// Nullable&lt;short&gt; holds -32768 to 32767, and null when no value was set; the three
        /// Stat members share this type.
        /// </summary>
        public Nullable<short> StatFatturato { get; set; }
        public Nullable<short> StatVendutoCassa { get; set; }
        public Nullable<short> StatAcquistato { get; set; }
        public Nullable<bool> MovimentaDistinta { get; set; }
        public Nullable<bool> IsMagDestinazionePrincipale { get; set; }
        public Nullable<bool> AggiornaCosti { get; set; }
        /// <summary>
        /// Two independent nullable ints: nothing here relates them or checks that they differ.
        /// </summary>
        public Nullable<int> IdMagazzinoPartenza { get; set; }
        public Nullable<int> IdMagazzinoDestinazione { get; set; }
        /// <summary>
        /// The DateTimeKind is not enforced, so this value can be local or UTC, depending on what
        /// assigned it.
        /// </summary>
        public Nullable<System.DateTime> dataAgg { get; set; }
        public Nullable<bool> Preventivo { get; set; }
        public Nullable<bool> CausalePrincipale { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<bool> isPredefinita { get; set; }
        public string GestioneVuoti { get; set; }
        public Nullable<bool> AggiornaPrezziAcquisto { get; set; }
        public Nullable<bool> Nascosta { get; set; }
        public string CausaleEsterna { get; set; }
        public string CausaleEsternaTrasporto { get; set; }
        public Nullable<bool> isMovimentaCodiceSN { get; set; }
        public Nullable<bool> OC { get; set; }
        public string TipoDocumentoPA { get; set; }
        public Nullable<bool> ConcorrePMA { get; set; }
        /// <summary>
        /// This is a plain bool, unlike most flags below it, so it can never be null and defaults
        /// to false.
        /// </summary>
        public bool CausaleDiContoVendita { get; set; }
        public Nullable<int> DescriptionID { get; set; }
        public Nullable<bool> IsCausaleDaValidare { get; set; }
        /// <summary>
        /// Free string: no culture format is checked here.
        /// </summary>
        public string CultureName { get; set; }
        public Nullable<bool> isOrdineFornitore { get; set; }
        public Nullable<bool> FatturaAcquisto { get; set; }
        public string GruppiUtentiAbilitatiBO { get; set; }
    }
}
