/*
 * Describes delivery types. DTOTipologiaConsegna holds a description, a promo flag, a colour, an
 * insertion mode and validation results, and owns collections of activation entries and zone
 * entries. An activation entry gives a warehouse, active days, a start time and a duration. A zone
 * entry gives a zone's minimum order and delivery charges, each optional.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO {
    public class DTOTipologiaConsegnaAttiva {
        public DTOTipologiaConsegnaAttiva() {
        }

        public int Id { get; set; }
        public int IdTipologiaConsegna { get; set; }
        public int IdMagazzino { get; set; }
        public Nullable<DateTime> DataCreaz { get; set; }
        public Nullable<DateTime> DataAgg { get; set; }

        /// <summary>
        /// A minimum and a maximum of 7 mean only exactly seven characters pass, while null passes.
        /// A six-character value fails with the message "GiorniAttivi -&gt; Lunghezza massima 7".
        /// </summary>
        [StringLength(7, MinimumLength = 7, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string GiorniAttivi { get; set; }
        public Nullable<DateTime> OraInizio { get; set; }
        public int? DurataAttivazione { get; set; }
    }
    public class DTOTipologiaConsegnaZone {
        public DTOTipologiaConsegnaZone() {
        }

        public int Id { get; set; }
        public int IdTipologiaConsegna { get; set; }
        public int IdZona { get; set; }
        public Nullable<DateTime> DataCreaz { get; set; }
        public Nullable<DateTime> DataAgg { get; set; }

        /// <summary>
        /// All money values are nullable, so an absent value stays distinct from zero.
        /// </summary>
        public Nullable<decimal> OrdineMinimo { get; set; }
        public Nullable<decimal> SpeseConsegna { get; set; }
        public Nullable<decimal> SpeseConsegnaMax { get; set; }
        public Nullable<decimal> ImportoAnnulloSpese { get; set; }
        public Nullable<int> ApplicaEntroMinuti { get; set; }

    }


    public class DTOTipologiaConsegna {
        public DTOTipologiaConsegna() {
        }

        public int Id { get; set; }
        public string Descrizione { get; set; }
        public Nullable<DateTime> DataCreaz { get; set; }
        public Nullable<DateTime> DataAgg { get; set; }
        public Nullable<bool> NoApplicaPromo { get; set; }
        public Nullable<int> ColoreLista { get; set; }
        public Nullable<int> ModalitaInserimento { get; set; } // Modalità di Inserimento 0:Standard 1:Solo Check-in
        /// <summary>
        /// The constructor creates neither Attive nor Zone, so both start null until assigned.
        /// </summary>
        public ICollection<DTOTipologiaConsegnaAttiva> Attive { get; set; }
        public ICollection<DTOTipologiaConsegnaZone> Zone { get; set; }
        public Nullable<int> CodiceValidazione { get; set; }
        public string EsitoValidazione { get; set; }
    }
}
