/*
 * Row of three nullable stock quantities per IdArticolo, IdMagazzino and variant ids, with an
 * optional bool flag.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class TabScortaArticoliView
    {
        public Nullable<double> ScortaMinima { get; set; }
        public Nullable<double> ScortaMassima { get; set; }
        public Nullable<double> LottoRiordino { get; set; }
        public int idVariante1 { get; set; }
        /// <summary>
        /// The casing differs from idVariante1 and idVariante3. C# names are case-sensitive, so use
        /// each name as written.
        /// </summary>
        public int IdVariante2 { get; set; }
        public int idVariante3 { get; set; }
        public int IdArticolo { get; set; }
        public int IdMagazzino { get; set; }
        public Nullable<bool> NonOrdinabileAFornitore { get; set; }
    }
}
