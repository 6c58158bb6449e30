/*
 * Maps rows of PIZ_tabDettagliGruppiVariazioni to and from DTOGruppoVariazioneDettaglio. GetById
 * and GetAll both go through the inherited GetByCondition. The two Fill overrides hold the
 * field-by-field mapping between entity and DTO.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VelroVel.Service
{
    public class GruppoVariazioneDettaglioService : BaseService<DTOGruppoVariazioneDettaglio, PIZ_tabDettagliGruppiVariazioni, GenericContext>, IGruppoVariazioneDettaglioService
    {
        public GruppoVariazioneDettaglioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public GruppoVariazioneDettaglioService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public int? Insert(DTOGruppoVariazioneDettaglio dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOGruppoVariazioneDettaglio dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOGruppoVariazioneDettaglio GetById(int id)
        {
            // FirstOrDefault on the list from GetByCondition yields the default value when no row
            // has that id, instead of throwing.
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        public List<DTOGruppoVariazioneDettaglio> GetAll()
        {
            // This is the same inherited GetByCondition call as GetById, made with no condition
            // argument.
            return GetByCondition();
        }

        public override void FillDBfromDTO(DTOGruppoVariazioneDettaglio source, PIZ_tabDettagliGruppiVariazioni destination)
        {
            // The key is copied as well, so the entity takes whatever id the DTO carries.
            destination.id = source.Id;
            destination.IdGruppoVariazione = source.IdGruppoVariazione;
            destination.IdVariazione = source.IdVariazione;
            destination.IsInclusa = source.IsInclusa;
            destination.Ordine = source.Ordine;
        }

        public override bool FillDTOfromDB(PIZ_tabDettagliGruppiVariazioni source, DTOGruppoVariazioneDettaglio destination)
        {
            destination.Id = source.id;
            // Nullable columns are flattened for the DTO. A null group id or variation id arrives
            // as -1, a null IsInclusa as false and a null Ordine as 0.
            destination.IdGruppoVariazione = source.IdGruppoVariazione ?? -1;
            destination.IdVariazione = source.IdVariazione ?? -1;
            destination.IsInclusa = source.IsInclusa ?? false;
            destination.Ordine = source.Ordine ?? 0;
            // Returns true unconditionally, so no row is rejected by this mapping.
            return true;
        }

    }
}
