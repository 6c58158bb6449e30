/*
 * Data holder linked by virtual references to one PIZ_Promo_Gruppi and one PIZ_Promo_Testate. It
 * also holds the PIZ_Promo_Applicazioni objects whose own PIZ_Promo_Dettagli reference can point
 * back here. The constructor starts that collection empty, while the single references stay null
 * until set. Scalar ids such as idGruppo and idTestata live beside the references and are not kept
 * in step with them by this class.
 */
namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    
    public  class PIZ_Promo_Dettagli
    {
        public PIZ_Promo_Dettagli()
        {
            // A HashSet compares by reference here, since PIZ_Promo_Applicazioni does not override
            // Equals; adding the same instance twice keeps one copy.
            this.PIZ_Promo_Applicazioni = new HashSet<PIZ_Promo_Applicazioni>();
        }
    
        public int ID { get; set; }
        public int idTestata { get; set; }
        public int idGruppo { get; set; }
        public Nullable<int> idCategoria { get; set; }
        public Nullable<int> idListino { get; set; }
        /// <summary>
        /// ImportoSconto is a double while PercentualeSconto and the prices are decimal, so
        /// combining them needs an explicit cast, and a double cannot hold some decimal fractions
        /// exactly, such as 0.1.
        /// </summary>
        public Nullable<double> ImportoSconto { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<decimal> PercentualeSconto { get; set; }
        public Nullable<int> idPietanza { get; set; }
        public Nullable<int> idTipoPrezzoPietanza { get; set; }
        public Nullable<decimal> PrezzoPietanza { get; set; }
        public Nullable<int> idTipoPrezzoVariazione { get; set; }
        public Nullable<decimal> PrezzoVariazione { get; set; }
        public Nullable<int> idPietanzaMenu { get; set; }
        /// <summary>
        /// Nullable quantity with no lower bound here; zero, negative or null all pass.
        /// </summary>
        public Nullable<int> QtaOMult { get; set; }
        public Nullable<bool> ApplicaSuTotale { get; set; }
        public Nullable<bool> IncludiConsegna { get; set; }
        public Nullable<int> QtaOmaggio { get; set; }
        public Nullable<int> idCategoriaOmaggio { get; set; }
        public Nullable<int> idPietanzaOmaggio { get; set; }
        public Nullable<int> idGruppoCategoria { get; set; }
        public Nullable<decimal> ImportoSoglia { get; set; }
        public Nullable<bool> IsOmaggioSeMancaPietanza { get; set; }
        public Nullable<bool> IsQtaSogliaUnatantum { get; set; }
        public Nullable<bool> IsQtaSogliaEsatta { get; set; }
        public Nullable<int> IdPagamento { get; set; }
        public Nullable<bool> SeNonGiaInPromo { get; set; }
        public string Barcode { get; set; }
        public Nullable<bool> isOmaggioSeStesso { get; set; }
        public Nullable<bool> isOmaggioNoAggiunta { get; set; }
    
        /// <summary>
        /// Settable, so the constructor's set can be swapped out or nulled by a caller.
        /// </summary>
        public virtual ICollection<PIZ_Promo_Applicazioni> PIZ_Promo_Applicazioni { get; set; }
        public virtual PIZ_Promo_Gruppi PIZ_Promo_Gruppi { get; set; }
        public virtual PIZ_Promo_Testate PIZ_Promo_Testate { get; set; }
    }
}
