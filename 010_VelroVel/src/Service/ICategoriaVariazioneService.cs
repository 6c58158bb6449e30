using VelroVel.DTO;
using System.Collections.Generic;

namespace VelroVel.Service
{
    /// <summary>
    /// Interfaccia per la gestione delle categorie pietante
    /// </summary>
    public interface ICategoriaVariazioneService : IService<DTOCategoriaVariazione>
    {
        /// <summary>
        /// Recupera le variazioni di una categoria pietanza
        /// </summary>
        /// <param name="DtoCategoriaConTutteLeVariazioni"> Un DtoCategoriaVariazioneTestata contenente tutte le categorie pietanza connesse a quel DtoCategoriaTestata</param>
        List<DTOCategoriaVariazione> GetByIdCategoriaPietanza(int idCategoriaPietanza, DTOCategoriaVariazione DtoCategoriaConTutteLeVariazioni);
    }
}
