/*
 * Stores and reads message headers and keeps each header's details and attachments in step through
 * two child services. FillDBfromDTO and FillDTOfromDB map between the header row and the DTO; the
 * DTO side also pulls in the first detail and all attachments. Insert and Update each hand off to
 * the other depending on whether the header row already exists. Children are written through their
 * own services, and the header row is saved last. GetAll throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.DTO;
using VelroVel.LogNet;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class MessaggioService : BaseService<DTOMessaggi, tabTestateMessaggi, GenericContext>, IMessaggioService
    {
        /// <summary>
        /// Child services keyed by idMessaggio. Remove and Update clear them by header id through
        /// RemoveByTestata.
        /// </summary>
        private readonly AllegatoMessaggioService _servizioAllegati;
        private readonly DettaglioMessaggioService _servizioDettagli;

        public MessaggioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _servizioAllegati = new AllegatoMessaggioService(optionManagerIdentifier);
            _servizioDettagli = new DettaglioMessaggioService(optionManagerIdentifier);
        }

        public MessaggioService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _servizioAllegati = new AllegatoMessaggioService(optionManagerIdentifier);
            _servizioDettagli = new DettaglioMessaggioService(optionManagerIdentifier);
        }

        public override void FillDBfromDTO(DTOMessaggi source, tabTestateMessaggi destination)
        {
            // An id of -1 means a new message. A fresh id is taken and written back into source,
            // so the caller's DTO carries it afterwards.
            if (source.idMessaggio == -1)
            {
                using (var context = GetVelroVelModelContext())
                {
                    source.idMessaggio = context.GetNewId("dbo", "tabTestateMessaggi", "idMessaggio");
                }
            }

            // Creation date and time are reset to now on every call, including updates of existing
            // rows. DataCreaz keeps only the date part, while OraCreaz holds the full timestamp.
            destination.DataCreaz = DateTime.Now.Date;
            destination.OraCreaz = DateTime.Now;
            destination.idMessaggio = source.idMessaggio;
            // The send moment is split the same way: a date-only value plus a full timestamp.
            destination.DataSped = source.DataOraSped.Date;
            destination.OraSped = source.DataOraSped;
            // The author is always the current user from the options, whatever the DTO holds.
            destination.IDPersonale = OptionManagerIdentifier.IdUtente;
            destination.IsErroreInvio = source.isErroreInvio;
            destination.NPag = source.NPag;
            destination.NumeroCellulare = source.NumeroCellulare;
            destination.idDestinatario = source.idDestinatario;
            // These fields get fixed values on every write and have no DTO counterpart.
            destination.idReferente = -1;
            destination.Priorita = "";
            destination.tipoDocumento = 5;
        }
        public override bool FillDTOfromDB(tabTestateMessaggi source, DTOMessaggi destination)
        {
            // Only the first matching detail row is kept, because the DTO holds a single detail.
            destination.Dettagli = _servizioDettagli.GetByCondition(x => x.idMessaggio == source.idMessaggio).FirstOrDefault();
            // DataOraSped is set only when both parts exist. Otherwise it keeps its prior value.
            // For example, DataSped at midnight plus an OraSped time of 14:30 gives that day at
            // 14:30.
            if (source.DataSped != null)
            {
                if (source.OraSped != null)
                {
                    destination.DataOraSped = source.DataSped.Value.Add(source.OraSped.Value.TimeOfDay);
                }
            }
            // Null page count becomes 0, and a null recipient becomes -1.
            destination.NPag = source.NPag ?? 0;
            destination.NumeroCellulare = source.NumeroCellulare;
            destination.idDestinatario = source.idDestinatario ?? -1;
            destination.idMessaggio = source.idMessaggio;
            destination.isErroreInvio = source.IsErroreInvio;
            destination.Allegati = _servizioAllegati.GetByCondition(x => x.idMessaggio == source.idMessaggio);
            
            return true;
        }
        /// <summary>
        /// Se il messaggio esiste già lo aggiorna
        /// </summary>
        public int? Insert(DTOMessaggi dtoEntity)
        {
            using (var context = GetVelroVelModelContext())
            {
                // An existing header is routed to Update. Update only calls back into Insert when
                // the row is missing, so each handles the opposite case.
                if (context.tabTestateMessaggi.Any(x => x.idMessaggio == dtoEntity.idMessaggio))
                {
                    Update(dtoEntity);
                    return dtoEntity.idMessaggio;
                }

                var databaseEntity = new tabTestateMessaggi();
                this.FillDBfromDTO(dtoEntity, databaseEntity);
                // FillDBfromDTO assigns an id only for -1. Any other non-positive id, such as 0,
                // gets a new one here, and the DTO is updated to match.
                if (databaseEntity.idMessaggio <= 0)
                {
                    databaseEntity.idMessaggio = context.GetNewId("dbo", "tabTestateMessaggi", "idmessaggio");
                    dtoEntity.idMessaggio = databaseEntity.idMessaggio;
                }

                // Children receive the header id before insertion, so they are written before the
                // header row is saved at the end of this method.
                if(dtoEntity.Allegati != null)
                    foreach (var k in dtoEntity.Allegati)
                    {
                        k.idMessaggio = dtoEntity.idMessaggio;
                        _servizioAllegati.Insert(k);
                    }

                if (dtoEntity.Dettagli != null)
                {
                    dtoEntity.Dettagli.idMessaggio = dtoEntity.idMessaggio;
                    _servizioDettagli.Insert(dtoEntity.Dettagli);
                }
                context.Entry(databaseEntity).State = System.Data.Entity.EntityState.Added;
                context.SaveChanges();
                return dtoEntity.idMessaggio;
            }
        }

        public void Remove(int id)
        {
            using (var context = GetVelroVelModelContext())
            {
                // A missing header is tolerated. The child rows are still removed and SaveChanges
                // still runs.
                var databaseEntity = context.tabTestateMessaggi.FirstOrDefault(x => x.idMessaggio == id);
                if (databaseEntity != null)
                    context.Entry(databaseEntity).State = System.Data.Entity.EntityState.Deleted;
                _servizioDettagli.RemoveByTestata(id);
                _servizioAllegati.RemoveByTestata(id);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Se non c'è id inserisce nuova riga
        /// </summary>
        public void Update(DTOMessaggi dtoEntity)
        {
            using (var context = GetVelroVelModelContext())
            {
                var databaseEntity = context.tabTestateMessaggi.FirstOrDefault(x => x.idMessaggio == dtoEntity.idMessaggio);
                if (databaseEntity == null)
                {
                    Insert(dtoEntity);
                    return;
                }
                // The tracked row is overwritten in place, and SaveChanges at the end persists it.
                this.FillDBfromDTO(dtoEntity, databaseEntity);
                // The detail and attachments are replaced wholesale: existing children are removed
                // by header id, then the DTO's children are inserted again.
                _servizioDettagli.RemoveByTestata(dtoEntity.idMessaggio);
                _servizioAllegati.RemoveByTestata(dtoEntity.idMessaggio);
                if (dtoEntity.Dettagli != null)
                {
                    dtoEntity.Dettagli.idMessaggio = dtoEntity.idMessaggio;
                    _servizioDettagli.Insert(dtoEntity.Dettagli);
                }
                if (dtoEntity.Allegati != null)
                    foreach (var item in dtoEntity.Allegati)
                    {
                        item.idMessaggio = dtoEntity.idMessaggio;
                        // Each attachment id is reset to -1 before reinsertion, the same marker
                        // FillDBfromDTO uses for a new header.
                        item.idAllegato = -1;
                        _servizioAllegati.Insert(item);
                    }
                context.SaveChanges();
            }
        }

        public DTOMessaggi GetById(int id)
        {
            // Returns the first header with this id, or null when none matches.
            return GetByCondition(x => x.idMessaggio == id).FirstOrDefault();
        }

        public List<DTOMessaggi> GetAll()
        {
            throw new NotSupportedException();
        }
    }
}
