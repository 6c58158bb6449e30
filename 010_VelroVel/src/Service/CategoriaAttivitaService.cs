/*
 * Maps activity categories, held in tabCategorieAttivita, to and from DTOs. Only reads are wired
 * up: GetById and GetAll go through the base GetByCondition, which uses FillDTOfromDB. Insert,
 * Update and Remove throw NotImplementedException.
 */
using VelroVel.DTO;
using VelroVel.Service.Core;
using VelroVel.Service.Core.Object;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Linq.Expressions;

namespace VelroVel.Service
{
    public class CategoriaAttivitaService : BaseService<DTOCategoriaAttivita, VelroVel.ORM.tabCategorieAttivita, GenericContext>, ICategoriaAttivitaService
    {
        public CategoriaAttivitaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        public CategoriaAttivitaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }

        public override void FillDBfromDTO(DTOCategoriaAttivita source, tabCategorieAttivita destination)
        {
            // The DTO's Id becomes the table's IdCategoriaAttivita, so the key is copied along
            // with the description.
            destination.IdCategoriaAttivita = source.Id;
            destination.descrizione = source.Descrizione;
          
        }

        public override bool FillDTOfromDB(tabCategorieAttivita source, DTOCategoriaAttivita destination)
        {
            // Only the key and the description are mapped; both directions copy the same two
            // fields.
            destination.Id = source.IdCategoriaAttivita;
            destination.Descrizione = source.descrizione;
            return true;
        }

        public int? Insert(DTOCategoriaAttivita dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOCategoriaAttivita dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOCategoriaAttivita GetById(int id)
        {
            // Returns null when no category has that id.
            return this.GetByCondition(x => x.IdCategoriaAttivita == id).FirstOrDefault();
        }

        public List<DTOCategoriaAttivita> GetAll()
        {
            return this.GetByCondition(null);
        }
    }

}
