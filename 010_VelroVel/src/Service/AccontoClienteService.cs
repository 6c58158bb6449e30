/*
 * Maps customer advance payments between DTOAcconto and the tabAccontiClienti table, and saves
 * them through short-lived contexts from GetVelroVelModelContext. Insert and Update hand off to
 * each other. Insert switches to Update when GetById already finds the id, and Update switches to
 * Insert when no row has that id, so either one can be called to upsert. Searches build a LinqKit
 * predicate from DTORicercaAcconto and pass it to the inherited GetByCondition, which returns the
 * matching rows as DTOs filled by FillDTOfromDB.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Linq;
using LinqKit;
using VelroVel.Service.Acconti;
using System.Data;
using System.ComponentModel.DataAnnotations;
using VelroVel.Service;
using VelroVel.DTO;
using VelroVel.ORM;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public class AccontoClienteService : BaseService<DTOAcconto, ORM.tabAccontiClienti, GenericContext>, IAccontoClienteService
    {

        /// <summary>
        /// Copies every mapped field, including the key. The last-access user is always the fixed
        /// FwkMessage.NoUser value, and creation and update timestamps are left to the callers.
        /// </summary>
        public override void FillDBfromDTO(DTOAcconto source, tabAccontiClienti destination)
        {
            destination.AliquotaIva = source.AliquotaIva;
            destination.CodiceIva = source.CodiceIva;
            destination.DescrizioneAcconto = source.Descrizione;
            destination.IdCliente = source.idCliente;
            destination.IdDettaglioFattura = source.idDettaglioFattura;
            destination.IdDettaglioFatturaStorno = source.idDettaglioFatturaStorno;
            destination.ImportoAcconto = source.ImportoAcconto;
            destination.UtenteUltimoAccesso = FwkMessage.NoUser;
            destination.id = source.Id;
            destination.idDestinazione = source.idDestinazione;

        }

        public override bool FillDTOfromDB(tabAccontiClienti source, DTOAcconto destination)
        {
            // Nullable columns become sentinels: a missing amount or rate reads as 0 and a missing
            // id as -1, so callers test for -1 rather than null.
            destination.AliquotaIva = source.AliquotaIva ?? 0;
            destination.CodiceIva = source.CodiceIva;
            destination.Descrizione = source.DescrizioneAcconto;
            destination.idCliente = source.IdCliente ?? -1;
            destination.idDettaglioFattura = source.IdDettaglioFattura ?? -1;
            destination.idDettaglioFatturaStorno = source.IdDettaglioFatturaStorno ?? -1;
            destination.ImportoAcconto = source.ImportoAcconto ?? 0;
            destination.Id = source.id;
            destination.idDestinazione = source.idDestinazione ?? -1;
            return true;

        }

        public int? Insert(DTOAcconto dtoEntity)
        {
            if (GetById(dtoEntity.Id) != null) {
                Update(dtoEntity);
                return dtoEntity.Id;
            }

            using (var Dbcontext = GetVelroVelModelContext())
            {
                // The DTO's incoming Id is replaced by the id from GetNewId, and that new id is
                // what the caller gets back.
                dtoEntity.Id = Dbcontext.GetNewId("dbo", "tabAccontiClienti", "id"); 
                var i = new VelroVel.ORM.tabAccontiClienti();
                FillDBfromDTO(dtoEntity, i);
                // DataCreaz is set only here. Update keeps the stored value because FillDBfromDTO
                // does not map it.
                i.DataCreaz = DateTime.Now;
                i.DataAgg = DateTime.Now;
                Dbcontext.Entry(i).State = System.Data.Entity.EntityState.Added;
                Dbcontext.SaveChanges();
                return dtoEntity.Id;
            }
        }


        public void Remove(int id)
        {
            using (var Dbcontext = GetVelroVelModelContext())
            {
                var o = Dbcontext.tabAccontiClienti.FirstOrDefault(x => x.id == id);
                if (o != null)
                {
                    Dbcontext.Entry(o).State = System.Data.Entity.EntityState.Deleted;
                    Dbcontext.SaveChanges();
                }
            }
        }


        public void Update(DTOAcconto dtoEntity)
        {
            using (var Dbcontext = GetVelroVelModelContext())
            {
                var o = Dbcontext.tabAccontiClienti.FirstOrDefault(x => x.id == dtoEntity.Id);
                if (o == null)
                {
                    Insert(dtoEntity);
                    return;
                }
                FillDBfromDTO(dtoEntity, o);
                o.DataAgg = DateTime.Now;
                Dbcontext.Entry(o).State = System.Data.Entity.EntityState.Modified;
                Dbcontext.SaveChanges();
            }
        }

        public List<DTOAcconto> GetByDtoSearch(DTORicercaAcconto DtoRicerca)
        {
            return GetByCondition(GetConditionByDTO(DtoRicerca));
        }


        protected System.Linq.Expressions.Expression<Func<tabAccontiClienti, bool>> GetConditionByDTO(DTORicercaAcconto DtoRicerca)
        {
            // Seeding with an always-true clause gives a usable predicate when no filter applies,
            // so a null search returns every row. Each later clause is ANDed on.
            var pred = PredicateBuilder.New<VelroVel.ORM.tabAccontiClienti>();
            pred = pred.And(x => true);
            if (DtoRicerca != null)
            {
                var mindate = DateTime.Now.AddYears(-50);
                if (DtoRicerca.DataInizio != null)
                {
                    // The search DTO is changed in place. The start bound drops its time part, and
                    // the end bound below moves to the last second of its day, so a DataFine of
                    // 14:30 becomes 23:59:59 on that same day.
                    DtoRicerca.DataInizio = DtoRicerca.DataInizio.Value.Date;
                    pred = pred.And(x => x.DataCreaz >= DtoRicerca.DataInizio.Value);
                }
                if (DtoRicerca.DataFine != null)
                {
                    DtoRicerca.DataFine = DtoRicerca.DataFine.Value.Date.AddDays(1).AddSeconds(-1);
                    // Rows with no DataCreaz fall back to a date 50 years back and so pass the
                    // upper bound, while the lower bound above leaves them out.
                    pred = pred.And(x => (x.DataCreaz ?? mindate) <= DtoRicerca.DataFine);
                }

                if (DtoRicerca.IdCliente != null)
                {
                    // An IdCliente of zero or less adds no client filter.
                    if (DtoRicerca.IdCliente.Value > 0)
                    { 
                        pred = pred.And(x => x.IdCliente == DtoRicerca.IdCliente);
                    }
                }
            }
            return pred;
        }

        public DTOAcconto GetById(int id)
        {
            return GetByCondition(x => x.id == id).FirstOrDefault();

        }

        public AccontoClienteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public AccontoClienteService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier,tcontext)
        {
        }
    }
}
