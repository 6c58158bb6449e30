using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Giacenza di un barcode in un magazzino (tabGiacenze), con il suo magazzino: giacenza, ordinato, impegnato, disponibile e il
    /// venduto di due finestre di giorni, con le loro intestazioni.
    /// </summary>
    public class DTOGiacenza
    {
        public int Id { get; set; }
        public int IdMagazzino { get; set; }
        public string Barcode { get; set; }
        public int IdArticolo { get; set; }
        public DTOProdotto DTOProdotto { get; set; }
        public DTOMagazzino DTOMagazzino { get; set; }
        public DateTime DataAgg { get; set; }
        public decimal QtaGiacenza { get; set; }
        public decimal QtaOrdinato { get; set; }
        public decimal QtaImpegnato { get; set; }
        public decimal QtaDisponibile { get; set; }
        public decimal? Venduto1 { get; set; }
        public decimal? Venduto2 { get; set; }
        public string CaptionVenduto1 { get; set; }
        public string CaptionVenduto2 { get; set; }
    }
}
