/*
 * Adds removal by header id to the generic IService contract for DTODettaglioMessaggi.
 */
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public interface IDettaglioMessaggioService : IService<DTODettaglioMessaggi>
    {
        void RemoveByTestata(int idTestata);
    }
}
