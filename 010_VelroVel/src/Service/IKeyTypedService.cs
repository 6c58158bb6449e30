using System.Collections.Generic;

namespace VelroVel.Service
{
    public interface IKeyTypedService<TTipoChiave, TDtoEntity>
            where TDtoEntity : class
    {


        /// <summary>
        ///     Inserisce un'istanza di TDtoEntity
        /// </summary>
        /// <param name="dtoEntity">Istanza del DTO da inserire</param>
        /// <returns>Id dell'elemento inserito</returns>
        TTipoChiave Insert(TDtoEntity dtoEntity);

        /// <summary>
        ///     Rimuove un'istanza di TDtoEntity
        /// </summary>
        /// <param name="id">Id dell'elemento da cancellare</param>
        void Remove(TTipoChiave id);

        /// <summary>
        ///     Aggiorna un'istanza di TDtoEntity
        /// </summary>
        /// <param name="dtoEntity">Istanza del DTO da aggiornare</param>
        void Update(TDtoEntity dtoEntity);

        /// <summary>
        ///     Recupera un'istanza di TDtoEntity
        /// </summary>
        /// <param name="id">Id dell'elemento da recuperare</param>
        TDtoEntity GetById(TTipoChiave id);

        /// <summary>
        ///     Recupera tutte le istanze di TDtoEntity presenti
        /// </summary>
        List<TDtoEntity> GetAll();
    }
}
