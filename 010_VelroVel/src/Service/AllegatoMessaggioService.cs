/*
 * Maps message attachment DTOs to rows of tabAllegatiMessaggi and back, and inserts, updates and
 * deletes those rows. Each operation opens its own context from GetVelroVelModelContext(null) and
 * saves before returning. Insert and Update hand off to each other: Insert goes to Update when a
 * row with the DTO's idAllegato already exists, and Update goes to Insert when none does.
 * RemoveByTestata gathers the attachment ids of one message and deletes each through Remove.
 */
using System;
using System.Collections.Generic;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Linq;
using System.Data.Entity;

namespace VelroVel.Service
{
    public class AllegatoMessaggioService : BaseService<DTOAllegatiMessaggi, tabAllegatiMessaggi, GenericContext>, IAllegatoMessaggioService
    {
        /// <summary>
        /// UtenteUltimoAccesso is set to FwkMessage.NoUser on every write and is never taken from
        /// the DTO.
        /// </summary>
        public override void FillDBfromDTO(DTOAllegatiMessaggi source, tabAllegatiMessaggi destination)
        {
            destination.idMessaggio = source.idMessaggio;
            destination.PathAllegato = source.PathAllegato;
            destination.UtenteUltimoAccesso = FwkMessage.NoUser;
            destination.idAllegato = source.idAllegato;
        }

        public override bool FillDTOfromDB(tabAllegatiMessaggi source, DTOAllegatiMessaggi destination)
        {
            destination.idMessaggio = source.idMessaggio;
            destination.idAllegato = source.idAllegato;
            destination.PathAllegato = source.PathAllegato;
            return true;
        }

        public int? Insert(DTOAllegatiMessaggi dtoEntity)
        {
            using (VelroVelModelContext objContext = GetVelroVelModelContext(null))
            {
                // The check uses the id the caller sent, so a DTO that already carries a stored
                // idAllegato becomes an update and keeps that id.
                if (objContext.tabAllegatiMessaggi.Any(x => x.idAllegato == dtoEntity.idAllegato))
                {
                    Update(dtoEntity);
                    return dtoEntity.idAllegato;
                }

                tabAllegatiMessaggi tmp = new tabAllegatiMessaggi();
                // The new id goes onto the DTO before FillDBfromDTO, so the row gets it through
                // the copy and the caller's DTO shows it afterwards.
                dtoEntity.idAllegato = objContext.GetNewId("dbo", "tabAllegatiMessaggi", "idAllegato");
                FillDBfromDTO(dtoEntity, tmp);
                objContext.Entry(tmp).State = EntityState.Added;
                objContext.SaveChanges();
                return tmp.idAllegato;
            }
        }

        public void Remove(int id)
        {
            using (VelroVelModelContext objContext = GetVelroVelModelContext(null))
            {
                tabAllegatiMessaggi tmp = objContext.tabAllegatiMessaggi.FirstOrDefault(x => x.idAllegato == id);
                // An unknown id marks nothing, so the SaveChanges below has nothing to write.
                if (tmp != null)
                {
                    objContext.Entry(tmp).State = EntityState.Deleted;
                }
                objContext.SaveChanges();
            }
        }

        public void Update(DTOAllegatiMessaggi dtoEntity)
        {
            using (VelroVelModelContext objContext = GetVelroVelModelContext(null))
            {
                tabAllegatiMessaggi tmp = objContext.tabAllegatiMessaggi.FirstOrDefault(x => x.idAllegato == dtoEntity.idAllegato);
                // Insert checks again for an existing row in its own context before it adds one.
                if (tmp == null)
                {
                    Insert(dtoEntity);
                    return;
                }

                FillDBfromDTO(dtoEntity, tmp);
                objContext.Entry(tmp).State = EntityState.Modified;
                objContext.SaveChanges();
            }
        }

        public DTOAllegatiMessaggi GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOAllegatiMessaggi> GetAll()
        {
            throw new NotImplementedException();
        }

        public void RemoveByTestata(int idTestata)
        {
            using (VelroVelModelContext objContext = GetVelroVelModelContext(null))
            {
                // The ids are read into a list first. Each Remove then opens its own context, so
                // every attachment is deleted and saved on its own.
                foreach (var i in (from x in objContext.tabAllegatiMessaggi where x.idMessaggio == idTestata select x.idAllegato).ToList())
                {
                    Remove(i);
                }
            }
        }

        public AllegatoMessaggioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public AllegatoMessaggioService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

    }
}
