/*
 * Maps cash-drawer payment movements between DTOMovimentoCassetto and tabPagamentiScontrini rows
 * on the point-of-cash connection string, and offers lookup, insert and update. Insert and Update
 * each check whether a row with the DTO's ID exists and hand off to the other accordingly, so
 * either call acts as an upsert. Before saving, FillDBfromDTO completes the DTO's defaults and
 * assigns a new ID when needed. After the save, the note and coin counts for the movement are
 * stored through ContaMoneteService. Reads map nullable columns to fallback values and load the
 * counts for each row. Deletion is refused.
 */
using System;
using System.Linq.Expressions;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service.MovimentiCassetto
{
    public class MovimentiCassettoServicePcassa : BaseService<DTOMovimentoCassetto, tabPagamentiScontrini, object>,
        IMovimentiCassettoServicePcassa
    {
        /// <summary>
        /// A new ContaMoneteService is created on every access, so no state is carried between
        /// calls.
        /// </summary>
        private ContaMoneteService ContaMoneteService =>
            new ContaMoneteService(OptionManagerIdentifier, GlobalSettings.ConnStringPuntoCassa);
        
        public MovimentiCassettoServicePcassa(OptionManagerIdentifier optionManagerIdentifier) :
            base(optionManagerIdentifier)
        {
            // Both constructors set this flag, so every instance has it true.
            IsPuntoCassaService = true;
        }

        public MovimentiCassettoServicePcassa(OptionManagerIdentifier optionManagerIdentifier,
            object tcontext) :
            base(optionManagerIdentifier, tcontext)
        {
            IsPuntoCassaService = true;
        }

        /// <summary>
        /// Riempimento di un oggetto del db a partire da un DTO
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public override void FillDBfromDTO(DTOMovimentoCassetto source, tabPagamentiScontrini destination)
        {
            if (source == null)
            {
                destination = null;
                return;
            }
            if (destination == null)
                destination = new tabPagamentiScontrini();

            // FillDefaultValue may change the DTO itself, so the caller's object sees the defaults
            // that were applied.
            using (VelroVelModelContext context = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa))
            {
                source.FillDefaultValue(OptionManagerService, OptionManagerIdentifier, context);
            }

            //STANDRD ATTRIBUTI PER QUALSIASI AMBIENTE
            if (source.ID <= 0)
            {
                // A non-positive ID marks a new movement; the next ID is taken from the table and
                // written back into the DTO. Callers rely on this, since Insert later uses
                // dtoEntity.ID. For example, ID 0 becomes the value returned by GetNewId, such as
                // 42.
                using (VelroVelModelContext context = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa))
                {
                    source.ID = context.GetNewId("dbo", nameof(tabPagamentiScontrini), "ID");
                }
                // ***************notazione: per l'inserimento di nuovi documenti, si da priorità alla 
                // creazione in locale, se il movimento viene creato centralmente, allora in fase di sincronizzazione 
                // si autoscarteranno i'inserimenti di movimenti per data creazione successiva. 
                destination.DataCreaz = DateTime.Now;
            }

            // DataCreaz is set only in the new-ID branch above, so updates keep the original
            // creation time.
            destination.id = source.ID;
            destination.idTestata = source.IDTestata;
            destination.idPagamento = source.IdPagamento;
            destination.idCausaleContabile = source.IdCausaleContabile;
            destination.idUtente = source.IdUtente;
            destination.idCassa = source.IdCassa;
            destination.ImportoIncassato = source.ImportoIncassato;
            destination.Coefficiente = source.Coefficiente;
            // Only the date is kept: an operation at 18:30 on a given day is stored as midnight of
            // that day.
            destination.DataOperazione = source.DataOperazione.Date;
            destination.FlagExport = source.FlagExport; 
            // DataAgg and UtenteUltimoAccesso are refreshed on every fill, whatever the DTO holds.
            destination.DataAgg = DateTime.Now;
            destination.UtenteUltimoAccesso = FwkMessage.NoUser;
            destination.Valuta = source.Valuta;
            destination.Cambio = source.Cambio;
            destination.NoteMovimento = source.NoteMovimento;
            destination.Cassetto = source.Cassetto;
            destination.idBuonoPasto = source.idBuonoPasto;
            destination.TipoOperazione = source.TipoOperazione;
            destination.Ingenico_AuthCode = source.Ingenico_AuthCode;
            destination.Ingenico_Ticket = source.Ingenico_Ticket;
            destination.Ingenico_CardType = source.Ingenico_CardType;
        }

        /// <summary>
        ///  FillDTOfromDB
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public override bool FillDTOfromDB(tabPagamentiScontrini source, DTOMovimentoCassetto destination)
        {
            if (source == null)
            {
                destination = null;
                return false;
            }

            if (destination == null)
                destination = new DTOMovimentoCassetto();

            //                      DB                     ->                  DTO
            destination.IdCassa = source.idCassa ?? -1;
            destination.Cambio = source.Cambio ?? 1;
            destination.Cassetto = source.Cassetto ?? -1;
            destination.Coefficiente = source.Coefficiente ?? 1;
            destination.DataOperazione = source.DataOperazione ?? DateTime.MinValue;
            // A null FlagExport is read as true.
            destination.FlagExport = source.FlagExport ?? true;            
            destination.ID = source.id;            
            destination.idBuonoPasto = source.idBuonoPasto ?? 0;
            destination.IDTestata = source.idTestata ?? -1;
            destination.IdCausaleContabile = source.idCausaleContabile ?? -1;
            destination.IdPagamento = source.idPagamento ?? -1;
            destination.IdUtente = source.idUtente ?? -1;
            destination.ImportoIncassato = source.ImportoIncassato ?? 0;
            destination.Ingenico_AuthCode = source.Ingenico_AuthCode;
            destination.Ingenico_Ticket = source.Ingenico_Ticket;
            destination.Ingenico_CardType = source.Ingenico_CardType ?? -1;
            destination.NoteMovimento = source.NoteMovimento;
            // This runs one extra lookup per mapped row, so mapping many rows also makes many
            // count queries.
            destination.DtoContaMoneteMovimento = ContaMoneteService.GetByIdMovimento(source.id);
            
            return true;
        }

        /// <summary>
        ///  Remove()
        ///  questo metodo viene disabilitato in produzione, pertano in caso di 
        ///  cancellazione fisica su tab, prima verificare la classe TabellaIgnoraClass.
        /// </summary>
        /// <param name="id"></param>
        public void Remove(int id)
        {
            // Always throws, so no movement can be deleted through this service.
            throw new NotImplementedException(FwkMessage.ImpossibileEliminareMovimentiCassetto);
            
        }

        /// <summary>
        /// Get by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DTOMovimentoCassetto GetById(int id)
        {
            // Returns null when no movement has the given id.
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        /// <summary>
        ///  restituisce tutti i movimenti cassetto
        /// </summary>
        /// <returns></returns>
        public List<DTOMovimentoCassetto> GetAll()
        {
            // Loads every movement, and each one also triggers its own count lookup during
            // mapping.
            return GetByCondition().ToList();
        }

        /// <summary>
        ///  metodo per Inserimento
        /// </summary>
        /// <param name="dtoEntity"></param>
        /// <returns></returns>
        public int? Insert(DTOMovimentoCassetto dtoEntity)
        {
            // A null DTO yields null, and nothing is written.
            if (dtoEntity == null)
                return null;

            using (VelroVelModelContext context = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa))
            {
                // An existing row with the same ID turns the insert into an update, and the
                // existing ID is returned.
                tabPagamentiScontrini tmovimento = context.tabPagamentiScontrini.FirstOrDefault(x => x.id == dtoEntity.ID);

                if (tmovimento != null)
                {
                    Update(dtoEntity);
                    return dtoEntity.ID;
                }

                tmovimento = new tabPagamentiScontrini();
                // The DTO may still have ID 0 at this point; FillDBfromDTO assigns the new ID, and
                // this row and the count save below both use it.
                FillDBfromDTO(dtoEntity, tmovimento);
                
                // The row is marked Added explicitly, because it was built outside the context's
                // tracking.
                context.Entry(tmovimento).State = System.Data.Entity.EntityState.Added;
                context.SaveChanges();
                
                // salvo i taglio delle banconote e delle monete 
                ContaMoneteService.InsertOrUpdate(dtoEntity.DtoContaMoneteMovimento, dtoEntity.ID);
                
                // Equals dtoEntity.ID, which FillDBfromDTO has set.
                return tmovimento.id;
            }
            
        }

        /// <summary>
        ///  metodo per Aggiornamento
        /// </summary>
        /// <param name="dtoEntity"></param>
        public void Update(DTOMovimentoCassetto dtoEntity)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa))
            {
                tabPagamentiScontrini tTableA = context.tabPagamentiScontrini.FirstOrDefault(x => x.id == dtoEntity.ID);

                // A missing row is inserted instead. Insert's own existence check then fails as
                // well, so the two methods do not bounce back and forth.
                if (tTableA == null)
                {
                    Insert(dtoEntity);
                    return;
                }

                FillDBfromDTO(dtoEntity, tTableA);

                // Marking the whole entity Modified writes every mapped column, not only the ones
                // that changed.
                context.Entry(tTableA).State = System.Data.Entity.EntityState.Modified;
                context.SaveChanges();
                
                // salvo i taglio delle banconote e delle monete 
                ContaMoneteService.InsertOrUpdate(dtoEntity.DtoContaMoneteMovimento, dtoEntity.ID);
            }
        }
    }
}
