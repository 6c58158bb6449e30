/*
 * Models a bookable slot. Its type, description and optional specific date sit alongside
 * per-weekday flags, cover limits, costs and confirmation options. The slot owns a list of
 * DTOIntervallo entries, each of which points back by IdFascia.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO
{
    #region Intervallo
    public class DTOIntervallo
    {
        public int Id { get; set; }

        public int IdFascia { get; set; }

        public DateTime OraInizio { get; set; }

        /// <summary>
        /// An interval stores only OraInizio and DurataMinuti. No end time is kept.
        /// </summary>
        public int DurataMinuti { get; set; }

        public DateTime DataAgg { get; set; }

        public DateTime DataCreaz { get; set; }
    }
    #endregion

    public class DTOPrenotazioneFascia
    {
        /// <summary>
        /// Starting Intervalli as an empty list lets callers add intervals without a null check.
        /// The setter can still replace it with null.
        /// </summary>
        public DTOPrenotazioneFascia() { Intervalli = new List<DTOIntervallo>(); }

        public int Id { get; set; }

        public TipoFascia TipoFascia { get; set; }

        /// <summary>
        /// MinimumLength = 1 rejects an empty description, while null passes.
        /// </summary>
        [StringLength(500, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        public DateTime? DataSpecifica { get; set; }

        /// <summary>
        /// Each weekday flag is nullable, so a day can be true, false or unset.
        /// </summary>
        public bool? IsValidaLun { get; set; }

        public bool? IsValidaMar { get; set; }

        public bool? IsValidaMer { get; set; }

        public bool? IsValidaGio { get; set; }

        public bool? IsValidaVen { get; set; }

        public bool? IsValidaSab { get; set; }

        public bool? IsValidaDom { get; set; }

        public int? MaxCoperti { get; set; }

        public decimal? CostoCadauno { get; set; }

        /// <summary>
        /// CostoCadauno and CostoComplessivo are separate nullable decimals. Neither is computed
        /// from the other.
        /// </summary>
        public decimal? CostoComplessivo { get; set; }

        public int? TogliCopertiDaStandard { get; set; }

        public bool? IsAccontoObbligatorio { get; set; }

        public bool? IsRichiestaConfermaAdmin { get; set; }

        public List<DTOIntervallo> Intervalli { get; set; }

        public DateTime DataAgg { get; set; }

        public DateTime DataCreaz { get; set; }
    }
}
