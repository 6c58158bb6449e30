/*
 * Maps DTODatoUlterioreDatoPredefinito objects to and from tabDatiUlteriori_datiPredefiniti rows
 * and offers insert, update and lookups, while deletion is refused. Each write opens its own
 * context from GetVelroVelModelContext and commits once. Insert takes the key from GetNewId and
 * writes it back onto the DTO. Update rebuilds the whole row from the DTO and lets AddOrUpdate
 * match it by key. Reads go through the inherited GetByCondition.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.DatiUlteriori;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class DatoUlterioreDatoPredefinitoService : BaseService<DTODatoUlterioreDatoPredefinito, tabDatiUlteriori_datiPredefiniti, GenericContext>, IDatoUlterioreDatoPredefinitoService
    {
        public DatoUlterioreDatoPredefinitoService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
        }

        public DatoUlterioreDatoPredefinitoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTODatoUlterioreDatoPredefinito source, tabDatiUlteriori_datiPredefiniti destination)
        {
            destination.id = source.Id;
            destination.idDefinizioneDatoUlteriore = source.IdDefinizioneDatoUlteriore;
            destination.ValoreText = source.ValoreText;
            destination.ValoreMemo = source.ValoreMemo;
            destination.ValoreBoolean = source.ValoreBoolean;
            destination.ValoreDate = source.ValoreDate;
            destination.ValoreLong = source.ValoreLong;
            destination.ValoreFloat = source.ValoreFloat;
            destination.isPredefinito = source.IsPredefinito;

            // Null audit fields get the current time and the current user name. They are stamped
            // on insert and, on Update, replaced unless the DTO carries the stored values back.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();

            destination.DescriptionID = source.DescriptionID;
            destination.parentID = source.ParentID;
        }

        public override bool FillDTOfromDB(tabDatiUlteriori_datiPredefiniti source, DTODatoUlterioreDatoPredefinito destination)
        {
            destination.Id = source.id;
            destination.IdDefinizioneDatoUlteriore = source.idDefinizioneDatoUlteriore;
            destination.ValoreText = source.ValoreText;
            destination.ValoreMemo = source.ValoreMemo;
            destination.ValoreBoolean = source.ValoreBoolean;
            destination.ValoreDate = source.ValoreDate;
            destination.ValoreLong = source.ValoreLong;
            destination.ValoreFloat = source.ValoreFloat;
            destination.IsPredefinito = source.isPredefinito;

            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;

            destination.DescriptionID = source.DescriptionID;
            destination.ParentID = source.parentID;
            return true;
        }

        /// <summary>
        /// The id must be copied onto the DTO before FillDBfromDTO, because the mapping sets the
        /// row's id from dtoEntity.Id. The caller's DTO therefore holds the new id after the call.
        /// </summary>
        public int? Insert(DTODatoUlterioreDatoPredefinito dtoEntity)
        {
            int? id = null;
            AnnotationValidation(dtoEntity);
            using (var dbContext = GetVelroVelModelContext())
            {
                var dbItem = new tabDatiUlteriori_datiPredefiniti();
                dbContext.tabDatiUlteriori_datiPredefiniti.Add(dbItem);

                id = dbContext.GetNewId("dbo", "tabDatiUlteriori_datiPredefiniti", "id");
                dtoEntity.Id = id.Value;

                FillDBfromDTO(dtoEntity, dbItem);
                dbContext.SaveChanges();
            }

            return id;
        }

        public void Remove(int id)
        {
            // Deletion is not offered; every call throws.
            throw new NotSupportedException();
        }

        public void Update(DTODatoUlterioreDatoPredefinito dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var dbContext = GetVelroVelModelContext())
            {
                // A fresh entity is built from the DTO alone, so every mapped column is written
                // from the DTO. AddOrUpdate matches on the key and inserts a row when no row has
                // that id.
                var updated = new tabDatiUlteriori_datiPredefiniti();
                FillDBfromDTO(dtoEntity, updated);
                dbContext.tabDatiUlteriori_datiPredefiniti.AddOrUpdate(updated);
                dbContext.SaveChanges();
            }
        }

        public DTODatoUlterioreDatoPredefinito GetById(int id)
        {
            // Returns null when no row has this id.
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        public List<DTODatoUlterioreDatoPredefinito> GetAll()
        {
            return GetByCondition();
        }
    }
}
