/*
 * Maps rows keyed by warehouse, article and three variant ids, carrying ScortaMinima,
 * ScortaMassima, LottoRiordino and a not-orderable flag, between DTOScortaArticolo and
 * tabScortaArticoli. Only writes are supported. Insert upserts the row and Update simply calls
 * Insert, while GetById, GetAll and Remove throw NotSupportedException.
 */
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class TabScortaArticoliService : BaseService<DTOScortaArticolo, tabScortaArticoli, GenericContext>, ITabScortaArticoliService
    {
        private OptionManagerService _optionManagerService { get; }

        public TabScortaArticoliService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(OptionManagerIdentifier);
        }

        public TabScortaArticoliService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _optionManagerService = new OptionManagerService(OptionManagerIdentifier);
        }
        /// <summary>
        /// Some field names differ in case or wording between the two sides, such as ScortaMassima
        /// versus Scortamassima and NonOrdinabileAlFornitore versus NonOrdinabileAFornitore. This
        /// mapping and FillDTOfromDB must therefore be changed together.
        /// </summary>
        public override void FillDBfromDTO(DTOScortaArticolo source, tabScortaArticoli destination)
        {
            destination.idMagazzino = source.idMagazzino;
            destination.idArticolo = source.idArticolo;
            destination.idVariante1 = source.idVariante1;
            destination.idVariante2 = source.idVariante2;
            destination.idVariante3 = source.idVariante3;
            destination.ScortaMinima = source.ScortaMinima;
            destination.Scortamassima = source.ScortaMassima;
            destination.LottoRiordino = source.LottoRiordino;
            destination.NonOrdinabileAFornitore = source.NonOrdinabileAlFornitore;
        }
        public override bool FillDTOfromDB(tabScortaArticoli source, DTOScortaArticolo destination)
        {
            destination.idMagazzino = source.idMagazzino;
            destination.idArticolo = source.idArticolo;
            destination.idVariante1 = source.idVariante1;
            destination.idVariante2 = source.idVariante2;
            destination.idVariante3 = source.idVariante3;
            destination.ScortaMinima = source.ScortaMinima;
            destination.ScortaMassima = source.Scortamassima;
            destination.LottoRiordino = source.LottoRiordino;
            destination.NonOrdinabileAlFornitore = source.NonOrdinabileAFornitore;
            return true;
        }

        public int? Insert(DTOScortaArticolo dtoEntity)
        {
            // AnnotationValidation runs on the DTO before any database context is opened.
            AnnotationValidation(dtoEntity);

            using (var ctx = GetVelroVelModelContext())
            {
                var ormObj = new tabScortaArticoli();
                FillDBfromDTO(dtoEntity, ormObj);

                // AddOrUpdate from Entity Framework migrations matches the object to an existing
                // row by its key and updates that row, or inserts it when none matches. Calling
                // Insert twice with the same key therefore leaves one row.
                ctx.tabScortaArticoli.AddOrUpdate(ormObj);
                ctx.SaveChanges();
            }

            // The value returned is 0 whichever row was written, so callers cannot use it as an
            // id.
            return (int?)0;
        }

        public void Remove(int id)
        {
            throw new System.NotSupportedException();
        }

        public void Update(DTOScortaArticolo dtoEntity)
        {
            // Update relies on the upsert in Insert, so it also creates a row that did not exist
            // before.
            Insert(dtoEntity);
        }

        public DTOScortaArticolo GetById(int id)
        {
            throw new System.NotSupportedException();
        }

        public List<DTOScortaArticolo> GetAll()
        {
            throw new System.NotSupportedException();
        }
    }
}
