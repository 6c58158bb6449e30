namespace VelroVel.Service
{
    public interface IServiceInsertOrUpdate<in TDtoEntity>
            where TDtoEntity : class
    {
        /// <summary>
        /// Inserisce o aggiorna un'istanza di TDtoEntity
        /// </summary>
        /// <param name="dtoEntity">Istanza del DTO da inserire/aggiornare</param>
        /// <returns>Id dell'elemento inserito/aggiornato</returns>
        int? InsertOrUpdate(TDtoEntity dtoEntity);
    }
}
