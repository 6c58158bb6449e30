/*
 * Stores periods when the venue is inactive as rows of tabFestivita, mapping a start and an end
 * date in each direction. Inserts take the id from GetNewId and set both stamps to now. Updates
 * overwrite the row by key through AddOrUpdate, and removal deletes by id.
 */
using VelroVel.DTO;
using VelroVel.LogNet;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public class InattivitaLocaleService : BaseService<DTOInattivitaLocale, tabFestivita, GenericContext>, IInattivitaLocaleService
    {
        public InattivitaLocaleService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
        public InattivitaLocaleService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOInattivitaLocale source, tabFestivita destination)
        {
            destination.ID = source.Id;
            destination.Descrizione = source.Descrizione;
            destination.DataFestivita = source.DataFestivitaInizio;
            // The pre-holiday date is derived on every write as one day before the start, keeping
            // the time of day; it is never read back into the DTO.
            destination.DataPreFestivita = source.DataFestivitaInizio.AddDays(-1);
            destination.DataFineFestivita = source.DataFestivitaFine;
            destination.DataDataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;

        }

        public override bool FillDTOfromDB(tabFestivita source, DTOInattivitaLocale destination)
        {
            destination.Id = source.ID;
            destination.Descrizione = source.Descrizione;
            // Null dates in the table read back as DateTime.MinValue.
            destination.DataFestivitaInizio = source.DataFestivita ?? System.DateTime.MinValue;
            destination.DataFestivitaFine = source.DataFineFestivita ?? System.DateTime.MinValue;
            destination.DataCreaz = source.DataDataCreaz ?? System.DateTime.MinValue;
            destination.DataAgg = source.DataAgg ?? System.DateTime.MinValue;

            return true;
        }

        public List<DTOInattivitaLocale> GetAll()
        {
            return base.GetByCondition(null);
        }

        public DTOInattivitaLocale GetById(int id)
        {
            return this.GetByCondition(x => x.ID == id).FirstOrDefault();
        }

        public int? Insert(DTOInattivitaLocale dtoEntity)
        {
            using (var dbEntities = GetVelroVelModelContext())
            {
                // The new id is written onto the caller's DTO before mapping and is returned; the
                // DTO's own creation and update stamps are then replaced by the current time.
                dtoEntity.Id = dbEntities.GetNewId("dbo", "tabFestivita", "id");

                tabFestivita dbVersamento = new tabFestivita();
                FillDBfromDTO(dtoEntity, dbVersamento);
                dbVersamento.DataDataCreaz = System.DateTime.Now;
                dbVersamento.DataAgg = System.DateTime.Now;
                dbEntities.tabFestivita.Add(dbVersamento);
                dbEntities.SaveChanges();

                return dtoEntity.Id;
            }

      
        }

        public void Remove(int id)
        {
            using (var dbEntities = GetVelroVelModelContext())
            {
                // Every row with the given id is deleted; an unknown id deletes nothing and still
                // saves.
                var festivita = dbEntities.tabFestivita.Where(x => x.ID == id);
                dbEntities.tabFestivita.RemoveRange(festivita);
                dbEntities.SaveChanges();
            }

          
        }

        public void Update(DTOInattivitaLocale dtoEntity)
        {
            this.AnnotationValidation(dtoEntity);
            using (var dbEntities = GetVelroVelModelContext())
            {
             
                // A fresh entity built from the DTO replaces the stored row matched by key,
                // including its stamps, so the DTO must carry the original DataCreaz to keep it.
                tabFestivita dbFestivita = new tabFestivita();
                FillDBfromDTO(dtoEntity, dbFestivita);

                dbEntities.tabFestivita.AddOrUpdate(dbFestivita);
                dbEntities.SaveChanges();
            }
        }
    }
}
