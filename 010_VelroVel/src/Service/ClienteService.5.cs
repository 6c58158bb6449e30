/*
 * Persists customers through an Entity Framework context, mapping between DTOCliente and
 * tabClienti rows. The three public insert entry points all route to InsertCliente with different
 * flags. InsertCliente validates the DTO and decides whether to create or update, optionally
 * matching the DTO to an existing customer by email or phone. It then writes the row and makes
 * sure a "C" sale-price rule exists, all in one SaveChanges. Update, Remove and GetByEmail open
 * and dispose their own context. The other lookups go through GetByCondition, filtering on the
 * Cliente, Contatto and Fornitore flags.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using LinqKit;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;

namespace VelroVel.Service
{
    public partial class ClienteService : BaseService<DTOCliente, tabClienti, GenericContext>, IClienteService, IService<DTOCliente>
    {
        /// <summary>
        /// Built by both constructors from the same option identifier that is passed to the base
        /// service.
        /// </summary>
        private DestinazioneService _destinazioneSvr { get; }

        public ClienteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)        
        {
            _destinazioneSvr = new DestinazioneService(optionManagerIdentifier);
        }

        /// <summary>
        /// The supplied context goes to the base service only; the destination service is still
        /// built from the identifier alone.
        /// </summary>
        public ClienteService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)        
        {
            _destinazioneSvr = new DestinazioneService(optionManagerIdentifier);
        }

        /// <summary>
        /// Plain create with no forced id: a DTO whose positive Id already exists throws -92
        /// instead of being updated.
        /// </summary>
        public int? Insert(DTOCliente dtoEntity)
        {
            return InsertCliente(dtoEntity,-1, false, false);
        }

        /// <summary>
        /// Creates with the caller's id when specificId is positive. It throws -92 if that id is
        /// taken and -115 if the DTO also carries an Id. A non-positive specificId falls back to a
        /// generated id.
        /// </summary>
        public int? CheckForInsertUsingSameId(DTOCliente dtoEntity, int specificId)
        {
            return InsertCliente(dtoEntity, specificId, false, false);
        }

        /// <summary>
        /// Skips the "Id already exists" check, so a DTO with an existing Id updates that customer.
        /// With isEstendiCriteriRicerca, a new DTO may be merged into a customer matched by email
        /// or phone.
        /// </summary>
        public int? InsertOrUpdate(DTOCliente dtoEntity, bool isEstendiCriteriRicerca)
        {
            return InsertCliente(dtoEntity, -1, isEstendiCriteriRicerca, true);
        }

        /// <summary>
        /// Checks run before any write, and every failure throws FwkException with a numeric code.
        /// Nothing is saved until the single SaveChanges near the end. Returns the id of the row
        /// written.
        /// </summary>
        private int? InsertCliente(DTOCliente dtoEntity,int specificIdForCreate, bool isEstendiCriteriRicerca, bool isCreateIfDtoIdNotExists)
        {
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
               if( specificIdForCreate > 0)
                {
                    // A forced id must not already belong to a customer.
                    if (context.tabClienti.Any(x => x.IdCLiente == specificIdForCreate ))
                    {
                        throw new FwkException($"Si sta tentando di creare un cliente con lo stesso id di uno esistente. Id: {specificIdForCreate}", -92);
                    }
                }

                // A forced id only makes sense for a DTO without its own Id.
                if(dtoEntity.Id > 0 && specificIdForCreate > 0)
                {
                    throw new FwkException($"Si sta tentando di creare un cliente già esistente passando un id forzato.", -115);
                }

                // Only plain inserts reject an existing Id; InsertOrUpdate passes true and falls
                // through to the update path.
                if (!isCreateIfDtoIdNotExists && dtoEntity.Id > 0)
                {
                    if (context.tabClienti.Any(x => x.IdCLiente == dtoEntity.Id))
                    {
                        throw new FwkException($"Si sta tentando di creare un cliente con lo stesso id di uno esistente. Id: {dtoEntity.Id}", -92);
                    }
                }

                int idCliente = 0;
                bool isNew = false;
                if (dtoEntity.Id <= 0)
                { 
                    isNew = true; 
                }
                else
                {
                    // A positive but unknown Id still counts as new. Example: Id 50 not on the
                    // table gives isNew true, idCliente -1, and later a freshly generated id
                    // rather than 50.
                    isNew = !context.tabClienti.Any(x => x.IdCLiente == dtoEntity.Id);
                }

                // While new, idCliente stays -1, so the "!= idCliente" exclusions in the search
                // below exclude nothing.
                idCliente = isNew ? -1 : dtoEntity.Id;


                if (isNew & isEstendiCriteriRicerca)
                {
                    int idClienteDaControllare = -1;
                    String phoneNumber = "";
                    if (!string.IsNullOrEmpty(dtoEntity.Telefono))
                    {
                        // Only digits are kept, e.g. "+39 02-1234" becomes "39021234". It is then
                        // compared by plain equality with the stored values.
                        phoneNumber = new string(dtoEntity.Telefono.Where(char.IsDigit).ToArray());
                    }
                    String mobileNumber = "";
                    if (!string.IsNullOrEmpty(dtoEntity.Telefono2))
                    {
                        mobileNumber = new string(dtoEntity.Telefono2.Where(char.IsDigit).ToArray());
                    }

                    // Searches run in a fixed order: customer email, phone, mobile; then contact
                    // email, phone, mobile; then destination phone and mobile. Each step runs only
                    // while nothing is found, so the first hit wins.
                    if (idClienteDaControllare == -1 && !string.IsNullOrEmpty(dtoEntity.EMail))
                    {
                        tabClienti tabCliEsistente = context.tabClienti.FirstOrDefault(x => x.Email == dtoEntity.EMail && x.IdCLiente != idCliente);
                        if (tabCliEsistente != null)
                        {
                            idClienteDaControllare = tabCliEsistente.IdCLiente;
                        }
                    }

                    if (idClienteDaControllare == -1 && !string.IsNullOrEmpty(phoneNumber))
                    {
                        tabClienti tabCliEsistente = context.tabClienti.FirstOrDefault(x => x.Telefono == phoneNumber && x.IdCLiente != idCliente);
                        if (tabCliEsistente != null)
                        {
                            idClienteDaControllare = tabCliEsistente.IdCLiente;
                        }
                    }

                    if (idClienteDaControllare == -1 && !string.IsNullOrEmpty(mobileNumber))
                    {
                        tabClienti tabCliEsistente = context.tabClienti.FirstOrDefault(x => x.Telefono2 == mobileNumber && x.IdCLiente != idCliente);
                        if (tabCliEsistente != null)
                        {
                            idClienteDaControllare = tabCliEsistente.IdCLiente;
                        }
                    }

                    if (idClienteDaControllare == -1 && !string.IsNullOrEmpty(dtoEntity.EMail))
                    {
                        tabContatti tabCont = context.tabContatti.FirstOrDefault(x => x.Email == dtoEntity.EMail && x.IdCliente != idCliente);
                        if (tabCont != null)
                        {
                            // A contact with no IdCliente maps back to -1, so the search continues
                            // with the next criterion.
                            idClienteDaControllare = tabCont.IdCliente ?? -1;
                        }
                    }

                    if (idClienteDaControllare == -1 && !string.IsNullOrEmpty(phoneNumber))
                    {
                        tabContatti tabCont = context.tabContatti.FirstOrDefault(x => x.Telefono == phoneNumber && x.IdCliente != idCliente);
                        if (tabCont != null)
                        {
                            idClienteDaControllare = tabCont.IdCliente ?? -1;
                        }
                    }

                    if (idClienteDaControllare == -1 && !string.IsNullOrEmpty(mobileNumber))
                    {
                        tabContatti tabCont = context.tabContatti.FirstOrDefault(x => x.Cellulare == mobileNumber && x.IdCliente != idCliente);
                        if (tabCont != null)
                        {
                            idClienteDaControllare = tabCont.IdCliente ?? -1;
                        }
                    }

                    if (idClienteDaControllare == -1 && !string.IsNullOrEmpty(phoneNumber))
                    {
                        tabDestinazioni tabDest = context.tabDestinazioni.FirstOrDefault(x => x.Telefono == phoneNumber && x.idCliente != idCliente);
                        if (tabDest != null)
                        {
                            idClienteDaControllare = tabDest.idCliente ?? -1;
                        }
                    }

                    if (idClienteDaControllare == -1 && !string.IsNullOrEmpty(mobileNumber))
                    {
                        tabDestinazioni tabDest = context.tabDestinazioni.FirstOrDefault(x => x.Telefono2 == mobileNumber && x.idCliente != idCliente);
                        if (tabDest != null)
                        {
                            idClienteDaControllare = tabDest.idCliente ?? -1;
                        }
                    }

                    // A match turns the insert into an update of the matched customer, whose
                    // fields are overwritten from the DTO below.
                    if (idClienteDaControllare != -1)
                    {
                        idCliente = idClienteDaControllare;
                        isNew = false;
                    }
                }

                if (isNew && idCliente <= 0)
                {
                    // Reached only for a genuine new record. The forced id wins; otherwise
                    // GetNewId allocates the next idCliente.
                    idCliente = specificIdForCreate > 0 ? specificIdForCreate : context.GetNewId("dbo", "tabClienti", "idCliente");
                }


                tabClienti tabCli;
                if (isNew)
                {
                    tabCli = new tabClienti { IdCLiente = idCliente };
                    // Defaults are set only on new rows and before FillDBfromDTO, which runs for
                    // both paths.
                    AssegnaValoriDefault(tabCli, dtoEntity);
                }
                else
                {
                    tabCli = context.tabClienti.FirstOrDefault(x => x.IdCLiente == idCliente );
                    // The row was just seen as existing or matched, so a miss here means it
                    // disappeared in between.
                    if (tabCli == null) { throw new Exception($"Errore interno non previsto in recupero cliente con idCliente {idCliente}"); }
                }
                FillDBfromDTO(dtoEntity, tabCli);
                // AddOrUpdate resolves insert versus update by key, so new and existing rows share
                // this call.
                context.tabClienti.AddOrUpdate(tabCli);


                //Creazione della regola per avere le condizioni di vendita
                if(!context.tabRegolePrezziVendita.Any(x => x.IdCliente == idCliente && x.TipoRegola == "C"))
                {
                    // Created only when the customer has no "C" rule. It copies the listino and
                    // four discounts from tabCli after FillDBfromDTO. An existing rule is left
                    // unchanged even if those values changed.
                    var tabReg = new tabRegolePrezziVendita
                    {
                        ID = context.GetNewId("dbo", "tabRegolePrezziVendita", "ID"),
                        IdCliente = tabCli.IdCLiente,
                        isAttiva = true,
                        idListino = tabCli.IdListino,
                        IdScontoListini = tabCli.scontoListini,
                        Sconto1 = tabCli.Sconto1,
                        Sconto2 = tabCli.Sconto2,
                        Sconto3 = tabCli.Sconto3,
                        Sconto4 = tabCli.Sconto4,
                        TipoRegola = "C",
                        dataAgg = System.DateTime.Now,
                        UtenteUltimoAccesso = "VelroVelFramework"
                    };
                    context.tabRegolePrezziVendita.Add(tabReg);
                }


                // Customer and price rule are written in this one save.
                context.SaveChanges();

                // This is the generated, forced, existing or matched id, depending on the branch
                // taken.
                return idCliente;
            }
        }

        public List<DTOCliente> GetAll()
        {
            return GetByCondition();
        }


        /// <summary>
        /// Unlike InsertOrUpdate, a missing Id throws, and no price rule is created.
        /// </summary>
        public void Update(DTOCliente dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabClienti tabCli = context.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoEntity.Id);
                if (tabCli == null) { throw new Exception("Record non trovato"); }
                FillDBfromDTO(dtoEntity, tabCli);
                context.tabClienti.Attach(tabCli);
                // Marking the entity Modified writes every mapped column, not only the ones that
                // changed.
                context.Entry(tabCli).State = System.Data.Entity.EntityState.Modified;
                context.SaveChanges();
            }
        }


        /// <summary>
        /// Removes the "C" price rule before the customer, and saves only if something was found.
        /// An unknown id is a silent no-op. Any failure, including a save error, surfaces as
        /// DeletedRowInaccessibleException without the original exception.
        /// </summary>
        public void Remove(int id)
        {
            try
            {
                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    Boolean isModifiche = false;
                    // FirstOrDefault means only one "C" rule is removed even if several exist.
                    tabRegolePrezziVendita tabClienti2 = context.tabRegolePrezziVendita.FirstOrDefault(x => x.IdCliente == id && x.TipoRegola == "C"); 
                    if (tabClienti2 != null)
                    {
                        context.tabRegolePrezziVendita.Attach(tabClienti2);
                        context.tabRegolePrezziVendita.Remove(tabClienti2);
                        isModifiche = true;
                    }
                    tabClienti tabCli = context.tabClienti.FirstOrDefault(x => x.IdCLiente == id);
                    if (tabCli != null)
                    {
                        context.tabClienti.Attach(tabCli);
                        context.tabClienti.Remove(tabCli);
                        isModifiche = true;
                    }
                    if (isModifiche)
                    {
                        context.SaveChanges();
                    }
                }
            }
            catch (Exception)
            {
                throw (new DeletedRowInaccessibleException());
            }

        }



        /// <summary>
        /// Matches only rows flagged as Cliente and takes the first one with that email. Throws
        /// NotFoundedOnDbException when there is none.
        /// </summary>
        public DTOCliente GetByEmail(string emailCliente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabClienti tabCli = context.tabClienti.FirstOrDefault(x => x.Cliente && x.Email == emailCliente );
                if (tabCli == null) throw new NotFoundedOnDbException();
                DTOCliente dtoCli = new DTOCliente { Id = tabCli.IdCLiente };
                FillDTOfromDB(tabCli, dtoCli);

                return dtoCli;
            }

        }

        /// <summary>
        /// Contacts and suppliers with this id are excluded; FirstOrDefault gives null when no
        /// customer matches.
        /// </summary>
        public DTOCliente GetById(int id)
        {
            return GetByCondition(x => x.IdCLiente == id && x.Cliente == true ).FirstOrDefault();
        }

        /// <summary>
        /// Widens GetById to rows flagged as contacts.
        /// </summary>
        public DTOCliente GetCliOrContById(int id)
        {
            return GetByCondition(x => x.IdCLiente == id && (x.Cliente == true || x.Contatto == true)).FirstOrDefault();
        }

        /// <summary>
        /// All rows flagged either as customer or as contact.
        /// </summary>
        public List<DTOCliente> GetAllCliOrCont()
        {
            return GetByCondition(x => x.Cliente == true || x.Contatto == true);
        }

        /// <summary>
        /// Widest id lookup, also accepting rows flagged only as suppliers.
        /// </summary>
        public DTOCliente GetCliOrContOrFornById(int id)
        {
            return GetByCondition(x => x.IdCLiente == id && (x.Cliente == true || x.Contatto == true || x.Fornitore == true)).FirstOrDefault();
        }


        /// <summary>
        /// Two steps: the search DTO selects tabClienti rows, and those rows are then projected
        /// into the search-result view DTOs.
        /// </summary>
        public List<DTOViewClienteRicercaCliente> GetDTOViewClienteRicercaClienteByDTO(DTOSearchCliente dtoSearch)
        {
            var tabClients = GetTabClientiByDTOSerach(dtoSearch);
            return GetDTOViewClienteRicercaCliente(tabClients);
        }
        
    }
}
