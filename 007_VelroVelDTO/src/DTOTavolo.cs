/*
 * Holds one table's state for display and service: room and price list, lock and cover settings,
 * service progress, bill and coffee flags, joined-table text, stored totals and chair layout.
 * HaSedie reports whether any side has chairs, using only the four side flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOTavolo
    {
        public DTOTavolo()
        {
            // Sub-tables are DTOTavolo objects too, each with its own SottoTavoli, so the
            // structure can nest. All three lists start empty.
            this.SottoTavoli = new List<DTOTavolo>();
            Marcia = new List<DTOAvanzamentoMarce>();
            SedieNonLibere = new List<DTOSedia>();
        }

        public int Id { get; set; }
        public int IdSala { get; set; }

        [StringLength(20, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public EnumeratoriDTO.EnumStatoTavolo Stato { get; set; }
        public EnumeratoriDTO.EnumGruppoPrezzi IdListino { get; set; }
        public bool IsBloccato { get; set; }
        public bool ProponiInserimentoCoperti { get; set; }
        public bool InserimentoCopertiObbligatorio { get; set; }
        /// <summary>
        /// Both counts are nullable, so null is distinct from zero, and the class does not relate
        /// the two.
        /// </summary>
        public int? CopertiDisponibili { get; set; }
        public int? CopertiOccupati { get; set; }
        public int OrdineDiVisualizzazioneSuMobile { get; set; }
        public DateTime? InizioServizio { get; set; }
        public decimal? AliquotaIva { get; set; }

        public bool IsTavoloPerComandeAlBanco { get; set; }
        public bool IsSottotavoliAttivi { get; set; }

        public ICollection<DTOTavolo> SottoTavoli { get; set; }

        public ICollection<DTOAvanzamentoMarce> Marcia { get; set; }

        public EnumeratoriDTO.EnumTipoTurno UltimoTurnoStampato { get; set; }

        public bool IsRichiestoContoAlTavolo { get; set; }

        public bool IsPortatoContoAlTavolo { get; set; }

        public bool IsPortatoPrecontoAlTavolo { get; set; }

        public bool IsConsegnatoCaffeAlTavolo { get; set; }

        public bool IsConPreordine { get; set; }

        public bool IsNessunaPietanzaAlTavolo { get; set; }

        public bool IsUnitoAdAltro { get; set; }

        /// <summary>
        /// MinimumLength = 0 lets an empty string pass validation.
        /// </summary>
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTavoliUniti { get; set; }

        /// <summary>
        /// Both totals are plain stored values; nothing here derives TotaleComanda from a
        /// DTOComanda.
        /// </summary>
        public decimal TotalePagamenti { get; set; }
        public decimal TotaleComanda { get; set; }

        /// <summary>
        /// Numero di sedie alto basso
        /// </summary>
        public int? NrSedieTopBottom { get; set; }

        /// <summary>
        /// Numero di sedie destra sinistra 
        /// </summary>
        public int? NrSedieLeftRight { get; set; }

        /// <summary>
        /// Disponibilità sedie in cui poter andare a sedersi
        /// </summary>
        public bool HasSedieTop { get; set; }        //su
        public bool HasSedieBottom { get; set; } // giu
        public bool HasSedieLeft { get; set; }   //sinistra
        public bool HasSedieRight { get; set; }  //destra


        public ICollection<DTOSedia> SedieNonLibere { get; set; }

        /// <summary>
        /// A plain string; nothing in this class computes it or checks it against SedieNonLibere.
        /// </summary>
        public string ChiaveHashSedie { get; set; }

        /// <summary>
        /// Only the four Has flags count. With HasSedieTop true and NrSedieTopBottom null, the
        /// result is still true; with all four flags false, it is false even if the counts are set.
        /// </summary>
        public bool HaSedie()
        {
            return HasSedieLeft || HasSedieRight || HasSedieTop || HasSedieBottom;
        }
    }
}
