/*
 * Returns a message string together with the id of a warehouse-movement header.
 */
namespace VelroVel.DTO.MovimentoMagazzino
{
    public class DTOResponseMovimentoMagazzino
    {
        public string Message { get; set; }
        public int IdTestata { get; set; }
    }
}
