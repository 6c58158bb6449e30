namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class tabScortaArticoli
    {
        [Key, Column(Order = 0)]
        public int idMagazzino { get; set; }
        [Key, Column(Order = 1)]
        public int idArticolo { get; set; }
        [Key, Column(Order = 2)]
        public int idVariante1 { get; set; }
        [Key, Column(Order = 3)]
        public int idVariante2 { get; set; }
        [Key, Column(Order = 4)]
        public int idVariante3 { get; set; }
        public Nullable<double> ScortaMinima { get; set; }
        public Nullable<double> Scortamassima { get; set; }
        public Nullable<double> LottoRiordino { get; set; }
        public Nullable<bool> NonOrdinabileAFornitore { get; set; }
    }
}
