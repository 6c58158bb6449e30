/*
 * Stores gift vouchers in TabBuoniMerce. FillDBfromDTO and FillDTOfromDB copy the same fields in
 * both directions; most names differ only in case. Insert and Update go through the Entity
 * Framework context, and Insert takes the voucher id from the context's GetNewId. The two deletes
 * run SQL directly on a new connection, so they take effect at once and outside any tracked
 * context. Update inserts the voucher when its id is not found.
 */
#region Using

using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Core;
using VelroVel.Service.Core.Object;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

#endregion

namespace VelroVel.Service
{
    /// <summary>
    ///     Query di accesso al db dbo.TabBuoniMerce
    /// 
    ///     Timestamp: Mar 26, 2019 (4:48:48 PM)
    /// </summary>
    public class BuoniMerceService : BaseService<DTOBuoniMerce, tabBuoniMerce, GenericContext>, IBuoniMerceService
    {
        /// <summary>
        ///     constructor, to call from other services
        /// </summary>
        /// <param name="optionManagerIdentifier">client, instance and language data</param>
        public BuoniMerceService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        ///     constructor, to call from other services
        /// </summary>
        /// <param name="optionManagerIdentifier">client, instance and language data</param>
        /// <param name="tcontext">external context for the service</param>
        public BuoniMerceService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) :
            base(optionManagerIdentifier, tcontext)
        {
        }

        /// <summary>
        ///     Copies the DTO properties into the DB row.
        /// 
        ///     Access Table is: TabBuoniMerce.
        /// </summary>
        /// <param name="source">data to copy</param>
        /// <param name="destination">DB row to fill</param>
        public override void FillDBfromDTO(DTOBuoniMerce source, tabBuoniMerce destination)
        {
            // Every field is overwritten, including idBuono, so the caller's DTO must carry the id
            // the row should keep.
            destination.Barcode = source.Barcode;
            destination.dataEmissione = source.DataEmissione;
            destination.DataInizioValidita = source.DataInizioValidita;
            destination.dataRientro = source.DataRientro;
            destination.DataScontrinoAcquisto = source.DataScontrinoAcquisto;
            destination.dataValidita = source.DataValidita;
            destination.idBuono = source.IdBuono;
            destination.idMagazzinoScontrinoAcquisto = source.idMagazzinoScontrinoAcquisto;
            destination.idCassaScontrinoAcquisto = source.idCassaScontrinoAcquisto;
            destination.idCliente = source.IdCliente;
            destination.idTestataScontrino = source.IdTestataScontrino;
            destination.IdTipoBuono = source.IdTipoBuono;
            destination.imponibileVendutoScontrino = source.ImponibileVendutoScontrino;
            destination.importo = source.Importo;
            destination.ImportoResiduo = source.ImportoResiduo;
            destination.importoVendutoScontrino = source.ImportoVendutoScontrino;
            destination.IsBuonoPercentuale = source.IsBuonoPercentuale;
            destination.MotivazioneImportoSottoSoglia = source.MotivazioneImportoSottoSoglia;
            destination.NumeroScontrinoAcquisto = source.NumeroScontrinoAcquisto;
            destination.Percentuale = source.Percentuale;
            destination.ExtCouponId = source.ExtCouponId;
        }

        /// <summary>
        ///     Copies the DB row into the DTO.
        /// 
        ///     Access Table is: TabBuoniMerce.
        /// </summary>
        /// <param name="source">DB row to read</param>
        /// <param name="destination">DTO to fill</param>
        public override bool FillDTOfromDB(tabBuoniMerce source, DTOBuoniMerce destination)
        {
            destination.Barcode = source.Barcode;
            destination.DataEmissione = source.dataEmissione;
            destination.DataInizioValidita = source.DataInizioValidita;
            destination.DataRientro = source.dataRientro;
            destination.DataScontrinoAcquisto = source.DataScontrinoAcquisto;
            destination.DataValidita = source.dataValidita;
            destination.IdBuono = source.idBuono;
            destination.idMagazzinoScontrinoAcquisto = source.idMagazzinoScontrinoAcquisto;
            destination.idCassaScontrinoAcquisto = source.idCassaScontrinoAcquisto;
            destination.IdCliente = source.idCliente;
            destination.IdTestataScontrino = source.idTestataScontrino;
            destination.IdTipoBuono = source.IdTipoBuono;
            destination.ImponibileVendutoScontrino = source.imponibileVendutoScontrino;
            destination.Importo = source.importo;
            destination.ImportoResiduo = source.ImportoResiduo;
            destination.ImportoVendutoScontrino = source.importoVendutoScontrino;
            destination.IsBuonoPercentuale = source.IsBuonoPercentuale;
            destination.MotivazioneImportoSottoSoglia = source.MotivazioneImportoSottoSoglia;
            destination.NumeroScontrinoAcquisto = source.NumeroScontrinoAcquisto;
            destination.Percentuale = source.Percentuale;
            destination.ExtCouponId = source.ExtCouponId;
            return true;
        }

