/*
 * Describes one VAT rate keyed by Codice, with text fields and decimal IvaIndeducibile and
 * AliquotaIva values, and is marked serializable.
 */
using VelroVel.ORM.Interfaces;
using System;
using System.Web;

namespace VelroVel.DTO
{
    [Serializable]
    public class DTOAliquotaIva
    {
        public string Codice { get; set; }
        #region CustomProperties
        public string Descrizione { get; set; }
        public string NoteAliquota { get; set; }
        public decimal IvaIndeducibile { get; set; }
        public decimal AliquotaIva { get; set; }
        #endregion
        /// <summary>
        /// Set to 1 on every new instance, so it is null only when something assigns null.
        /// </summary>
        public int? IdTipoAliquota { get; set; } = 1;
    }
}
