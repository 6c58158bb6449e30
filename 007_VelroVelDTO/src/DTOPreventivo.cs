/*
 * Carries a quote header together with its detail lines. The header covers customer, reason and
 * payment links, numbering, revision and acceptance, totals and discounts, site contacts, carrier,
 * and weights and volume, plus print and mail timestamps. The constructor creates an empty line
 * list, so lines can be added to a new quote without a null check; the list becomes null only if a
 * caller assigns null. Text fields follow the same StringLength pattern as the other DTOs: empty
 * text passes and only over-long text fails.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using VelroVel.DTO.Annotations;

namespace VelroVel.DTO
{
    public class DTOPreventivo
    {
        public DTOPreventivo()
        {
            // A List is created although the property is typed as ICollection, so after a
            // reassignment the concrete collection type can differ.
            DTOPreventivoDettagli = new List<DTOPreventivoDettaglio>();
        }

        /// <summary>
        /// IdTestata is the header identity; DTOPreventivoDettaglio has a field of the same name
        /// and type as the first part of its key.
        /// </summary>
        [Required]
        public int IdTestata { get; set; }

        public int? IdCliente { get; set; }

        public int? IdCausale { get; set; }

        public int? IdPagamento { get; set; }

        public int? NumeroDocumento { get; set; }

        public DateTime? DataDocumento { get; set; }

        /// <summary>
        /// DataConsegna, like ValiditaOfferta and DataInizioLavori, is free text of up to 50
        /// characters rather than a DateTime, so no date format is enforced.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string DataConsegna { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Trasporto { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string ValiditaOfferta { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Note { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Note2 { get; set; }

        public int? IdRifEstrattoConto { get; set; }

        public int? IdRifFattura { get; set; }

        public DateTime? DataCreaz { get; set; }

        /// <summary>
        /// Creation date and time are held in two separate nullable DateTime fields, DataCreaz and
        /// OraCreaz.
        /// </summary>
        public DateTime? OraCreaz { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Locked { get; set; }

        [StringLength(200, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Referente { get; set; }

        public int? IdRifCommessa { get; set; }

        public int? IdListino { get; set; }

        public int? IdScontoListini { get; set; }

        public double? Sconto1 { get; set; }

        public double? Sconto2 { get; set; }

        public double? Sconto3 { get; set; }

        public double? Sconto4 { get; set; }

        public bool? ForzaListinoTestata { get; set; }

        public double? TotImponibile { get; set; }

        public double? TotIva { get; set; }

        /// <summary>
        /// The grand total is named TotImporto here, where the movement DTO uses TotIvato; the
        /// three totals are nullable doubles with no arithmetic linking them in this class.
        /// </summary>
        public double? TotImporto { get; set; }

        public DateTime? DataRichiesta { get; set; }

        /// <summary>
        /// Revisione and Accettazione are plain nullable ints; this class gives no meaning to
        /// particular values.
        /// </summary>
        public int? Revisione { get; set; }

        public DateTime? DataAccettazione { get; set; }

        public int? Accettazione { get; set; }

        [StringLength(10, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Bollettario { get; set; }

        public DateTime? DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string UtenteUltimoAccesso { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string DataInizioLavori { get; set; }

        public int? IdRifOrdineCliente { get; set; }

        public DateTime? DataCreaz_Stampa { get; set; }

        public DateTime? DataAgg_Stampa { get; set; }

        public DateTime? DataCreaz_Mail { get; set; }

        public DateTime? DataAgg_Mail { get; set; }

        public int? IdDestinazioneCantiere { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string ReferenteCantiere { get; set; }

        /// <summary>
        /// Site managers sit in five fixed slots of 50 characters each rather than in a collection.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string ResponsabileCantiere1 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string ResponsabileCantiere2 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string ResponsabileCantiere3 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string ResponsabileCantiere4 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string ResponsabileCantiere5 { get; set; }

        public int? IdRifDDT { get; set; }

        public int? IdVettore { get; set; }

        [StringLength(4000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string NoteVettore { get; set; }

        public double? Volume { get; set; }

        public double? PesoNetto { get; set; }

        public double? PesoLordo { get; set; }

        public bool? IsAccorpaSconti { get; set; }

        /// <summary>
        /// Unlike most links here this one is non-nullable, so an unset value is 0, not null.
        /// </summary>
        public int IdEsportazioneSAP { get; set; }

        [StringLength(10, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string CAP { get; set; }

        /// <summary>
        /// Each element is a DTOPreventivoDettaglio; nothing in this class checks that a line's
        /// IdTestata matches the header's.
        /// </summary>
        public ICollection<DTOPreventivoDettaglio> DTOPreventivoDettagli { get; set; }
    }
}
