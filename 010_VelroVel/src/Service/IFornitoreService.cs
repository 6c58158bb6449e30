/*
 * Adds a lookup by e-mail string to the generic IService contract for DTOFornitore.
 */
using VelroVel.DTO;

namespace VelroVel.Service
{
    public interface IFornitoreService : IService<DTOFornitore>
    {

        DTOFornitore GetByEmail(string emailFornitore);
    }
}
