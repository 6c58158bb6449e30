/*
 * Reads and writes cash-drawer movement headers in tabPagamentiScontriniBackOffice and keeps their
 * ContaMonete count rows in step. Insert and Update each check whether a row with the DTO's ID
 * exists and hand over to the other in the opposite case, so either one can be used to save.
 * Before a header is written, FillDBfromDTO fills missing DTO values through FillDefaultValue and
 * allocates an id, writing it back into the DTO. The count rows are then saved under that id
 * through a separate ContaMoneteService. Reading a header with FillDTOfromDB also loads its count
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Linq.Expressions;
using LinqKit;

namespace VelroVel.Service
{
    public class MovimentiCassettoService : BaseService<DTOMovimentoCassetto, tabPagamentiScontriniBackOffice, object>, IMovimentiCassettoService
    {
        /// <summary>
        /// Creates a new ContaMoneteService on each access, always bound to the back-office
        /// connection string and not to this service's own context.
        /// </summary>
        private ContaMoneteService ContaMoneteService { get => new ContaMoneteService(OptionManagerIdentifier, GlobalSettings.ConnStringBackoffice); }


        public MovimentiCassettoService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        { }

        public MovimentiCassettoService(OptionManagerIdentifier optionManagerIdentifier,object tcontext)
            : base(optionManagerIdentifier, tcontext)
        { }

        /// <summary>
        /// Changes source as well as destination. Defaults are filled in, and when ID is 0 or
        /// negative a new id from GetNewId is stored back in source.ID, which Insert relies on when
        /// it saves the count rows. DataCreaz is set only on that new-id path, while DataAgg is
        /// reset to now on every call.
        /// </summary>
        public override void FillDBfromDTO(DTOMovimentoCassetto source, tabPagamentiScontriniBackOffice destination)
        {
            using (VelroVelModelContext ctx = GetVelroVelModelContext(null))
            {
                source.FillDefaultValue(OptionManagerService, OptionManagerIdentifier, ctx);
            }
            if (source == null)
            {
                destination = null;
                return;
            }
            destination.DataOperazione = new DateTime?(source.DataOperazione.Date);
            destination.FlagExport = new bool?(source.FlagExport);
            if (source.ID <= 0)
            {
                using (VelroVelModelContext ctx = GetVelroVelModelContext(null))
                    source.ID = ctx.GetNewId("dbo", "tabpagamentiScontriniBackOffice", "ID");
                destination.DataCreaz = new DateTime?(DateTime.Now);
            }
            destination.id = source.ID;
            destination.idTestata = new int?(source.IDTestata);
            destination.idPagamento = new int?(source.IdPagamento);
            destination.idCausaleContabile = new int?(source.IdCausaleContabile);
            destination.idUtente = new int?(source.IdUtente);
            destination.idCassa = new int?(source.IdCassa);
            destination.ImportoIncassato = new double?(source.ImportoIncassato);
            destination.Coefficiente = new int?(source.Coefficiente);
            destination.DataOperazione = new DateTime?(source.DataOperazione);
            destination.FlagExport = new bool?(source.FlagExport);
            destination.DataAgg = new DateTime?(DateTime.Now);
            destination.UtenteUltimoAccesso = FwkMessage.NoUser;
            destination.Valuta = source.Valuta;
            destination.Cambio = new double?(source.Cambio);
            destination.NoteMovimento = source.NoteMovimento;
            destination.Cassetto = new int?(source.Cassetto);
            destination.idBuonoPasto = new int?(source.idBuonoPasto);
            destination.TipoOperazione = new int?(source.TipoOperazione);
            destination.Ingenico_AuthCode = source.Ingenico_AuthCode;
            destination.Ingenico_Ticket = source.Ingenico_Ticket;
            destination.Ingenico_CardType = new int?(source.Ingenico_CardType);
        }

        /// <summary>
        /// Returns false only when source is null. Otherwise it copies the header and loads its
        /// count rows.
        /// </summary>
        public override bool FillDTOfromDB(tabPagamentiScontriniBackOffice source, DTOMovimentoCassetto destination)
        {
            if (source == null)
            {
                destination = null;
                return false;
            }
            if (destination == null)
                destination = new DTOMovimentoCassetto();
            // Null columns map to sentinels: -1 for ids, Cassetto and card type, 1.0 for Cambio, 1
            // for Coefficiente, true for FlagExport, DateTime.MinValue for the date and 0.0 for
            // the amount.
            destination.IdCassa = source.idCassa.GetValueOrDefault(-1);
            destination.Cambio = source.Cambio.GetValueOrDefault(1.0);
            destination.Cassetto = source.Cassetto.GetValueOrDefault(-1);
            destination.Coefficiente = source.Coefficiente.GetValueOrDefault(1);
            destination.DataOperazione = source.DataOperazione.GetValueOrDefault(DateTime.MinValue);
            destination.FlagExport = source.FlagExport.GetValueOrDefault(true);
            destination.ID = source.id;
            destination.IDTestata = source.idTestata.GetValueOrDefault(-1);
            destination.IdCausaleContabile = source.idCausaleContabile.GetValueOrDefault(-1);
            destination.IdPagamento = source.idPagamento.GetValueOrDefault(-1);
            destination.IdUtente = source.idUtente.GetValueOrDefault(-1);
            destination.ImportoIncassato = source.ImportoIncassato.GetValueOrDefault(0.0);
            destination.Ingenico_AuthCode = source.Ingenico_AuthCode;
            destination.Ingenico_Ticket = source.Ingenico_Ticket;
            destination.Ingenico_CardType = source.Ingenico_CardType.GetValueOrDefault(-1);
            destination.NoteMovimento = source.NoteMovimento;
            // Runs one extra query per header to load its count rows, so mapping N headers issues
            // N such queries.
            destination.DtoContaMoneteMovimento = ContaMoneteService.GetByIdMovimento(source.id);

            return true;
        }

        /// <summary>
        /// Always throws, carrying the ImpossibileEliminareMovimentiCassetto message, so a movement
        /// cannot be removed through this service.
        /// </summary>
        public void Remove(int id)
        {
            throw new NotImplementedException(FwkMessage.ImpossibileEliminareMovimentiCassetto);
        }

        /// <summary>
        /// Returns null when no header has this id.
        /// </summary>
        public DTOMovimentoCassetto GetById(int id)
        {
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        public List<DTOMovimentoCassetto> GetAll()
        {
            return GetByCondition().ToList();
        }

        /// <summary>
        /// Returns null for a null DTO. If a header with dtoEntity.ID already exists, the call
        /// becomes an Update and the existing id is returned. Otherwise the new header is committed
        /// first, and the count rows are saved afterwards in their own context under the id that
        /// FillDBfromDTO wrote into dtoEntity.ID.
        /// </summary>
        public int? Insert(DTOMovimentoCassetto dtoEntity)
        {
            if (dtoEntity == null) return null;



            using (VelroVelModelContext ctx = GetVelroVelModelContext(null))
            {
                tabPagamentiScontriniBackOffice ent = ctx.tabPagamentiScontriniBackOffice.FirstOrDefault(x => x.id == dtoEntity.ID);
                if (ent != null)
                {
                    // Update opens its own context and reads the row again, so it finds the row
                    // and does not hand back to Insert.
                    Update(dtoEntity);
                    return dtoEntity.ID;
                }

                ent = new tabPagamentiScontriniBackOffice();                
                this.FillDBfromDTO(dtoEntity, ent);


                ctx.Entry(ent).State = EntityState.Added;
                ctx.SaveChanges();

                this.ContaMoneteService.InsertOrUpdate(dtoEntity.DtoContaMoneteMovimento, dtoEntity.ID);

                return ent.id;

            }
        }

        /// <summary>
        /// Mirrors Insert. A missing header is passed to Insert. An existing header is overwritten
        /// with every DTO field and saved, and then its count rows are replaced through
        /// InsertOrUpdate; a null list keeps the stored rows.
        /// </summary>
        public void Update(DTOMovimentoCassetto dtoEntity)
        {



            using (VelroVelModelContext ctx = GetVelroVelModelContext(null))
            {
                tabPagamentiScontriniBackOffice ent = ctx.tabPagamentiScontriniBackOffice.FirstOrDefault(x => x.id == dtoEntity.ID);
                if (ent == null)
                {
                    Insert(dtoEntity);
                    return;
                }

                this.FillDBfromDTO(dtoEntity, ent);


                ctx.Entry(ent).State = EntityState.Modified;
                ctx.SaveChanges();

                this.ContaMoneteService.InsertOrUpdate(dtoEntity.DtoContaMoneteMovimento, dtoEntity.ID);


            }
        }


    }

    internal static class ExtensionDTOMovimentoCassetto
    {
        /// <summary>
        /// Fills only values that look unset, changing the DTO in place. Valuta is filled before
        /// Cambio, so the rate lookup uses the resolved currency. For example, with Valuta empty
        /// and Cambio 0, Valuta becomes the ValutaAziendale option and Cambio is read from the
        /// matching tabValute row, or set to 1 when no row matches.
        /// </summary>
        public static void FillDefaultValue(this DTOMovimentoCassetto source, OptionManagerService OptionManagerService, OptionManagerIdentifier OptionManagerIdentifier, VelroVelModelContext ctx)
        {
            if (String.IsNullOrEmpty(source.Valuta))
            {
                source.Valuta = OptionManagerService.ValutaAziendale.OptionValue;
            }

            // User and till ids are replaced only when they are negative and the identifier
            // carries a value. Otherwise the negative value stays.
            if (source.IdUtente < 0)
            {
                if (OptionManagerIdentifier.IdUtente.HasValue)
                {
                    source.IdUtente = OptionManagerIdentifier.IdUtente.Value;
                }
            }

            if (source.IdCassa < 0)
            {
                if (OptionManagerIdentifier.IdCassa.HasValue)
                {
                    source.IdCassa = OptionManagerIdentifier.IdCassa.Value;
                }
            }

            // Zero counts as unset here, unlike the negative-only checks above.
            if (source.IdCausaleContabile <= 0)
            {
                source.IdCausaleContabile = OptionManagerService.CausCont_IncassiCassa.OptionValue;
            }


            // Catches the default DateTime (year 1) as well as any date up to 1950, and replaces
            // it with the current time.
            if (source.DataOperazione.Year <= 1950)
            {
                source.DataOperazione = DateTime.Now;
            }

            if (source.Cambio <= 0)
            {
                tabValute v = ctx.tabValute.Where(x => x.Valuta.Equals(source.Valuta)).FirstOrDefault();
                source.Cambio = v?.Cambio ?? 1;
            }

        }
    }
}