        /// <summary>
        ///     Generated Insert.
        /// 
        ///     Access Table is: TabBuoniMerce.
        /// </summary>
        /// <param name="dtoEntity">data to insert; receives the new id</param>
        /// <seealso cref="FillDBfromDTO" />
        public int? Insert(DTOBuoniMerce dtoEntity)
        {
            // Stays null only if an exception is thrown before GetNewId returns.
            int? newId = null;

            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = new tabBuoniMerce();

                // Adding before the fields are set is allowed because the tracked object is read
                // only at SaveChanges.
                context.tabBuoniMerce.Add(dbEntity);

                // The id comes from GetNewId for the idBuono column of dbo.tabBuoniMerce rather
                // than from the database on save.
                newId = context.GetNewId("dbo", "tabBuoniMerce", "idBuono");
                dbEntity.idBuono = newId.Value;
                // The DTO gets the new id before FillDBfromDTO runs; otherwise FillDBfromDTO would
                // copy the caller's old IdBuono over the id just assigned. The caller also gets
                // the id back through the DTO.
                dtoEntity.IdBuono = newId.Value;

                FillDBfromDTO(dtoEntity, dbEntity);

                context.SaveChanges();
            }
            return newId;
        }

        /// <summary>
        ///     Delete by id.
        /// 
        ///     Access Table is: TabBuoniMerce.
        /// </summary>
        public void Remove(int id)
        {
            // The connection string is taken from a model context, so the delete targets the same
            // database as the Entity Framework methods.
            using (var connection = new System.Data.SqlClient.SqlConnection(GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = $@"delete from TabBuoniMerce where idBuono = {id}";
                    // Deleting an id that does not exist affects no rows and raises no error.
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        ///     Delete buono merce by barcode.
        /// 
        ///     Access Table is: TabBuoniMerce.
        /// </summary>
        public void RemoveByBarcode(string barcodeCodice)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = @"DELETE FROM TabBuoniMerce WHERE Barcode = @barcode";
                    // A null barcode is sent as an empty string, so it deletes only vouchers whose
                    // Barcode is empty, never those where it is NULL, because SQL equality never
                    // matches NULL.
                    command.Parameters.AddWithValue("@barcode", barcodeCodice ?? string.Empty);
                    // Every voucher with that barcode is deleted, whether there is one or several.
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        ///     Generated Update.
        /// 
        ///     Access Table is: TabBuoniMerce. Inserts the row when it does not exist.
        /// </summary>
        /// <param name="dtoEntity">data to save</param>
        /// <seealso cref="FillDBfromDTO" />
        public void Update(DTOBuoniMerce dtoEntity)
        {
            // AnnotationValidation does not run here; it runs only when the row is missing and
            // Insert takes over.
            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = context.tabBuoniMerce.FirstOrDefault(x=> x.idBuono == dtoEntity.IdBuono);
                if (dbEntity == null)
                {
                    // Insert assigns a fresh id, so a DTO sent with IdBuono 42 and not found comes
                    // back with the new id instead of 42.
                    Insert(dtoEntity);
                    return;
                }
                else
                {
                    FillDBfromDTO(dtoEntity, dbEntity);
                }
                

                // The loaded row is marked Modified as a whole, so SaveChanges writes every
                // column, not just the changed ones.
                context.Entry(dbEntity).State = EntityState.Modified;
                context.SaveChanges();
            }
        }

        public DTOBuoniMerce GetById(int id)
        {
            // Returns null when no voucher has that id.
            return this.GetByCondition(x => x.idBuono == id).FirstOrDefault();
        }

        public List<DTOBuoniMerce> GetAll()
        {
            // Unlike the other lookups here, no filter is given to the base GetByCondition.
            return this.GetByCondition(null);
        }
    }
}
