/*
 * Wraps a single phone number string with no other data.
 */
namespace VelroVel.DTO
{
    public class DTOTelefono
    {
        public DTOTelefono()
        {
        }

        public string Numero { get; set; }

    }
}
