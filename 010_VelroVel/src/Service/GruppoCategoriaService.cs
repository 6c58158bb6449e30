/*
 * Reads dish category groups through the generic base service. The two lookups pass a filter, or
 * none, to GetByCondition, which relies on FillDTOfromDB to map each row. Only the id and the
 * description reach the DTO.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VelroVel.Service
{
    public class GruppoCategoriaService : BaseService<DTOGruppoCategoria, PIZ_tabGruppiCategorie, GenericContext>, IGruppoCategoriaService
    {
        public GruppoCategoriaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        /// <summary>
        /// Passes an existing GenericContext to the base, so work can share one context.
        /// </summary>
        public GruppoCategoriaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }

        public int? Insert(DTOGruppoCategoria dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOGruppoCategoria dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOGruppoCategoria GetById(int id)
        {
            // Filters on the row id and takes the first match, or the type's default when none
            // matches. MenuService calls this once per menu rule.
            DTOGruppoCategoria result = GetByCondition(x => x.id == id).FirstOrDefault();
            return result;
        }

        public List<DTOGruppoCategoria> GetAll()
        {
            // Passes null as the condition, so the base service decides what no filter returns.
            List<DTOGruppoCategoria> result = GetByCondition(null);
            return result;
        }

        public override void FillDBfromDTO(DTOGruppoCategoria source, PIZ_tabGruppiCategorie destination)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Maps only id and Descrizione, and always returns true.
        /// </summary>
        public override bool FillDTOfromDB(PIZ_tabGruppiCategorie source, DTOGruppoCategoria destination)
        {
            destination.Id = source.id;
            destination.Descrizione = source.Descrizione;
            return true;

        }
    }
}
