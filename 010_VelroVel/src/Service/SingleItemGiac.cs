/*
 * Groups a barcode, an optional DataScadenza date and a decimal Qta.
 */
using System;

namespace VelroVel.Service
{
    class SingleItemGiac
    {
        public String Barcode { get; set; }
        public DateTime? DataScadenza { get; set; }
        public Decimal Qta { get; set; }
    }
}
