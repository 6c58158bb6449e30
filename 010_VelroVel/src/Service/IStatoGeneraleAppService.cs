using VelroVel.DTO;
using System;

namespace VelroVel.Service
{
    public interface IStatoGeneraleAppService : IService<DTOStatoGeneraleApp>
    {
        /// <summary>
        /// Ritorna gli elementi dello stato generale dell'applicativo
        /// </summary>
        /// <param name="retStatoTavoli">Se true, ritorna lo stato dei tavoli</param>
        /// <param name="retProdottiBloccati">Se true, ritorna lo stato dei prodotti bloccati</param>
        /// <param name="retInattivitaLocale">Se true, ritorna lo stato dell'inattività del locale</param>
        /// <param name="retStatoComande">Se true, ritorna lo stato delle comande</param>
        DTOStatoGeneraleApp GetStatoGeneraleApp(bool retStatoTavoli, bool retProdottiBloccati, bool retInattivitaLocale,
                bool retStatoComande);

        /// <summary>
        /// Ritorna gli elementi dello stato generale dell'applicativo
        /// </summary>
        /// <param name="daData">Ritorna i dati da questa data in poi</param>
        /// <param name="retStatoTavoli">Se true, ritorna lo stato dei tavoli</param>
        /// <param name="retProdottiBloccati">Se true, ritorna lo stato dei prodotti bloccati</param>
        /// <param name="retInattivitaLocale">Se true, ritorna lo stato dell'inattività del locale</param>
        /// <param name="retStatoComande">Se true, ritorna lo stato delle comande</param>
        DTOStatoGeneraleApp GetStatoGeneraleApp(DateTime daData, bool retStatoTavoli, bool retProdottiBloccati, bool retInattivitaLocale,
                bool retStatoComande);
    }
}
