/*
 * Links articles to web categories through tabProductsWebCategoriesAssociations. Insert reserves a
 * new association id, stores it on the DTO and saves the row. InsertByRiferimentoImport drives
 * Insert from an import model: it resolves each category by its import reference through a nested
 * CategoriaWebService and creates only the links that do not exist yet. ImportCategorieWebArticolo
 * and RiferimentoImportCategorieWeb are the plain input shapes for that import.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public class CategoriaWebArticoloService: BaseService<DTOCategoriaWebArticolo, tabProductsWebCategoriesAssociations, GenericContext>, ICategoriaWebArticoloService
    {
        /// <summary>
        /// Created from the base class's option identifier in both constructors; used only to
        /// resolve import references to categories.
        /// </summary>
        private readonly CategoriaWebService _categoriaWebService;

        public CategoriaWebArticoloService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _categoriaWebService = new CategoriaWebService(OptionManagerIdentifier);
        }

        public CategoriaWebArticoloService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _categoriaWebService = new CategoriaWebService(OptionManagerIdentifier);
        }

        public override void FillDBfromDTO(DTOCategoriaWebArticolo source, tabProductsWebCategoriesAssociations destination)
        {
            destination.idAssociation = source.IdAssociation;
            destination.idArticolo = source.IdArticolo;
            destination.idRecursiveCategory = source.IdRecursiveCategory;
            destination.main = source.Main;
        }

        public override bool FillDTOfromDB(tabProductsWebCategoriesAssociations source, DTOCategoriaWebArticolo destination)
        {
            destination.IdAssociation = source.idAssociation;
            destination.IdArticolo = source.idArticolo;
            destination.IdRecursiveCategory = source.idRecursiveCategory;
            destination.Main = source.main;

            return true;
        }

        public int? Insert(DTOCategoriaWebArticolo dtoEntity)
        {
            int? newId = null;

            this.AnnotationValidation(dtoEntity);

            using (var dbEntities = GetVelroVelModelContext())
            {
                tabProductsWebCategoriesAssociations dbArticoloCategoriaWeb = new tabProductsWebCategoriesAssociations();
                dbEntities.tabProductsWebCategoriesAssociations.Add(dbArticoloCategoriaWeb);
                // The id comes from GetNewId for the idAssociation column of the dbo table and is
                // written back onto the caller's DTO before mapping, so the caller sees the new id
                // even without using the return value.
                newId = dbEntities.GetNewId("dbo", "tabProductsWebCategoriesAssociations", "idAssociation");

                dtoEntity.IdAssociation = newId.Value;
                FillDBfromDTO(dtoEntity, dbArticoloCategoriaWeb);

                dbEntities.SaveChanges();
            }

            return newId;
        }

        public List<DTOCategoriaWebArticolo> InsertByRiferimentoImport(ImportCategorieWebArticolo importCategorieWebArticolo)
        {
            this.AnnotationValidation(importCategorieWebArticolo);            

            List<DTOCategoriaWebArticolo> DTOCategoriaWebArticoloList = new List<DTOCategoriaWebArticolo>();

            // A null reference list makes the foreach throw; an empty one returns an empty list.
            foreach (var riferimentoImport in importCategorieWebArticolo.RiferimentiImportCategorieWeb)
            {
                // References with no matching web category are skipped silently.
                var dtoCategoriaWeb = _categoriaWebService.GetByRiferimentoImport(riferimentoImport.RiferimentoImport);

                if (dtoCategoriaWeb != null)
                {
                    // An existing link for the same article and category is left as it is and is
                    // not added to the result, so the returned list holds only newly created
                    // links. For example, three references where one has no category and one is
                    // already linked give a one-item list.
                    var dtoCategoriaWebArticolo = GetByCondition(x => x.idArticolo == importCategorieWebArticolo.IdArticolo && x.idRecursiveCategory == dtoCategoriaWeb.Id).FirstOrDefault();
                    if (dtoCategoriaWebArticolo == null)
                    {
                        dtoCategoriaWebArticolo = new DTOCategoriaWebArticolo()
                        {
                            IdArticolo = importCategorieWebArticolo.IdArticolo,
                            IdRecursiveCategory = dtoCategoriaWeb.Id,
                            Main = riferimentoImport.Main
                        };

                        int? newId = Insert(dtoCategoriaWebArticolo);

                        if (newId != null)
							dtoCategoriaWebArticolo.IdAssociation = newId.Value;

                        DTOCategoriaWebArticoloList.Add(dtoCategoriaWebArticolo);
                    }
                }                
            }

            return DTOCategoriaWebArticoloList;
        }

        public void Update(DTOCategoriaWebArticolo dtoEntity)
        {
            this.AnnotationValidation(dtoEntity);
            using (var dbEntities = GetVelroVelModelContext())
            {
                // The row is rebuilt from the DTO and matched by AddOrUpdate on its key, so
                // IdAssociation must hold the stored id; otherwise a new row is added instead.
                tabProductsWebCategoriesAssociations dbArticoliFornitore = new tabProductsWebCategoriesAssociations();

                FillDBfromDTO(dtoEntity, dbArticoliFornitore);


                dbEntities.tabProductsWebCategoriesAssociations.AddOrUpdate(dbArticoliFornitore);
                dbEntities.SaveChanges();
            }

        }

    }

    #region MODELLI PER IMPORT
    public class ImportCategorieWebArticolo
    {
        /// <summary>
        /// The article that every listed category reference is linked to.
        /// </summary>
        public int IdArticolo { get; set; }
        public List<RiferimentoImportCategorieWeb> RiferimentiImportCategorieWeb { get; set; }

        public ImportCategorieWebArticolo()
        {

        }
    }

    public class RiferimentoImportCategorieWeb
    {
        /// <summary>
        /// Matched against a web category's import reference by
        /// CategoriaWebService.GetByRiferimentoImport.
        /// </summary>
        public string RiferimentoImport { get; set; }
        public bool Main { get; set; }

        public RiferimentoImportCategorieWeb()
        {

        }

    }

    #endregion
}
