/*
 * Holds one detail row of a promotion: its ID key and the int idTestata of its header, optional
 * filters by payment, group, category, price list or dish, thresholds and discounts as amounts or
 * a percentage, fixed prices, gift settings, and flags on how quantities apply. Nullable fields
 * can be left unset, which is distinct from zero or false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO;


namespace VelroVel.DTO.Promozione
{
    public class DTOPromo_Dettaglio
    {
        [Key]
        public int ID { get; set; }
        public int idTestata { get; set; }
        public Nullable<int> idPagamento { get; set; }
        public Nullable<int> idGruppo { get; set; }
        public Nullable<int> idCategoria { get; set; }
        public Nullable<int> idGruppoCategoria { get; set; }
        public Nullable<int> idListino { get; set; }
        public Nullable<int> QtaApplicazioni { get; set; }
        /// <summary>
        /// ImportoSoglia and ImportoSconto are double, while PercentualeSconto and the Prezzo
        /// fields are decimal, so moving values between them needs a conversion.
        /// </summary>
        public Nullable<double> ImportoSoglia { get; set; }
        public Nullable<double> ImportoSconto { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        /// <summary>
        /// UtenteUltimoAccesso is limited to 255 characters under DataAnnotations validation.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<decimal> PercentualeSconto { get; set; }
        public Nullable<int> idPietanza { get; set; }
        public Nullable<int> idTipoPrezzoPietanza { get; set; }
        public Nullable<decimal> PrezzoPietanza { get; set; }
        public Nullable<int> idTipoPrezzoVariazione { get; set; }
        public Nullable<decimal> PrezzoVariazione { get; set; }
        public Nullable<int> idPietanzaMenu { get; set; }
        public Nullable<int> QtaOMult { get; set; }
        public bool IsQtaUnatantum { get; set; }
        public bool IsQtaEsatta { get; set; }
        /// <summary>
        /// ApplicaSuTotale is a nullable bool with a third, unset state, whereas IsQtaUnatantum,
        /// IsQtaEsatta and IncludiConsegna default to false.
        /// </summary>
        public Nullable<bool> ApplicaSuTotale { get; set; }
        public bool IncludiConsegna { get; set; }
        public Nullable<int> QtaOmaggio { get; set; }
        public Nullable<int> idCategoriaOmaggio { get; set; }
        public Nullable<int> idPietanzaOmaggio { get; set; }
        public bool IsOmaggioSeMancaPietanza { get; set; }
        public int RigaDaApplicare { get; set; }
        public bool SeNonGiaInPromo { get; set; }
        public string Barcode { get; set; }
        public bool OmaggioSeStesso { get; set; }
        public bool OmaggioNoAggiunta { get; set; }
    }
}
