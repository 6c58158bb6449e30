/*
 * Reads the quantity tiers of a promotion for one basket and turns each stored tier into a DTO
 * with price, discount and starting quantity. Reading goes through the base class's
 * GetByCondition, with a context supplied by the caller.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using System;
using System.Collections.Generic;
using VelroVel.ORM;
using VelroVel.Service.Promozione.OffertaPromozione;

namespace VelroVel.Service
{
    public class PromoScaglioneService : BaseService<DTOScaglionePromo, tabDettaglioScaglioni, GenericContext>, IPromoScaglioneService, IService<DTOScaglionePromo>
    {
        /// <summary>
        /// Uses the context passed in, so the query shares the caller's connection and transaction.
        /// Matching is on both the basket code and the promotion header id.
        /// </summary>
        public List<DTOScaglionePromo> GetScaglioniByPaniereETestata(string codicePaniere, int idTestata, VelroVelModelContext ctx)
        {
           return GetByCondition(
                col => col.CodicePaniere == codicePaniere && col.IdPromo == idTestata,
                ctx);
        }

        public override void FillDBfromDTO(DTOScaglionePromo source, tabDettaglioScaglioni destination)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Null columns become zero. For example, a tier with NuovoPrezzo null and
        /// ScontoPercentuale 10 gives Prezzo 0 and Sconto 10. Only these three fields are mapped.
        /// </summary>
        public override bool FillDTOfromDB(tabDettaglioScaglioni source, DTOScaglionePromo destination)
        {
            destination.Prezzo = source.NuovoPrezzo ?? decimal.Zero;
            destination.Sconto = source.ScontoPercentuale ?? decimal.Zero;
            destination.QuantitaDA = source.QuantitaDA ?? decimal.Zero;
            return true;
        }
        #region single transactions

        public int? Insert(DTOScaglionePromo dtoEntity)
        {
            throw new NotImplementedException();
        }



        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOScaglionePromo dtoEntity)
        {
            throw new NotImplementedException();
        }




        public DTOScaglionePromo GetById(int id)
        {
            throw new NotImplementedException();
        }



        public List<DTOScaglionePromo> GetAll()
        {
            throw new NotImplementedException();
        }
        #endregion

        public PromoScaglioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }


        #region TRANSACTIONAL OPERATION
        public PromoScaglioneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }




        #endregion




    }



}
