/*
 * Holds one row identified by idArticolo and three variant ids, with non-nullable values
 * throughout: a new instance starts at 0m, false and DateTime.MinValue.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabPrezziRiordino
    {
        public int idArticolo { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
        /// <summary>
        /// These are decimal, while the other price classes use double, so copying between them
        /// needs an explicit cast.
        /// </summary>
        public decimal Imponibile { get; set; }
        public decimal PrezzoVendita { get; set; }
        public decimal Sconto1 { get; set; }
        public decimal Sconto2 { get; set; }
        public decimal Sconto3 { get; set; }
        public decimal Sconto4 { get; set; }
        public string CsvArticolo { get; set; }
        public System.DateTime DataCreazione { get; set; }
        public bool AttivoTaglioPrezzo { get; set; }
        public bool AttivoSconto { get; set; }
        public string Barcode { get; set; }
    }
}
