using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq.Expressions;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service;
using System.Data.Entity.SqlServer;
using static VelroVel.DTO.EnumeratoriDTO;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelroVel.JustEat.Service
{
    /// <summary>
    /// Implements IJustEat without storing anything. Reads throw NotImplementedException and writes
    /// only log the request.
    /// </summary>
    public class JustEatService : BaseDALService, IJustEat
    {
        #region Constructors

        /// <summary>
        /// Costruttore per questa classe, richiede un OptionManagerIdentifier
        /// </summary>
        /// <param name="optionManagerIdentifier"></param>
        public JustEatService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {

        }

        #endregion

        #region IService Implementation

        /// <summary>
        /// Restituisce un elenco di tutti gli ordini (non implementato)
        /// </summary>
        /// <returns></returns>
        public List<ConnectOrder> GetAll()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Registra nel log la richiesta di eliminazione dell'ordine con l'id selezionato
        /// </summary>
        /// <param name="id"></param>
        public void Remove(int id)
        {
            // Nothing is removed. The call only logs the id.
            GlobalSettings.Log.Info($"JustEat-Service-Remove- ID {id}");
        }


        /// <summary>
        /// Restituisce l'ordine con l'id selezionato (non implementato)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ConnectOrder GetById(int id)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Registra nel log l'ordine da aggiornare
        /// </summary>
        /// <param name="dtoEntity"></param>
        public void Update(ConnectOrder dtoEntity)
        {
            // The order is serialised to JSON for the log and is not persisted.
            GlobalSettings.Log.Info($"JustEat-Service-Update- JSON: {JsonConvert.SerializeObject(dtoEntity)}");
        }

        /// <summary>
        /// Registra nel log il nuovo ordine e ritorna 1
        /// </summary>
        /// <param name="dtoEntity"></param>
        public int? Insert(ConnectOrder dtoEntity)
        {
            GlobalSettings.Log.Info($"JustEat-Service-Insert- JSON: {JsonConvert.SerializeObject(dtoEntity)}");

            // Always returns 1 whatever the order is, so the value is not a real id.
            return 1;
        }

        #endregion
    }
}
