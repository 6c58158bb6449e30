/*
 * Maps between the DTOCliente transfer object and tabClienti rows, and offers insert, update,
 * delete and lookup for records flagged as contacts rather than clients or suppliers.
 * FillDBfromDTO and FillDTOfromDB hold the field mapping. Each write method opens its own context
 * from GetVelroVelModelContext and commits with one SaveChanges. Insert takes keys from GetNewId,
 * applies defaults before the DTO values and adds a companion price rule of type "C"; Remove
 * deletes that rule together with the row. Every read goes through the overridden GetByCondition,
 * which keeps only rows whose Contatto flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity.Core.Objects;

namespace VelroVel.Service
{
    public class ContattoService : BaseService<DTOCliente, tabClienti, GenericContext>, IContattoService
    {
        public ContattoService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
        }

        public ContattoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {
        }

        /// <summary>
        /// Copies the editable fields onto the row and forces the role flags to contact-only
        /// (Cliente and Fornitore false, Contatto true), so any record saved through this service
        /// becomes a contact. Columns the DTO does not carry, such as IdPagamento, IdConto and the
        /// Sconto values, keep whatever the row already holds.
        /// </summary>
        public override void FillDBfromDTO(DTOCliente source, tabClienti destination)
        {
            destination.RagioneSociale1 = source.RagioneSociale1;
            destination.RagioneSociale2 = source.RagioneSociale2;

            destination.Indirizzo = source.Indirizzo;
            destination.CAP = source.CAP;
            // The DTO's Comune and Nazione go into the row's Paese and Stato columns;
            // FillDTOfromDB reverses the same pairs.
            destination.Paese = source.Comune;
            destination.Provincia = source.Provincia;
            destination.Stato = source.Nazione;

            destination.PartitaIva = source.PartitaIva;
            destination.CodiceFiscale = source.CodiceFiscale;

            destination.Telefono = source.Telefono;
            destination.Telefono2 = source.Telefono2;
            destination.Fax = source.Fax;
            destination.Email = source.EMail;

            destination.IdListino = source.IdListino;
            destination.idProvenienza = source.IdProvenienza;
            destination.MailAmministrazione = source.EMailAmministrazione;
            destination.MailCommerciale = source.EMailCommerciale;
            destination.SitoInternet = source.SitoInternet;
            destination.Sesso = source.Sesso;
            destination.Coordinata = source.Coordinata;
            destination.Civico = source.Civico;
            destination.Interno = source.Interno;
            destination.Piano = source.Piano;
            destination.Scala = source.Scala;
            destination.Civico = source.Civico;
            // ExtCodice on the DTO is stored in the CodiceCliente column.
            destination.CodiceCliente = source.ExtCodice;
            destination.ConsensoEmail = source.ConsensoEMail;
            destination.ConsensoSMS = source.ConsensoSMS;
            destination.Cliente = false;
            destination.Fornitore = false;
            destination.Contatto = true;
            destination.idZona = source.IdZona;
            destination.NoteCliente = source.NoteCliente;
            // A null or false IsAttivo stores 0; only true stores 1.
            destination.StatoCliente = source.IsAttivo == true ? 1 : 0;
        }

        /// <summary>
        /// Reverses FillDBfromDTO and also fills Id and the three role flags from the row; it
        /// returns true in every case.
        /// </summary>
        public override bool FillDTOfromDB(tabClienti source, DTOCliente destination)
        {
            destination.Id = source.IdCLiente;
            destination.RagioneSociale1 = source.RagioneSociale1;
            destination.RagioneSociale2 = source.RagioneSociale2;

            destination.Indirizzo = source.Indirizzo;
            destination.CAP = source.CAP;
            destination.Comune = source.Paese;
            destination.Provincia = source.Provincia;
            destination.Nazione = source.Stato;

            destination.PartitaIva = source.PartitaIva;
            destination.CodiceFiscale = source.CodiceFiscale;

            destination.Telefono = source.Telefono;
            destination.Telefono2 = source.Telefono2;
            destination.Fax = source.Fax;

            destination.IdListino = source.IdListino;
            destination.IdProvenienza = source.idProvenienza;
            destination.EMail = source.Email;
            destination.EMailAmministrazione = source.MailAmministrazione;
            destination.EMailCommerciale = source.MailCommerciale;
            destination.SitoInternet = source.SitoInternet;
            destination.Coordinata = source.Coordinata;
            destination.Civico = source.Civico;
            destination.Interno = source.Interno;
            destination.Piano = source.Piano;
            destination.Scala = source.Scala;
            destination.Civico = source.Civico;
            destination.Sesso = source.Sesso;
            destination.ExtCodice = source.CodiceCliente;
            destination.ConsensoEMail = source.ConsensoEmail;
            destination.ConsensoSMS = source.ConsensoSMS;
            destination.IsCliente = source.Cliente;
            destination.IsFornitore = source.Fornitore;
            destination.IsContatto = source.Contatto;
            destination.NoteCliente = source.NoteCliente;
            // When the row has no zone, the DTO's IdZona keeps the value it already had instead of
            // being cleared.
            if(source.idZona != null) { destination.IdZona = source.idZona; }
            // Any non-zero StatoCliente reads as active, so 1 and 2 both give true and only 0
            // gives false.
            destination.IsAttivo = source.StatoCliente != 0 ? true : false;
            return true;
        }

        /// <summary>
        /// Validates the DTO, then builds the contact row and its price rule in one context, so a
        /// single SaveChanges writes both. The returned id is the one reserved through GetNewId.
        /// </summary>
        public int? Insert(DTOCliente dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var dbContext = GetVelroVelModelContext())
            {
                ObjectParameter newIdOp = new ObjectParameter("newId", typeof(int));
                // The new key comes from the newId output parameter before the row exists, so
                // IdCLiente is set explicitly and not generated on save.
                dbContext.GetNewId("dbo", "tabClienti", "idCliente", true, newIdOp);
                var entity = new tabClienti { IdCLiente = (int)newIdOp.Value };

                // Defaults must come before FillDBfromDTO so the DTO values win. The default price
                // list in IdListino is replaced by dtoEntity.IdListino, while the Sconto fields
                // and scontoListini, which the mapping never touches, keep their defaults.
                AssegnaValoriDefault(entity);
                FillDBfromDTO(dtoEntity, entity);
                dbContext.tabClienti.Add(entity);

                ObjectParameter newIdOpRegola = new ObjectParameter("newId", typeof(int));
                dbContext.GetNewId("dbo", "tabRegolePrezziVendita", "ID", true, newIdOpRegola);
                
                // The rule copies list and discount values from the row after mapping, so for a
                // fresh insert Sconto1 to Sconto4 are 0 and IdScontoListini is 1.
                var regola = new tabRegolePrezziVendita
                {
                    ID = (int)newIdOpRegola.Value,
                    IdCliente = entity.IdCLiente,
                    isAttiva = true,
                    idListino = entity.IdListino,
                    IdScontoListini = entity.scontoListini,
                    Sconto1 = entity.Sconto1,
                    Sconto2 = entity.Sconto2,
                    Sconto3 = entity.Sconto3,
                    Sconto4 = entity.Sconto4,
                    TipoRegola = "C",
                    dataAgg = DateTime.Now,
                    UtenteUltimoAccesso = "VelroVelFramework",
                };

                dbContext.tabRegolePrezziVendita.Add(regola);

                dbContext.SaveChanges();

                return entity.IdCLiente;
            }
        }

        /// <summary>
        /// Loads the row by Id and overwrites it with the DTO mapping; an unknown id raises a plain
        /// Exception before anything is written.
        /// </summary>
        public void Update(DTOCliente dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var dbContext = GetVelroVelModelContext())
            {
                var entityUpdated = dbContext.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoEntity.Id);
                if (entityUpdated == null)
                {
                    throw new Exception("Record non trovato");
                }

                FillDBfromDTO(dtoEntity, entityUpdated);
                dbContext.tabClienti.Attach(entityUpdated);
                dbContext.Entry(entityUpdated).State = System.Data.Entity.EntityState.Modified;
                dbContext.SaveChanges();
            }
        }

        public void Remove(int id)
        {
            try
            {
                using (var dbContext = GetVelroVelModelContext())
                {
                    bool recordModificato = false;
                    // Only the first rule of type "C" for this client is removed; rules of other
                    // types stay.
                    var regolaDelete = dbContext.tabRegolePrezziVendita.FirstOrDefault(x => x.IdCliente == id && x.TipoRegola == "C");
                    if(regolaDelete != null)
                    {
                        dbContext.tabRegolePrezziVendita.Attach(regolaDelete);
                        dbContext.tabRegolePrezziVendita.Remove(regolaDelete);
                        recordModificato = true;
                    }

                    var contattoDelete = dbContext.tabClienti.FirstOrDefault(x => x.IdCLiente == id);
                    if(contattoDelete != null)
                    {
                        dbContext.tabClienti.Attach(contattoDelete);
                        dbContext.tabClienti.Remove(contattoDelete);
                        recordModificato = true;
                    }

                    // When neither row exists nothing is saved, so removing an unknown id does
                    // nothing and raises no error.
                    if (recordModificato)
                        dbContext.SaveChanges();
                }
            }
            catch (Exception)
            {
                // Any failure in the lookups, the removal or the save reaches callers as
                // DeletedRowInaccessibleException, not as the original exception.
                throw new System.Data.DeletedRowInaccessibleException();
            }
        }

        public List<DTOCliente> GetAll()
        {
            return GetByCondition();
        }

        public DTOCliente GetById(int id)
        {
            return GetByCondition(x => x.IdCLiente == id && x.Contatto == true).FirstOrDefault();
        }

        /// <summary>
        /// Wraps the caller's predicate with the LinqKit PredicateBuilder and ANDs the Contatto
        /// flag onto it, so GetAll, GetById and every other caller see only contact rows.
        /// </summary>
        public override List<DTOCliente> GetByCondition(System.Linq.Expressions.Expression<Func<tabClienti, bool>> xExpression = null, int? defaultTake = null)
        {
            var exp = LinqKit.PredicateBuilder.New(xExpression);
            exp = exp.And(x => x.Contatto);

            return base.GetByCondition(exp);
        }

        /// <summary>
        /// Opens its own short-lived context only to read the default price list. If no
        /// TabTipoListini row is flagged predefinito, FirstOrDefault yields 0. The other fields get
        /// fixed starting values, and both timestamps get the current time.
        /// </summary>
        private void AssegnaValoriDefault(tabClienti origine)
        {
            using (var dbContext = GetVelroVelModelContext())
            {
                int idlistino = dbContext.TabTipoListini
                    .Where(a => a.predefinito == true)
                    .Select(a => a.IdListino)
                    .FirstOrDefault();

                origine.IdPagamento = 18;
                origine.IdListino = idlistino;
                origine.IdConto = -1;
                origine.DataCreaz = DateTime.Now;
                origine.DataAgg = DateTime.Now;
                origine.Sconto1 = 0;
                origine.Sconto2 = 0;
                origine.Sconto3 = 0;
                origine.Sconto4 = 0;
                origine.scontoListini = 1;
                origine.idStatoCliente = -1;
                origine.PersonaFisica = false;
                origine.idLingua = 1;
                origine.Valuta = "€";
            }
        }

    }
}
