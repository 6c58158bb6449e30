/*
 * Adds removal by header id to the generic IService contract for DTOAllegatiMessaggi.
 */
using VelroVel.DTO;

namespace VelroVel.Service
{
    public interface IAllegatoMessaggioService : IService<DTOAllegatiMessaggi>
    {
        void RemoveByTestata(int idTestata);
    }
}
