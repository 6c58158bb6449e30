/*
 * Customer records are created, updated, deleted and read through short-lived VelroVelModelContext
 * instances, one per call. InsertCliente is shared by both insert entry points: it assigns the id,
 * fills the customer from the DTO, and adds a matching "C" price rule to the same context before
 * one SaveChanges call. Remove undoes both records in the same way. The read methods differ mainly
 * in which role flags (Cliente, Contatto, Fornitore) a record must carry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.ComponentModel.DataAnnotations;
using System.Linq.Dynamic;
using System.Data.Entity.Core.Objects;

namespace VelroVel.Service
{
    using VelroVel.DTO;
	using VelroVel.ORM;

    public partial class ClienteService : BaseService<DTOCliente, tabClienti, GenericContext>, IClienteService
    {

        public ClienteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        public ClienteService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) :
            base(optionManagerIdentifier, tcontext) { }
        
        
        
        public int? Insert(DTOCliente dtoEntity)
        {
            return InsertCliente(dtoEntity);
        }
        
        /// <summary>
        /// Passes specificId through to InsertCliente, so the insert fails with FwkException code
        /// -92 if that id is already taken.
        /// </summary>
        public int? CheckForInsertUsingSameId(DTOCliente dtoEntity, int specificId)
        {
            return InsertCliente(dtoEntity, specificId);
        }
        
        /// <summary>
        /// The default of -1 marks "no caller id"; any specificId of zero or less falls to the
        /// generated-id branch.
        /// </summary>
        private int? InsertCliente(DTOCliente dtoEntity, int specificId = -1)
        {
            AnnotationValidation(dtoEntity, null);

            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                tabClienti tEntity = new tabClienti();
                // Example: specificId 250 with no existing row 250 gives IdCLiente 250. Example:
                // specificId 0 asks GetNewId for the id instead.
                if (specificId > 0)
                {
                    if (db.tabClienti.FirstOrDefault(x => x.IdCLiente == specificId) != null)
                    {
                        throw new FwkException($"Si sta tentando di creare un cliente con lo stesso id di uno esistente. Id: {specificId}", -92);
                    }
                    else
                    {
                        tEntity.IdCLiente = specificId;
                    }
                }
                else
                {
                    tEntity.IdCLiente = db.GetNewId("dbo", "tabClienti", "idCliente");
                }

                // Defaults are applied before FillDBfromDTO, so any field the DTO fills replaces
                // the default.
                AssegnaValoriDefault(tEntity);
                FillDBfromDTO(dtoEntity, tEntity);

                db.tabClienti.Add(tEntity);

                #region tabRegolePrezziVendita

                //Creo il record della tabella tabRegolePrezziVendita (di tipo Cliente) relativo al prezzo speciale da associare al cliente appena creato
                var newIdToAssign = new ObjectParameter("newId", typeof(int));
                // This overload returns the id through the ObjectParameter, which is read as Value
                // right after the call.
                db.GetNewId("dbo", "tabRegolePrezziVendita", "ID", true, newIdToAssign);

                // The rule must be built after FillDBfromDTO, because it copies IdListino,
                // scontoListini and Sconto1–4 from the filled customer, not from the DTO.
                tabRegolePrezziVendita trpv = new tabRegolePrezziVendita
                {
                    ID = (int)newIdToAssign.Value,
                    IdCliente = tEntity.IdCLiente,
                    isAttiva = true,
                    idListino = tEntity.IdListino,
                    IdScontoListini = tEntity.scontoListini,
                    Sconto1 = tEntity.Sconto1,
                    Sconto2 = tEntity.Sconto2,
                    Sconto3 = tEntity.Sconto3,
                    Sconto4 = tEntity.Sconto4,
                    TipoRegola = "C",   //Cliente
                    dataAgg = DateTime.Now,
                    UtenteUltimoAccesso = "VelroVelFramework"
                };

                db.tabRegolePrezziVendita.Add(trpv);
                #endregion tabRegolePrezziVendita  


                // A single SaveChanges writes both the customer and its price rule, so neither is
                // saved if this call throws.
                db.SaveChanges();
                return tEntity.IdCLiente;
            }
        }

        public List<DTOCliente> GetAll()
        {
            return base.GetByCondition(null);
        }

        public void Update(DTOCliente dtoEntity)
        {
            this.AnnotationValidation(dtoEntity, null);

            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                // If no customer has the DTO's Id, the method throws before any change is made.
                tabClienti tEntity = db.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoEntity.Id);

                if (tEntity == null)
                {
                    throw new System.Exception("Record non trovato");
                }

                FillDBfromDTO(dtoEntity, tEntity);

                db.tabClienti.Attach(tEntity);
                // Setting the state to Modified makes SaveChanges write every mapped column of the
                // customer, not just the fields FillDBfromDTO changed.
                db.Entry(tEntity).State = System.Data.Entity.EntityState.Modified;

                db.SaveChanges();
            }


        }

        public void Remove(int id)
        {
            try
            {
                using (VelroVelModelContext db = GetVelroVelModelContext())
                {
                    bool deleted = false;

                    #region Elimina tabRegolePrezziVendita Relativi Al Cliente

                    // FirstOrDefault removes at most one rule with TipoRegola "C" for this
                    // customer.
                    tabRegolePrezziVendita tEntity2 = db.tabRegolePrezziVendita.FirstOrDefault(x => x.IdCliente == id && x.TipoRegola == "C");

                    if (tEntity2 != null)
                    {
                        db.tabRegolePrezziVendita.Attach(tEntity2);
                        db.tabRegolePrezziVendita.Remove(tEntity2);
                        deleted = true;
                    }

                    #endregion Elimina tabRegolePrezziVendita Relativi Al Cliente

                    #region Elimina Cliente

                    tabClienti tEntity = db.tabClienti.FirstOrDefault(x => x.IdCLiente == id);

                    if (tEntity != null)
                    {
                        db.tabClienti.Attach(tEntity);
                        db.tabClienti.Remove(tEntity);
                        deleted = true;
                    }

                    #endregion Elimina Cliente

                    // The deleted flag skips SaveChanges when neither the rule nor the customer
                    // exists, so an unknown id returns without error. When both exist, one save
                    // removes them together.
                    if (deleted)
                    {
                        db.SaveChanges();
                    }

                }
            }
            catch (Exception)
            {
                // Any failure inside the block, including one from SaveChanges, reaches the caller
                // as DeletedRowInaccessibleException. The original exception is not passed on.
                throw new System.Data.DeletedRowInaccessibleException();
            }

        }

        public DTOCliente GetByEmail(string emailCliente)
        {
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {


                // Only rows flagged Cliente match. Rows that are only contacts or suppliers with
                // the same e-mail are ignored.
                tabClienti tEntity = db.tabClienti.FirstOrDefault(x => x.Cliente == true && x.Email == emailCliente);

                if (tEntity == null)
                {
                    throw new NotFoundedOnDbException();
                }

                // Id is set here before FillDTOfromDB copies the other fields.
                DTOCliente dto = new DTOCliente
                {
                    Id = tEntity.IdCLiente
                };

                FillDTOfromDB(tEntity, dto);

                return dto;
            }
        }

        public DTOCliente GetById(int id)
        {
            // When no matching customer exists, FirstOrDefault returns null. Unlike GetByEmail,
            // this method does not throw.
            return base.GetByCondition(x => x.IdCLiente == id && x.Cliente == true).FirstOrDefault();
        }

        public DTOCliente GetCliOrContById(int id)
        {
            // Accepts a record flagged as either customer or contact. GetCliOrContOrFornById below
            // also accepts suppliers.
            return base.GetByCondition(x => x.IdCLiente == id && (x.Cliente == true || x.Contatto == true)).FirstOrDefault();
        }

        public DTOCliente GetCliOrContOrFornById(int id)
        {
            return base.GetByCondition(x => x.IdCLiente == id && (x.Cliente == true || x.Contatto == true || x.Fornitore == true)).FirstOrDefault();
        }

        public List<DTOViewClienteRicercaCliente> GetDTOViewClienteRicercaClienteByDTO(DTOSearchCliente dtoSearch)
        {
            // The search is done in two steps: GetTabClientiByDTOSerach selects the customer rows
            // from dtoSearch, and GetDTOViewClienteRicercaCliente maps them to view DTOs.
            return base.GetDTOViewClienteRicercaCliente(base.GetTabClientiByDTOSerach(dtoSearch));
        }
    }
}
