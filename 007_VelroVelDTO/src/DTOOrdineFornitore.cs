/*
 * Carries one supplier order header with its DTOOrdineFornitoreDettaglio rows, along with nested
 * supplier and warehouse DTOs. Unlike the customer header, its totals, weights, volume and
 * IsAccorpaSconti start at 0 or false through initializers, so a new object never reports null for
 * them unless they are set to null explicitly. The constructor creates the empty row collection,
 * and all other fields start at their type defaults. The StringLength limits take effect only when
 * DataAnnotations validation runs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOOrdineFornitore
    {
        /// <summary>
        /// These initializers run before the constructor body, so an order built with new reports
        /// TotImponibile as 0 rather than null. Deserializers that call the constructor keep this 0
        /// when the input omits the field.
        /// </summary>
        public double? TotImponibile { get; set; } = 0;
        public double? TotImporto { get; set; } = 0;
        public double? TotIva { get; set; } = 0;
        public double? Volume { get; set; } = 0;
        public double? PesoNetto { get; set; } = 0;
        public double? PesoLordo { get; set; } = 0;
        /// <summary>
        /// A new order starts with this flag set to false, not null, so a null check treats it as a
        /// set value.
        /// </summary>
        public bool? IsAccorpaSconti { get; set; } = false;

        /// <summary>
        /// Starting the rows as an empty List lets callers add to it or loop over it directly.
        /// </summary>
        public DTOOrdineFornitore()
        {
            //Testata -> Dettaglio
            DTOOrdineFornitoreDettagli = new List<DTOOrdineFornitoreDettaglio>();
        }

        /// <summary>
        /// Id has no [Key] attribute here, unlike the customer header.
        /// </summary>
        public int Id { get; set; }
        public DateTime? Data { get; set; }
        public int? IdFornitore { get; set; }
        public DTOFornitore DTOFornitore { get; set; }
        /// <summary>
        /// BarcodeDocumento has no length attribute, so validation places no limit on it.
        /// </summary>
        public string BarcodeDocumento { get; set; }
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Stato { get; set; }
        public int? IdPagamento { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RiferimentoDocFornitore { get; set; }
        public int? NumeroDocumento { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? OraCreaz { get; set; }
        public DateTime? DataArrivo { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }
        [StringLength(200, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Referente { get; set; }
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
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Mittente { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string FaxFornitore { get; set; }
        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Bollettario { get; set; }
        public DateTime? DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string EMail { get; set; }
        public int? IdMagazzino { get; set; }
        /// <summary>
        /// Nothing keeps IdMagazzino and DTOMagazzino consistent, and the same is true of
        /// IdFornitore with DTOFornitore, so the caller has to set both.
        /// </summary>
        public DTOMagazzino DTOMagazzino { get; set; }
        public int? IdOrdineU88 { get; set; }
        public DateTime? DataCreaz_Stampa { get; set; }
        public DateTime? DataAgg_Stampa { get; set; }
        public DateTime? DataCreaz_Mail { get; set; }
        public DateTime? DataAgg_Mail { get; set; }
        public double? Cambio { get; set; }
        public int? IdVettore { get; set; }
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NoteVettore { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Porto { get; set; }
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Valuta { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Stagione_Periodicita { get; set; }
        /// <summary>
        /// This is a plain int, so it reads 0 when never assigned.
        /// </summary>
        public int IdEsportazioneSAP { get; set; }
        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAP { get; set; }
        /// <summary>
        /// The setter can replace the list or set it to null, which discards the empty start the
        /// constructor gives.
        /// </summary>
        public ICollection<DTOOrdineFornitoreDettaglio> DTOOrdineFornitoreDettagli { get; set; }
    }
}
