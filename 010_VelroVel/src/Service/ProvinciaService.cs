/*
 * Maps province records between DTOProvincia and the tabProvince row, building on the generic
 * BaseService. The base class supplies GetByCondition, the current user name and the context
 * handling. FillDBfromDTO and FillDTOfromDB are overrides of conversion methods declared by that
 * base class. GetAll returns whatever GetByCondition yields when it is called with no filter
 * argument.
 */
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    public class ProvinciaService : BaseService<DTOProvincia, tabProvince, GenericContext>, IProvinciaService
    {
        /// <summary>
        /// Passes only the option identifier, so the base constructor decides the context; the
        /// overload below hands an existing GenericContext down instead.
        /// </summary>
        public ProvinciaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        public ProvinciaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }

        public override void FillDBfromDTO(DTOProvincia source, tabProvince destination)
        {
            // The DTO's Id maps to the row's lower-case id, and the other three business fields
            // copy one to one.
            destination.id = source.Id;
            destination.Codice = source.Codice;
            destination.Descrizione = source.Descrizione;
            destination.CodiceStato = source.CodiceStato;
            // Audit columns are stamped on every write, with the user name from the base class and
            // the local time from DateTime.Now, overwriting what the row held.
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
            destination.DataAgg = DateTime.Now;
        }

        public override bool FillDTOfromDB(tabProvince source, DTOProvincia destination)
        {
            destination.Id = source.id;
            destination.Codice = source.Codice;
            destination.Descrizione = source.Descrizione;
            destination.CodiceStato = source.CodiceStato;
            // The audit columns UtenteUltimoAccesso and DataAgg are not copied back, and the
            // method returns true whatever the row contains.
            return true;
        }

        public int? Insert(DTOProvincia dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOProvincia dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOProvincia GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOProvincia> GetAll()
        {
            return GetByCondition();
        }
    }
}
