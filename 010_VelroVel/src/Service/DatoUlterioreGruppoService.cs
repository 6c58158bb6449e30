/*
 * Manages groups in tabDatiUlteriori_Gruppi: converts between DTO and entity, inserts with an id
 * taken from the context, upserts by key and finds groups by id or exact description. Missing
 * order, dates and user are defaulted only on the way into the entity, so the DTO passed to Insert
 * or Update keeps its nulls. InsertByDescrizione turns the description into a find-or-create key,
 * letting the import path reuse a group instead of adding a duplicate.
 */
using VelroVel.DTO;
using VelroVel.DTO.DatiUlteriori;
using VelroVel.ORM;
using System.Collections.Generic;
using mod = VelroVel.ORM;
using dto = VelroVel.DTO;
using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace VelroVel.Service
{
    public class DatoUlterioreGruppoService : BaseService<DTODatoUlterioreGruppo, tabDatiUlteriori_Gruppi, GenericContext>, IDatoUlterioreGruppoService
    {


        public DatoUlterioreGruppoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        public DatoUlterioreGruppoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }

        /// <summary>
        /// Each default applies only when the DTO value is null: Ordine 1, both dates the current
        /// local time, user from getNomeUtenteCorrente. Example: Ordine null and DataCreaz set
        /// gives an entity with Ordine 1 and the DTO's DataCreaz.
        /// </summary>
        public override void FillDBfromDTO(DTODatoUlterioreGruppo source, tabDatiUlteriori_Gruppi destination)
        {
            destination.id = source.Id;
            destination.idTipoTabella = source.IdTipoTabella;
            destination.Ordine = source.Ordine ?? 1;
            destination.Descrizione = source.Descrizione;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.DescriptionId = source.DescriptionId;
            destination.isFocused = source.IsFocused;
        }


        public override bool FillDTOfromDB(tabDatiUlteriori_Gruppi source, DTODatoUlterioreGruppo destination)
        {
            destination.Id = source.id;
            destination.IdTipoTabella = source.idTipoTabella;
            destination.Ordine = source.Ordine;
            destination.Descrizione = source.Descrizione;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.DescriptionId = source.DescriptionId;
            destination.IsFocused = source.isFocused;
            return true;
        }

        /// <summary>
        /// Same add-then-fill order as the value service: the tracked empty entity is filled before
        /// SaveChanges, and the new id is written back to dtoEntity.
        /// </summary>
        public int? Insert(DTODatoUlterioreGruppo dtoEntity)
        {
            int? newId = null;
            this.AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabDatiUlteriori_Gruppi dbEntity = new()
                {
                };

                context.tabDatiUlteriori_Gruppi.Add(dbEntity);

                newId = context.GetNewId("dbo", "tabDatiUlteriori_Gruppi", "id");
                dtoEntity.Id = newId.Value;
                this.FillDBfromDTO(dtoEntity, dbEntity);

                context.SaveChanges();
            }
            return newId;
        }

        /// <summary>
        /// A null or empty description returns null without querying. New groups always get
        /// IdTipoTabella 1 and, through FillDBfromDTO, Ordine 1 and current dates.
        /// </summary>
        public DTODatoUlterioreGruppo InsertByDescrizione(string descrizione)
        {
            if (string.IsNullOrEmpty(descrizione))
            {
                return null;
            }
            DTODatoUlterioreGruppo result = this.GetByDescrizione(descrizione);
            if (result != null)
            {
                return result;
            }
            result = new DTODatoUlterioreGruppo
            {
                Descrizione = descrizione,
                IdTipoTabella = 1,
            };

            int? id = Insert(result);
            if (id.HasValue)
                result.Id = id.Value;
            return result;
        }

        /// <summary>
        /// No lookup here: the key is dtoEntity.Id as given, and AddOrUpdate updates the row with
        /// that id or inserts one. Defaults are refilled, so a null DataCreaz in the DTO replaces
        /// the stored creation date with now.
        /// </summary>
        public void Update(DTODatoUlterioreGruppo dtoEntity)
        {
            this.AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabDatiUlteriori_Gruppi dbEntity = new()
                {
                };

                this.FillDBfromDTO(dtoEntity, dbEntity);
                context.tabDatiUlteriori_Gruppi.AddOrUpdate([dbEntity]);

                context.SaveChanges();
            }
        }

        public DTODatoUlterioreGruppo GetById(int id)
        {
            return this.GetByCondition(x => x.id == id).FirstOrDefault();
        }

        /// <summary>
        /// Passes a null condition to GetByCondition.
        /// </summary>
        public List<DTODatoUlterioreGruppo> GetAll()
        {
            return this.GetByCondition(null);
        }

        /// <summary>
        /// Matches the first group whose description equals the argument exactly; null or empty
        /// gives null.
        /// </summary>
        public DTODatoUlterioreGruppo GetByDescrizione(string descrizione)
        {
            if (!string.IsNullOrEmpty(descrizione))
                return this.GetByCondition(x => x.Descrizione == descrizione).FirstOrDefault();
            return null;
        }
    }
}
