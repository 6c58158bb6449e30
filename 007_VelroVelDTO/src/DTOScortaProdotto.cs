/*
 * Stock thresholds for one product in one warehouse: minimum, maximum and reorder lot, alongside
 * its DTOGiacenza record.
 */
namespace VelroVel.DTO
{
    public class DTOScortaProdotto
    {
        public int idMagazzino { get; set; }

        public DTOProdotto Prodotto { get; set; }

        public DTOGiacenza Giacenza { get; set; }

        public double ScortaMinima { get; set; }

        public double ScortaMassima { get; set; }

        public double LottoRiordino { get; set; }
    }
}
