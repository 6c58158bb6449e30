/*
 * Reads user groups from tabGruppi rows into DTOGruppoUtente objects through the shared base
 * service. Only GetAll and FillDTOfromDB carry logic here, and the mapping keeps just the group id
 * and name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class GruppoUtenteService : BaseService<DTOGruppoUtente, tabGruppi, GenericContext>, IGruppoUtenteService
    {
        public int? Insert(DTOGruppoUtente dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOGruppoUtente dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOGruppoUtente GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOGruppoUtente> GetAll()
        {
            return GetByCondition(null);
        }

        public override void FillDBfromDTO(DTOGruppoUtente source, tabGruppi destination)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Copies idGruppo into Id and NomeGruppo into Descrizione and leaves other DTO fields at
        /// their defaults. It returns true unconditionally.
        /// </summary>
        public override bool FillDTOfromDB(tabGruppi source, DTOGruppoUtente destination)
        {
            destination.Id = source.idGruppo;
            destination.Descrizione = source.NomeGruppo;
            return true;
        }

        public GruppoUtenteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public GruppoUtenteService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }
    }
}
