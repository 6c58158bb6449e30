/*
 * Carries one message record with its Dettagli and its Allegati.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOMessaggi
    {
        public int idMessaggio { get; set; }
        public int IdPersonale { get; set; }

        public int NPag { get; set; }
        public DateTime DataOraSped { get; set; }
        public string NumeroCellulare { get; set; }
        public bool isErroreInvio { get; set; } = false;

        /// <summary>
        /// Defaults to -1 when not set, just as isErroreInvio defaults to false; Allegati has no
        /// initializer and stays null until assigned.
        /// </summary>
        public int idDestinatario { get; set; } = -1;

        public DTODettaglioMessaggi Dettagli { get; set; }
        public List<DTOAllegatiMessaggi> Allegati { get; set; }
        
    }
}
