using VelroVel.DTO;

namespace VelroVel.Service
{
    /// <summary>
    /// Interfaccia per la gestione delle sale
    /// </summary>
    public interface ISalaService : IService<DTOSala>
    {
        /// <summary>
        /// Recupera una sala, ma non la popola con i dati relativi ai suoi tavoli
        /// </summary>
        /// <param name="id">Id univoco nel database della sala</param>
        DTOSala GetByIdNoCaricamentoTavoli(int id);
    }
}
