/*
 * Copies voucher-type records between the TabTipoBuoniMerce entity and its DTO, and inserts,
 * updates, deletes and reads those records. Insert validates the DTO's annotations and reserves a
 * new id through the context. It then writes that id to both the entity and the DTO before
 * FillDBfromDTO copies the other fields, and the row is saved. Update loads the row by the DTO's
 * id and falls back to Insert when no row matches. Reads go through the base class's
 * GetByCondition. Remove skips Entity Framework and runs a parameterised SQL delete on its own
 * connection.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Core.Object;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using System.Data.SqlClient;

namespace VelroVel.Service
{
    public class TipoBuoniMerceService : BaseService<DTOTipoBuoniMerce, TabTipoBuoniMerce, GenericContext>, ITipoBuoniMerceService
    {
        public TipoBuoniMerceService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
        public TipoBuoniMerceService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }
        /// <summary>
        /// Copies every editable column but never the key. Callers must set idTipoBuono themselves:
        /// Insert sets it before this runs, and Update works on an entity already loaded with its
        /// key. The image paths change case between the two types (PathImmaginePost to
        /// pathImmaginePost).
        /// </summary>
        public override void FillDBfromDTO(DTOTipoBuoniMerce source, TabTipoBuoniMerce destination)
        {
            destination.AliquotaIva = source.AliquotaIva;
            destination.AttivazioneInvioSMS = source.AttivazioneInvioSMS;
            destination.AttivazionePerMagazzino = source.AttivazionePerMagazzino;
            destination.AzzeraSaldoFidelity = source.AzzeraSaldoFidelity;
            destination.BuonoNonBruciabile = source.BuonoNonBruciabile;
            destination.BuonoNonBruciabileBarcode = source.BuonoNonBruciabileBarcode;
            destination.CodiceIva = source.CodiceIva;
            destination.Cumulabilita = source.Cumulabilita;
            destination.Descrizione = source.Descrizione;
            destination.DataScadenza1Fissa = source.DataScadenza1Fissa;
            destination.DataScadenza2Fissa = source.DataScadenza2Fissa;
            destination.EmettibileAl = source.EmettibileAl;
            destination.EmettibileDal = source.EmettibileDal;
            destination.EmissioneImportoFisso = source.EmissioneImportoFisso;
            destination.EmissioneImportoPercentuale = source.EmissioneImportoPercentuale;
            destination.ExtCouponId = source.ExtCouponId;
            destination.ExtPlatformId = source.ExtPlatformId;
            destination.GiorniValidita = source.GiorniValidita;
            destination.IdPietanzaAssociata = source.IdPietanzaAssociata;
            destination.ImportoMinimoEmissione = source.ImportoMinimoEmissione;
            destination.ImportoMinimoRientro = source.ImportoMinimoRientro;
            destination.IsBuonoPercentuale = source.IsBuonoPercentuale;
            destination.IsEmissioneImportoPercentualeConRegole = source.IsEmissioneImportoPercentualeConRegole;
            destination.IsRichiestoBarcode = source.IsRichiestoBarcode;
            destination.IsRientroConDeterminatiArticoli = source.IsRientroConDeterminatiArticoli;
            destination.LimitaNumeroBuoniEmettibiliPerClienteA = source.LimitaNumeroBuoniEmettibiliPerClienteA;
            destination.MessaggioStampato = source.MessaggioStampato;
            destination.NumeroTransazioniConteggio = source.NumeroTransazioniConteggio;
            destination.pathImmaginePost = source.PathImmaginePost;
            destination.pathImmaginePre = source.PathImmaginePre;
            destination.RichiestaCliente = source.RichiestaCliente;
            destination.Rigenerazione = source.Rigenerazione;
            destination.SogliaMinima = source.SogliaMinima;
            destination.StampaSuFiscale = source.StampaSuFiscale;
            destination.UsaSempreImporto = source.UsaSempreImporto;
            destination.ValidoAl = source.ValidoAl;
            destination.ValidoDal = source.ValidoDal;
            destination.Versione = source.Versione;
        }
        /// <summary>
        /// Unlike FillDBfromDTO, this also copies the key into IdTipoBuono. It returns true on
        /// every path, so a caller checking the result never sees a failure from here.
        /// </summary>
        public override bool FillDTOfromDB(TabTipoBuoniMerce source, DTOTipoBuoniMerce destination)
        {
            destination.IdTipoBuono = source.idTipoBuono;
            destination.AliquotaIva = source.AliquotaIva;
            destination.AttivazioneInvioSMS = source.AttivazioneInvioSMS;
            destination.AttivazionePerMagazzino = source.AttivazionePerMagazzino;
            destination.AzzeraSaldoFidelity = source.AzzeraSaldoFidelity;
            destination.BuonoNonBruciabile = source.BuonoNonBruciabile;
            destination.BuonoNonBruciabileBarcode = source.BuonoNonBruciabileBarcode;
            destination.CodiceIva = source.CodiceIva;
            destination.Cumulabilita = source.Cumulabilita;
            destination.Descrizione = source.Descrizione;
            destination.DataScadenza1Fissa = source.DataScadenza1Fissa;
            destination.DataScadenza2Fissa = source.DataScadenza2Fissa;
            destination.EmettibileAl = source.EmettibileAl;
            destination.EmettibileDal = source.EmettibileDal;
            // Nullable amount columns are cast to float only when they hold a value. For a null
            // column the DTO property keeps whatever it already had, so a freshly built DTO keeps
            // its default instead of receiving null.
            if( source.EmissioneImportoFisso != null)
                destination.EmissioneImportoFisso = (float)source.EmissioneImportoFisso;
            if (source.EmissioneImportoPercentuale != null)
                destination.EmissioneImportoPercentuale = (float)source.EmissioneImportoPercentuale;
            destination.ExtCouponId = source.ExtCouponId;
            destination.ExtPlatformId = source.ExtPlatformId;
            destination.GiorniValidita = source.GiorniValidita;
            destination.IdPietanzaAssociata = source.IdPietanzaAssociata;
            if (source.ImportoMinimoEmissione != null)
                destination.ImportoMinimoEmissione = (float)source.ImportoMinimoEmissione;
           
            if (source.ImportoMinimoRientro != null)
                destination.ImportoMinimoRientro = (float)source.ImportoMinimoRientro;
      
            destination.IsBuonoPercentuale = source.IsBuonoPercentuale;
            destination.IsEmissioneImportoPercentualeConRegole = source.IsEmissioneImportoPercentualeConRegole;
            destination.IsRichiestoBarcode = source.IsRichiestoBarcode;
            destination.IsRientroConDeterminatiArticoli = source.IsRientroConDeterminatiArticoli;
            destination.LimitaNumeroBuoniEmettibiliPerClienteA = source.LimitaNumeroBuoniEmettibiliPerClienteA;
            destination.MessaggioStampato = source.MessaggioStampato;
            destination.NumeroTransazioniConteggio = source.NumeroTransazioniConteggio;
            destination.PathImmaginePost = source.pathImmaginePost;
            destination.PathImmaginePre = source.pathImmaginePre;
            destination.RichiestaCliente = source.RichiestaCliente;
            destination.Rigenerazione = source.Rigenerazione;
            if (source.SogliaMinima != null)
                destination.SogliaMinima = (float)source.SogliaMinima;
            destination.StampaSuFiscale = source.StampaSuFiscale;
            destination.UsaSempreImporto = source.UsaSempreImporto;
            destination.ValidoAl = source.ValidoAl;
            destination.ValidoDal = source.ValidoDal;
            destination.Versione = source.Versione;
            return true;
        }
        /// <summary>
        /// Returns the id reserved for the new row. The same id is also written back into
        /// dtoEntity.IdTipoBuono. AnnotationValidation runs before any context is opened.
        /// </summary>
        public int? Insert(DTOTipoBuoniMerce dtoEntity)
        {
            int? result = null;

            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                var entity = new TabTipoBuoniMerce();
                context.TabTipoBuoniMerce.Add(entity);
                // The key comes from GetNewId for this table and column rather than being
                // generated by the database on save. It is assigned before FillDBfromDTO, and
                // because that method never touches the key, the id survives the copy.
                result = context.GetNewId("dbo", "TabTipoBuoniMerce", "idTipoBuono");
                entity.idTipoBuono = result.Value;
                // Writing the id back lets the caller, including Update when it falls back to
                // Insert, see which id the row received.
                dtoEntity.IdTipoBuono = result.Value;
                FillDBfromDTO(dtoEntity, entity);
                context.SaveChanges();
            }
            return result;
        }


        /// <summary>
        /// Uses a context only to borrow its connection string, then deletes through plain ADO.NET.
        /// If no row has this id, the statement affects zero rows; the count ExecuteNonQuery
        /// returns is ignored, so nothing signals the miss.
        /// </summary>
        public void Remove(int id)
        {
            using (SqlConnection conn = new SqlConnection(GetVelroVelModelContext().Database.Connection.ConnectionString))
            {
                conn.Open();

                using (SqlCommand command = conn.CreateCommand())
                {
                    command.CommandText = "delete from TabTipoBuoniMerce where idTipoBuono = @idTipoBuono";
                    // The id is bound as a parameter, so it never becomes part of the SQL text.
                    command.Parameters.AddWithValue("@idTipoBuono", id);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Behaves as an upsert: an existing row is overwritten field by field, and a missing one
        /// is created.
        /// </summary>
        public void Update(DTOTipoBuoniMerce dtoEntity)
        {
            using (var context = GetVelroVelModelContext())
            {
                var entity = context.TabTipoBuoniMerce.FirstOrDefault(x => x.idTipoBuono == dtoEntity.IdTipoBuono);
                if (entity == null)
                {
                    // Insert reserves a fresh id and replaces the DTO's id. For example, a DTO
                    // carrying id 42 with no matching row is saved under the id GetNewId returns,
                    // and dtoEntity.IdTipoBuono changes to that id. Insert also opens its own
                    // context, separate from the one this method already holds.
                    Insert(dtoEntity);
                    return;
                }
                FillDBfromDTO(dtoEntity, entity);
                // Setting the entity state to Modified marks the whole row for update, so every
                // mapped column is written on save, not just the ones FillDBfromDTO changed.
                context.Entry(entity).State = System.Data.Entity.EntityState.Modified;
                context.SaveChanges();
            }
        }
        public DTOTipoBuoniMerce GetById(int id)
        {
            // Returns null when no row has this id, because FirstOrDefault yields the default for
            // an empty list.
            return GetByCondition(x => x.idTipoBuono == id).FirstOrDefault();
        }
        public List<DTOTipoBuoniMerce> GetAll()
        {
            return GetByCondition(null);
        }

    }
}
