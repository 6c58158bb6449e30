/*
 * Maps web categories between DTOCategoriaWeb and the RecursiveCategories table and offers insert,
 * update, delete and lookups on them. Writes go through FillDBfromDTO, which copies the same ten
 * fields that FillDTOfromDB copies back, so a round trip keeps every mapped value. Insert and
 * Update run the DTO's annotation checks first. Every write opens its own context from
 * GetVelroVelModelContext and saves inside a using block, so no entity stays tracked between
 * calls. All reads go through the base GetByCondition with a predicate on the table's columns, and
 * single-item lookups return the first match or null.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;

namespace VelroVel.Service
{
    public partial class CategoriaWebService : BaseService<DTOCategoriaWeb, RecursiveCategories, GenericContext>, ICategoriaWebService, IService<DTOCategoriaWeb>
    {
        /// <summary>
        /// Both constructors pass the option identifier, and optionally an existing GenericContext,
        /// straight to BaseService; this class keeps no state of its own.
        /// </summary>
        public CategoriaWebService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        public CategoriaWebService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }

        #region Overrides
        #region FillDBfromDTO
        /// <summary>
        /// Riempie la tabella dell'ORM con i dati della tabella DTO
        /// </summary>
        /// <param name="source">DTOCategory</param>
        /// <param name="destination">Category (ORM)</param>
        public override void FillDBfromDTO(DTOCategoriaWeb source, RecursiveCategories destination)
        {
            // Copies every mapped column one to one, Id included, so the caller decides the key;
            // Insert sets it on the DTO before calling this.
            destination.id = source.Id;
            destination.id_parent = source.Id_parent;
            destination.name = source.Name;
            destination.description = source.Description;
            destination.imagePath = source.ImagePath;
            destination.pubblicaSuEcommerce = source.PubblicaSuEcommerce;
            destination.NameLocID = source.NameLocID;
            destination.DescriptionLocID = source.DescriptionLocID;
            destination.Ordine = source.Ordine;
            destination.RiferimentoImport = source.RiferimentoImport;
        }
        #endregion FillDBfromDTO

        #region FillDTOfromDB
        /// <summary>
        /// Riempie la tabella DTO con i dati della tabella ORM
        /// </summary>
        /// <param name="source">Category (ORM)</param>
        /// <param name="destination">DTOCategory</param>
        public override bool FillDTOfromDB(RecursiveCategories source, DTOCategoriaWeb destination)
        {
            // Mirror of FillDBfromDTO over the same ten fields; it always returns true, so no row
            // is filtered out here.
            destination.Id = source.id;
            destination.Id_parent = source.id_parent;
            destination.Name = source.name;
            destination.Description = source.description;
            destination.ImagePath = source.imagePath;
            destination.PubblicaSuEcommerce = source.pubblicaSuEcommerce;
            destination.NameLocID = source.NameLocID;
            destination.DescriptionLocID = source.DescriptionLocID;
            destination.Ordine = source.Ordine;
            destination.RiferimentoImport = source.RiferimentoImport;
            return true;
        }
        #endregion FillDTOfromDB
        #endregion Overrides

        #region Interface
        #region Insert
        /// <summary>
        /// Inserisce la nuova CategoriaWeb c su DB
        /// </summary>
        /// <param name="dtoEntity"></param>
        /// <returns>int, inisieme con c.id aggiornato</returns>
        public int? Insert(DTOCategoriaWeb dtoEntity)
        {
            int? newId = null;
            // Runs the DTO's annotation checks before any context is opened.
            AnnotationValidation(dtoEntity);
            using (var genericContext = GetVelroVelModelContext())
            {
                RecursiveCategories dtoDbEntity = new RecursiveCategories();
                // The empty entity is attached first and filled only after the new id is known,
                // because FillDBfromDTO copies Id from the DTO.
                genericContext.RecursiveCategories.Add(dtoDbEntity);
                newId = genericContext.GetNewId("dbo", "RecursiveCategories", "Id");
                // The id is written back into the caller's DTO as well as returned; for example,
                // if GetNewId yields 42, both dtoEntity.Id and the result become 42.
                dtoEntity.Id = newId.Value;
                FillDBfromDTO(dtoEntity, dtoDbEntity);
                // Persists the entity filled above; the context is disposed right after.
                genericContext.SaveChanges();
            }
            return newId;
        }
        #endregion Insert

        #region Update
        /// <summary>
        /// Modifica l'oggetto esistente c sul DB
        /// </summary>
        /// <param name="dtoEntity"></param>
        public void Update(DTOCategoriaWeb dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var genericContext = GetVelroVelModelContext())
            {
                // A fresh entity is built from the DTO instead of loading the row, so every mapped
                // column takes the DTO's value, nulls included; callers should pass a fully
                // populated DTO.
                RecursiveCategories dtoDbEntity = new RecursiveCategories();
                FillDBfromDTO(dtoEntity, dtoDbEntity);
                // AddOrUpdate matches on the entity key, so an Id with no existing row is inserted
                // rather than rejected.
                genericContext.RecursiveCategories.AddOrUpdate(dtoDbEntity);
                genericContext.SaveChanges();
            }
        }
        #endregion Update

        #region Remove
        public void Remove(int id)
        {
            using (var genericContext = GetVelroVelModelContext())
            {
                // An unknown id returns without saving anything, so removing the same id twice has
                // no further effect.
                var dbEntity = genericContext.RecursiveCategories.FirstOrDefault(x => x.id == id);
                if (dbEntity == null)
                    return;
                genericContext.RecursiveCategories.Remove(dbEntity);
                genericContext.SaveChanges();
            }
        }
        #endregion Remove

        #region GetById
        /// <summary>
        /// Ritorna la categoria web c cercandola per ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns>DTOCategoriaWeb</returns>
        public DTOCategoriaWeb GetById(int id)
        {
            // Yields null when no category has this id.
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }
        #endregion GetById

        #region GetByName
        /// <summary>
        /// Ritorna la categoria web c cercandola tramite il nome
        /// </summary>
        /// <param name="name"></param>
        /// <returns>DTOCategoriaWeb</returns>
        public DTOCategoriaWeb GetByName(string name)
        {
            // A null or empty name returns null without querying; otherwise the first category
            // whose name matches is returned, or null.
            return !string.IsNullOrEmpty(name) ? GetByCondition(x => x.name == name).FirstOrDefault() : null;
        }
        #endregion GetByName

        #region GetByRiferimentoImport
        /// <summary>
        /// Ritorna la categoria web c cercandola tramite il riferimento del import
        /// </summary>
        /// <param name="rifImport"></param>
        /// <returns>DTOCategoriaWeb</returns>
        public DTOCategoriaWeb GetByRiferimentoImport(string rifImport)
        {
            // Same guard as GetByName: a null or empty reference skips the query and returns null.
            return !string.IsNullOrEmpty(rifImport) ? GetByCondition(x => x.RiferimentoImport == rifImport).FirstOrDefault() : null;
        }
        #endregion GetByRiferimentoImport

        #region GetAll
        /// <summary>
        /// Ritorna una lista di categorie web
        /// </summary>
        /// <returns>List<DTOCategoriaWeb></returns>
        public List<DTOCategoriaWeb> GetAll()
        {
            // With no predicate, every category is returned.
            return GetByCondition();
        }
        #endregion GetAll
        #endregion Interface
    }
}
