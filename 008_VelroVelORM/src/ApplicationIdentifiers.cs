/*
 * Holds one settings row keyed by the AI string: texts, fixed and maximum data lengths, type ids,
 * a format string, two flags, and creation and update times, with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_ApplicationIdentifiers))]
    public class ApplicationIdentifiers
    {
        public string AI { get; set; }
        public string DescrizioneInternazionale { get; set; }
        public string PrefissoSuTrasposizioneInDescrizione { get; set; }
        /// <summary>
        /// Only the fixed length is nullable, so it may be null while LunghezzaDato_Massima always
        /// has a value, 0 by default.
        /// </summary>
        public Nullable<int> LunghezzaDato_Fissa { get; set; }
        public int LunghezzaDato_Massima { get; set; }
        public int idTipoDato { get; set; }
        public Nullable<int> idTipoTranscodifica { get; set; }
        public string FormattazioneDato { get; set; }
        public bool isTrasponiInDescrizione { get; set; }
        public Nullable<bool> isMandaACapoRiga { get; set; }
        public System.DateTime DataCreaz { get; set; }
        public System.DateTime DataAgg { get; set; }
    }
}
