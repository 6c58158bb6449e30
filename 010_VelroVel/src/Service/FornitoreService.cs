using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqKit;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Suppliers: the rows of tabClienti flagged Fornitore.
    /// </summary>
    public class FornitoreService : BaseService<DTOFornitore, tabClienti, GenericContext>, IFornitoreService
    {
        public FornitoreService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public FornitoreService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOFornitore source, tabClienti destination)
        {
            destination.IdCLiente = source.Id;
            destination.IdPagamento = source.IdPagamento;
            destination.CodiceCliente = source.ExtCodice;
            destination.RagioneSociale1 = source.RagioneSociale1;
            destination.RagioneSociale2 = source.RagioneSociale2;
            destination.Indirizzo = source.Indirizzo;
            destination.CAP = source.CAP;
            destination.Paese = source.Comune;
            destination.Provincia = source.Provincia;
            destination.Stato = source.Nazione;
            destination.PartitaIva = source.PartitaIva;
            destination.CodiceFiscale = source.CodiceFiscale;
            destination.Telefono = source.Telefono;
            destination.Telefono2 = source.Telefono2;
            destination.Fax = source.Fax;
            destination.Email = source.EMail;
            destination.SitoInternet = source.SitoInternet;
            destination.Cliente = source.IsCliente;
            destination.Fornitore = true;
            destination.Contatto = source.IsContatto;
            destination.ConsensoEmail = source.ConsensoEMail;
            destination.ConsensoSMS = source.ConsensoSMS;
            destination.StatoCliente = source.IsAttivo ? 1 : 0;
            destination.idZona = source.IdZona;
            destination.Sesso = source.Sesso;
            destination.Coordinata = source.Coordinata;
            destination.Civico = source.Civico;
            destination.Interno = source.Interno;
            destination.Piano = source.Piano;
            destination.Scala = source.Scala;
            destination.Valuta = source.Valuta;
            destination.DataAgg = DateTime.Now;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabClienti source, DTOFornitore destination)
        {
            destination.Id = source.IdCLiente;
            destination.IdPagamento = source.IdPagamento;
            destination.ExtCodice = source.CodiceCliente;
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
            destination.EMail = source.Email;
            destination.SitoInternet = source.SitoInternet;
            destination.IsCliente = source.Cliente;
            destination.IsFornitore = source.Fornitore;
            destination.IsContatto = source.Contatto;
            destination.ConsensoEMail = source.ConsensoEmail;
            destination.ConsensoSMS = source.ConsensoSMS;
            destination.IsAttivo = source.StatoCliente != 0;
            destination.IdZona = source.idZona;
            destination.Sesso = source.Sesso;
            destination.Coordinata = source.Coordinata;
            destination.Civico = source.Civico;
            destination.Interno = source.Interno;
            destination.Piano = source.Piano;
            destination.Scala = source.Scala;
            destination.Valuta = source.Valuta;
            return true;
        }

        /// <summary>
        /// Every query of this service sees suppliers only.
        /// </summary>
        public override List<DTOFornitore> GetByCondition(Expression<Func<tabClienti, bool>> xExpression, VelroVelModelContext context, int? defaultTake = null)
        {
            Expression<Func<tabClienti, bool>> soloFornitori = x => x.Fornitore;
            return base.GetByCondition(xExpression == null ? soloFornitori : xExpression.And(soloFornitori), context, defaultTake);
        }

        public int? Insert(DTOFornitore dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = new tabClienti();
                context.tabClienti.Add(dbEntity);
                dtoEntity.Id = context.GetNewId("dbo", "tabClienti", "idCliente");
                dtoEntity.IsFornitore = true;
                dtoEntity.IsAttivo = true;
                FillDBfromDTO(dtoEntity, dbEntity);
                dbEntity.DataCreaz = DateTime.Now;
                context.SaveChanges();
                return dtoEntity.Id;
            }
        }

        /// <summary>
        /// The supplier with this name, created when there is none; null for an empty name.
        /// </summary>
        public DTOFornitore InsertByRagioneSociale1(string ragioneSociale1)
        {
            if (string.IsNullOrWhiteSpace(ragioneSociale1))
                return null;

            var dtoFornitore = GetByCondition(x => x.RagioneSociale1 == ragioneSociale1).FirstOrDefault();
            if (dtoFornitore != null)
                return dtoFornitore;

            dtoFornitore = new DTOFornitore { RagioneSociale1 = ragioneSociale1 };
            Insert(dtoFornitore);
            return dtoFornitore;
        }

        public void Update(DTOFornitore dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = context.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoEntity.Id && x.Fornitore);
                if (dbEntity == null)
                    throw new Exception("Record non trovato");
                FillDBfromDTO(dtoEntity, dbEntity);
                context.SaveChanges();
            }
        }

        public void Remove(int id)
        {
            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = context.tabClienti.FirstOrDefault(x => x.IdCLiente == id && x.Fornitore);
                if (dbEntity == null)
                    return;
                context.tabClienti.Remove(dbEntity);
                context.SaveChanges();
            }
        }

        public DTOFornitore GetById(int id)
        {
            return GetByCondition(x => x.IdCLiente == id).FirstOrDefault();
        }

        public List<DTOFornitore> GetAll()
        {
            return GetByCondition();
        }

        public DTOFornitore GetByEmail(string emailFornitore)
        {
            return GetByCondition(x => x.Email == emailFornitore).FirstOrDefault();
        }
    }
}
