/*
 * Connects DTOScontrinoDettaglio to the tabDettaglioScontrini table through BaseService with a
 * GenericContext, and exposes the pairing as IScontrinoDettaglioService. It follows the same shape
 * as the other services here: two constructors, the two conversion overrides declared by the base
 * class, and the insert, remove, update and lookup members required by its interface.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    public class ScontrinoDettaglioService : BaseService<DTOScontrinoDettaglio, tabDettaglioScontrini, GenericContext>, IScontrinoDettaglioService
    {
        /// <summary>
        /// Supplies only the option identifier, so the base constructor chooses the context; the
        /// overload below passes an existing GenericContext down to the base instead.
        /// </summary>
        public ScontrinoDettaglioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        public ScontrinoDettaglioService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }

        public override void FillDBfromDTO(DTOScontrinoDettaglio source, tabDettaglioScontrini destination)
        {
            throw new NotImplementedException();
        }

        public override bool FillDTOfromDB(tabDettaglioScontrini source, DTOScontrinoDettaglio destination)
        {
            throw new NotImplementedException();
        }

        public int? Insert(DTOScontrinoDettaglio dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOScontrinoDettaglio dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOScontrinoDettaglio GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOScontrinoDettaglio> GetAll()
        {
            throw new NotImplementedException();
        }
    }
}
