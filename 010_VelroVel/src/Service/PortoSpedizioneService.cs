/*
 * Converts shipping-port records between the tabPortiSpedizione entity and DTOPortoSpedizione in
 * both directions, field by field. It builds on BaseService, and its two lookups go through the
 * inherited GetByCondition.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public class PortoSpedizioneService : BaseService<DTOPortoSpedizione, tabPortiSpedizione, GenericContext>, IPortoSpedizioneService
    {
        public PortoSpedizioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Overload that passes a caller-supplied GenericContext straight to the base.
        /// </summary>
        public PortoSpedizioneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOPortoSpedizione source, tabPortiSpedizione destination)
        {
            // The ID is copied as well, so the entity key comes from the DTO. The five fields
            // copied here match those copied back in FillDTOfromDB.
            destination.ID = source.Id;
            destination.DESCRIZIONE = source.Descrizione;
            destination.dataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.CodicePorto = source.CodicePorto;
        }

        public override bool FillDTOfromDB(tabPortiSpedizione source, DTOPortoSpedizione destination)
        {
            destination.Id = source.ID;
            destination.Descrizione = source.DESCRIZIONE;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.CodicePorto = source.CodicePorto;

            // Always reports success, since none of these plain assignments can reject a row.
            return true;
        }

        public DTOPortoSpedizione GetById(int id)
        {
            // Returns null when no row has this ID.
            return this.GetByCondition(x => x.ID == id).FirstOrDefault();
        }

        public System.Collections.Generic.List<DTOPortoSpedizione> GetAll()
        {
            return this.GetByCondition();
        }
    }
}
