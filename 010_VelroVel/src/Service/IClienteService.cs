/*
 * Adds a lookup by e-mail string to the generic IService contract for DTOCliente.
 */
using VelroVel.DTO;

namespace VelroVel.Service
{
    public interface IClienteService : IService<DTOCliente>
    {

        DTOCliente GetByEmail(string emailCliente);
    }
}
