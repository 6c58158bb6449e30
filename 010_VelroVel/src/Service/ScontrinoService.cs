/*
 * Connects DTOScontrino to the tabTestateScontrini table through BaseService with a
 * GenericContext, and exposes the pairing as IScontrinoService. It has the same shape as the
 * detail service beside it: two constructors, the base class conversion overrides, and the insert,
 * remove, update and lookup members of its interface.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    public class ScontrinoService : BaseService<DTOScontrino, tabTestateScontrini, GenericContext>, IScontrinoService
    {
        /// <summary>
        /// Gives the base class only the option identifier and lets it pick the context; the second
        /// overload hands a caller's GenericContext to the base.
        /// </summary>
        public ScontrinoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        public ScontrinoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }

        public override void FillDBfromDTO(DTOScontrino source, tabTestateScontrini destination)
        {
            throw new NotImplementedException();
        }

        public override bool FillDTOfromDB(tabTestateScontrini source, DTOScontrino destination)
        {
            throw new NotImplementedException();
        }

        public int? Insert(DTOScontrino dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOScontrino dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOScontrino GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOScontrino> GetAll()
        {
            throw new NotImplementedException();
        }
    }
}
