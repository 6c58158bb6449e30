using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.MarketPlace;
using VelroVel.Service.OrdineCliente;

namespace VelroVel.Service
{
    /// <summary>
    /// Articles (tabArticoli), found by code or barcode, with their barcodes on request.
    /// </summary>
    public class ArticoloService : BaseService<DTOArticolo, tabArticoli, ArticoloContext>
    {
        public ArticoloService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public ArticoloService(OptionManagerIdentifier optionManagerIdentifier, ArticoloContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOArticolo source, tabArticoli destination)
        {
            destination.idArticolo = source.Id;
            destination.Descrizione = source.Descrizione;
            destination.UM = source.UM;
            destination.UM2 = source.UM2;
            destination.TipoUmMag = source.TipoUmMagazzino;
            destination.Peso = source.Peso;
            destination.Volume = source.Volume;
            destination.CodiceArticolo = source.Codice;
            destination.CodiceIva = source.CodiceIva;
            destination.DescrizioneWeb = source.DescrizioneWeb;
            destination.HTMLCode1 = source.DescrizioneHTML;
            destination.Immagine = source.ImmagineCopertina;
            destination.isOfferta = source.IsOfferta;
            destination.isOnline = source.IsOnline;
            destination.ShortDescriptionWeb = source.ShortDescriptionWeb;
            destination.WebPubblicationUri = source.WebPubblicationUri;
            destination.WebRiferimento = source.WebRiferimento;
            destination.Web_SempreDisponibile = source.Web_SempreDisponibile;
            destination.WebDescriptionId = source.WebDescriptionId;
            destination.WebLongDescriptionId = source.WebLongDescriptionId;
            destination.WebShortDescriptionId = source.WebShortDescriptionId;
            destination.WebMetaTagsDescriptionID = source.WebMetaTagsDescriptionId;
            destination.WebMetaTagsKeywordsID = source.WebMetaTagsKeywordsId;
            destination.WebMetaTitleDescriptionID = source.WebMetaTitleDescriptionId;
            destination.WebUrlRewritingLocalizationID = source.WebUrlRewritingLocalizationId;
            destination.DataAgg = DateTime.Now;
            destination.OraAgg = destination.DataAgg;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabArticoli source, DTOArticolo destination)
        {
            destination.Id = source.idArticolo;
            destination.Descrizione = source.Descrizione;
            destination.UM = source.UM;
            destination.UM2 = source.UM2;
            destination.TipoUmMagazzino = source.TipoUmMag;
            destination.Peso = source.Peso;
            destination.Volume = source.Volume;
            destination.Codice = source.CodiceArticolo;
            destination.CodiceIva = source.CodiceIva;
            destination.DescrizioneWeb = source.DescrizioneWeb;
            destination.DescrizioneHTML = source.HTMLCode1;
            destination.ImmagineCopertina = source.Immagine;
            destination.IsOfferta = source.isOfferta ?? false;
            destination.IsOnline = source.isOnline ?? false;
            destination.ShortDescriptionWeb = source.ShortDescriptionWeb;
            destination.WebPubblicationUri = source.WebPubblicationUri;
            destination.WebRiferimento = source.WebRiferimento;
            destination.Web_SempreDisponibile = source.Web_SempreDisponibile ?? false;
            destination.WebDescriptionId = source.WebDescriptionId;
            destination.WebLongDescriptionId = source.WebLongDescriptionId;
            destination.WebShortDescriptionId = source.WebShortDescriptionId;
            destination.WebMetaTagsDescriptionId = source.WebMetaTagsDescriptionID;
            destination.WebMetaTagsKeywordsId = source.WebMetaTagsKeywordsID;
            destination.WebMetaTitleDescriptionId = source.WebMetaTitleDescriptionID;
            destination.WebUrlRewritingLocalizationId = source.WebUrlRewritingLocalizationID;
            if (Context.IsLoadBarcode)
                destination.DTOBarcodes = new BarcodeService(OptionManagerIdentifier, Context.BarcodeContext).GetByCondition(x => x.idArticolo == source.idArticolo);
            return true;
        }

