using System;

namespace VelroVel.ORM
{
    /// <summary>
    /// Holds one row as settable auto-properties; its ints and decimals cannot be null, so an unset
    /// QtaDaEvadereDiPartenza reads 0m, and nothing checks it against QtaPicking.
    /// </summary>
    public class tabDettaglioOrdiniFornitorePicking
    {
        public int IdRiga { get; set; }
        public int IdRigaOrdine { get; set; }
        public int IdOrdine { get; set; }
        public string Barcode { get; set; }
        public decimal QtaPicking { get; set; }
        public int Stato { get; set; }
        public string BarcodeDiPartenza { get; set; }
        public decimal QtaDaEvadereDiPartenza { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
