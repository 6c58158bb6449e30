/*
 * Carries a single boolean, IsRicaricaOrdini, as a response object.
 */
namespace VelroVel.DTO
{
    public class DTOResponseAggiornaPicking
    {
        public bool IsRicaricaOrdini { get; set; }
    }
}
