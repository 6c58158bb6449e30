/*
 * Maps order-state rows (tabStatiOrdini) to DTOs and back, and provides insert, update, lookup and
 * removal. In both directions, a missing user, DataCreaz, DataAgg or isSistema is filled with the
 * current user name, the current time or false. Insert and Update run AnnotationValidation first.
 * Insert takes its key from GetNewId and writes it into the DTO, while Update upserts through
 * AddOrUpdate.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public class StatoOrdineService : BaseService<DTOStatoOrdine, tabStatiOrdini, GenericContext>, IStatoOrdineService, IService<DTOStatoOrdine>
    {
        public StatoOrdineService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public StatoOrdineService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOStatoOrdine source, tabStatiOrdini destination)
        {
            destination.id = source.Id;
            destination.Descrizione = source.Descrizione;
            // A DTO without these values gets the current user, the current time and false before
            // saving.
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.isSistema = source.IsSistema ?? false;
        }

        public override bool FillDTOfromDB(tabStatiOrdini source, DTOStatoOrdine destination)
        {
            destination.Id = source.id;
            destination.Descrizione = source.Descrizione;
            // The same defaults apply when reading, so a row with null dates shows the current
            // time in the DTO rather than null.
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.IsSistema = source.isSistema ?? false;
            return true;
        }

        public DTOStatoOrdine GetById(int id)
        {
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        public List<DTOStatoOrdine> GetAll()
        {
            return GetByCondition(null);
        }

        public int? Insert(DTOStatoOrdine dtoEntity)
        {
            int? newId = null;

            AnnotationValidation(dtoEntity);
            using (var velroVelContext = GetVelroVelModelContext())
            {
                var newEntity = new tabStatiOrdini();
                // The entity is added first and filled afterwards; SaveChanges persists whatever
                // it holds at that point, including the ID from GetNewId.
                velroVelContext.tabStatiOrdini.Add(newEntity);
                newId = velroVelContext.GetNewId("dbo", "tabStatiOrdini", "id");
                // Any Id the caller set is replaced by the generated one.
                dtoEntity.Id = newId.Value;
                FillDBfromDTO(dtoEntity, newEntity);
                velroVelContext.SaveChanges();
            }
            return newId;
        }

        public void Update(DTOStatoOrdine dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var velroVelContext = GetVelroVelModelContext())
            {
                var newEntity = new tabStatiOrdini();
                FillDBfromDTO(dtoEntity, newEntity);
                // AddOrUpdate inserts when no row matches the entity key and otherwise overwrites
                // it. A DTO with null DataCreaz therefore writes the current time over the stored
                // creation date.
                velroVelContext.tabStatiOrdini.AddOrUpdate(newEntity);
                velroVelContext.SaveChanges();
            }
        }

        public void Remove(int id)
        {
            using (var velroVelContext = GetVelroVelModelContext())
            {
                var item = velroVelContext.tabStatiOrdini.FirstOrDefault(x => x.id == id);
                if (item != null)
                    velroVelContext.tabStatiOrdini.Remove(item);
                // With no matching row, SaveChanges runs with nothing to delete.
                velroVelContext.SaveChanges();
            }
        }
    }
}
