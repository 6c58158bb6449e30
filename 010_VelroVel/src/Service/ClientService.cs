/*
 * Maps client rows to DTOClient and back, and stores, syncs, removes and looks up clients by id,
 * code and group. Hello is the handshake: a client is found by code and group, then updated or
 * created, and gets back its group, its associations and the clients it may talk to. Each public
 * write opens its own context and saves before returning. Reading a client also loads its group
 * through a separate ClientGroupService, so each client with a group costs one extra lookup.
 */
using VelroVel.DTO;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.Entity.Validation;
using System.Linq;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public class ClientService : BaseService<DTOClient, Client, GenericContext>, IClientService
    {
        /// <summary>
        /// Used only by FillDTOfromDB to fill DTOClientGroup for each client read.
        /// </summary>
        private ClientGroupService _clientGroupService { get; }

        public ClientService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _clientGroupService = new ClientGroupService(optionManagerIdentifier);
        }

        public ClientService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(
            optionManagerIdentifier, tcontext)
        {
            _clientGroupService = new ClientGroupService(optionManagerIdentifier);
        }

        /// <summary>
        /// Copies every stored column, Id included, so the caller must set Id before saving;
        /// DTOClientGroup is not written back.
        /// </summary>
        public override void FillDBfromDTO(DTOClient source, Client destination)
        {
            destination.Id = source.Id;
            destination.ClientCode = source.ClientCode;
            destination.Token = source.Token;
            destination.AddClientTime = source.AddClientTime;
            destination.UpdClientTime = source.UpdClientTime;
            destination.AppName = source.AppName;
            destination.AppVersion = source.AppVersion;
            destination.ClientGroupsId = source.ClientGroupsId;
            destination.ClientIpAddress = source.ClientIpAddress;
            destination.ClientPort = source.ClientPort;
        }

        public override bool FillDTOfromDB(Client source, DTOClient destination)
        {
            destination.Id = source.Id;
            destination.ClientCode = source.ClientCode;
            destination.Token = source.Token;
            destination.AddClientTime = source.AddClientTime;
            destination.UpdClientTime = source.UpdClientTime;
            destination.AppName = source.AppName;
            destination.AppVersion = source.AppVersion;
            destination.ClientGroupsId = source.ClientGroupsId;
            destination.ClientIpAddress = source.ClientIpAddress;
            destination.ClientPort = source.ClientPort;
            // Clients with no ClientGroupsId get a null group and no group lookup is made.
            destination.DTOClientGroup = destination.ClientGroupsId == null ? null : _clientGroupService.GetById(destination.ClientGroupsId.Value);

            return true;
        }

        /// <summary>
        /// Validation runs before any database work. An empty Guid is replaced by a new one on the
        /// DTO, so the returned id is the key that was saved. EF's AddOrUpdate matches on the
        /// primary key: it inserts when no row has that Id and otherwise overwrites all columns
        /// mapped above.
        /// </summary>
        public Guid? AddOrUpdate(DTOClient dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                var client = new Client();

                if (dtoEntity.Id == Guid.Empty)
                {
                    dtoEntity.Id = Guid.NewGuid();
                }

                FillDBfromDTO(dtoEntity, client);

                context.Client.AddOrUpdate(client);

                context.SaveChanges();

                return dtoEntity.Id;
            }
        }

        public void RemoveRange(List<Guid> dtoClientIds)
        {
            // A null or empty list returns at once without opening a context.
            if (dtoClientIds == null) return;
            if (dtoClientIds.Any() == false) return;


            using (var context = GetVelroVelModelContext())
            {
                // Contains becomes an IN over the given ids; ids with no row are ignored.
                var query = context.Client.Where(x => dtoClientIds.Contains(x.Id));

                context.Client.RemoveRange(query);

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Makes the stored clients match the list by Id. Example: the database holds {A,B} and the
        /// list is {B,C}: C is inserted, B is overwritten, and A is deleted. A null list throws
        /// from Except.
        /// </summary>
        public void AddOrUpdateOrRemoveClients(List<DTOClient> dtoClients)
        {


            // The snapshot is taken before any write, so the delete set is worked out from the
            // state at entry.
            var clientsAtDb = GetByCondition();

            dtoClients.Except(clientsAtDb, DTOClient.IdComparer).ToList().ForEach(x => AddOrUpdate(x));
            dtoClients.Intersect(clientsAtDb, DTOClient.IdComparer).ToList().ForEach(x => AddOrUpdate(x));

            RemoveRange(clientsAtDb.Except(dtoClients, DTOClient.IdComparer).Select(x => x.Id).ToList());
        }

        /// <summary>
        /// Matches on ClientCode in any group and returns the first match or null.
        /// </summary>
        public DTOClient GetByClientId(string clientCode)
        {
            return GetByCondition(x => x.ClientCode == clientCode).FirstOrDefault();
        }

        public DTOClient GetById(Guid id)
        {
            return GetByCondition(x => x.Id == id).FirstOrDefault();
        }

        public List<DTOClient> GetAll()
        {
            return GetByCondition();
        }

        /// <summary>
        /// Works out which clients the caller may see. If any client in the group has association
        /// rows, the caller's own rows list the allowed ids, and those clients are returned even if
        /// they sit outside the group. If the caller has no rows, every other client in the group
        /// is returned. Example: only X in the group has associations and Y calls, so Y gets all
        /// group members except itself.
        /// </summary>
        private List<DTOClient> GetClientsAuthorized(Guid clientGroupId, Guid clientId)
        {
            // Both ids must be non-empty; otherwise a FwkException with code ParametroMancante is
            // thrown.
            if (clientGroupId == Guid.Empty) throw new FwkException("Valorizzare il clientGroupId", (int)EnumEccezioni.ParametroMancante);
            if (clientId == Guid.Empty) throw new FwkException("Valorizzare il clientId", (int)EnumEccezioni.ParametroMancante);

            using (var context = GetVelroVelModelContext())
            {
                var queryable = context.Client.Join(context.ClientAssociation, client => client.Id,
                    clientAssociation => clientAssociation.ClientId, (client, clientAssociation) => new
                    {
                        client,
                        clientAssociation
                    })
                                              .Where(joined => joined.client.ClientGroupsId == clientGroupId).Select(x => new
                                              {
                                                  x.clientAssociation,
                                                  x.client
                                              });

                // Any runs a query of its own; the filter below reruns the join.
                if (queryable.Any())
                {
                    var canComunicateWiths = queryable.Where(x => x.clientAssociation.ClientId == clientId).Select(x => x.clientAssociation.ClientIdAssociated).ToList();

                    if (canComunicateWiths != null && canComunicateWiths.Any())
                    {
                        return GetByCondition(x => canComunicateWiths.Contains(x.Id));
                    }
                }

                // Fallback list, which leaves out the caller.
                return GetByCondition(x => x.Id != clientId && x.ClientGroupsId == clientGroupId);
            }
        }

        public List<DTOClient> GetClientsOnMyGroup(Guid clientGroupId)
        {
            return GetByCondition(x => x.ClientGroupsId == clientGroupId);
        }

        /// <summary>
        /// Group plus code picks out a client; returns the first match or null.
        /// </summary>
        public DTOClient GetClient(Guid clientGroupId, string clientCode)
        {
            return GetByCondition(x => x.ClientGroupsId == clientGroupId && x.ClientCode == clientCode).FirstOrDefault();
        }

        /// <summary>
        /// An existing client gets fresh app, address and port data and UpdClientTime set to local
        /// now. A new client gets a new Guid, AddClientTime now and a null UpdClientTime. Token is
        /// not touched in either case. SaveChanges runs before the lookups below, so the caller's
        /// row exists when GetClientsAuthorized queries it.
        /// </summary>
        public DTOResponseHello Hello(DTOHello dtoHello)
        {
            AnnotationValidation(dtoHello);

            using (var context = GetVelroVelModelContext())
            {
                Guid clientId;

                var clientFromDb = context.Client.FirstOrDefault(x => x.ClientCode == dtoHello.ClientCode && x.ClientGroupsId == dtoHello.ClientGroupId);

                if (clientFromDb != null)
                {
                    clientFromDb.ClientCode = dtoHello.ClientCode;
                    clientFromDb.UpdClientTime = DateTime.Now;
                    clientFromDb.AppName = dtoHello.AppName;
                    clientFromDb.AppVersion = dtoHello.AppVersion;
                    clientFromDb.ClientIpAddress = dtoHello.ClientIpAddress;
                    clientFromDb.ClientPort = dtoHello.ClientPort;
                    clientFromDb.ClientGroupsId = dtoHello.ClientGroupId;

                    context.SaveChanges();

                    clientId = clientFromDb.Id;
                }
                else
                {
                    var newclient = new Client()
                    {
                        Id = Guid.NewGuid(),
                        ClientCode = dtoHello.ClientCode,
                        AddClientTime = DateTime.Now,
                        UpdClientTime = null,
                        AppName = dtoHello.AppName,
                        AppVersion = dtoHello.AppVersion,
                        ClientIpAddress = dtoHello.ClientIpAddress,
                        ClientPort = dtoHello.ClientPort,
                        ClientGroupsId = dtoHello.ClientGroupId
                    };

                    context.Client.Add(newclient);
                    context.SaveChanges();
                    clientId = newclient.Id;
                }

                // These services and GetClientsAuthorized each use their own context, separate
                // from the one opened above.
                var dtoClientGroups = new ClientGroupService(OptionManagerIdentifier).GetByCondition(x => x.Id == dtoHello.ClientGroupId).ToList();
                var DTOClientAssociations = new ClientAssociationService(OptionManagerIdentifier).GetByCondition(x => x.ClientId == clientId).ToList();
                var DTOClients = GetClientsAuthorized(dtoHello.ClientGroupId, clientId);

                return new DTOResponseHello
                {
                    DTOClients = DTOClients,
                    DTOClientGroups = dtoClientGroups,
                    DTOClientAssociations = DTOClientAssociations
                };
            }
        }
    }
}
