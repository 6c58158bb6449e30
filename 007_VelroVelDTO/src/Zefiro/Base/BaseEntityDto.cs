/*
 * Root of the Zefiro entity DTOs: BaseAziendaEntityDto extends it with Azienda fields, and
 * ArticoloDto and the Fidelity entity DTOs derive from that.
 */
using VelroVel.DTO.Zefiro.Anagrafiche;
using System;

namespace VelroVel.DTO.Zefiro.Base
{
    public class BaseEntityDto
    {
        #region Base
      
        /// <summary>
        /// Nullable, so an object can carry no id. DataCreaz is non-nullable and reads
        /// DateTime.MinValue when unset.
        /// </summary>
        public long? Id { get; set; }
        public int Peso { get; set; }

        public DateTime DataCreaz { get; set; }
        public DateTime? DataMod { get; set; }
        public DateTime? DataEliminazione { get; set; }
        public string UsernameCreaz { get; set; }
        public string UsernameMod { get; set; }
        /// <summary>
        /// Only IsVisibile starts true; every other flag here starts false.
        /// </summary>
        public bool IsVisibile { get; set; } = true;
        public bool IsEliminato { get; set; } = false;
        public bool IsBloccato { get; set; }
        public bool IsDistribuibile { get; set; }
        public string ChiaveRaccordo { get; set; }
        public string UtenteRaccordo { get; set; }
        public byte[] RowVersion { get; set; }
        public bool IsEsclusivoRistorazione { get; set; } = false;
        public bool IsEsclusivoRetail { get; set; } = false;

        public object DatiUlteriori { get; set; }

        #endregion Base
    }
}
