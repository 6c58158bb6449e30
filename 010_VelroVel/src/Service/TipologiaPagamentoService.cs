/*
 * Converts payment-type records between the DTOTipologiaPagamento transfer object and the
 * tabTipologiaPagamenti table entity, and offers lookup by id and a full listing. The two Fill
 * methods copy the same eight fields in opposite directions, bridging the differently cased
 * priority properties, while GetById and GetAll leave querying to the inherited GetByCondition.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.ORM;
namespace VelroVel.Service
{
    public class TipologiaPagamentoService :
        BaseService<DTOTipologiaPagamento, tabTipologiaPagamenti, GenericContext>, ITipologiaPagamentoService
    {
        public TipologiaPagamentoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        /// <summary>
        /// Hands a caller-supplied GenericContext to the base instead of only the option
        /// identifier.
        /// </summary>
        public TipologiaPagamentoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }

        /// <summary>
        /// The copied fields must stay in step with FillDTOfromDB, or a field set on one side will
        /// not survive a round trip.
        /// </summary>
        public override void FillDBfromDTO(DTOTipologiaPagamento source, tabTipologiaPagamenti destination)
        {
            destination.ID = source.Id;
            destination.Descrizione = source.Descrizione;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.prioritaSpeseIncasso = source.PrioritaSpeseIncasso;
            destination.prioritaSpeseBollo = source.PrioritaSpeseBollo;
            destination.CodiceContabilita = source.CodiceContabilita;
        }

        /// <summary>
        /// Returns true in every case, since no field is checked.
        /// </summary>
        public override bool FillDTOfromDB(tabTipologiaPagamenti source, DTOTipologiaPagamento destination)
        {
            destination.Id = source.ID;
            destination.Descrizione = source.Descrizione;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.PrioritaSpeseIncasso = source.prioritaSpeseIncasso;
            destination.PrioritaSpeseBollo = source.prioritaSpeseBollo;
            destination.CodiceContabilita = source.CodiceContabilita;
            return true;
        }

        public DTOTipologiaPagamento GetById(int id)
        {
            // When no row has this id, FirstOrDefault yields the DTO type's default value.
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }

        public List<DTOTipologiaPagamento> GetAll()
        {
            // Passes no condition, so the result depends on the base's handling of an omitted
            // condition.
            return GetByCondition();
        }
    }
}
