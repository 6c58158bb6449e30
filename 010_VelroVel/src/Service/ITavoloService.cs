using VelroVel.DTO;

namespace VelroVel.Service
{
    /// <summary>
    /// Interfaccia per la gestione dei tavoli
    /// </summary>
    public interface ITavoloService : IService<DTOTavolo>
    {
        /// <summary>
        /// Ritorna il tipo dello stato tavolo di un tavolo
        /// </summary>
        /// <param name="idTavolo">Id del tavolo</param>
        /// <returns><see cref="T:VelroVel.DTO.DTOTipoStatoTavolo"/></returns>
        DTOTipoStatoTavolo GetTipoStatoTavolo(int idTavolo);

    }
}
