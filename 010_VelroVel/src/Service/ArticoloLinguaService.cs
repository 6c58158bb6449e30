/*
 * Reads and writes the per-language texts of an article (description, technical sheet, till
 * description) in tabArticoli_Lingue, each row keyed by the pair of article id and language id.
 * Reads go through the base GetByCondition, which fills each DTO with FillDTOfromDB. Writes first
 * run AnnotationValidation, copy the fields with FillDBfromDTO and save through a context that is
 * opened and disposed within the method. Update falls back to Insert when no row exists for the
 * pair.
 */
using VelroVel.DTO;
using VelroVel.Service.Core;
using VelroVel.Service.Core.Object;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace VelroVel.Service
{
    public class ArticoloLinguaService : BaseService<DTOArticoloLingua, VelroVel.ORM.tabArticoli_Lingue, GenericContext>, IArticoloLinguaService
    {
        public ArticoloLinguaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        public ArticoloLinguaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }

        public DTOArticoloLingua GetById(int id)
        {
            // Filters on the article only, so for an article with several languages this returns
            // whichever of its language rows comes first.
            return this.GetByCondition(x=>x.idArticolo==id).FirstOrDefault();
        }

        public List<DTOArticoloLingua> GetAll()
        {
            // Rows whose idArticolo is zero or negative are left out of the list.
            return this.GetByCondition(x=>x.idArticolo > 0);
        }

        public int? Insert(DTOArticoloLingua dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var dbEntity = new tabArticoli_Lingue();
                dbEntity.idArticolo = dtoEntity.IdArticolo;
                dbEntity.idLingua = dtoEntity.IdLingua;
                // The row is added to the context before its fields are filled; because the
                // context tracks the object, values set afterwards are still written by
                // SaveChanges.
                context.tabArticoli_Lingue.Add(dbEntity);
                FillDBfromDTO(dtoEntity, dbEntity);
                context.SaveChanges();
            }
            // Returns the constant 1 whatever the key, since the row has no single generated id to
            // hand back.
            return 1;
        }

        public void Update(DTOArticoloLingua dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // The row is looked up by both parts of its key, language and article.
                var dbEntity = context.tabArticoli_Lingue.Where(x=> x.idLingua == dtoEntity.IdLingua && x.idArticolo == dtoEntity.IdArticolo).FirstOrDefault();
                if (dbEntity == null)
                {
                    // Insert opens its own context, and nothing is pending in this one, so
                    // returning here saves nothing twice.
                    Insert(dtoEntity);
                    return;
                }
                else
                {
                    FillDBfromDTO(dtoEntity, dbEntity);
                }
                
                // AddOrUpdate matches the entity by its key; the row was loaded from this context,
                // so it is saved as a modification.
                context.tabArticoli_Lingue.AddOrUpdate(dbEntity);
                context.SaveChanges();
            }
        }

        public override void FillDBfromDTO(DTOArticoloLingua source, tabArticoli_Lingue destination)
        {
            destination.idLingua = source.IdLingua;
            destination.idArticolo = source.IdArticolo;
            destination.Descrizione = source.Descrizione;
            destination.SchedaTecnica = source.SchedaTecnica;
            destination.DescrizioneCassa = source.DescrizioneCassa;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
        }

        public override bool FillDTOfromDB(tabArticoli_Lingue source, DTOArticoloLingua destination)
        {
            destination.IdLingua = source.idLingua;
            destination.IdArticolo = source.idArticolo;
            destination.Descrizione = source.Descrizione;
            destination.SchedaTecnica = source.SchedaTecnica;
            destination.DescrizioneCassa = source.DescrizioneCassa;
            // A row with no creation or update date is reported with the current time, so a DTO
            // read and written back stores that time in place of the empty value.
            destination.DataCreaz = source.DataCreaz.HasValue ? source.DataCreaz.Value : DateTime.Now;
            destination.DataAgg = source.DataAgg.HasValue ? source.DataAgg.Value:DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            return true;
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }
    }
}
