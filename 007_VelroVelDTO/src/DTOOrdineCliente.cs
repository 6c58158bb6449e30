/*
 * Carries one customer order header as a plain data object: scalar fields, a few nested DTOs and
 * the collection of its DTOOrdineClienteDettaglio rows. Apart from a constructor that starts the
 * row collection empty, it has no behavior, so every total, id and status holds whatever the
 * filling code put there. The StringLength attributes only act when something runs DataAnnotations
 * validation over the object, such as Validator.TryValidateObject or model binding; plain
 * assignment never checks them. Most ids and numbers are nullable, so null means not set, while
 * the plain int ones read 0 instead.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOOrdineCliente
    {
        /// <summary>
        /// Because the collection starts as an empty List, callers can add rows or loop over them
        /// at once without a null check.
        /// </summary>
        public DTOOrdineCliente()
        {
            //Testata -> Dettaglio
            DTOOrdineClienteDettagli = new List<DTOOrdineClienteDettaglio>();
        }

        /// <summary>
        /// [Key] marks Id as the key property for tools that read data annotations.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public int? IdCliente { get; set; }
        /// <summary>
        /// Nothing here keeps IdCliente and DtoCliente in step, and the same holds for
        /// IdDestinazione with DtoDestinazione, so code that changes one must set the other itself.
        /// </summary>
        public DTOCliente DtoCliente { get; set; }
        public int? IdDestinazione { get; set; }
        public DTODestinazione DtoDestinazione { get; set; }
        public int? IdPagamento { get; set; }
        public int? NumeroDocumento { get; set; }
        public DateTime? Data { get; set; }
        /// <summary>
        /// The length may be 0 to 1, and null also passes because StringLength treats null as
        /// valid. On failure, {0} becomes the property name and {1} the maximum, giving "Stato
        /// -&gt; Lunghezza massima 1".
        /// </summary>
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Stato { get; set; }
        [StringLength(30, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string BarcodeDocumento { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RiferimentoDocCliente { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? OraCreaz { get; set; }
        public DateTime? DataArrivo { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }
        [StringLength(200, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Referente { get; set; }
        /// <summary>
        /// A 3000-character Note passes, while 3001 characters fail with "Note -&gt; Lunghezza
        /// massima 3000".
        /// </summary>
        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Note { get; set; }
        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Note2 { get; set; }
        public int? IdListino { get; set; }
        public int? IdScontoListini { get; set; }
        public double? Sconto1 { get; set; }
        public double? Sconto2 { get; set; }
        public double? Sconto3 { get; set; }
        public double? Sconto4 { get; set; }
        public bool? ForzaListinoTestata { get; set; }
        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Bollettario { get; set; }
        public DateTime? DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NumOrdRiferimento { get; set; }
        public DateTime? DataOrdRiferimento { get; set; }
        public int? IdAgente { get; set; }
        /// <summary>
        /// These totals have no initializer, so a new header reports null rather than 0 until they
        /// are filled, and nothing in this class recomputes them from the rows.
        /// </summary>
        public double? TotImponibile { get; set; }
        public double? TotImporto { get; set; }
        public double? TotIva { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Trasporto { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ValiditaOfferta { get; set; }
        /// <summary>
        /// This and DataConsegna are strings of up to 50 characters, not DateTime values, so this
        /// class never parses or checks their content as a date.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DataInizioLavori { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DataConsegna { get; set; }
        public DateTime? DataRichiesta { get; set; }
        public int? Accettazione { get; set; }
        public DateTime? DataAccettazione { get; set; }
        public int? IdMagazzino { get; set; }
        public bool? IsPagamentoConsegna { get; set; }
        public bool? IsStampaEtichette { get; set; }
        public DateTime? DataCreaz_Stampa { get; set; }
        public DateTime? DataAgg_Stampa { get; set; }
        public DateTime? DataCreaz_Mail { get; set; }
        public DateTime? DataAgg_Mail { get; set; }
        public int? IdRifFattura { get; set; }
        public int? IdDestinazioneCantiere { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ReferenteCantiere { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere1 { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere2 { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere3 { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere4 { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere5 { get; set; }
        public int? IdRifEstrattoConto { get; set; }
        public double? Cambio { get; set; }
        public int? IdVettore { get; set; }
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NoteVettore { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Porto { get; set; }
        public double? Volume { get; set; }
        public double? PesoNetto { get; set; }
        public double? PesoLordo { get; set; }
        public bool? IsAccorpaSconti { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipoOrdine { get; set; }
        public int? IdStatoOrdine { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string SourceID { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string SourceName { get; set; }
        /// <summary>
        /// SourceUri has no length attribute, so validation sets no limit on it, and the same is
        /// true of RiferimentoDocFornitore below.
        /// </summary>
        public string SourceUri { get; set; }
        public int? IdCliente2 { get; set; }
        public int? IdTipoOrdine { get; set; }
        public int? IdResponsabileOrdine { get; set; }
        public string RiferimentoDocFornitore { get; set; }
        public int? IdIndirizzoFatturazione { get; set; }
        /// <summary>
        /// Unlike the nullable ids around it, this field and the next are plain ints, so they read
        /// 0 when never assigned and cannot express absence.
        /// </summary>
        public int IdMagazzinoDestinazione { get; set; }
        public int IdEsportazioneSAP { get; set; }
        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAP { get; set; }
        public long? AssociationId { get; set; }
        /// <summary>
        /// The public setter allows the list to be replaced, including with null, which discards
        /// the empty list the constructor made.
        /// </summary>
        public ICollection<DTOOrdineClienteDettaglio> DTOOrdineClienteDettagli { get; set; }
    }
}
