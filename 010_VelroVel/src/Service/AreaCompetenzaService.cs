/*
 * Reads competence areas and decides whether an entity is visible to a given client code. The
 * client code's area ids are cached in static fields shared by every instance, and they are
 * reloaded only when a different client code arrives. IsCompetenzaValida compares those ids with
 * the areas linked to the entity in PIZ_AreeCompetenzaPerEntita.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public class AreaCompetenzaService : BaseService<DTOAreaCompetenza, VelroVel.ORM.tabAreeCompetenza, GenericContext>, IAreaCompetenza
    {


        /// <summary>
        /// Static cache: the area ids last loaded and the client code they belong to. A null list
        /// means nothing has been loaded yet.
        /// </summary>
        private static List<int> AreeCompetenzaClientCode = null;
        private static string ClientCodeCorrente { get; set; }

        public DTOAreaCompetenza GetById(int id)
        {
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        public List<DTOAreaCompetenza> GetAll()
        {
            return GetByCondition();
        }

        public override bool FillDTOfromDB(tabAreeCompetenza source, DTOAreaCompetenza destination)
        {
            destination.Id = source.id;
            destination.Descrizione = source.Descrizione;
            // Missing timestamps become DateTime.MinValue.
            destination.DataCreaz = source.DataCreaz ?? DateTime.MinValue;
            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;

            return true;
        }

        public AreaCompetenzaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public AreaCompetenzaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier,tcontext)
        {
        }

        private List<int> ArreCompetenzaPerClientCodeCorrente(string ClientId)
        {
            using (var Dbcontext = GetVelroVelModelContext())
            {
                return Dbcontext.PIZ_AreeCompetenzaPerEntita.Where(x => x.IdTipoEntita == (int)TipoAnagraficaEasypos.ta_ClientCode && x.ClientCode == ClientId).Select(x => x.IdAreaCompetenza).ToList();
            }
        }

        /// <summary>
        /// The rules apply in this order. An empty ClientId allows everything, and so does a client
        /// code with no areas. An entity with no areas is refused. Otherwise the entity passes when
        /// it shares at least one area with the client. With client areas {1, 2}, an entity in {2,
        /// 5} passes and one in {3} does not.
        /// </summary>
        public bool IsCompetenzaValida(TipoAnagraficaEasypos TipoEntita, int IdEntita, string ClientId)
        {

            using (var Dbcontext = GetVelroVelModelContext())
            {
                if (String.IsNullOrEmpty(ClientId)) return true;

                if (String.IsNullOrEmpty(ClientCodeCorrente))
                {
                    ClientCodeCorrente = ClientId;
                }

                // A different client code throws away the cached ids, so the next step reloads
                // them for the new code.
                if (ClientCodeCorrente != ClientId)
                {
                    AreeCompetenzaClientCode = null;
                    ClientCodeCorrente = ClientId;
                }
                if (AreeCompetenzaClientCode == null)
                {
                    AreeCompetenzaClientCode = ArreCompetenzaPerClientCodeCorrente(ClientId);
                }


                if (AreeCompetenzaClientCode.Count() == 0)
                {
                    return true;
                }

                var AreaCompetenza = Dbcontext.PIZ_AreeCompetenzaPerEntita.Where(x => x.IdTipoEntita == (int)TipoEntita && x.IdEntita == IdEntita).Select(x => x.IdAreaCompetenza).ToList();
                if (!AreaCompetenza.Any())
                {
                    return false;
                }
                return AreeCompetenzaClientCode.Intersect(AreaCompetenza).ToList().Any();

            }
        }

        public override void FillDBfromDTO(DTOAreaCompetenza source, tabAreeCompetenza destination)
        {
            throw new NotImplementedException();
        }
    }
}
