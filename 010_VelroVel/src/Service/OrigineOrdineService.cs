/*
 * Exposes order-origin rows from PIZ_tabOrigini as read-only DTOs. Reads go through the base class
 * GetByCondition, which maps each row with FillDTOfromDB. Every write path, including
 * FillDBfromDTO, throws NotSupportedException.
 */
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class OrigineOrdineService : BaseService<DTOOrigineOrdine, PIZ_tabOrigini, GenericContext>, IOrigineOrdineService
    {
        public OrigineOrdineService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public OrigineOrdineService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOOrigineOrdine source, PIZ_tabOrigini destination)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Copies each column into the DTO one to one, renaming idOrigine to Id and Descrizione to
        /// Origine. It always returns true.
        /// </summary>
        public override bool FillDTOfromDB(PIZ_tabOrigini source, DTOOrigineOrdine destination)
        {
            destination.Id = source.idOrigine;
            destination.Origine = source.Descrizione;
            destination.IsCliente = source.isCliente;
            destination.IsComanda = source.isComanda;
            destination.IsModificabile = source.isModificabile;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            return true;
        }

        public List<DTOOrigineOrdine> GetAll()
        {
            return GetByCondition();

        }

        public DTOOrigineOrdine GetById(int id)
        {
            // FirstOrDefault yields null when no row has the given idOrigine, so callers must
            // check the result before using it.
            return GetByCondition(x => x.idOrigine == id).FirstOrDefault();

        }

        /// <summary>
        /// Insert, Remove and Update all throw NotSupportedException, so this table can be read but
        /// not changed through this service.
        /// </summary>
        public int? Insert(DTOOrigineOrdine dtoEntity)
        {
            throw new System.NotSupportedException();
        }

        public void Remove(int id)
        {
            throw new System.NotSupportedException();
        }

        public void Update(DTOOrigineOrdine dtoEntity)
        {
            throw new System.NotSupportedException();
        }
    }
}
