/*
 * Stores, reads, updates and deletes receipt notes (tabNoteScontrino rows), converting between
 * DTONoteScontrino and the entity through the FillDBfromDTO/FillDTOfromDB pair. Writes open their
 * own context on GlobalSettings.ConnStringPuntoCassa and save at once, while reads go through the
 * base service's GetByCondition with a filter expression. FillDBfromDTO copies only the editable
 * columns, so the creation and update timestamps are set by Insert itself. Delete and update
 * failures are rewrapped in data-layer exceptions whose message carries the original text.
 */
using VelroVel.DTO;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class NoteScontrino : BaseService<DTONoteScontrino, tabNoteScontrino, GenericContext>, INoteScontrino
    {
        /// <summary>
        /// Copia il contenuto dell'oggetto DTONoteScontrino in un oggetto tabNoteScontrino
        /// </summary>        
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public override void FillDBfromDTO(DTONoteScontrino source, tabNoteScontrino destination)
        {
            // Only the editable columns are copied; DataAgg and DataCreaz are never touched here,
            // which is why Insert sets them itself after this call.
            destination.ID = source.Id;
            destination.Descrizione = source.Descrizione;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.idPriorita = source.IdPriorita;
            destination.idPromoAttivata = source.IdPromoAttivata;
            destination.idTestataScontrino = source.IdTestataScontrino;
        }

        /// <summary>
        /// Copia il contenuto dell'oggetto tabNoteScontrino in un oggetto DTONoteScontrino
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public override bool FillDTOfromDB(tabNoteScontrino source, DTONoteScontrino destination)
        {
            destination.Id = source.ID;
            // A null timestamp in the row becomes DateTime.MinValue, because the coalescing falls
            // back to default(DateTime).
            destination.DataAgg = source.DataAgg ?? default(DateTime);
            destination.DataCreaz = source.DataCreaz ?? default(DateTime);
            destination.Descrizione = source.Descrizione;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.IdPriorita = source.idPriorita;
            destination.IdPromoAttivata = source.idPromoAttivata;
            destination.IdTestataScontrino = source.idTestataScontrino;

            // Always reports success; no field is checked before or after copying.
            return true;
        }


        /// <summary>
        /// Inserisce una nuova nota scontrino
        /// </summary>
        /// <param name="dtoEntity"></param>
        /// <returns></returns>
        public int? Insert(DTONoteScontrino dtoEntity)
        {
            // Each call opens and disposes its own context, so the insert is committed before the
            // method returns.
            using (var context = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa))
            {
                tabNoteScontrino entity = new tabNoteScontrino();
                FillDBfromDTO(dtoEntity, entity);
                // The two timestamps come from separate DateTime.Now calls, so they can differ by
                // a tick or two.
                entity.DataAgg = DateTime.Now;
                entity.DataCreaz = DateTime.Now;

                context.tabNoteScontrino.Add(entity);
                context.SaveChanges();

                // The ID is read after SaveChanges, so it is whatever value the entity holds once
                // the save completes.
                return entity.ID;
            }
        }

        /// <summary>
        /// Rimuove la nota scontrino selezionata
        /// </summary>
        /// <param name="id">id nota scontrino da eliminare</param>
        public void Remove(int id)
        {
            using (var context = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa))
            {
                // A stub holding only the key lets the row be deleted without loading it: Attach
                // marks it unchanged, Remove marks it deleted and SaveChanges issues the delete.
                tabNoteScontrino entity = new tabNoteScontrino { ID = id };

                try
                {
                    context.tabNoteScontrino.Attach(entity);
                    context.tabNoteScontrino.Remove(entity);
                    context.SaveChanges();
                }
                catch (Exception ex)
                {
                    // Any failure, including an id that matches no row (EF reports zero affected
                    // rows as an exception), is rethrown with only the original message; the
                    // original exception is not kept as inner exception.
                    throw new System.Data.DeletedRowInaccessibleException(string.Format("Eliminazione nota scontrino non riuscita: {0}", ex.Message));
                }
            }
        }


        /// <summary>
        /// Aggiorna l'entry della tabella tabNoteScontrino nel database con i dati dell'oggetto DTONOteScontrino passato come parametro
        /// </summary>
        /// <param name="dtoEntity"></param>
        public void Update(DTONoteScontrino dtoEntity)
        {
            using (var context = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa))
            {
                // An unknown Id makes Update return silently without saving or throwing.
                tabNoteScontrino old = context.tabNoteScontrino.Find(dtoEntity.Id);
                if (old != null)
                {
                    var entity = new tabNoteScontrino();
                    FillDBfromDTO(dtoEntity, entity);

                    try
                    {
                        // SetValues copies the fresh entity's properties by name onto the tracked
                        // row, so the whole DTO content replaces the stored values in a single
                        // save.
                        context.Entry(old).CurrentValues.SetValues(entity);
                        context.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        // As in Remove, only the original message survives in the new exception.
                        throw new System.Data.Entity.Core.UpdateException(string.Format("Aggiornamento nota scontrino non riuscito: {0}", ex.Message));
                    }
                }
            }
        }


        /// <summary>
        /// Restituisce la nota scontrino con l'id selezionato
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DTONoteScontrino GetById(int id)
        {
            // Yields null when no row has that id.
            return GetByCondition(scontrino => scontrino.ID == id, GlobalSettings.ConnStringPuntoCassa, default(int?)).FirstOrDefault();
        }

        /// <summary>
        /// Restituisce le note scontrino associate ad una promozione
        /// </summary>
        /// <param name="idPromo"></param>
        /// <returns></returns>
        public List<DTONoteScontrino> GetByIdPromo(int idPromo)
        {
            // Returns every note linked to the given promotion; the list is empty when none match.
            return GetByCondition(scontrino => scontrino.idPromoAttivata == idPromo, GlobalSettings.ConnStringPuntoCassa);
        }

        public List<DTONoteScontrino> GetAll()
        {
            // The ID > 0 filter returns all rows with a positive key.
            return GetByCondition(scontrino => scontrino.ID > 0, GlobalSettings.ConnStringPuntoCassa);
        }

        public NoteScontrino(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Passes the supplied GenericContext on to the base constructor together with the
        /// identifier.
        /// </summary>
        public NoteScontrino(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }
    }
}
