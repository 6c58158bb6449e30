/*
 * Adds a check of one PermessiUtente value for a user id to IService<DTOPermesso>.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public interface IPermessoService : IService<DTOPermesso>
    {
        bool PossiedePermesso(int idUtente, PermessiUtente idPermesso);
    }
}
