/*
 * Carries one variation applied to an order portion: row number, sort order, variation id and
 * type, description, price, print time and state, modified and deleted flags, and a UI companion
 * object.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.DTO
{
   public class DTOComandaDettaglioPorzioneVariazione 
    {
        /// <summary>
        /// Only the UI object is created here; the instance holds no collections.
        /// </summary>
        public DTOComandaDettaglioPorzioneVariazione()
        {
            ComandaDettaglioPorzioneVariazioneUI = new DTOComandaDettaglioPorzioneVariazioneUI();
        }
        public int Id { get; set; }
        public int NumeroRiga { get; set; }
        public int Ordinamento { get; set; }
        public int IdVariazione { get; set; }
        public EnumeratoriDTO.EnumTipoVariazione TipoVariazione { get; set; }
        /// <summary>
        /// Empty text passes; only descriptions over 100 characters fail.
        /// </summary>
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public decimal Prezzo { get; set; }
        public bool IsStampato { get; set; }
        public DateTime? OraStampa { get; set; }
        public bool IsModificato { get; set; }
        public bool IsEliminato { get; set; }
        public DTOComandaDettaglioPorzioneVariazioneUI ComandaDettaglioPorzioneVariazioneUI { get; set; }

    }

}
