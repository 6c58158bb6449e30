using System.Collections.Generic;

namespace VelroVel.Service
{
    /// <summary>
    ///     Interfaccia per tutte le classi di Service.
    /// </summary>
    public interface IService<TDtoEntity> where TDtoEntity : class
    {
        /// <summary>
        ///     Inserisce un'istanza di TDtoEntity
        /// </summary>
        /// <param name="dtoEntity">Istanza del DTO da inserire</param>
        /// <returns>Id dell'elemento inserito</returns>
        int? Insert(TDtoEntity dtoEntity);

        /// <summary>
        ///     Rimuove un'istanza di TDtoEntity
        /// </summary>
        /// <param name="id">Id dell'elemento da cancellare</param>
        void Remove(int id);

        /// <summary>
        ///     Aggiorna un'istanza di TDtoEntity
        /// </summary>
        /// <param name="dtoEntity">Istanza del DTO da aggiornare</param>
        void Update(TDtoEntity dtoEntity);

        /// <summary>
        ///     Recupera un'istanza di TDtoEntity
        /// </summary>
        /// <param name="id">Id dell'elemento da recuperare</param>
        TDtoEntity GetById(int id);

        /// <summary>
        /// Recupera tutte le istanze di TDtoEntity presenti
        /// </summary>
        List<TDtoEntity> GetAll();

    }
}
