/*
 * Stores pairs of client ids that link one client to another, each row keyed by a Guid.
 * AddOrUpdate validates the DTO, assigns a new Guid when the Id is empty, upserts the row in its
 * own context and returns the Id. RemoveAndInsertAll replaces the whole table: it deletes every
 * row with a raw SQL DELETE, then calls AddOrUpdate for each DTO, so each entry gets its own
 * context and SaveChanges.
 */
using VelroVel.DTO;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public partial class ClientAssociationService : BaseService<DTOClientAssociation, ClientAssociation, GenericContext>, IClientAssociationService
    {
        #region Overrides
        #region FillDBfromDTO
        /// <summary>
        /// Riempie la tabella dell'ORM con i dati della tabella DTO
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="destination">destination (ORM)</param>
        public override void FillDBfromDTO(DTOClientAssociation source, ClientAssociation destination)
        {
            // Copies the Id too, so AddOrUpdate settles the key before calling this.
            destination.Id = source.Id;
            destination.ClientId = source.ClientId;
            destination.ClientIdAssociated = source.ClientIdAssociated;
        }
        #endregion FillDBfromDTO

        #region FillDTOfromDB
        /// <summary>
        /// Riempie la tabella DTO con i dati della tabella ORM
        /// </summary>
        /// <param name="source">source (ORM)</param>
        /// <param name="destination">destination</param>
        public override bool FillDTOfromDB(ClientAssociation source, DTOClientAssociation destination)
        {
            destination.Id = source.Id;
            destination.ClientId = source.ClientId;
            destination.ClientIdAssociated = source.ClientIdAssociated;
            return true;
        }
        #endregion FillDTOfromDB
        #endregion Overrides

        public Guid? AddOrUpdate(DTOClientAssociation dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var context = GetVelroVelModelContext())
            {
                ClientAssociation dtoDbEntity = new ClientAssociation();
                // An empty Guid marks a new association; the generated Guid is written back into
                // the caller's DTO as well as returned.
                if (dtoEntity.Id == System.Guid.Empty)
                    dtoEntity.Id = System.Guid.NewGuid();
                FillDBfromDTO(dtoEntity, dtoDbEntity);
                // AddOrUpdate matches on the key, so a known Id updates its row and an unknown one
                // is inserted.
                context.ClientAssociation.AddOrUpdate(dtoDbEntity);
                context.SaveChanges();
                return dtoEntity.Id;
            }
        }

        public void RemoveAll()
        {
            using (var context = GetVelroVelModelContext())
            {
                // Deletes every row directly in the database without loading any entity.
                context.Database.ExecuteSqlCommand($"DELETE FROM ClientAssociation");
            }
        }

        public void RemoveAndInsertAll(List<DTOClientAssociation> dtoClientAssociations)
        {
            // A null list leaves the table untouched, while an empty list clears it, because
            // RemoveAll runs before the Any check.
            if (dtoClientAssociations == null)
                return;
            RemoveAll();
            // Entries are saved one at a time, so those saved before an exception stay in the
            // table.
            if (dtoClientAssociations.Any())
                dtoClientAssociations.ForEach(x => AddOrUpdate(x));
        }

        #region Constructor
        public ClientAssociationService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }
        public ClientAssociationService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }
        #endregion Constructor
    }
}
