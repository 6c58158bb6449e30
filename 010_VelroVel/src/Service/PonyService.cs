/*
 * Maps PIZ_tabPony rows to and from DTOPony. Insert and Update each check whether the id exists
 * and hand over to the other when needed, so either can be called as an upsert. New rows get their
 * id from the context's GetNewId rather than from the caller. Remove deletes by id and does
 * nothing when the row is missing.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public class PonyService : BaseService<DTOPony, PIZ_tabPony, GenericContext>, IPonyService
    {

        public PonyService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        public PonyService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }


        public override void FillDBfromDTO(DTOPony source, PIZ_tabPony destination)
        {
            destination.idPony = source.Id;
            destination.nome = source.Nome;
            destination.durataConsegna = source.DurataConsegna;
            destination.portataMassima = source.PortataMassima;
            // The stored flag is inverted: IsAttivo true writes 0 and false writes 1. This matches
            // FillDTOfromDB, which reads 0 as active.
            destination.stato = source.IsAttivo ? 0 : 1;
            destination.IdPersonale = source.idPersonale;
            destination.Predefinito = source.IsPredefinito;
            destination.UsaPerBanco = source.IsUsaPerBanco;
        }

        public override bool FillDTOfromDB(PIZ_tabPony source, DTOPony destination)
        {
            destination.Id = source.idPony;
            destination.Nome = source.nome;
            destination.DurataConsegna = (int)(source.durataConsegna != null ? source.durataConsegna : 0);
            destination.PortataMassima = (int)(source.portataMassima != null ? source.portataMassima : 0);
            // A null stato counts as 0, so a row with no state reads as active. Nulls in the other
            // columns become 0, -1 or false.
            destination.IsAttivo = (source.stato != null ? source.stato : 0) == 0;
            destination.idPersonale = source.IdPersonale != null ? (int)source.IdPersonale : -1;
            destination.IsPredefinito = source.Predefinito != null ? (bool)source.Predefinito : false;
            destination.IsUsaPerBanco = source.UsaPerBanco != null ? (bool)(source.UsaPerBanco) : false;
            return true;
        }

        public List<DTOPony> GetAll()
        {
            return GetByCondition(null);
        }

        public DTOPony GetById(int id)
        {
            return GetByCondition(x => x.idPony == id).FirstOrDefault();
        }

        public int? Insert(DTOPony dtoEntity)
        {
            // An existing id turns the call into an update, and the caller's id is returned
            // unchanged.
            if (GetById(dtoEntity.Id) != null)
            {
                Update(dtoEntity);
                return dtoEntity.Id;
            }
            else
            {
                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    // Overwrites the DTO's Id with a generated one, so the caller's object carries
                    // the new key afterwards and any id it held before is dropped.
                    dtoEntity.Id = context.GetNewId("dbo", "PIZ_tabPony", "idPony");

                    var item = new PIZ_tabPony();
                    FillDBfromDTO(dtoEntity, item);
                    context.Entry(item).State = System.Data.Entity.EntityState.Added;
                    context.SaveChanges();
                    return dtoEntity.Id;
                }
            }
        }

        public void Remove(int id)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var item = context.PIZ_tabPony.FirstOrDefault(x => x.idPony == id);
                if (item != null)
                {
                    context.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                    context.SaveChanges();
                }
            }
        }

        public void Update(DTOPony dtoEntity)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var item = context.PIZ_tabPony.FirstOrDefault(x => x.idPony == dtoEntity.Id);
                if (item == null)
                {
                    // A missing id falls back to Insert, which finds no row either and so creates
                    // one under a new generated id, not dtoEntity's original id. This context
                    // stays open meanwhile and saves nothing.
                    Insert(dtoEntity);
                    return;
                }
                FillDBfromDTO(dtoEntity, item);
                context.Entry(item).State = System.Data.Entity.EntityState.Modified;
                context.SaveChanges();
            }
        }
    }
}
