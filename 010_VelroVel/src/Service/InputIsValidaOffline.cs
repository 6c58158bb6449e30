/*
 * Holds six independent boolean flags with public getters and setters and no logic. Any checking
 * or meaning of them lies with the code that sets and reads them.
 */
using VelroVel.DTO;
using System;

namespace VelroVel.Service
{
    public class InputIsValidaOffline
    {
        public Boolean IsDatascadenza { get; set; }

        public Boolean IsSeriale { get; set; }

        public Boolean IsQuantitaManuale { get; set; }

        public Boolean IsAggiornaGiacenza { get; set; }

        public Boolean IsAttivo { get; set; }

        public Boolean HasBarcodeConfezione { get; set; }
    }
}
