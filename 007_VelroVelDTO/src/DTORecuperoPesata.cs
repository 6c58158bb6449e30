/*
 * Collects the lines of one weighing with the bag barcode, scale and weighing numbers and a total;
 * outcome fields report the result.
 */
using System.Collections.Generic;


namespace VelroVel.DTO {
    public class DTORecuperoPesata {
        public List<DTORecuperoPesataItem> Righe;

        /// <summary>
        /// Righe starts as an empty list, Esito as an empty string and IsOk as false.
        /// </summary>
        public DTORecuperoPesata() {
            Righe = new List<DTORecuperoPesataItem>();
            Esito = "";
            IsOk = false;
        }

        public string BarcodeSacchetto { get; set; }
        public string NumeroBilancia { get; set; }
        public string NumeroPesata { get; set; }
        /// <summary>
        /// TotaleImporto is double while the line amounts are decimal, so a sum of the lines needs
        /// an explicit conversion.
        /// </summary>
        public double TotaleImporto { get; set; }
        public bool IsOk { get; set; }
        public string Esito { get; set; }

    }
}
