using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    /// <summary>
    /// Servizio per la gestione della giacenza light, ed in particolare
    /// per fare la ricerca standard di tutti i record attivi
    /// </summary>
    public class GiacenzaLightService : BaseService<DTOGiacenzaLight, PIZ_tabPietanzeGiacenzaLight, GenericContext>, IGiacenzaLightService
    {
        #region "CRUD"
        public int? Insert(DTOGiacenzaLight dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOGiacenzaLight dtoEntity)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region "Specific Custom for GiacenzaLight"

        /// <summary>
        /// Flag + OUT Param che indica se la giacenza è attiva, e se si di articolo, pietanza o componibile
        /// </summary>
        /// <param name="idPietanza"></param>
        /// <param name="isAttivaGiacenzaLight"></param>
        /// <param name="isAttivaGiacenzaCivetta"></param>
        public void GetPropertyFlags(int idPietanza, out bool isAttivaGiacenzaLight, out bool isAttivaGiacenzaCivetta)
        {
            isAttivaGiacenzaLight = false;
            isAttivaGiacenzaCivetta = false;
            using (var context = this.GetVelroVelModelContext())
            {
                // The warehouse is read from the current options on every call, so results always
                // refer to the warehouse selected at call time.
                int idMag = (new OptionManagerService(this.OptionManagerIdentifier)).IdMagazzinoCorrente.OptionValue;
                var entity = context.PIZ_tabPietanzeGiacenzaLight
                    .Where(x => x.IdMagazzino == idMag)
                    .Where(y => y.IdPietanza == idPietanza)
                    .ToList()
                    .FirstOrDefault();
                // With no row for this dish in the current warehouse, both flags stay false.
                if (entity == null)
                {
                    return;
                }
                // A null flag in the database counts as switched off.
                isAttivaGiacenzaLight = entity.UseGiacenzaLight ?? false;
                isAttivaGiacenzaCivetta = entity.IsGiacenzaDaIngrCivetta ?? false;
            }
        }


        /// <summary>
        /// Ritorna details filtrati per idPietanza e con UseGiacenzaLight == true!!!
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DTOGiacenzaLight GetById(int id)
        {
            using (var context = this.GetVelroVelModelContext())
            {
                int idMag = (new OptionManagerService(this.OptionManagerIdentifier)).IdMagazzinoCorrente.OptionValue;
                var entity = context.PIZ_tabPietanzeGiacenzaLight
                    .Where(x => x.IdMagazzino == idMag)
                    .Where(x => x.UseGiacenzaLight ?? false)
                    .Where(y => y.IdPietanza == id)
                    .ToList()
                    .FirstOrDefault();
                // Null means the dish is not tracked with simplified stock in the current
                // warehouse.
                if (entity == null)
                {
                    return null;
                }
                var dto = new DTOGiacenzaLight();
                this.FillDTOfromDB(entity, dto);
                return dto;
            }
        }

        /// <summary>
        /// Ritorna la lista dei record UseGiacenzaLight == true, seguita dai record delle giacenze civetta
        /// </summary>
        /// <returns></returns>
        public List<DTOGiacenzaLight> GetAll()
        {
            using (var context = this.GetVelroVelModelContext())
            {
                int idMag = (new OptionManagerService(this.OptionManagerIdentifier)).IdMagazzinoCorrente.OptionValue;
                // Only rows of the current warehouse with simplified stock switched on are
                // returned first; placeholder rows are appended after them.
                var entities = context.PIZ_tabPietanzeGiacenzaLight
                    .Where(x => x.IdMagazzino == idMag)
                    .Where(x => x.UseGiacenzaLight == true)
                    .ToList();

                var lista = new List<DTOGiacenzaLight>();
                foreach (var entity in entities)
                {
                    var dtoLight = new DTOGiacenzaLight();
                    this.FillDTOfromDB(entity, dtoLight);
                    lista.Add(dtoLight);
                }

                /// adesso la logica della giacenza da Pietanze a Pietanze Semilavorate passa per i Record di articoli civetta senza correlazione con la pietanza
                /// che ha generato la pietanza semilavorata.
                /// Quindi devo:
                /// 1) Aggiungere alla lista restituita tutti i records DTO corrispondentia agli articoli civetta
                /// che possiedono una giacenza magazzino in presente in PIZ_tabPietanzeGiacenzaLight distinguendoli con
                /// l'idPIetanza = 0
                /// 2) fillare anche gli ingredienti che contengono civette di pietanze per capire quali giacenze civetta sono 
                /// consumate attraverso lo scarico perpetuo da pietanza ... i records filtrati da questa condizione saranno
                /// appesi alla fine della lista

                var lstOfCivettaIdArts = context.tabArticoli
                        .Where(x => x.IsArticoloCivetta == true)
                        .Select(x => x.idArticolo);

                // Only variations that point to an article (id greater than 0) and whose article
                // is flagged as a placeholder are kept; lstOfCivettaIdArts is not materialized, so
                // it runs as a subquery on the server.
                var entitiesCivetta = context.PIZ_tabVariazioni
                    .Where(x => x.idArticolo > 0)
                    .Where(r => lstOfCivettaIdArts.Contains(r.idArticolo ?? 0))
                    .ToList();
                foreach (var item in entitiesCivetta)
                {
                    // For each placeholder variation, the stock row is found through the first
                    // ingredient that uses the same article, taking its dish id; if no ingredient
                    // uses the article, that id is 0 and only a stock row with dish id 0 in this
                    // warehouse could match.
                    var entityPresente = context.PIZ_tabPietanzeGiacenzaLight
                                    .Where(x => x.IdMagazzino == idMag)
                                    .Where(x => x.IdPietanza == context.PIZ_tabIngredienti
                                        .Where(y => y.idArticolo == item.idArticolo)
                                        .Select(y => y.idPietanza)
                                        .FirstOrDefault())
                                    .FirstOrDefault();
                    if (entityPresente != null)
                    {
                        var dto = new DTOGiacenzaLight();
                        // Ids of placeholder rows use the form "0_" plus the variation id, e.g.
                        // variation 12 gives "0_12", so they never collide with dish rows, which
                        // use "dishId_0".
                        dto.Id = "0_" + item.idVariazione;
                        dto.IdPietanza = 0;
                        dto.IdVariazione = item.idVariazione;
                        // Stock and threshold come from the dish row found above; nulls become 0.
                        dto.Giacenza = entityPresente.Giacenza ?? 0;
                        dto.Soglia = entityPresente.SogliaSegnalazione ?? 0;
                        lista.Add(dto);
                    }
                }
                return lista;
            }
        }

        #endregion

        public override void FillDBfromDTO(DTOGiacenzaLight source, PIZ_tabPietanzeGiacenzaLight destination)
        {
            throw new NotImplementedException();
        }

        public override bool FillDTOfromDB(PIZ_tabPietanzeGiacenzaLight source, DTOGiacenzaLight destination)
        {
            // Dish rows always get variation id 0 and an Id of the form "dishId_0", e.g. dish 7
            // gives "7_0"; null threshold and stock become 0.
            destination.Id = source.IdPietanza + "_0";
            destination.IdPietanza = source.IdPietanza;
            destination.IdVariazione = 0;
            destination.Soglia = source.SogliaSegnalazione ?? 0;
            destination.Giacenza = source.Giacenza ?? 0;
            return true;
        }



        /// <summary>
        /// Uses the default context from the base service.
        /// </summary>
        public GiacenzaLightService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        /// <summary>
        /// Uses the given context instead of the default one.
        /// </summary>
        public GiacenzaLightService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }

    }

}
