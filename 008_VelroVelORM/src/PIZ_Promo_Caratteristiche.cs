/*
 * Data holder that belongs to one PIZ_Promo_Testate and one tabMagazzini through virtual
 * references, and owns a collection of PIZ_Promo_FasceOrarie. The constructor fills that
 * collection so callers can add to it at once. The ints idTestata and idMagazzino are kept apart
 * from the references; setting one does not update the other here. The many nullable flags and
 * counts read as null when unset, so callers must handle null separately from false or zero.
 */
namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    
    public  class PIZ_Promo_Caratteristiche
    {
        public PIZ_Promo_Caratteristiche()
        {
            // An empty HashSet avoids a null check before Add; because PIZ_Promo_FasceOrarie does
            // not override Equals or GetHashCode, the set compares items by reference, so two
            // equal-looking slots can both be stored.
            this.PIZ_Promo_FasceOrarie = new HashSet<PIZ_Promo_FasceOrarie>();
        }
    
        public int ID { get; set; }
        public int idTestata { get; set; }
        public int idMagazzino { get; set; }
        public Nullable<System.DateTime> ValidaDal { get; set; }
        public Nullable<System.DateTime> ValidaAl { get; set; }
        /// <summary>
        /// No order between ValidaDal and ValidaAl, or between ValidaDalle and ValidaAlle, is
        /// checked here.
        /// </summary>
        public Nullable<System.DateTime> ValidaDalle { get; set; }
        public Nullable<System.DateTime> ValidaAlle { get; set; }
        /// <summary>
        /// Held as one string; its format is left to the code that writes and reads it, as for
        /// Zone, TipiCliente, Origini and Casse.
        /// </summary>
        public string ValidaNeiGiorni { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Zone { get; set; }
        public string TipiCliente { get; set; }
        public Nullable<bool> SoloPrimoOrdine { get; set; }
        public Nullable<bool> SenzaConferma { get; set; }
        public Nullable<bool> EscludiFeste { get; set; }
        public Nullable<int> NumApplicazioni { get; set; }
        /// <summary>
        /// No check here that DaNumChiamata is not above ANumChiamata.
        /// </summary>
        public Nullable<int> DaNumChiamata { get; set; }
        public Nullable<int> ANumChiamata { get; set; }
        public Nullable<bool> IsBanco { get; set; }
        public Nullable<bool> IsDomicilio { get; set; }
        public Nullable<bool> IsAsporto { get; set; }
        public Nullable<bool> IsOrdNormale { get; set; }
        public Nullable<bool> IsOrdWeb { get; set; }
        public Nullable<bool> isApplicaRigheMenu { get; set; }
        public Nullable<bool> IsOrdJustEat { get; set; }
        public string Origini { get; set; }
        public string Casse { get; set; }
        public Nullable<int> NumApplicazioniGiorno { get; set; }
        public Nullable<bool> isApplicaSoloFidelity { get; set; }
        public Nullable<int> Priorita { get; set; }
        public Nullable<bool> isBloccaPromoSuccessive { get; set; }
    
        public virtual PIZ_Promo_Testate PIZ_Promo_Testate { get; set; }
        public virtual tabMagazzini tabMagazzini { get; set; }
        /// <summary>
        /// The setter lets a caller replace the constructor's HashSet with another collection or
        /// null.
        /// </summary>
        public virtual ICollection<PIZ_Promo_FasceOrarie> PIZ_Promo_FasceOrarie { get; set; }
    }
}
