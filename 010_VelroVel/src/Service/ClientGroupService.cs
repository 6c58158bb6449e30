/*
 * Keeps client groups, each a Guid id and a name, in the ClientGroup table. Writes follow the same
 * pattern as client associations: AddOrUpdate gives an empty id a new Guid, upserts in a fresh
 * context and returns the id, and RemoveAndInsertAll wipes the table with a raw DELETE before
 * re-adding each group one at a time. Reads go through the base GetByCondition, either by id or
 * with no filter.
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
    public partial class ClientGroupService : BaseService<DTOClientGroup, ClientGroup, GenericContext>, IClientGroupService
    {
        #region Overrides
        #region FillDBfromDTO
        /// <summary>
        /// Riempie la tabella dell'ORM con i dati della tabella DTO
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="destination">destination (ORM)</param>
        public override void FillDBfromDTO(DTOClientGroup source, ClientGroup destination)
        {
            // Only Id and GroupName are mapped, the same two in each direction.
            destination.Id = source.Id;
            destination.GroupName = source.GroupName;
        }
        #endregion FillDBfromDTO

        #region FillDTOfromDB
        /// <summary>
        /// Riempie la tabella DTO con i dati della tabella ORM
        /// </summary>
        /// <param name="source">source (ORM)</param>
        /// <param name="destination">destination</param>
        public override bool FillDTOfromDB(ClientGroup source, DTOClientGroup destination)
        {
            destination.Id = source.Id;
            destination.GroupName = source.GroupName;
            return true;
        }
        #endregion FillDTOfromDB
        #endregion Overrides

        public Guid? AddOrUpdate(DTOClientGroup dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var context = GetVelroVelModelContext())
            {
                ClientGroup dtoDbEntity = new ClientGroup();
                // Guid.Empty is replaced before mapping, so the new key reaches both the entity
                // and the caller's DTO.
                if (dtoEntity.Id == System.Guid.Empty)
                    dtoEntity.Id = System.Guid.NewGuid();
                FillDBfromDTO(dtoEntity, dtoDbEntity);
                // Upsert on the key: an existing Id updates its row, a new one is inserted.
                context.ClientGroup.AddOrUpdate(dtoDbEntity);
                context.SaveChanges();
                return dtoEntity.Id;
            }
        }

        public void RemoveAll()
        {
            using (var context = GetVelroVelModelContext())
            {
                // Deletes every group directly in the database without loading entities.
                context.Database.ExecuteSqlCommand($"DELETE FROM ClientGroup");
            }
        }

        public void RemoveAndInsertAll(List<DTOClientGroup> dtoClientGroups)
        {
            // Null means "leave as is"; an empty list still clears the table because RemoveAll
            // runs first.
            if (dtoClientGroups == null)
                return;
            RemoveAll();
            // Each group is validated and saved separately, so groups saved before an exception
            // stay in the table.
            if (dtoClientGroups.Any())
                dtoClientGroups.ForEach(x => AddOrUpdate(x));
        }

        #region Interface
        public DTOClientGroup GetById(Guid id)
        {
            // Null when no group has this id.
            return GetByCondition(x => x.Id == id).FirstOrDefault();
        }
        public List<DTOClientGroup> GetAll()
        {
            return GetByCondition();
        }
        #endregion Interface

        #region Constructor
        public ClientGroupService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }
        public ClientGroupService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }
        #endregion Constructor
    }
}
