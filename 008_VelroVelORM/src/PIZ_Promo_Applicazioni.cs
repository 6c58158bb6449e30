/*
 * Data holder with scalar ids and three virtual references, to PIZ_Promo_Dettagli,
 * PIZ_Promo_Gruppi and PIZ_Promo_Testate. The ints idDettaglioPromo, idGruppoPromo and idPromo are
 * separate properties from those references, so assigning one does not change the other within
 * this class. Each referenced class keeps a PIZ_Promo_Applicazioni collection that can hold this
 * object.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class PIZ_Promo_Applicazioni
    {
        public int ID { get; set; }
        public int idComanda { get; set; }
        public int Riga { get; set; }
        public int idPromo { get; set; }
        public int idGruppoPromo { get; set; }
        public int idDettaglioPromo { get; set; }
        /// <summary>
        /// A bare int with no enum or range check in this class.
        /// </summary>
        public int OperazionePromo { get; set; }
        public Nullable<decimal> ValorePromo { get; set; }
        public Nullable<int> idPietanzaOmaggio { get; set; }
        public Nullable<int> idCategoriaOmaggio { get; set; }
        public Nullable<bool> isApplicata { get; set; }
        public Nullable<bool> isSuRichiesta { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<int> idCliente { get; set; }
        public Nullable<bool> isEscludiConsegna { get; set; }
        public Nullable<int> idGruppoCategoria { get; set; }
        public Nullable<bool> IsQtaEsatta { get; set; }
        public Nullable<int> QtaSoglia { get; set; }
        public Nullable<int> idContoSeparato { get; set; }
        public Nullable<bool> isFromPagamento { get; set; }
        public Nullable<decimal> ImportoSoglia { get; set; }
        public string ObiettivoSoglia { get; set; }
        public Nullable<int> IdObiettivoSoglia { get; set; }
        public Nullable<bool> SeNonGiaInPromo { get; set; }
        public Nullable<bool> isApplicaRigheMenu { get; set; }
        public string Barcode { get; set; }
        public Nullable<bool> isOmaggioNoAggiunta { get; set; }
    
        /// <summary>
        /// These single references get no constructor default, so they stay null until assigned.
        /// </summary>
        public virtual PIZ_Promo_Dettagli PIZ_Promo_Dettagli { get; set; }
        public virtual PIZ_Promo_Gruppi PIZ_Promo_Gruppi { get; set; }
        public virtual PIZ_Promo_Testate PIZ_Promo_Testate { get; set; }
    }
}
