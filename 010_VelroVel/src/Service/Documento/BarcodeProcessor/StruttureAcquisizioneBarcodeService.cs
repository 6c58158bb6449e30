/*
 * Stores and converts the intermediate records used while barcodes are acquired into a document.
 * FillDBfromDTO flattens each DTOStrutturaAcquisizioneBarcode into one
 * tabStruttreAcquisizioneBarcode row plus child tabStruttureAcquisizioneDistintaBase rows, and
 * FillDTOfromDB rebuilds it. Insert, Remove, Update and GetByCondition wrap those mappings around
 * a context that each call opens and disposes. Preprocess is the entry point: it turns incoming
 * DTOBarcodeAcquisibile items into structures, reusing stored rows by GuidRiga, and passes them to
 * BaseBarcodePreprocessorService.Transform. It then saves every resulting structure and converts
 * it back into an acquisibile with product data attached, grouped as acquired, in error or needing
 * interaction.
 */
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service.Prodotto;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VelroVel.Service.Documento.BarcodeProcessor
{
    /// <summary>
    /// Service over the tabStruttreAcquisizioneBarcode table; OptionManagerIdentifier,
    /// OptionManagerService and GetVelroVelModelContext used below are not declared in this class.
    /// </summary>
    public class StruttureAcquisizioneBarcodeService : BaseService<DTOStrutturaAcquisizioneBarcode, tabStruttreAcquisizioneBarcode, GenericContext>, IStruttureAcquisizioneBarcodeService
    {
        /// <summary>
        /// il servizio barcode
        /// </summary>
        private BarcodeService _barcodeService
        {
            get;
        }

        /// <summary>
        /// il servizio prodotto
        /// </summary>
        private ProdottoService _prodottoService
        {
            get;
        }

        #region costruttori
        /// <summary>
        /// costruttore semplcie
        /// </summary>
        /// <param name="optionManagerIdentifier"></param>
        public StruttureAcquisizioneBarcodeService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            // Both helpers are used only by FillAcquisibileFromStruttura, to look up the scanned
            // barcode and build the product DTO from it.
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
        }

        /// <summary>
        /// costruttore con contesto esplicito
        /// </summary>
        /// <param name="optionManagerIdentifier"></param>
        /// <param name="tcontext"></param>
        public StruttureAcquisizioneBarcodeService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            // The explicit context goes only to the base class; the helper services are built from
            // the option identifier alone.
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
        }
        #endregion

        #region FillDBfromDTO | FillDTOfromDB
        /// <summary>
        /// riempimento del database a partire dal dto
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public override void FillDBfromDTO(DTOStrutturaAcquisizioneBarcode source, tabStruttreAcquisizioneBarcode destination)
        {

            if (destination == null)
            {
                destination = new tabStruttreAcquisizioneBarcode();
            }

            // An empty MainGuid is replaced and also written back to source, so the caller's DTO
            // carries the same key as the row; Preprocess depends on this when it converts a
            // structure back right after Insert.
            if (source.MainGuid == Guid.Empty) { source.MainGuid = Guid.NewGuid(); }
            destination.MainGuid = source.MainGuid;
            destination.idTestata = source.idTestata;
            destination.idDettaglio = source.idDettaglio;
            if (source.ListaOperazioni != null && source.ListaOperazioni.Any())
            {
                // Operations are stored as their integer codes joined by ';', for example
                // TipoOperazione values 3, 5 and 7 become "3;5;7". An empty or null list leaves
                // both operation columns unset.
                destination.ListaOperazioni = String.Join(";", source.ListaOperazioni.Select(x => (int)x.TipoOperazione).ToArray());
                // Only operations whose Stato casts to 255 are written again into
                // ListaOperazioneEffettuate; if none match, that column is left unset and
                // FillDTOfromDB treats every operation as not yet handled.
                if (source.ListaOperazioni.Any(x => (int)x.Stato == 255))
                {
                    destination.ListaOperazioneEffettuate = String.Join(";", source.ListaOperazioni.Where(x => (int)x.Stato == 255).Select(x => (int)x.TipoOperazione).ToArray());
                }
            }
            destination.UserMessage = source.UserMessage;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.idReparto = source.idReparto;
            destination.Prezzo = source.Prezzo;
            destination.Tipo = (int)source.Tipo;
            // Each sub-object is flattened into columns with its prefix only when it is present;
            // when it is null, those columns keep whatever the destination already held.
            if (source.DatiEan128 != null)
            {
                destination.DatiEan128_BarcodeEAN128 = source.DatiEan128.BarcodeEAN128;
                destination.DatiEan128_CodiceArticolo = source.DatiEan128.CodiceArticolo;
                destination.DatiEan128_CodiceLotto = source.DatiEan128.CodiceLotto;
                destination.DatiEan128_DataScadenza = source.DatiEan128.DataScadenza;
                destination.DatiEan128_Quantita = source.DatiEan128.Quantita;
                destination.DatiEan128_PrezzoIvato = source.DatiEan128.PrezzoIvato;
                destination.DatiEan128_TotaleIvato = source.DatiEan128.TotaleIvato;
                destination.DatiEan128_NumeroSeriale = source.DatiEan128.NumeroSeriale;
                destination.DatiEan128_Descrizione = source.DatiEan128.Descrizione;
            }
            destination.idListino = source.idListino;
            destination.ListinoGenerico = source.ListinoGenerico;
            // Descrizione is cut to 255 characters, so a 300-character description is stored as
            // its first 255 and FillDTOfromDB returns the shortened text.
            destination.Descrizione = source.Descrizione.Length<=255?source.Descrizione :source.Descrizione.Substring(0,255);
            destination.Imponibile = source.Imponibile;
            destination.UM = source.UM;
            destination.Quantita = source.Quantita;
            destination.AliquotaIva = source.AliquotaIva;
            destination.ArticoloDaStampare = source.ArticoloDaStampare;
            destination.Barcode = source.Barcode;
            destination.CodiceArticolo = source.CodiceArticolo;
            destination.CodiceIva = source.CodiceIva;
            destination.CodicePLU = source.CodicePLU;
            destination.idArticolo = source.idArticolo;
            if (source.DatiPromo != null)
            {
                destination.DatiPromo_idPromo = source.DatiPromo.idPromo;
                destination.DatiPromo_idTipoPromo = source.DatiPromo.idTipoPromo;
                destination.DatiPromo_idArticolo = source.DatiPromo.idArticolo;
                destination.DatiPromo_idVariante1 = source.DatiPromo.idVariante1;
                destination.DatiPromo_idVariante2 = source.DatiPromo.idVariante2;
                destination.DatiPromo_idVariante3 = source.DatiPromo.idVariante3;
                destination.DatiPromo_barcode = source.DatiPromo.barcode;
                destination.DatiPromo_PrendiM = source.DatiPromo.PrendiM;
                destination.DatiPromo_PaghiN = source.DatiPromo.PaghiN;
                destination.DatiPromo_PrezzoImposto = source.DatiPromo.PrezzoImposto;
                destination.DatiPromo_ScontoPercentuale = source.DatiPromo.ScontoPercentuale;
                // idBarcodePesoStruct is copied only when DatiPromo is set, even though it is a
                // field of the structure itself.
                destination.idBarcodePesoStruct = source.idBarcodePesoStruct;
            }
            // The voucher is stored only when its type is greater than zero; a voucher with
            // idTipoBuono 0 writes nothing.
            if (source.DatiBuonoMerce != null && source.DatiBuonoMerce.idTipoBuono > 0)
            {
                destination.DatiBuonoMerce_ImportoBuonoDaStampare = source.DatiBuonoMerce.ImportoBuonoDaStampare;
                destination.DatiBuonoMerce_dataFineValidita = source.DatiBuonoMerce.dataFineValidita;
                destination.DatiBuonoMerce_idBuono = source.DatiBuonoMerce.idBuono;
                destination.DatiBuonoMerce_idTipoBuono = source.DatiBuonoMerce.idTipoBuono;
            }
            if (source.DatiBusta != null)
            {
                destination.DatiBusta_Busta_Numero = source.DatiBusta.Busta_Numero;
                destination.DatiBusta_DescrizioneBusta = source.DatiBusta.DescrizioneBusta;
                destination.DatiBusta_idCartaLavoro = source.DatiBusta.idCartaLavoro;
            }
            destination.idRiferimento = source.idRiferimento;
            destination.isPrezzoConfermato = source.isPrezzoConfermato;
            // On the first save BarcodeDiPartenza takes the current Barcode and is written back to
            // source; later saves keep that first value even if Barcode has since changed.
            source.BarcodeDiPartenza = source.BarcodeDiPartenza ?? source.Barcode;
            destination.BarcodeDiPartenza = source.BarcodeDiPartenza;
            if(source.DistintaBase != null)
            {
                foreach(var mov in source.DistintaBase)
                {
                    // Each component becomes a new child row with a fresh MainGuid, appended to
                    // the destination's existing collection.
                    destination.tabStruttureAcquisizioneDistintaBase.Add(new tabStruttureAcquisizioneDistintaBase()
                    {
                        idArticolo = mov.idArticolo,
                        idVariante1 = mov.idVariante1,
                        idVariante2 = mov.idVariante2, 
                        idVariante3 = mov.idVariante3,
                        Quantita = mov.Quantita,
                        PrezzoVendita = mov.PrezzoVendita,
                        MainGuid = Guid.NewGuid()
                    });
                }
            }
        }

        /// <summary>
        /// riempimento del dto a partire dal database
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public override bool FillDTOfromDB(tabStruttreAcquisizioneBarcode source, DTOStrutturaAcquisizioneBarcode destination)
        {

            if (destination == null)
            {
                destination = new DTOStrutturaAcquisizioneBarcode();
            }
            // The same empty-key rule as in FillDBfromDTO, here applied to the entity.
            if (source.MainGuid == Guid.Empty) { source.MainGuid = Guid.NewGuid(); }
            destination.MainGuid = source.MainGuid;
            destination.idTestata = source.idTestata;
            destination.idDettaglio = source.idDettaglio;
            if (!string.IsNullOrEmpty(source.ListaOperazioni))
            {
                // Splitting reverses the ';' join: "3;5" gives two operations with TipoOperazione
                // 3 and 5, each starting as NonGestito. int.Parse throws on any piece that is not
                // a number.
                destination.ListaOperazioni = (from q in source.ListaOperazioni.Split(';') select new DTOOperazioneTrasformazioneBarcode() { TipoOperazione = (EnumTipoOperazioneTrasformazioneBarcode)int.Parse(q), Stato = EnumStatoOperazioneTrasformazioneBarcode.NonGestito }).ToList();
                if (!string.IsNullOrEmpty(source.ListaOperazioneEffettuate))
                {
                    IEnumerable<int> operazionieffettuate = source.ListaOperazioneEffettuate.Split(';').Select(int.Parse);
                    // Operations whose code appears in ListaOperazioneEffettuate are switched to
                    // Gestito; with "3;5" stored and "5" done, only operation 5 ends as Gestito.
                    foreach (var mov in destination.ListaOperazioni.Where(x => operazionieffettuate.Contains((int)x.TipoOperazione)))
                    {
                        mov.Stato = EnumStatoOperazioneTrasformazioneBarcode.Gestito;
                    }
                }
            }
            destination.UserMessage = source.UserMessage;
            // Numeric columns are cast to double for the DTO; this cast and the ones below are
            // applied in the same way.
            destination.Sconto1 = (double)source.Sconto1;
            destination.Sconto2 = (double)source.Sconto2;
            destination.Sconto3 = (double)source.Sconto3;
            destination.Sconto4 = (double)source.Sconto4;
            destination.idReparto = source.idReparto;
            destination.Prezzo = (double)source.Prezzo;
            // An integer that is not a defined EnumTipoBarcode value is ignored, and the DTO keeps
            // the Tipo it already had.
            if (Enum.IsDefined(typeof(EnumTipoBarcode), source.Tipo))
            {
                destination.Tipo = (EnumTipoBarcode)source.Tipo;
            }
            // Whether the EAN128 block is present is decided by its barcode text alone. The values
            // are written into the existing DatiEan128 object, which this method does not create.
            if (!string.IsNullOrEmpty(source.DatiEan128_BarcodeEAN128))
            {
                destination.DatiEan128.BarcodeEAN128 = source.DatiEan128_BarcodeEAN128;
                destination.DatiEan128.CodiceArticolo = source.DatiEan128_CodiceArticolo;
                destination.DatiEan128.CodiceLotto = source.DatiEan128_CodiceLotto;
                // A null expiry date leaves the DTO's DataScadenza unchanged.
                if (source.DatiEan128_DataScadenza.HasValue)
                {
                    destination.DatiEan128.DataScadenza = source.DatiEan128_DataScadenza.Value;
                }
                destination.DatiEan128.Quantita = (double)source.DatiEan128_Quantita;
                destination.DatiEan128.PrezzoIvato = (double)source.DatiEan128_PrezzoIvato;
                destination.DatiEan128.TotaleIvato = (double)source.DatiEan128_TotaleIvato;
                destination.DatiEan128.NumeroSeriale = source.DatiEan128_NumeroSeriale;
                destination.DatiEan128.Descrizione = source.DatiEan128_Descrizione;
            }
            destination.idListino = source.idListino;
            destination.ListinoGenerico = source.ListinoGenerico;
            destination.Descrizione = source.Descrizione;
            destination.Imponibile = (double)source.Imponibile;
            destination.UM = source.UM;
            destination.Quantita = (double)source.Quantita;
            destination.AliquotaIva = (double)source.AliquotaIva;
            destination.ArticoloDaStampare = source.ArticoloDaStampare;
            destination.Barcode = source.Barcode;
            destination.CodiceArticolo = source.CodiceArticolo;
            destination.CodiceIva = source.CodiceIva;
            destination.CodicePLU = source.CodicePLU;
            destination.idArticolo = source.idArticolo;
            // The promo is rebuilt only when its barcode column is non-empty; otherwise DatiPromo
            // is not assigned here.
            if (!string.IsNullOrEmpty(source.DatiPromo_barcode))
            {
                destination.DatiPromo = new DTOOffertaPromozioneDettaglio();
                destination.DatiPromo.idPromo = source.DatiPromo_idPromo;
                destination.DatiPromo.idTipoPromo = source.DatiPromo_idTipoPromo;
                destination.DatiPromo.idArticolo = source.DatiPromo_idArticolo;
                destination.DatiPromo.idVariante1 = source.DatiPromo_idVariante1;
                destination.DatiPromo.idVariante2 = source.DatiPromo_idVariante2;
                destination.DatiPromo.idVariante3 = source.DatiPromo_idVariante3;
                destination.DatiPromo.barcode = source.DatiPromo_barcode;
                destination.DatiPromo.PrendiM = (double)source.DatiPromo_PrendiM;
                destination.DatiPromo.PaghiN = (double)source.DatiPromo_PaghiN;
                destination.DatiPromo.PrezzoImposto = (double)source.DatiPromo_PrezzoImposto;
                destination.DatiPromo.ScontoPercentuale = (double)source.DatiPromo_ScontoPercentuale;
            }
            // Here a voucher type of zero still produces a DatiBuonoMerce object; only negative
            // values skip it.
            if (source.DatiBuonoMerce_idTipoBuono >= 0)
            {
                destination.DatiBuonoMerce = new DTODatiBuonoMerce();
                destination.DatiBuonoMerce.ImportoBuonoDaStampare = (double)source.DatiBuonoMerce_ImportoBuonoDaStampare;
                if (source.DatiBuonoMerce_dataFineValidita.HasValue)
                {
                    destination.DatiBuonoMerce.dataFineValidita = source.DatiBuonoMerce_dataFineValidita.Value;
                }
                destination.DatiBuonoMerce.idBuono = source.DatiBuonoMerce_idBuono;
                destination.DatiBuonoMerce.idTipoBuono = source.DatiBuonoMerce_idTipoBuono;
            }
            // The envelope data is rebuilt when either the envelope number or the work-sheet id is
            // positive.
            if (source.DatiBusta_Busta_Numero > 0 || source.DatiBusta_idCartaLavoro > 0)
            {
                destination.DatiBusta = new DTODatiVenditaBusta();
                destination.DatiBusta.Busta_Numero = source.DatiBusta_Busta_Numero;
                destination.DatiBusta.DescrizioneBusta = source.DatiBusta_DescrizioneBusta;
                destination.DatiBusta.idCartaLavoro = source.DatiBusta_idCartaLavoro;
            }
            destination.idRiferimento = source.idRiferimento;
            destination.isPrezzoConfermato = source.isPrezzoConfermato;
            destination.idBarcodePesoStruct = source.idBarcodePesoStruct;
            // Components are rebuilt without their MainGuid, so a save after a load gives them new
            // keys in FillDBfromDTO.
            if(source.tabStruttureAcquisizioneDistintaBase.Any())
            {
                destination.DistintaBase = source.tabStruttureAcquisizioneDistintaBase.Select(x => new DTODistintaBaseArticolo()
                {
                    idArticolo=x.idArticolo,
                    idVariante1=x.idVariante1,
                    idVariante2=x.idVariante2,
                    idVariante3=x.idVariante3,
                    PrezzoVendita=(double)x.PrezzoVendita,
                    Quantita=(double)x.Quantita
                }).ToList();
            }
            return true;
        }

        #endregion

        #region Funzioni Data Access

        /// <summary>
        /// Works as insert-or-replace: any row with the same MainGuid is deleted first, then the
        /// structure is added as a new row with its components.
        /// </summary>
        public int? Insert(DTOStrutturaAcquisizioneBarcode dtoEntity)
        {
            int? retval = null;
            using (var entities = GetVelroVelModelContext())
            {
                // Remove uses its own context and saves at once, so the old row and its components
                // are deleted in a separate SaveChanges before the new ones are added here.
                if(entities.tabStruttreAcquisizioneBarcode.Any(x=>x.MainGuid==dtoEntity.MainGuid))
                {
                    Remove(dtoEntity.MainGuid);
                }
                tabStruttreAcquisizioneBarcode sobj = new tabStruttreAcquisizioneBarcode();
                FillDBfromDTO(dtoEntity, sobj);
                // Components and parent are both marked Added so that the single SaveChanges
                // writes them together.
                foreach(var mov in sobj.tabStruttureAcquisizioneDistintaBase)
                {
                    entities.Entry<tabStruttureAcquisizioneDistintaBase>(mov).State = EntityState.Added;
                }
                entities.Entry<tabStruttreAcquisizioneBarcode>(sobj).State = EntityState.Added;
                entities.SaveChanges();
            }
            return retval;
        }

        /// <summary>
        /// Deletes every row with the given key together with its components. No match leaves
        /// SaveChanges with nothing to write.
        /// </summary>
        public void Remove(Guid guid)
        {
            using (var entities = GetVelroVelModelContext())
            {
                foreach (var mov in entities.tabStruttreAcquisizioneBarcode.Where(x => x.MainGuid == guid))
                {
                    // The child collection is copied with ToList so the loop does not enumerate it
                    // while entity states change; children are marked before their parent.
                    foreach(var mov2 in mov.tabStruttureAcquisizioneDistintaBase.ToList())
                    {
                        entities.Entry<tabStruttureAcquisizioneDistintaBase>(mov2).State = EntityState.Deleted;
                    }
                    entities.Entry<tabStruttreAcquisizioneBarcode>(mov).State = EntityState.Deleted;
                }
                entities.SaveChanges();
            }
        }

        /// <summary>
        /// Update replaces rather than edits: the row and its components are deleted and recreated,
        /// and the components get new MainGuid values. After the Remove, Insert's own existence
        /// check finds nothing.
        /// </summary>
        public void Update(DTOStrutturaAcquisizioneBarcode dtoEntity)
        {
            Remove(dtoEntity.MainGuid);
            Insert(dtoEntity);
        }

        /// <summary>
        /// The expression is applied to the table query inside the context. Each row is then mapped
        /// while the context is still open, so FillDTOfromDB can read the
        /// tabStruttureAcquisizioneDistintaBase collection.
        /// </summary>
        public List<DTOStrutturaAcquisizioneBarcode> GetByCondition(System.Linq.Expressions.Expression<Func<tabStruttreAcquisizioneBarcode, bool>> xExpression)
        {
            List<DTOStrutturaAcquisizioneBarcode> retval = new List<DTOStrutturaAcquisizioneBarcode>();
            using (var entities = GetVelroVelModelContext())
            {
                foreach (var mov in entities.tabStruttreAcquisizioneBarcode.Where(xExpression).ToList())
                {
                    DTOStrutturaAcquisizioneBarcode smov = new DTOStrutturaAcquisizioneBarcode();
                    FillDTOfromDB(mov, smov);
                    retval.Add(smov);
                }
            }
            return retval;
        }

        public DTOStrutturaAcquisizioneBarcode GetByGuid(Guid guid)
        {
            // Returns the first structure with the key, or null when none is stored.
            return GetByCondition(x => x.MainGuid == guid).FirstOrDefault();
        }
        #endregion

        #region funzioni complesse di mapping valori

        /// <summary>
        /// Copies the fields shown to the client from a structure into an existing acquisibile; the
        /// structure's MainGuid becomes GuidRiga. A null source returns without touching the
        /// caller's object.
        /// </summary>
        public void FillAcquisibileFromStruttura(DTOStrutturaAcquisizioneBarcode source, DTOBarcodeAcquisibile destination)
        {
            if (source == null)
            {
                destination = null;
                return;
            }
            destination.Quantita = source.Quantita;
            destination.Barcode = source.Barcode;
            destination.CodiceIva = source.CodiceIva;
            destination.Descrizione = source.Descrizione;
            destination.GuidRiga = source.MainGuid;
            // With no pending operation, OperazioneInterazioneBarcode keeps its previous value.
            if (source.ProssimaOperazione != null)
            {
                destination.OperazioneInterazioneBarcode = source.ProssimaOperazione.OperazioneInterazioneBarcode;
            }
            destination.Prezzo = source.Prezzo;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.Tipo = source.Tipo;
            destination.UserMessage = source.UserMessage;
            // If the barcode is found, DtoProdotto is built from its article, three variants,
            // expiry and lot; if not, DtoProdotto is left as it was.
            DTOBarcode barcode = _barcodeService.GetByBarcodeLight(source.Barcode);
            if (barcode != null)
            {
                destination.DtoProdotto = _prodottoService.ValorizzaDTOProdotto(barcode.IdArticolo, barcode.IdVariante1, barcode.IdVariante2, barcode.IdVariante3, barcode.DataScadenza, barcode.IdLotto);
            }
        }

        /// <summary>
        /// Reverse of FillAcquisibileFromStruttura. Returns null for a null source.
        /// </summary>
        public DTOStrutturaAcquisizioneBarcode FillStrutturaFromAcquisibile(DTOBarcodeAcquisibile source)
        {
            if (source == null)
            {
                return null;
            }
            // Starting from the stored row keeps the fields an acquisibile does not carry, such as
            // the operation list, promo and components. An unknown GuidRiga gives a new structure;
            // if that key is empty, Insert later assigns a new one.
            DTOStrutturaAcquisizioneBarcode destination = GetByGuid(source.GuidRiga) ?? new DTOStrutturaAcquisizioneBarcode();
            destination.Quantita = source.Quantita;
            destination.Barcode = source.Barcode;
            destination.CodiceIva = source.CodiceIva;
            destination.Descrizione = source.Descrizione;
            destination.MainGuid = source.GuidRiga;
            // The client's interaction answer is applied only when the structure already has a
            // pending operation.
            if (destination.ProssimaOperazione != null)
            {
                destination.ProssimaOperazione.OperazioneInterazioneBarcode = source.OperazioneInterazioneBarcode;
            }
            destination.Prezzo = source.Prezzo;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.Tipo = source.Tipo;
            return destination;
        }
        #endregion

        /// <summary>
        /// Converts the incoming items, lets the preprocessor transform them, then saves each
        /// result and returns it split into acquired, error and interaction lists.
        /// </summary>
        public DTOListaAcquisibili Preprocess(
            List<DTOBarcodeAcquisibile> listaOggetti,
            TipoRigaDocumento tipoDoc,
            Object idTransazione,
            int idUtente,
            int? idListino=null,
            int? idMagazzino=null)
        {

            // A missing price list becomes -1, because Transform takes a non-nullable value.
            if(!idListino.HasValue)
            {
                idListino = -1;
            }
            // A missing warehouse, or -1, falls back to the current warehouse option, so
            // idMagazzino.Value below always has a value.
            if (!idMagazzino.HasValue || idMagazzino.Value == -1)
            {
                idMagazzino = this.OptionManagerService.IdMagazzinoCorrente.OptionValue;
            }


            List<DTOStrutturaAcquisizioneBarcode> buffer = new List<DTOStrutturaAcquisizioneBarcode>();
            foreach (DTOBarcodeAcquisibile mov in listaOggetti)
            {
                // Each item keeps its position in buffer. An item with a stored row comes back
                // with its saved state merged in.
                var bca = FillStrutturaFromAcquisibile(mov);
                buffer.Add(bca);
            }

            BaseBarcodePreprocessorService processore = new BaseBarcodePreprocessorService(this.OptionManagerIdentifier, tipoDoc);
            // Transform works on the whole buffer and fills the three groups of BarcodeElaborati
            // read below.
            processore.Transform(buffer, idTransazione, idListino.Value, idMagazzino.Value);
            DTOListaAcquisibili output = new DTOListaAcquisibili();
            output.Acquisibili = new List<DTOBarcodeAcquisibile>();
            DTOBarcodeAcquisibile dtoBarcode;
            foreach (DTOStrutturaAcquisizioneBarcode mov in processore.BarcodeElaborati.Acquisibili)
            {
                // Insert runs before the conversion because FillDBfromDTO assigns a MainGuid when
                // it is empty, and the returned acquisibile must carry that key as GuidRiga for
                // the next round.
                Insert(mov);
                dtoBarcode = new DTOBarcodeAcquisibile();
                this.FillAcquisibileFromStruttura(mov, dtoBarcode);
                output.Acquisibili.Add(dtoBarcode);
            }
            output.InErrore = new List<DTOBarcodeAcquisibile>();
            // Structures in error are saved too, so a later call with their GuidRiga can reload
            // them.
            foreach (DTOStrutturaAcquisizioneBarcode mov in processore.BarcodeElaborati.InErrore)
            {
                Insert(mov);
                dtoBarcode = new DTOBarcodeAcquisibile();
                this.FillAcquisibileFromStruttura(mov, dtoBarcode);
                output.InErrore.Add(dtoBarcode);
            }
            output.RichiestaInterazione = new List<DTOBarcodeAcquisibile>();
            // Structures waiting for confirmation are saved and returned as RichiestaInterazione;
            // the client's answer arrives through FillStrutturaFromAcquisibile on the next call.
            foreach (DTOStrutturaAcquisizioneBarcode mov in processore.BarcodeElaborati.RichiestaConferma)
            {
                Insert(mov);
                dtoBarcode = new DTOBarcodeAcquisibile();
                this.FillAcquisibileFromStruttura(mov, dtoBarcode);
                output.RichiestaInterazione.Add(dtoBarcode);
            }


            return output;
        }
    }
}
