/*
 * Maps state records between DTOStato and the tabStati row, building on BaseService with a
 * GenericContext, and exposes the result as IStatoService. The two conversion overrides carry the
 * ID, CodiceISO and Descrizione fields. The write direction also stamps the audit columns. GetAll
 * returns what the base GetByCondition yields with no filter argument.
 */
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    public class StatoService : BaseService<DTOStato, tabStati, GenericContext>, IStatoService
    {
        public StatoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        /// <summary>
        /// This overload hands a caller's GenericContext to the base class; the one above leaves
        /// the choice of context to the base constructor.
        /// </summary>
        public StatoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }

        public override void FillDBfromDTO(DTOStato source, tabStati destination)
        {
            // The DTO's Id goes to the row's upper-case ID; the other two fields copy one to one.
            destination.ID = source.Id;
            destination.CodiceISO = source.CodiceISO;
            destination.Descrizione = source.Descrizione;
            // Every write overwrites dataAgg with the local time and UtenteUltimoAccesso with the
            // user name the base class reports.
            destination.dataAgg = DateTime.Now;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabStati source, DTOStato destination)
        {
            destination.Id = source.ID;
            destination.CodiceISO = source.CodiceISO;
            destination.Descrizione = source.Descrizione;
            // The audit columns are not read back, and the method returns true for any row.
            return true;
        }

        public int? Insert(DTOStato dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOStato dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOStato GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOStato> GetAll()
        {
            return GetByCondition();
        }
    }
}
