/*
 * Keeps inventory rows identified by barcode and warehouse, and loads a parcel's contents into
 * them. When a row is written, FillDBfromDTO fills any field the DTO leaves null from the barcode
 * catalogue (through BarcodeService) and the warehouse name (through MagazzinoService). Callers
 * can therefore pass just a barcode, a warehouse and a quantity. InsertOrUpdateDaCollo drives the
 * flow: for each parcel line it reads the existing row with GetByBarcodeMagazzino, then either
 * adds to its counted quantity through Update or creates a row through Insert. Each write opens
 * and disposes its own context, so each parcel line is saved by its own SaveChanges call.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public class InventarioService : BaseService<DTOInventario, tabInventario, GenericContext>, IInventarioService
    {

        #region Properties

        /// <summary>
        /// Helper services used only by FillDBfromDTO to fill in missing article and warehouse
        /// data.
        /// </summary>
        private BarcodeService _barcodeService { get; }
        private MagazzinoService _magazzinoService { get; }
        #endregion

        #region Cctr
        /// <summary>
        /// Both constructors build the helpers from the option identifier alone; the GenericContext
        /// given to the second constructor goes only to BaseService.
        /// </summary>
        public InventarioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _magazzinoService = new MagazzinoService(optionManagerIdentifier);
        }

        public InventarioService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _magazzinoService = new MagazzinoService(optionManagerIdentifier);
        }
        #endregion

        /// <summary>
        /// A DTO value always wins, and the barcode and warehouse lookups only supply fields the
        /// DTO leaves null. QtaMacchina falls back to the barcode stock quantity, while
        /// QtaInventario is always taken from the DTO as is.
        /// </summary>
        public override void FillDBfromDTO(DTOInventario source, tabInventario destination)
        {
            // recupera informazioni da tab barcode
            DTOBarcodeArticoloFlatInfo barcodeInfo = null;
            // The lookup runs only for a non-empty barcode, and then IdMagazzino must have a value
            // because .Value is read. With no barcode, barcodeInfo stays null and the fallbacks
            // below yield null.
            if (!string.IsNullOrEmpty(source.Barcode))
            {
                barcodeInfo = _barcodeService.GetDTOBarcodeArticoloFlatInfo(source.Barcode, source.IdMagazzino.Value);
            }

            destination.idMagazzino = source.IdMagazzino;
            destination.Barcode = source.Barcode;
            destination.idArticolo = source.IdArticolo ?? barcodeInfo?.IdArticolo;
            // Defaults for null fields: DataGiacenza becomes now, Differenza becomes 0, and the
            // user becomes FwkMessage.NoUser.
            destination.DataGiacenza = source.DataGiacenza ?? DateTime.Now;
            destination.Differenza = source.Differenza ?? 0;
            destination.RigaModificata = source.RigaModificata;
            destination.CodiceArticolo = source.CodiceArticolo ?? barcodeInfo?.CodiceArticolo;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? FwkMessage.NoUser;
            // The warehouse name comes from the DTO if set; otherwise it is looked up by
            // idMagazzino. With no warehouse id it becomes an empty string, and a lookup that
            // finds nothing gives null.
            destination.Magazzino = source.Magazzino ?? (destination.idMagazzino.HasValue ? _magazzinoService?.GetById(destination.idMagazzino.Value)?.Magazzino : string.Empty);
            destination.DescrizioneArticolo = source.DescrizioneArticolo ?? barcodeInfo?.DescrizioneArticolo;
            destination.NomeFamiglia = source.NomeFamiglia ?? barcodeInfo?.Famiglia;
            destination.NomeSottoFamiglia = source.NomeSottoFamiglia ?? barcodeInfo?.Sottofamiglia;
            destination.NomeCategoria = source.NomeCategoria ?? barcodeInfo?.Categoria;
            destination.NomeSottoCategoria = source.NomeSottoCategoria ?? barcodeInfo?.Sottocategoria;
            destination.UM = source.UM ?? barcodeInfo?.UMArticolo;
            destination.UM2 = source.UM2 ?? barcodeInfo?.UM2Articolo;
            destination.Variante1 = source.Variante1 ?? barcodeInfo?.Variante1;
            destination.Variante2 = source.Variante2 ?? barcodeInfo?.Variante2;
            destination.Variante3 = source.Variante3 ?? barcodeInfo?.Variante3;
            // The barcode expiry date is stored as text through ToString. When neither source has
            // a date the column gets an empty string, not null.
            destination.DataScadenzaTabBarcode = source.DataScadenzaTabBarcode ?? barcodeInfo?.DataScadenza?.ToString() ?? string.Empty;
            destination.TipoUmMag = source.TipoUmMag ?? barcodeInfo?.TipoUmMag;
            destination.QtaMacchina = source.QtaMacchina ?? barcodeInfo?.QtaGiacenza;
            destination.QtaInventario = source.QtaInventario;
        }

        /// <summary>
        /// Copies the row back field by field, replacing a null user with FwkMessage.NoUser; always
        /// returns true.
        /// </summary>
        public override bool FillDTOfromDB(tabInventario source, DTOInventario destination)
        {
            destination.Id = source.Id;
            destination.IdArticolo = source.idArticolo;
            destination.IdMagazzino = source.idMagazzino;
            destination.DataGiacenza = source.DataGiacenza;
            destination.Differenza = source.Differenza;
            destination.RigaModificata = source.RigaModificata;
            destination.CodiceArticolo = source.CodiceArticolo;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? FwkMessage.NoUser;
            destination.Barcode = source.Barcode;
            destination.Magazzino = source.Magazzino;
            destination.DescrizioneArticolo = source.DescrizioneArticolo;
            destination.NomeFamiglia = source.NomeFamiglia;
            destination.NomeSottoFamiglia = source.NomeSottoFamiglia;
            destination.NomeCategoria = source.NomeCategoria;
            destination.NomeSottoCategoria = source.NomeSottoCategoria;
            destination.Ubicazione = source.Ubicazione;
            destination.UM = source.UM;
            destination.UM2 = source.UM2;
            destination.Variante1 = source.Variante1;
            destination.Variante2 = source.Variante2;
            destination.Variante3 = source.Variante3;
            destination.DataScadenzaTabBarcode = source.DataScadenzaTabBarcode;
            destination.TipoUmMag = source.TipoUmMag;
            destination.QtaMacchina = source.QtaMacchina;
            destination.QtaInventario = source.QtaInventario;

            return true;
        }

        #region INVNTARIO COLLO
        /// <summary>
        /// Inserisce il dto collo all'interno della tabella inventario.
        /// </summary>
        /// <param name="dtoCollo">Il dto del collo da inventariare</param>
        public void InsertOrUpdateDaCollo(DTOCollo dtoCollo)
        {
            // Nothing is written when the parcel has no detail lines. Otherwise
            // IdMagazzinoPartenza must have a value, because every line is booked into that
            // departure warehouse.
            AnnotationValidation(dtoCollo);
            if(dtoCollo.DTOColloDettagli != null && dtoCollo.DTOColloDettagli.Any())
            {
                foreach (DTOColloDettaglio item in dtoCollo.DTOColloDettagli)
                {
                    DTOInventario inventario = GetByBarcodeMagazzino(item?.Barcode, dtoCollo.IdMagazzinoPartenza.Value);
                    //getto tutto nel magazzino di partenza
                    //devo inventariare la qua del collo
                    if (inventario != null)
                    {
                        // Adds the parcel quantity to what was already counted, with nulls
                        // counting as 0: a row at 5 plus a line of 3 becomes 8. Update then writes
                        // the rest of the row back from the values just read.
                        inventario.QtaInventario = inventario.QtaInventario.GetValueOrDefault(0) + (decimal)item.Quantita.GetValueOrDefault(0);
                        Update(inventario);
                    }
                    else
                    {
                        //ho bisogno di un barcode e la qta che vado ad caricareare
                        inventario = new DTOInventario
                        {
                            Barcode = item.Barcode,
                            IdMagazzino = dtoCollo.IdMagazzinoPartenza,
                            QtaInventario = (decimal)item.Quantita.GetValueOrDefault(),
                        };
                        // The new row carries only barcode, warehouse and quantity; FillDBfromDTO
                        // fills in the article data from the barcode catalogue.
                        Insert(inventario);
                    }
                }
            }
        }
        #endregion

        public int? Insert(DTOInventario dtoEntity)
        {
            int? id = null;
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabInventario dbEntity = new tabInventario();
                // The key comes from GetNewId for the Id column of tabInventario and is set before
                // filling. The same value is returned, and the DTO's Id is left unchanged.
                id = context.GetNewId("dbo", "tabInventario", "Id");
                dbEntity.Id = id.Value;
                FillDBfromDTO(dtoEntity, dbEntity);
                context.tabInventario.Add(dbEntity);
                context.SaveChanges();
            }

            return id;
        }

        /// <summary>
        /// Deletes by key without loading the row. A stub entity holding only the Id is attached in
        /// Deleted state; if no row has that Id, Entity Framework's SaveChanges fails with a
        /// concurrency exception.
        /// </summary>
        public void Remove(int id)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabInventario dbEntity = new tabInventario();
                dbEntity.Id = id;
                context.Entry(dbEntity).State = System.Data.Entity.EntityState.Deleted;
                context.SaveChanges();
            }
        }

        public void Update(DTOInventario dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabInventario dbEntity = new tabInventario();
                // The DTO's Id is copied first because FillDBfromDTO does not set it.
                dbEntity.Id = dtoEntity.Id;
                FillDBfromDTO(dtoEntity, dbEntity);
                context.tabInventario.AddOrUpdate(dbEntity);
                context.SaveChanges();
            }
        }

        public DTOInventario GetById(int id)
        {
            return GetByCondition(x => x.Id == id).FirstOrDefault();
        }

        public DTOInventario GetByBarcodeMagazzino(string barcode, int idMagazzino)
        {
            // Returns the first row for that barcode in that warehouse, or null.
            // InsertOrUpdateDaCollo uses the null result to choose between Update and Insert.
            return GetByCondition(x => x.Barcode == barcode && x.idMagazzino == idMagazzino).FirstOrDefault();
        }
    }
}
