/*
 * A COM-visible holder of values tied to an EAN-128 barcode: the raw code, quantity, VAT-inclusive
 * price and total, article code, expiry date, lot, serial number and description.
 */
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// ClassInterfaceType.None exposes to COM only the implemented interface, not a generated class
    /// interface.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DtoDatiEan128 : IComDtoDatiEan128
    {
        public string BarcodeEAN128 { get; set; }

        public double Quantita { get; set; }


        public double PrezzoIvato { get; set; }


        public double TotaleIvato { get; set; }

        #region IComDtoDatiEan128 Members

        public string CodiceArticolo { get; set; }

         public DateTime DataScadenza { get; set; }

         public string CodiceLotto { get; set; }

         public string NumeroSeriale { get; set; }

         public string Descrizione { get; set; }

        #endregion
    }
}