        /// <summary>
        /// One page of the online articles for the marketplace, ordered by id, changed after the date
        /// given (when given) and, with hasGiacenza, only those in stock; with the count of all matches.
        /// </summary>
        public FlatMarketplaceResponse GetArticoliFlatMarketplace(int page, int takeCount, bool hasGiacenza, DateTime? dataUltimoAggiornamento)
        {
            using (var context = GetVelroVelModelContext())
            {
                var articoli = context.tabArticoli.Where(x => x.isOnline == true);
                if (dataUltimoAggiornamento != null)
                    articoli = articoli.Where(x => x.DataAgg > dataUltimoAggiornamento);
                if (hasGiacenza)
                    articoli = articoli.Where(x => x.Giacenza > 0);

                var righe = (from a in articoli
                             join p in context.tabProduttori on a.IdProduttore equals p.IdProduttore into prod
                             from p in prod.DefaultIfEmpty()
                             orderby a.idArticolo
                             select new { Articolo = a, Produttore = p })
                    .Skip((page - 1) * takeCount).Take(takeCount).ToList();
                // Barcodes in a second query (the MySQL EF provider cannot translate a subquery per row).
                var idArticoli = righe.Select(x => x.Articolo.idArticolo).ToList();
                var barcodes = context.tabBarcode.Where(b => idArticoli.Contains(b.idArticolo)).ToList();

                return new FlatMarketplaceResponse
                {
                    TotAllRecords = articoli.Count(),
                    DTOArticoloFlatMarketplaces = righe.Select(x => new DTOArticoloFlatMarketplace
                    {
                        IsOnline = x.Articolo.isOnline == true,
                        ArticoloId = x.Articolo.idArticolo,
                        ArticoloBarcode = barcodes.FirstOrDefault(b => b.idArticolo == x.Articolo.idArticolo)?.BarCode,
                        ArticoloCodice = x.Articolo.CodiceArticolo,
                        ArticoloDescrizione = x.Articolo.Descrizione,
                        ArticoloDescrizioneWeb = x.Articolo.DescrizioneWeb,
                        ArticoloDescrizioneWebHTML = x.Articolo.HTMLCode1,
                        ArticoloCodiceFornitore = x.Articolo.CodiceFornitore,
                        ArticoloUnitaMisura = x.Articolo.UM,
                        AliquotaIva = x.Articolo.AliquotaIva,
                        ProduttoreCodice = x.Produttore?.CodiceProduttore,
                        ProduttoreDescrizione = x.Produttore?.Produttore,
                        PrezzoVenditaConIva = x.Articolo.PrezzoVenditaPredefinito,
                        PrezzoAcquisto = x.Articolo.PrezzoAcquistoPredefinito,
                        ArticoloAnno = x.Articolo.Stagione_Anno,
                        ArticoloStagione = x.Articolo.Stagione_Periodicita,
                        Giacenza = (decimal?)x.Articolo.Giacenza,
                        ScortaMinima = (decimal?)x.Articolo.ScortaMinima,
                        Disponibile = (decimal?)x.Articolo.Disponibile,
                        ArticoloPeso = x.Articolo.Peso,
                        ArticoloIdCategoriaWeb = x.Articolo.IdCategoriaWeb,
                        ArticoloImmagineCopertina = x.Articolo.Immagine
                    }).ToList()
                };
            }
        }

        /// <summary>
        /// The articles with this code.
        /// </summary>
        public List<DTOArticolo> GetByCodice(string codice)
        {
            return GetByCondition(x => x.CodiceArticolo == codice);
        }

        /// <summary>
        /// The article that the barcode belongs to (a list: empty when the barcode is unknown).
        /// </summary>
        public List<DTOArticolo> GetByBarcode(string barcode)
        {
            using (var context = GetVelroVelModelContext())
            {
                var idArticoli = context.tabBarcode.Where(x => x.BarCode == barcode).Select(x => x.idArticolo).ToList();
                return GetByCondition(x => idArticoli.Contains(x.idArticolo), context);
            }
        }

        /// <summary>
        /// The articles of the ids given, each with its barcodes (without stock).
        /// </summary>
        public List<DTOArticolo> GetByConditionLightBarcode(List<int> idArticoli)
        {
            var context = new ArticoloContext { IsLoadBarcode = true };
            return new ArticoloService(OptionManagerIdentifier, context).GetByCondition(x => idArticoli.Contains(x.idArticolo));
        }

        public void Update(DTOArticolo dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = context.tabArticoli.FirstOrDefault(x => x.idArticolo == dtoEntity.Id);
                if (dbEntity == null)
                    throw new FwkException(string.Format("Articolo non trovato. Id: {0}", dtoEntity.Id));
                FillDBfromDTO(dtoEntity, dbEntity);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Creates the article of the import, or updates the one with the same code, and returns it.
        /// </summary>
        public DTOArticolo InsertorUpdateByCodiceArticolo(ArticoloImport articoloImport)
        {
            AnnotationValidation(articoloImport);
            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = context.tabArticoli.FirstOrDefault(x => x.CodiceArticolo == articoloImport.Codice);
                if (dbEntity == null)
                {
                    dbEntity = new tabArticoli
                    {
                        idArticolo = context.GetNewId("dbo", "tabArticoli", "idArticolo"),
                        CodiceArticolo = articoloImport.Codice,
                        DataCreaz = DateTime.Now,
                        OraCreaz = DateTime.Now,
                        Attivo = true,
                        Acquisto = true,
                        Vendita = true,
                        Visibile = true
                    };
                    context.tabArticoli.Add(dbEntity);
                }

                dbEntity.Descrizione = articoloImport.Descrizione;
                dbEntity.DescrizioneWeb = articoloImport.DescrizioneWeb;
                dbEntity.DescrizioneCassa = articoloImport.DescrizioneCorta;
                dbEntity.HTMLCode1 = articoloImport.DescrizioneHTML;
                dbEntity.Peso = articoloImport.Peso;
                dbEntity.UM = articoloImport.UM;
                dbEntity.Stagione_Anno = articoloImport.StagioneAnno;
                dbEntity.Stagione_Periodicita = articoloImport.StagionePeriodicita;
                dbEntity.CodiceIva = articoloImport.CodiceIva;
                dbEntity.AliquotaIva = Convert.ToDouble(articoloImport.AliquotaIva);
                dbEntity.IdProduttore = articoloImport.IdProduttore;
                dbEntity.idFamiglia = articoloImport.IdFamiglia;
                dbEntity.idSottoFamiglia = articoloImport.IdSottoFamiglia;
                dbEntity.IdCategoria = articoloImport.IdCategoria;
                dbEntity.IdSottoCategoria = articoloImport.IdSottoCategoria;
                dbEntity.VariantiAttive = articoloImport.NumeroVariantiAttive;
                dbEntity.Immagine = articoloImport.ImmagineCopertina;
                dbEntity.AggiornaGiacenze = articoloImport.IsAggiornaGiacenze;
                dbEntity.DataAgg = DateTime.Now;
                dbEntity.OraAgg = dbEntity.DataAgg;
                dbEntity.UtenteUltimoAccesso = getNomeUtenteCorrente();
                context.SaveChanges();

                return GetByCondition(x => x.idArticolo == dbEntity.idArticolo, context).FirstOrDefault();
            }
        }
    }
}
