/*
 * Stores and reads tabDettaglioSolleciti rows for DTOSollecitoDettaglio through a base service
 * parameterised with SollecitoDettaglioContext. Insert and Update both go through UpdateOrInsert,
 * which opens its own model context, picks a key when the DTO has none, and marks the row Added or
 * Modified. It then calls FillDBfromDTO and saves. FillDBfromDTO runs the base Validation before
 * copying any field. OnValidation can complete a DTO in place from the linked ScadenzaPagamento
 * record before checking that IdPagamento and ImportoSegnalato are positive. Reads go through the
 * base GetByCondition, and FillDTOfromDB turns null columns into -1, 0 or false.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace VelroVel.Service
{
    public class SollecitoDettaglioService : BaseService<DTOSollecitoDettaglio, tabDettaglioSolleciti, Service.SollecitoDettaglioContext>, IService<DTOSollecitoDettaglio>
    {
        public SollecitoDettaglioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        public SollecitoDettaglioService(OptionManagerIdentifier optionManagerIdentifier, SollecitoDettaglioContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }

        public override List<ValidationResult> OnValidation(DTOSollecitoDettaglio dtoEntity)
        {
            var ris = new List<ValidationResult>();

            DTOScadenzaPagamento pagamento = null;

            // The lookup runs only when no IdPagamento is set yet but a payment due is linked; a
            // DTO that already has an IdPagamento is left as it is.
            if (dtoEntity.IdPagamento <= 0 &&
                dtoEntity.IDScadenzePagamenti > 0)
            {
                pagamento = ScadenzaPagamentoService.GetById(dtoEntity.IDScadenzePagamenti);
                dtoEntity.IdPagamento = pagamento.IdPagamento;
                dtoEntity.Datapagamento = pagamento.DataPagamento;
                dtoEntity.ImportoPagamento = pagamento.ImportoPagamento;
                dtoEntity.SaldatoPagamento = pagamento.SaldatoPagamento;
                dtoEntity.Rifpagamento = pagamento.RifPagamento;
                dtoEntity.RifRiba = pagamento.RifRiba;
                // The payment due's ImportoPagato is a nullable floating-point value; a null
                // counts as 0 before it is converted to decimal.
                dtoEntity.ImportoPagato = Convert.ToDecimal(pagamento.ImportoPagato ?? 0.0);
                dtoEntity.idTipologiaPagamento = dtoEntity.idTipologiaPagamento;
                if (dtoEntity.ImportoSegnalato <= 0.0m)
                {
                    // Example: with ImportoPagamento 100.00 and ImportoPagato 30.00,
                    // ImportoSegnalato becomes 70.00; a value the caller already set above zero is
                    // kept.
                    dtoEntity.ImportoSegnalato = dtoEntity.ImportoPagamento - dtoEntity.ImportoPagato;
                }
            }

            // This check comes after the lookup, so a detail linked only through
            // IDScadenzePagamenti passes once the payment due has supplied an IdPagamento.
            if (dtoEntity.IdPagamento <= 0)
            {
                ris.Add(new ValidationResult(FwkMessage.DTOPagamentoIdPagamentoEmpty));
            }

            if (dtoEntity.ImportoSegnalato <= 0)
            {
                ris.Add(new ValidationResult(FwkMessage.DTOPagamentoImportoEmpty));
            }

            // An empty list means both checks passed, but the DTO may have been changed in place
            // either way.
            return ris;
        }

        public override void FillDBfromDTO(DTOSollecitoDettaglio source, tabDettaglioSolleciti destination)
        {
            // Validation is applied to the DTO before anything is copied; what happens with its
            // results is decided in the base class.
            Validation(source);

            if (source == null)
            {
                destination = null;
                return;
            }

            if (destination == null)
            {
                destination = new tabDettaglioSolleciti();
            }

            // The last-access user is set to the FwkMessage.NoUser constant rather than the
            // current user name that the other services read; DataAgg takes the local time.
            destination.utenteUltimoAccesso = FwkMessage.NoUser;
            destination.DataAgg = DateTime.Now;

            // ID is copied as well, so the row keeps the key that UpdateOrInsert placed on the
            // DTO.
            destination.ID = source.ID;
            destination.IDTestata = source.IDTestata;
            destination.IDScadenzePagamenti = source.IDScadenzePagamenti;
            destination.ImportoSegnalato = source.ImportoSegnalato;
            destination.IdPagamento = source.IdPagamento;
            destination.Datapagamento = source.Datapagamento;
            destination.ImportoPagamento = source.ImportoPagamento;
            destination.SaldatoPagamento = source.SaldatoPagamento;
            destination.Rifpagamento = source.Rifpagamento;
            destination.RifRiba = source.RifRiba;
            destination.ImportoPagato = source.ImportoPagato;
            destination.idTipologiaPagamento = source.idTipologiaPagamento;
        }

        public override bool FillDTOfromDB(tabDettaglioSolleciti source, DTOSollecitoDettaglio destination)
        {
            if (source == null)
            {
                destination = null;
                return false;
            }

            if (destination == null)
            {
                destination = new DTOSollecitoDettaglio();
            }

            destination.ID = source.ID;
            destination.IDTestata = source.IDTestata;
            // Null columns become fixed values: -1 for the three ids, 0 for the amounts and false
            // for SaldatoPagamento. Datapagamento, Rifpagamento and RifRiba are copied as they
            // stand.
            destination.IDScadenzePagamenti = source.IDScadenzePagamenti ?? -1;
            destination.ImportoSegnalato = source.ImportoSegnalato ?? 0.0m;
            destination.IdPagamento = source.IdPagamento ?? -1;
            destination.Datapagamento = source.Datapagamento;
            destination.ImportoPagamento = source.ImportoPagamento ?? 0.0m;
            destination.SaldatoPagamento = source.SaldatoPagamento ?? false;
            destination.Rifpagamento = source.Rifpagamento;
            destination.RifRiba = source.RifRiba;
            destination.ImportoPagato = source.ImportoPagato ?? 0.0m;
            destination.idTipologiaPagamento = source.idTipologiaPagamento ?? -1;

            // Returns false only when the source row is null.
            return true;
        }

        public int? UpdateOrInsert(DTOSollecitoDettaglio dtoEntity)
        {
            using (VelroVelModelContext dbc = GetVelroVelModelContext())
            {
                // A zero or negative ID asks the context for a new key on the
                // dbo.tabDettaglioSolleciti ID column. The key is stored on the DTO so the caller
                // sees it. Example: ID 0 gets a fresh key, no row matches that key, and the Added
                // branch runs.
                if (dtoEntity.ID <= 0)
                    dtoEntity.ID = dbc.GetNewId("dbo", "tabDettaglioSolleciti", "ID");

                tabDettaglioSolleciti dbTabDettaglioSollecito = dbc.tabDettaglioSolleciti.FirstOrDefault(x => x.ID == dtoEntity.ID);
                if (dbTabDettaglioSollecito == null)
                {
                    dbTabDettaglioSollecito = new tabDettaglioSolleciti();
                    // DataCreaz is set only for a new row, and FillDBfromDTO never touches it, so
                    // updates keep the original creation time.
                    dbTabDettaglioSollecito.DataCreaz = DateTime.Now;
                    dbc.Entry(dbTabDettaglioSollecito).State = System.Data.Entity.EntityState.Added;
                }
                else
                {
                    dbc.Entry(dbTabDettaglioSollecito).State = System.Data.Entity.EntityState.Modified;
                }

                // The fields are copied after the entry state is set and are still saved, because
                // SaveChanges writes the current values of an Added or Modified entry.
                FillDBfromDTO(dtoEntity, dbTabDettaglioSollecito);

                dbc.SaveChanges();

                // Returns the ID the row was saved under, including a newly generated one.
                return dtoEntity.ID;
            }
        }

        public int? Insert(DTOSollecitoDettaglio dtoEntity)
        {
            // Insert and Update share UpdateOrInsert, so either one adds or modifies depending on
            // whether a row with that ID exists.
            return UpdateOrInsert(dtoEntity);
        }

        public void Remove(int id)
        {
            // Uses its own context; an id with no matching row returns before SaveChanges, so
            // nothing is deleted and no error is raised.
            using (VelroVelModelContext dbc = GetVelroVelModelContext())
            {
                tabDettaglioSolleciti dbTabDettaglioSollecito = dbc.tabDettaglioSolleciti.FirstOrDefault(x => x.ID == id);
                if (dbTabDettaglioSollecito == null)
                {
                    return;
                }
                else
                {

                    dbc.Entry(dbTabDettaglioSollecito).State = System.Data.Entity.EntityState.Deleted;
                }


                dbc.SaveChanges();
            }
        }

        public void Update(DTOSollecitoDettaglio dtoEntity)
        {
            UpdateOrInsert(dtoEntity);
        }

        public DTOSollecitoDettaglio GetById(int id)
        {
            // Returns null when no row has the given id.
            return GetByCondition(x => x.ID == id).FirstOrDefault();
        }

        public List<DTOSollecitoDettaglio> GetAll()
        {
            // The always-true predicate makes GetByCondition return every row.
            return GetByCondition(x => true);
        }

        public ScadenzaPagamentoService ScadenzaPagamentoService
        {
            get
            {
                // Each read of this property builds a new ScadenzaPagamentoService with the same
                // option identifier and a fresh ScadenzaPagamentoContext, so nothing is shared
                // between uses.
                return new ScadenzaPagamentoService(OptionManagerIdentifier, new ScadenzaPagamento.ScadenzaPagamentoContext());
            }
        }

    }
}
