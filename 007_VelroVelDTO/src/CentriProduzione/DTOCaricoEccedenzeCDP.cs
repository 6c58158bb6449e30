/*
 * Records one surplus entry: when it was entered, which production station received it, and how
 * many dishes came from it.
 */
using System;

namespace VelroVel.DTO.CentriProduzione
{
    /// <summary>
    /// This type performs no checks, so a zero or negative count and an IdCDP of 0 are both
    /// accepted.
    /// </summary>
    public class DTOCaricoEccedenzeCDP
    {
        /// <summary>
        /// Giorno e ora in cui è stata immessa l'eccedenza
        /// </summary>
        public DateTime FasciaOraria { get; set; }

        /// <summary>
        /// ID del CDP a cui è stata assegnata l'eccedenza
        /// </summary>
        public long IdCDP { get; set; }

        /// <summary>
        /// INT del numero di pietanze a cui qui è stata assegnata l'eccedenza
        /// </summary>
        public int ConteggioPietanzeDaEccedenza { get; set; }
    }
}
