/*
 * Maps delivery-document info between the DTOInfoDocumento DTO and the tabInfoDDT table row, and
 * saves or reads these rows one at a time, opening a new VelroVelModelContext for each call. The
 * two Fill methods are where the translation happens. Each write builds a new tabInfoDDT, fills it
 * from the DTO and hands it to Entity Framework. Each read goes through the base GetByCondition,
 * which yields DTOs. Rows are identified by the IdTestata the caller puts in the DTO; no method
 * here generates it.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public class InfoDocumentoService : BaseService<DTOInfoDocumento, tabInfoDDT, GenericContext>, IInfoDocumentoService
    {
        /// <summary>
        /// Copies each carrier and shipment field one to one. The carrier address, city and phone
        /// columns are spelled in lower camel case on the table side, so renaming a field on either
        /// side means editing both Fill methods.
        /// </summary>
        public override void FillDBfromDTO(DTOInfoDocumento source, tabInfoDDT destination)
        {
            destination.IdTestata = source.IdTestata;
            destination.DataPartenza = source.DataPartenza;
            destination.OraPartenza = source.OraPartenza;
            destination.Vettore = source.Vettore;
            destination.Colli = source.Colli;
            destination.PesoNetto = source.PesoNetto;
            destination.PesoLordo = source.PesoLordo;
            destination.Trasporto = source.Trasporto;
            destination.indirizzoVettore = source.IndirizzoVettore;
            destination.cittaVettore = source.CittaVettore;
            destination.telefonoVettore = source.TelefonoVettore;
            destination.AspettoBeni = source.AspettoBeni;
            destination.Porto = source.Porto;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.Volume = source.Volume;
            destination.CAPVettore = source.CAPVettore;
            destination.ProvinciaVettore = source.ProvinciaVettore;
            destination.NazioneVettore = source.NazioneVettore;
            destination.CodiceFiscaleVettore = source.CodiceFiscaleVettore;
            destination.PartitaIvaVettore = source.PartitaIvaVettore;
            destination.FaxVettore = source.FaxVettore;
            destination.CellulareVettore = source.CellulareVettore;
            destination.NoteVettore = source.NoteVettore;
            // A DTO without DataAgg gets the current time, so saving with a null DataAgg stamps
            // the row as just modified.
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
        }

        /// <summary>
        /// Mirrors FillDBfromDTO and always returns true. A row whose dataAgg is null reads back
        /// with the current time, not null.
        /// </summary>
        public override bool FillDTOfromDB(tabInfoDDT source, DTOInfoDocumento destination)
        {
            destination.IdTestata = source.IdTestata;
            destination.DataPartenza = source.DataPartenza;
            destination.OraPartenza = source.OraPartenza;
            destination.Vettore = source.Vettore;
            destination.Colli = source.Colli;
            destination.PesoNetto = source.PesoNetto;
            destination.PesoLordo = source.PesoLordo;
            destination.Trasporto = source.Trasporto;
            destination.IndirizzoVettore = source.indirizzoVettore;
            destination.CittaVettore = source.cittaVettore;
            destination.TelefonoVettore = source.telefonoVettore;
            destination.AspettoBeni = source.AspettoBeni;
            destination.Porto = source.Porto;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.Volume = source.Volume;
            destination.CAPVettore = source.CAPVettore;
            destination.ProvinciaVettore = source.ProvinciaVettore;
            destination.NazioneVettore = source.NazioneVettore;
            destination.CodiceFiscaleVettore = source.CodiceFiscaleVettore;
            destination.PartitaIvaVettore = source.PartitaIvaVettore;
            destination.FaxVettore = source.FaxVettore;
            destination.CellulareVettore = source.CellulareVettore;
            destination.NoteVettore = source.NoteVettore;
            destination.DataAgg = source.dataAgg ?? DateTime.Now;
            return true;
        }

        /// <summary>
        /// Delegates to Update, whose AddOrUpdate either inserts the row or overwrites it, and
        /// returns the caller's IdTestata unchanged. AnnotationValidation runs again inside Update.
        /// </summary>
        public int? InsertOrUpdate(DTOInfoDocumento dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            Update(dtoEntity);
            return dtoEntity.IdTestata;
        }

        /// <summary>
        /// Adds a new row and returns the IdTestata the caller put in the DTO, since no id is
        /// generated here.
        /// </summary>
        public int? Insert(DTOInfoDocumento dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabInfoDDT dbEntity = new tabInfoDDT();
                FillDBfromDTO(dtoEntity, dbEntity);
                context.tabInfoDDT.Add(dbEntity);
                context.SaveChanges();
            }

            return dtoEntity.IdTestata;
        }

        public void Update(DTOInfoDocumento dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // The entity is built from scratch, so each mapped column is written from the DTO,
                // and a null field in the DTO goes to the row as null (dataAgg excepted).
                tabInfoDDT dbEntity = new tabInfoDDT();
                FillDBfromDTO(dtoEntity, dbEntity);
                context.tabInfoDDT.AddOrUpdate(dbEntity);
                context.SaveChanges();
            }
        }

        public DTOInfoDocumento GetById(int id)
        {
            // Returns null when no row has that IdTestata.
            return GetByCondition(x => x.IdTestata == id).FirstOrDefault();
        }

        /// <summary>
        /// Both constructors only forward to BaseService; the second also passes an existing
        /// GenericContext through.
        /// </summary>
        public InfoDocumentoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public InfoDocumentoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }
    }
}
