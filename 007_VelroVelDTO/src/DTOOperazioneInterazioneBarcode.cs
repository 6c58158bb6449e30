/*
 * Groups the data of a barcode operation: barcode, optional quantity and price, four discounts and
 * a row guid. It also holds flags asking for quantity, barcode or price, flags for serial, expiry
 * and lot selection, and nested multiple-answer and multiple-selection objects.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOOperazioneInterazioneBarcode
    {

        public Guid OutGuidRiga { get; set; }
        /// <summary>
        /// Neither nested object is created here, so both are null until assigned.
        /// </summary>
        public DTORispostaMultipla RispostaMultiple { get; set; }
        public DTOSelezioneMultipla SelezioneMultipla { get; set; }

        public bool outIsSelezioneSeriale { get; set; }

        public bool outIsSelezioneScadenze { get; set; }

        public bool outIsSelezioneLotti { get; set; }

        public double? InQuantita { get; set; }

        public string InBarcode { get; set; }


        public double? InOutPrezzo { get; set; }

        public double InOutSconto1 { get; set; }

        public double InOutSconto2 { get; set; }

        public double InOutSconto3 { get; set; }

        public double InOutSconto4 { get; set; }

        public bool OutIsRequiredQuantita { get; set; }

        public bool OutIsReqiredBarcode { get; set; }

        public bool OutIsRequiredPrezzo { get; set; }

    }
}
