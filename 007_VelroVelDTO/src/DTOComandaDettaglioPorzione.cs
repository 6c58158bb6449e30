/*
 * Carries one portion line of an order: row number, sort order, dish id, barcode, description,
 * portion type, price, print state, and modified or deleted flags, plus its variations and a UI
 * companion object.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
  public class DTOComandaDettaglioPorzione
    {
        /// <summary>
        /// Creates the variation list and the UI object so a new line never starts with either one
        /// null.
        /// </summary>
        public DTOComandaDettaglioPorzione()
        {
            DTOComandaDettaglioPorzioneVariazioni = new List<DTOComandaDettaglioPorzioneVariazione>();
            ComandaDettaglioPorzioneUI = new DTOComandaDettaglioPorzioneUI();
        }
        public int Id { get; set; }
        public int NumeroRiga { get; set; }
        public int Ordinamento { get; set; }
        public int IdPietanza { get; set; }
        /// <summary>
        /// MinimumLength 0 lets empty text pass here; only lengths over 500 for the barcode, or
        /// over 100 for the description, fail.
        /// </summary>
        [StringLength(500, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Barcode { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public EnumeratoriDTO.EnumTipoPorzione TipoPorzione { get; set; }
        public decimal Prezzo { get; set; }
        public bool IsStampato { get; set; }
        public DateTime? OraStampa { get; set; }
        public bool IsModificato { get; set; }
        public bool IsEliminato { get; set; }

        public ICollection<DTOComandaDettaglioPorzioneVariazione> DTOComandaDettaglioPorzioneVariazioni { get; set; }
        public DTOComandaDettaglioPorzioneUI ComandaDettaglioPorzioneUI { get; set; }
    }

}
