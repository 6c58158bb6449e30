/*
 * Maps tabAspettoBeni rows (id, Descrizione, CodiceAspettoBeni, update date and user) to and from
 * DTOAspettoBene. The service is read-only: lookups go through the base GetByCondition, while
 * Insert, Remove and Update throw NotSupportedException.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public class AspettoBeneService : BaseService<DTOAspettoBene, tabAspettoBeni, GenericContext>, IAspettoBeneService
    {
        public override void FillDBfromDTO(DTOAspettoBene source, tabAspettoBeni destination)
        {
            // Copies the key as well, so the DTO's Id decides which row a filled entity stands
            // for.
            destination.id = source.Id;
            destination.Descrizione = source.Descrizione;
            destination.dataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.CodiceAspettoBeni = source.CodiceAspettoBeni;
        }

        public override bool FillDTOfromDB(tabAspettoBeni source, DTOAspettoBene destination)
        {
            destination.Id = source.id;
            destination.Descrizione = source.Descrizione;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.CodiceAspettoBeni = source.CodiceAspettoBeni;
            return true;
        }

        public int? Insert(DTOAspettoBene dtoEntity)
        {
            // Every write method of this service throws, so nothing here changes the table.
            throw new System.NotSupportedException();
        }

        public void Remove(int id)
        {
            throw new System.NotSupportedException();
        }

        public void Update(DTOAspettoBene dtoEntity)
        {
            throw new System.NotSupportedException();
        }

        public DTOAspettoBene GetById(int id)
        {
            // Returns null when no row has that id. If several rows match, only the first is kept.
            return GetByCondition(x => x.id == id, (DTOConnToken)null).FirstOrDefault();
        }

        public List<DTOAspettoBene> GetAll()
        {
            return GetByCondition(null, (DTOConnToken)null);
        }
        
        public AspettoBeneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        public AspettoBeneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }
    }
}
