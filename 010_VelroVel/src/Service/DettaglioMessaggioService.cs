/*
 * Maps message detail DTOs, which hold a subject and a text, to rows of tabDettaglioMessaggi keyed
 * by idMessaggio. Changes are made by replacing the row. Insert first deletes any row with the
 * same idMessaggio and then adds a new one, and Update is Remove followed by Insert. Each step
 * uses its own context and its own SaveChanges, so the delete is stored before the add.
 * RemoveByTestata deletes by the message id, because that id is the key of the detail row.
 */
using System;
using System.Collections.Generic;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Linq;
using System.Data.Entity;

namespace VelroVel.Service
{
    public class DettaglioMessaggioService : BaseService<DTODettaglioMessaggi, tabDettaglioMessaggi, GenericContext>, IDettaglioMessaggioService
    {
        public override void FillDBfromDTO(DTODettaglioMessaggi source, tabDettaglioMessaggi destination)
        {
            destination.idMessaggio = source.idMessaggio;
            destination.Oggetto = source.Oggetto;
            destination.TestoMessaggio = source.TestoMessaggio;
            destination.UtenteUltimoAccesso = FwkMessage.NoUser;

            // idDocumentoAllegato is always written as an empty string, and FillDTOfromDB does not
            // read it back.
            destination.idDocumentoAllegato = "";
        }

        public override bool FillDTOfromDB(tabDettaglioMessaggi source, DTODettaglioMessaggi destination)
        {
            destination.idMessaggio = source.idMessaggio;
            destination.Oggetto = source.Oggetto;
            destination.TestoMessaggio = source.TestoMessaggio;
            return true;
        }

        public int? Insert(DTODettaglioMessaggi dtoEntity)
        {
            using (VelroVelModelContext objContext = GetVelroVelModelContext(null))
            {
                if (objContext.tabDettaglioMessaggi.Any(x => x.idMessaggio == dtoEntity.idMessaggio))
                {
                    // Remove saves in a separate context before this context adds the new row.
                    Remove(dtoEntity.idMessaggio);
                }

                tabDettaglioMessaggi tmp = new tabDettaglioMessaggi();
                FillDBfromDTO(dtoEntity, tmp);
                tmp.idMessaggio = dtoEntity.idMessaggio;

                objContext.Entry(tmp).State = EntityState.Added;
                objContext.SaveChanges();
                // No new id is created here. The caller's idMessaggio is returned as it came in.
                return dtoEntity.idMessaggio;
            }
        }

        public void Remove(int id)
        {
            using (VelroVelModelContext objContext = GetVelroVelModelContext(null))
            {
                // Only the first row matching the id is deleted.
                tabDettaglioMessaggi tmp = objContext.tabDettaglioMessaggi.FirstOrDefault(x => x.idMessaggio == id);
                if (tmp != null)
                {
                    objContext.Entry(tmp).State = EntityState.Deleted;
                }
                objContext.SaveChanges();
            }
        }

        public void Update(DTODettaglioMessaggi dtoEntity)
        {
            // After Remove, Insert finds no row and adds the DTO right away.
            Remove(dtoEntity.idMessaggio);
            Insert(dtoEntity);
        }

        public DTODettaglioMessaggi GetById(int id)
        {
            // Returns null when no row has this idMessaggio.
            return GetByCondition(x => x.idMessaggio == id).FirstOrDefault();
        }

        public List<DTODettaglioMessaggi> GetAll()
        {
            throw new NotImplementedException();
        }

        public void RemoveByTestata(int idTestata)
        {
            Remove(idTestata);
        }

        public DettaglioMessaggioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public DettaglioMessaggioService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

    }
}
