/*
 * Pairs an idMagazzino with a DTOProdotto and its DTOGiacenza, and adds ScortaMinima,
 * ScortaMassima and LottoRiordino as doubles.
 */
using VelroVel.ORM.Interfaces;
using System.Web;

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
