using VelroVel.DTO;

namespace VelroVel.Service
{
    /// <summary>
    /// Interfaccia per la gestione delle comande
    /// </summary>
    public interface IComandaService : IService<DTOComanda>
    {
        /// <summary>
        /// Recupera la comanda di un tavolo
        /// </summary>
        /// <param name="idTavolo">Id del tavolo</param>
        DTOComanda GetByIdTavolo(int idTavolo);

        /// <summary>
        /// Invia una comanda in modalità online
        /// </summary>
        void InviaComandaOnline(DTOComanda comanda, int idUtente);

        /// <summary>
        /// Invia una comanda in modalità offline
        /// </summary>
        void InviaComandaOffline(DTOComanda dtoComanda, int idUtente);
    }
}
