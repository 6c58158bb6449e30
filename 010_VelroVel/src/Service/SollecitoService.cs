/*
 * Manages reminder headers stored in tabTestateSolleciti, together with the detail rows linked to
 * them by IDTestata. OnValidation requires a customer and fills a missing message text or interest
 * percentage from the reminder type. Reads through FillDTOfromDB can also load the details, the
 * invoices reached through the details' payment due dates, and the reminder type, each switched on
 * by a flag of SollecitoContext. Inserts and updates share UpdateOrInsert, and Remove deletes a
 * header and its details in one SaveChanges. The related services are created fresh on each
 * property access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Migrations;

namespace VelroVel.Service
{
    public class SollecitoService:
          BaseService<DTOSollecito, tabTestateSolleciti, SollecitoContext>
        , IService<DTOSollecito>
    {
        /// <summary>
        /// Only a missing customer is reported as an error; text and interest are defaulted in
        /// place on the DTO rather than rejected. The reminder type is read at most once per call
        /// and reused by both defaults, and only when idTipoSollecito is set. With no type, a
        /// missing text or interest stays empty.
        /// </summary>
        public override List<ValidationResult> OnValidation(DTOSollecito dtoEntity)
        {
            DTOTipoSollecito dtoTipoSollecito = null;
            var lRes = new List<ValidationResult>();
            if (dtoEntity.idCliente == null)
            {
                lRes.Add(new ValidationResult("Valorizzare il cliente"));
            }
            if (string.IsNullOrEmpty(dtoEntity.TestoMessaggio))
            {
                if (dtoEntity.idTipoSollecito != null)
                {
                    if (dtoTipoSollecito == null)
                    {
                        dtoTipoSollecito = TipoSollecitoService.GetById(dtoEntity.idTipoSollecito.Value);
                    }
                    dtoEntity.TestoMessaggio = dtoTipoSollecito.TestoMessaggio;
                }
            }

            if (dtoEntity.PercentualeInteressi == null)
            {
                if (dtoEntity.idTipoSollecito != null)
                {
                    if (dtoTipoSollecito == null)
                    {
                        dtoTipoSollecito = TipoSollecitoService.GetById(dtoEntity.idTipoSollecito.Value);
                    }
                    dtoEntity.PercentualeInteressi = dtoTipoSollecito.PercentualeInteressi;
                }
            }


            return lRes;
        }

        public SollecitoService(OptionManagerIdentifier optionManagerIdentifier)
            :base(optionManagerIdentifier)
        {
        }

        public SollecitoService(OptionManagerIdentifier optionManagerIdentifier, SollecitoContext tcontext) 
            : base (optionManagerIdentifier,tcontext)
        {
        }

        #region FillDBfromDTO/FillDTOfromDB/DELETE
        public override void FillDBfromDTO(DTOSollecito source, tabTestateSolleciti destination)
        {
            if (source == null)
            {
                destination = null;
                return;
            }
            if (destination == null)
            {
                destination = new tabTestateSolleciti();
            }


            Validation(source);
            destination.ID = source.ID;
            destination.DataInvioSollecito = source.DataInvioSollecito;
            destination.PercentualeInteressi = source.PercentualeInteressi;
            destination.ReportMessaggio = source.ReportMessaggio;
            destination.TestoMessaggio = source.TestoMessaggio;
            destination.idCliente = source.idCliente;
            destination.idTipoSollecito = source.idTipoSollecito;

        }
        public override bool FillDTOfromDB(tabTestateSolleciti source, DTOSollecito destination)
        {
            if (source == null)
            {
                destination = null;
                return false;
            }
            if (destination == null)
            {
                destination = new DTOSollecito();
            }

            destination.ID = source.ID;
            destination.DataInvioSollecito = source.DataInvioSollecito;
            // Nulls in the row become fixed values on the DTO: interest 0.0, and -1 for both the
            // customer id and the type id. These three DTO fields are therefore not null after a
            // read.
            destination.PercentualeInteressi = source.PercentualeInteressi ?? 0.0M;
            destination.ReportMessaggio = source.ReportMessaggio;
            destination.TestoMessaggio = source.TestoMessaggio;
            destination.idCliente = source.idCliente ?? -1;
            destination.idTipoSollecito = source.idTipoSollecito ?? -1;

            // Each enabled context flag adds further queries for every reminder read, so turning
            // them on for long lists multiplies database calls.
            if (Context.IncludiDettagli)
            {
                destination.DTOSollecitoDettaglio = SollecitoDettaglioService.GetByCondition(x => x.IDTestata == source.ID);
            }

            if (Context.IncludiTestateFatture)
            {
                using (VelroVelModelContext db = GetVelroVelModelContext())
                {
                    // Invoice ids are found by taking this reminder's detail rows that point to a
                    // payment due date, joining them to tabScadenzePagamenti on ID, and keeping
                    // each due date's IdTestata once. For example, details linked to due dates 5
                    // and 6 that both belong to invoice 12 yield the list {12}.
                    var fkFatture = db.tabDettaglioSolleciti
                          .Where(x => x.IDTestata == source.ID && x.IDScadenzePagamenti != null)
                          .Join(
                              db.tabScadenzePagamenti,
                              dettagli => dettagli.IDScadenzePagamenti.Value,
                              scadenzepagamenti => scadenzepagamenti.ID,
                              (dettagli, scadenzepagamenti) => scadenzepagamenti.IdTestata
                          ).Distinct().ToList();

                    // The invoice service is built with invoice details excluded, so only invoice
                    // headers are loaded here.
                    destination.DTOFatture = FatturaService.GetByCondition(x => fkFatture.Contains(x.IdTestata));
                }
            }

            if (Context.IncludiTipoSollecito)
            {
                if (source.idTipoSollecito != null)
                {
                    destination.DTOTipoSollecito = TipoSollecitoService.GetById(source.idTipoSollecito.Value);

                }
            }

            return true;
        }


        #endregion

        #region Metodi pubblici
        public List<DTOSollecito> GetAll()
        {
            return GetByCondition(x => true);
        }

        public DTOSollecito GetById(int id)
        {
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// Inserts or updates by ID. An ID of zero or less first receives a new key from GetNewId.
        /// The row with that ID is then updated if found and added otherwise, so a positive ID with
        /// no row is inserted under that ID. Returns the ID the DTO ends up with, or null for a
        /// null DTO.
        /// </summary>
        public int? UpdateOrInsert(DTOSollecito dtoEntity)
        {
            if (dtoEntity == null)
                return null;
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                if (dtoEntity.ID <= 0)
                {
                    dtoEntity.ID = db.GetNewId("dbo", "tabTestateSolleciti", "ID");
                }

                tabTestateSolleciti dbi = db.tabTestateSolleciti.FirstOrDefault(x => x.ID == dtoEntity.ID);
                if (dbi == null)
                {
                    dbi = new tabTestateSolleciti();
                    // DataCreaz is set only for new rows. FillDBfromDTO does not copy it, so
                    // updates keep the stored creation date.
                    dbi.DataCreaz = DateTime.Now;
                    db.Entry(dbi).State = System.Data.Entity.EntityState.Added;
                }
                else
                {

                    db.Entry(dbi).State = System.Data.Entity.EntityState.Modified;
                }

                // The last-user and update stamps are set before FillDBfromDTO, which does not
                // touch them, so they survive the copy.
                dbi.utenteUltimoAccesso = FwkMessage.NoUser;
                dbi.DataAgg = DateTime.Now;

                FillDBfromDTO(dtoEntity, dbi);

                db.SaveChanges();
            }
            return dtoEntity.ID;
        }

        public int? Insert(DTOSollecito dtoEntity)
        {
            return UpdateOrInsert(dtoEntity);
        }

        /// <summary>
        /// Marks the header and every detail row with the same IDTestata as deleted, and saves them
        /// in one SaveChanges; an unknown id does nothing.
        /// </summary>
        public void Remove(int id)
        {
            using (VelroVelModelContext db = GetVelroVelModelContext())
            {
                var value = db.tabTestateSolleciti.FirstOrDefault(x => x.ID == id);
                if (value != null)
                {
                    db.Entry(value).State = System.Data.Entity.EntityState.Deleted;
                    foreach (var item in db.tabDettaglioSolleciti.Where(x => x.IDTestata == id))
                    {
                        db.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                    }
                    db.SaveChanges();
                }
            }
        }

        public void Update(DTOSollecito dtoEntity)
        {
            UpdateOrInsert(dtoEntity);
        }
        #endregion

        #region service

        /// <summary>
        /// Creates a new detail service on each access. It uses the detail context carried by this
        /// service's context, or a default one when none is set.
        /// </summary>
        public SollecitoDettaglioService SollecitoDettaglioService
        {
            get
            {
                return new SollecitoDettaglioService(OptionManagerIdentifier, Context?.SollecitoDettaglioContext ?? new SollecitoDettaglioContext());
            }
        }

        public FatturaService FatturaService
        {
            get
            {
                return new FatturaService(OptionManagerIdentifier, new FatturaContext() { IsIncludiFatturaDettaglio = false });
            }
        }

        public TipoSollecitoService TipoSollecitoService
        {
            get
            {
                return new TipoSollecitoService(OptionManagerIdentifier, new GenericContext());
            }
        }
        #endregion
    }
}
