/*
 * Keeps supplier lot-usage records in sync between DTOUtilizzoLotti objects and
 * tabUtilizzoLottiFornitori rows, on top of the generic BaseService. Writes open a fresh
 * VelroVelModelContext per call and copy DTO fields onto the entity through FillDBfromDTO; reads
 * map entities back through FillDTOfromDB or, for the grid, through a projection that also pulls
 * display text from the linked article, supplier, warehouse and user rows. Deletion only sets the
 * IsEliminato flag, so rows stay in the table.
 */
using VelroVel.DTO;
using VelroVel.DTO.Lotti;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public class UtilizzoLottiService : BaseService<DTOUtilizzoLotti, tabUtilizzoLottiFornitori, GenericContext>, IUtilizzoLottiService
    {
        private OptionManagerService _optManager { get; }

        /// <summary>
        /// Passes only the option identifier to the base, leaving the base to supply its own
        /// GenericContext.
        /// </summary>
        public UtilizzoLottiService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optManager = new OptionManagerService(optionManagerIdentifier);
        }


        /// <summary>
        /// Variant that hands an existing GenericContext to the base instead.
        /// </summary>
        public UtilizzoLottiService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _optManager = new OptionManagerService(optionManagerIdentifier);
        }

        /// <summary>
        /// Copies every persisted column, ID included, so the caller must already have set the
        /// DTO's ID to the row it means to write.
        /// </summary>
        public override void FillDBfromDTO(DTOUtilizzoLotti source, tabUtilizzoLottiFornitori destination)
        {
            destination.ID = source.ID;
            destination.IdArticolo = source.IdArticolo;
            destination.IdFornitore = source.IdFornitore;
            destination.IdMagazzino = source.IdMagazzino;
            destination.IdUtente = source.IdUtente;
            destination.IsEliminato = source.IsEliminato;
            destination.CodiceLotto = source.CodiceLotto;
            destination.NumeroDocumentoFornitore = source.NumeroDocumentoFornitore;
            destination.DataDocumentoFornitore = source.DataDocumentoFornitore;
            destination.TipoDocumentoFornitore = source.TipoDocumentoFornitore;
            destination.DataOraInizio = source.DataOraInizio;
            destination.DataScadenza = source.DataScadenza;
            destination.DataDocumentoFornitore = source.DataDocumentoFornitore;
            destination.DataAgg = source.DataAgg;
            destination.DataCreaz = source.DataCreaz;
        }


        /// <summary>
        /// A null IdUtente on the row becomes 0 in the DTO, so a DTO cannot tell "no user" from a
        /// user whose ID is 0. Always reports success.
        /// </summary>
        public override bool FillDTOfromDB(tabUtilizzoLottiFornitori source, DTOUtilizzoLotti destination)
        {
            destination.ID = source.ID;
            destination.IdArticolo = source.IdArticolo;
            destination.IdFornitore = source.IdFornitore;
            destination.IdMagazzino = source.IdMagazzino;
            destination.IdUtente = source.IdUtente ?? 0;
            destination.IsEliminato = source.IsEliminato;
            destination.CodiceLotto = source.CodiceLotto;
            destination.NumeroDocumentoFornitore = source.NumeroDocumentoFornitore;
            destination.DataDocumentoFornitore = source.DataDocumentoFornitore;
            destination.TipoDocumentoFornitore = source.TipoDocumentoFornitore;
            destination.DataOraInizio = source.DataOraInizio;
            destination.DataScadenza = source.DataScadenza;
            destination.DataDocumentoFornitore = source.DataDocumentoFornitore;
            destination.DataAgg = source.DataAgg;
            destination.DataCreaz = source.DataCreaz;

            return true;
        }

        public int? Insert(DTOUtilizzoLotti dtoEntity)
        {
            using (var entities = GetVelroVelModelContext())
            {
                // Output parameter that the GetNewId call fills with the next ID for the ID column
                // of tabUtilizzoLottiFornitori.
                var newId = new System.Data.Entity.Core.Objects.ObjectParameter("newId", typeof(int));
                entities.GetNewId("dbo", "tabUtilizzoLottiFornitori", "ID", true, newId);

                var entity = new tabUtilizzoLottiFornitori { ID = (int)newId.Value };

                // The generated ID is written back into the caller's DTO before the copy, so
                // FillDBfromDTO copies the same value onto the entity and the caller's object
                // reflects the stored row.
                dtoEntity.ID = entity.ID;

                FillDBfromDTO(dtoEntity, entity);

                entities.tabUtilizzoLottiFornitori.Add(entity);
                entities.SaveChanges();

                // Returns the ID drawn from GetNewId, not one read back from the database.
                return entity.ID;
            }
        }

        /// <summary>
        /// Soft delete: the row is kept and only flagged IsEliminato; an ID with no row is silently
        /// ignored.
        /// </summary>
        public void Remove(int id)
        {

            using (var entities = GetVelroVelModelContext())
            {
                var item = entities.tabUtilizzoLottiFornitori.FirstOrDefault(x => x.ID == id);
                if (item != null)
                {
                    item.IsEliminato = true;
                    entities.tabUtilizzoLottiFornitori.Attach(item);
                    entities.Entry(item).State = System.Data.Entity.EntityState.Modified;
                    entities.SaveChanges();
                }
            }
        }


        public void Update(DTOUtilizzoLotti dtoEntity)
        {
            // Validation runs before any context is opened, so an invalid DTO never reaches the
            // database.
            AnnotationValidation(dtoEntity);

            using (var entities = GetVelroVelModelContext())
            {
                // SingleOrDefault throws if more than one row shares the ID; with no match the DTO
                // is not applied and nothing from it is saved.
                var entity = entities.tabUtilizzoLottiFornitori.SingleOrDefault(x => x.ID == dtoEntity.ID);

                if (entity != null)
                {
                    FillDBfromDTO(dtoEntity, entity);
                }

                entities.SaveChanges();
            }

        }

        public DTOUtilizzoLotti GetById(int id)
        {
            // Takes the first match or null when no row has this ID.
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }

        public List<DTOUtilizzoLotti> GetAll()
        {
            return GetByCondition();
        }


        #region VISUALIZZAZIONE DATI PER DATAGRID
        /// <summary>
        /// Deferred iterator: nothing is queried until the caller enumerates, and the context stays
        /// open until enumeration finishes or the enumerator is disposed. Rows flagged IsEliminato
        /// are included.
        /// </summary>
        public IEnumerable<DTOUtilizzoLotti> GetRigheForGridView(DTORicercaLotti ricercaLotti)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // The anonymous projection adds descriptive columns from the navigation properties
                // (article code, supplier name, warehouse code, user name) so the grid needs no
                // extra lookups.
                var dati = from lott in context.tabUtilizzoLottiFornitori
                            select new
                            {
                                ID = lott.ID,
                                IdArticolo = lott.IdArticolo,
                                IdFornitore = lott.IdFornitore,
                                IdMagazzino = lott.IdMagazzino,
                                IdUtente = lott.IdUtente,
                                IsEliminato = lott.IsEliminato,
                                CodiceLotto = lott.CodiceLotto,
                                NumeroDocumentoFornitore = lott.NumeroDocumentoFornitore,
                                DataDocumentoFornitore = lott.DataDocumentoFornitore,
                                TipoDocumentoFornitore = lott.TipoDocumentoFornitore,
                                DataOraInizio = lott.DataOraInizio,
                                DataScadenza = lott.DataScadenza,
                                DataAgg = lott.DataAgg,
                                DataCreaz = lott.DataCreaz,
                                Articolo = lott.tabArticoli.CodiceArticolo,
                                Fornitore = lott.tabFornitori.RagioneSociale1,
                                Magazzino = lott.tabMagazzini.codice,
                                Utente = lott.tabUtenti.Nome,
                            };


                // ToList runs the whole query at once before any DTO is yielded, so the reader is
                // closed while the caller processes rows.
                foreach (var item in dati.ToList())
                {
                    var dto = new DTOUtilizzoLotti();
                    FillDynamicmDTOfromDB(item, dto);
                    yield return dto;
                };

            }
        }

        /// <summary>
        /// Takes dynamic because the anonymous projection type cannot be named; members are bound
        /// at run time, so renaming a projected field breaks this only when it executes, not at
        /// compile time.
        /// </summary>
        private bool FillDynamicmDTOfromDB(dynamic source, DTOUtilizzoLotti destination)
        {
            destination.ID = source.ID;
            destination.IdArticolo = source.IdArticolo;
            destination.IdFornitore = source.IdFornitore;
            destination.IdMagazzino = source.IdMagazzino;
            // Same null-to-0 rule for IdUtente as FillDTOfromDB.
            destination.IdUtente = source.IdUtente ?? 0;
            destination.IsEliminato = source.IsEliminato;
            destination.CodiceLotto = source.CodiceLotto;
            destination.NumeroDocumentoFornitore = source.NumeroDocumentoFornitore;
            destination.DataDocumentoFornitore = source.DataDocumentoFornitore;
            destination.TipoDocumentoFornitore = source.TipoDocumentoFornitore;
            destination.DataOraInizio = source.DataOraInizio;
            destination.DataScadenza = source.DataScadenza;
            destination.DataDocumentoFornitore = source.DataDocumentoFornitore;
            destination.DataAgg = source.DataAgg;
            destination.DataCreaz = source.DataCreaz;
            // The four display fields exist only on this path; DTOs from FillDTOfromDB leave them
            // unset.
            destination.Articolo = source.Articolo;
            destination.Fornitore = source.Fornitore;
            destination.Magazzino = source.Magazzino;
            destination.Utente = source.Utente;

            return true;
        }

        #endregion
    }
}
