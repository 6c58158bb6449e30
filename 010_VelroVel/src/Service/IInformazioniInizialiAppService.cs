using VelroVel.DTO;

namespace VelroVel.Service
{
    /// <summary>
    /// Interfaccia per il recupero delle informazioni iniziali dell'applicativo
    /// </summary>
    public interface IInformazioniInizialiAppService : IService<DTOInformazioniInizialiApp>
    {
        /// <summary>
        /// Ritorna le informazioni iniziali dell'applicativo
        /// </summary>
        /// <param name="accessToken">Token di accesso</param>
        DTOInformazioniInizialiApp GetInformazioniInizialiApp(string accessToken);
    }
}
