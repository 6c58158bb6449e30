/*
 * Holds one tabMagazzini row with its settings and five navigation collections: promotion links,
 * two sets of tabCausaliTrasferimentoAMagazzino, tabBollettarioMagazzinoCausale and
 * tabAccessoGruppiUtenti. Most columns are nullable. The EP_ fields record listino and layout ids
 * together with the local and UTC times of each Ribaltamento, and nothing in the class keeps those
 * values consistent.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public class tabMagazzini
    {
        public tabMagazzini()
        {
            // Each collection starts as its own empty HashSet, so a new instance can be added to
            // at once. The setters stay public and can replace any set, null included.
            this.tabDettaglioPromoMagazzini = new HashSet<tabDettaglioPromoMagazzini>();
            this.tabCausaliTrasferimentoAMagazzino = new HashSet<tabCausaliTrasferimentoAMagazzino>();
            // These two sets share an element type but are separate instances. An item added to
            // one does not appear in the other.
            this.tabCausaliTrasferimentoAMagazzino1 = new HashSet<tabCausaliTrasferimentoAMagazzino>();
            this.tabBollettarioMagazzinoCausale = new HashSet<tabBollettarioMagazzinoCausale>();
            this.tabAccessoGruppiUtenti = new HashSet<tabAccessoGruppiUtenti>();
        }
    
        public int IdMagazzino { get; set; }
        public string Magazzino { get; set; }
        public string Locked { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string codice { get; set; }
        public Nullable<int> OrdineVisualizzazione { get; set; }
        public Nullable<int> idcliente { get; set; }
        public Nullable<decimal> EspostoContoVendita { get; set; }
        /// <summary>
        /// isMagazzinoPrincipale and idGruppo are non-nullable, so new instances read false and 0.
        /// Nothing here limits how many rows have isMagazzinoPrincipale set.
        /// </summary>
        public bool isMagazzinoPrincipale { get; set; }
        /// <summary>
        /// These are three destination listino slots, numbered 1 to 3. The _Var_ fields below
        /// repeat the slots, each with a separate Dim id.
        /// </summary>
        public Nullable<int> EP_IdListino_DestPrezzi1 { get; set; }
        public Nullable<int> EP_IdListino_DestPrezzi2 { get; set; }
        public Nullable<int> EP_IdListino_DestPrezzi3 { get; set; }
        public Nullable<System.DateTime> EP_DataOraUltimoRibaltamentoPrezzi { get; set; }
        public Nullable<int> EP_IdLayout { get; set; }
        public Nullable<System.DateTime> EP_DataOraUltimoRibaltamentoLayout { get; set; }
        public int idGruppo { get; set; }
        public Nullable<int> idVelocita { get; set; }
        public Nullable<int> idDimensione { get; set; }
        /// <summary>
        /// idMagazzinoViaggiante and idMagazzinoStockaggio are plain nullable ids with no
        /// navigation property here.
        /// </summary>
        public Nullable<int> idMagazzinoViaggiante { get; set; }
        public Nullable<int> idMagazzinoStockaggio { get; set; }
        public Nullable<int> EP_IdVar_Layout { get; set; }
        public Nullable<System.DateTime> EP_DataOraUltimoRibaltamentoLayoutVar { get; set; }
        public Nullable<int> EP_IdListino_Var_DestPrezzi1 { get; set; }
        public Nullable<int> EP_IdListino_Var_DestPrezzi1Dim { get; set; }
        public Nullable<int> EP_IdListino_Var_DestPrezzi2 { get; set; }
        public Nullable<int> EP_IdListino_Var_DestPrezzi2Dim { get; set; }
        public Nullable<int> EP_IdListino_Var_DestPrezzi3 { get; set; }
        public Nullable<int> EP_IdListino_Var_DestPrezzi3Dim { get; set; }
        public Nullable<int> EP_IdCat_Layout { get; set; }
        public Nullable<System.DateTime> EP_DataOraUltimoRibaltamentoLayoutCat { get; set; }
        public Nullable<int> EP_IdCatVar_Layout { get; set; }
        public Nullable<System.DateTime> EP_DataOraUltimoRibaltamentoLayoutCatVar { get; set; }
        /// <summary>
        /// Each Ribaltamento timestamp appears twice, once with UTC in its name and once without.
        /// Nothing here converts one into the other, so the pair only agrees if the writer sets
        /// both.
        /// </summary>
        public Nullable<System.DateTime> EP_DataOraUTCRibaltamentoValidoDal { get; set; }
        public Nullable<System.DateTime> EP_DataOraUTCUltimoRibaltamentoPrezzi { get; set; }
        public Nullable<System.DateTime> EP_DataOraUTCUltimoRibaltamentoLayout { get; set; }
        public Nullable<System.DateTime> EP_DataOraUTCUltimoRibaltamentoLayoutVar { get; set; }
        public Nullable<System.DateTime> EP_DataOraUTCUltimoRibaltamentoLayoutCat { get; set; }
        public Nullable<System.DateTime> EP_DataOraUTCUltimoRibaltamentoLayoutCatVar { get; set; }
        public Nullable<System.DateTime> EP_DataOraRibaltamentoValidoDal { get; set; }
        public string ValutaCorrente { get; set; }
        public Nullable<long> IdCloud { get; set; }
    
        public virtual ICollection<tabDettaglioPromoMagazzini> tabDettaglioPromoMagazzini { get; set; }
        public virtual ICollection<tabCausaliTrasferimentoAMagazzino> tabCausaliTrasferimentoAMagazzino { get; set; }
        public virtual ICollection<tabCausaliTrasferimentoAMagazzino> tabCausaliTrasferimentoAMagazzino1 { get; set; }
        public virtual ICollection<tabBollettarioMagazzinoCausale> tabBollettarioMagazzinoCausale { get; set; }
        public virtual ICollection<tabAccessoGruppiUtenti> tabAccessoGruppiUtenti { get; set; }
    }
}
