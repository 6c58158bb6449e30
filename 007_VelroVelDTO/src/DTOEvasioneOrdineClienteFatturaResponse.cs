/*
 * Returns IdTestataFattura and IdTestataMovimentoMagazzino as nullable ints, so either may be
 * absent.
 */
namespace VelroVel.DTO
{
    public class DTOEvasioneOrdineClienteFatturaResponse
    {
        public int? IdTestataFattura { get; set; }
        public int? IdTestataMovimentoMagazzino { get; set; }
    }
}
