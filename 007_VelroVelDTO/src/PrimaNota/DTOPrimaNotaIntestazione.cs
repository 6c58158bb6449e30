/*
 * Header of one journal entry. It owns its VAT lines and account lines as two child collections,
 * and holds customer, causal, invoice link, totals, document data and bank details. Most scalar
 * fields are nullable. String lengths are capped by data-annotation attributes that act only when
 * a validator checks the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.PrimaNota
{
    public class DTOPrimaNotaIntestazione
    {

        /// <summary>
        /// Both child collections start empty so lines can be added straight away; their setters
        /// can still replace them with null.
        /// </summary>
        public DTOPrimaNotaIntestazione()
        {
            DtoPrimaNotaImporti = new List<DTOPrimaNotaImporto>();
            DtoPrimaNotaConti = new List<DTOPrimaNotaConto>();
        }


        public ICollection<DTOPrimaNotaImporto> DtoPrimaNotaImporti { get; set; }
        public ICollection<DTOPrimaNotaConto> DtoPrimaNotaConti { get; set; }
        public int Id { get; set; }
        public Nullable<int> IdCliente { get; set; }
        public Nullable<int> IdCausaleContabile { get; set; }
        public Nullable<int> IdTestataFattura { get; set; }
        public Nullable<int> Protocollo { get; set; }
        public Nullable<System.DateTime> DataMovimento { get; set; }
        /// <summary>
        /// TotaleImporto, TotaleDare, TotaleAvere and Squadratura are stored as given; nothing here
        /// derives one from the others.
        /// </summary>
        public Nullable<double> TotaleImporto { get; set; }
        public Nullable<double> TotaleDare { get; set; }
        public Nullable<double> TotaleAvere { get; set; }
        public Nullable<double> Squadratura { get; set; }
        /// <summary>
        /// Nullable bool flags have three states, so readers must decide how null is treated.
        /// </summary>
        public Nullable<bool> NonEseguita { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NumeroDocumento { get; set; }
        public Nullable<System.DateTime> DataDocumento { get; set; }
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public Nullable<int> IdPagamento { get; set; }
        public Nullable<int> Numerazione { get; set; }
        public Nullable<bool> StampaLibroGiornale { get; set; }
        public Nullable<bool> StampaRegistroIva { get; set; }
        public Nullable<bool> IsExported { get; set; }
        public Nullable<int> IdBanca { get; set; }
        /// <summary>
        /// Bank fields have separate length caps: CIN one character, ContoCorrente 20, and IBAN,
        /// ABI and CAB 50 each.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Banca { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Agenzia { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ABI { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAB { get; set; }
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ContoCorrente { get; set; }
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CIN { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string IBAN { get; set; }
        public Nullable<int> IdMagazzino { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Bollettario { get; set; }


    }
}
