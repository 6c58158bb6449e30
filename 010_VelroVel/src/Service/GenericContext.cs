/*
 * Empty options type, used as the context for ClientService.
 */
namespace VelroVel.Service
{
    public class GenericContext
    {
        public GenericContext()
        {

        }
    }
}
