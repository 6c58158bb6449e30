/*
 * Returns IdDettaglioFattura and IdDettaglioMovimentoMagazzino as nullable ints, so either may be
 * absent.
 */
namespace VelroVel.DTO
{
    public class DTOEvasioneOrdineClienteFatturaDettaglioResponse
    {
        public int? IdDettaglioFattura { get; set; }
        public int? IdDettaglioMovimentoMagazzino { get; set; }
    }
}
