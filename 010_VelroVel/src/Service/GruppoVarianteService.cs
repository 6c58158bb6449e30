/*
 * Maps variant groups between the DTO and tabAnagraficaGruppiVarianti rows, and inserts or updates
 * them. The import path first looks a group up by description and level and inserts a new one only
 * when no match exists. Insert takes the next id from the table before filling the row. Update
 * writes a freshly mapped row with AddOrUpdate, so stored values are replaced by the DTO's values
 * or by the mapping defaults.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public class GruppoVarianteService : BaseService<DTOGruppoVariante, tabAnagraficaGruppiVarianti, GenericContext>, IGruppoVarianteService
    {
        public GruppoVarianteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            
        }

        public GruppoVarianteService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        /// <summary>
        /// Missing values get defaults: Livello becomes 1, Sigla falls back to Descrizione, both
        /// dates become now and the user becomes the current user. For example, Sigla null with
        /// Descrizione "Colori" stores Sigla "Colori". The reverse mapping below copies fields
        /// unchanged.
        /// </summary>
        public override void FillDBfromDTO(DTOGruppoVariante source, tabAnagraficaGruppiVarianti destination)
        {
            destination.ID = source.Id;
            destination.Livello = source.Livello ?? 1;
            destination.Sigla = source.Sigla ?? source.Descrizione;
            destination.descrizione = source.Descrizione;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.idRaggruppamentoStampa = source.IdRaggruppamentoStampa;
            destination.DescriptionID = source.DescriptionID;
        }

        public override bool FillDTOfromDB(tabAnagraficaGruppiVarianti source, DTOGruppoVariante destination)
        {
            destination.Id = source.ID;
            destination.Livello = source.Livello;
            destination.Sigla = source.Sigla;
            destination.Descrizione = source.descrizione;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.IdRaggruppamentoStampa = source.idRaggruppamentoStampa;
            destination.DescriptionID = source.DescriptionID;
            return true;
        }        

        /// <summary>
        /// The new id is computed inside the same context and written back into the caller's DTO
        /// before mapping, so the DTO and the row share it. The return value is that id.
        /// </summary>
        public int? Insert(DTOGruppoVariante dtoEntity)
        {
            int? newId = null;

            AnnotationValidation(dtoEntity);

            using (var velroVelContext = GetVelroVelModelContext())
            {
                //Aggiungo il nuovo gruppo variante
                tabAnagraficaGruppiVarianti tabRecord = new tabAnagraficaGruppiVarianti();
                velroVelContext.tabAnagraficaGruppiVarianti.Add(tabRecord);

                //Calcolo il prossimo id
                newId = velroVelContext.GetNewId("dbo", nameof(tabAnagraficaGruppiVarianti), nameof(tabAnagraficaGruppiVarianti.ID));
                dtoEntity.Id = newId.Value;

                FillDBfromDTO(dtoEntity, tabRecord);
                velroVelContext.SaveChanges();
            }

            return newId;
        }

        /// <summary>
        /// Returns null for an empty description. A match needs both description and level to be
        /// equal. A new group whose import Livello is null is stored with level 1 by FillDBfromDTO.
        /// </summary>
        public DTOGruppoVariante InsertByDescrizione(ImportGruppoVariante importGruppoVariante)
        {
            if (string.IsNullOrEmpty(importGruppoVariante.Descrizione))
                return null;

            //Cerco il gruppo variante in base alla sua descrizione e livello
            var dtoGruppoVariante = GetByCondition(x => x.descrizione == importGruppoVariante.Descrizione && x.Livello == importGruppoVariante.Livello).FirstOrDefault();

            if (dtoGruppoVariante != null)
                return dtoGruppoVariante;

            dtoGruppoVariante = new DTOGruppoVariante
            {
                Descrizione = importGruppoVariante.Descrizione,
                Livello = importGruppoVariante.Livello
            };

            var newId = Insert(dtoGruppoVariante);
            if (newId.HasValue)
            {
                dtoGruppoVariante.Id = newId.Value;
            }

            // The group is re-read after the insert, so the returned DTO shows the stored
            // defaults, such as Sigla copied from Descrizione.
            return GetById(newId.Value);
        }

        /// <summary>
        /// AddOrUpdate matches the row by its key ID. Because the row is built from the DTO alone,
        /// a null DataCreaz or DataAgg is written as the current time over the stored value.
        /// </summary>
        public void Update(DTOGruppoVariante dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var velroVelContext = GetVelroVelModelContext())
            {
                var dbEntity = new tabAnagraficaGruppiVarianti();
                FillDBfromDTO(dtoEntity, dbEntity);

                velroVelContext.tabAnagraficaGruppiVarianti.AddOrUpdate(dbEntity);
                velroVelContext.SaveChanges();
            }
        }

        public DTOGruppoVariante GetById(int id)
        {
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }
    }

    /// <summary>
    /// Input for InsertByDescrizione: a group is identified by its description together with its
    /// level.
    /// </summary>
    public class ImportGruppoVariante
    {
        [System.ComponentModel.DataAnnotations.Required]
        public string Descrizione { get; set; }
        [System.ComponentModel.DataAnnotations.Required]
        public int? Livello { get; set; }
    }
}
