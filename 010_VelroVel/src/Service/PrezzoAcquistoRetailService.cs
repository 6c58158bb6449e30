/*
 * Maps supplier purchase prices between TabPrezziAcquisto rows and DTOPrezzoAcquistoRetail
 * objects, and computes a purchase amount for an article. Most conversions pass the stored price,
 * taxable base and four discounts through Importo, which supplies the normalized and discounted
 * totals. The import entry points match rows on supplier, supplier article code and three variant
 * ids, then call Insert or Update. Each of those opens its own context, fills a fresh entity
 * through FillDBfromDTO and saves. Reads join prices with supplier-article links and enrich each
 * DTO with supplier and product data from the helper services. CalcolaPrezzoAcquisto consults a
 * purchase price rule first and falls back to the stored price row.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service.Importo;
using VelroVel.Service.Prodotto;
using RestSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    /// <summary>
    /// Service over TabPrezziAcquisto that produces DTOPrezzoAcquistoRetail objects. Rows are
    /// identified by a five-part key of supplier id, supplier article code and three variant ids,
    /// which is what TabPrezziAcquistoKey carries.
    /// </summary>
    public class PrezzoAcquistoRetailService : BaseService<DTOPrezzoAcquistoRetail, TabPrezziAcquisto, GenericContext>, IPrezzoAcquistoRetailService
    {
        /// <summary>
        /// Helper services for VAT code lookup, supplier and product enrichment, purchase price
        /// rules and supplier-article lookup. Each constructor creates its own instances from the
        /// option identifier.
        /// </summary>
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly FornitoreService _fornitoreService;
        private readonly ProdottoService _prodottoService;
        private readonly RegolaPrezzoAcquistoService _regolaPrezzoAcquistoService;
        private readonly ArticoloFornitoreService _articoloFornitoreService;

        public PrezzoAcquistoRetailService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _fornitoreService = new FornitoreService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _regolaPrezzoAcquistoService = new RegolaPrezzoAcquistoService(optionManagerIdentifier);
            _articoloFornitoreService = new ArticoloFornitoreService(optionManagerIdentifier);

        }

        /// <summary>
        /// Passes the given context to the base service. The helper services are still built from
        /// the identifier alone, so they are not given tcontext.
        /// </summary>
        public PrezzoAcquistoRetailService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _fornitoreService = new FornitoreService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _regolaPrezzoAcquistoService = new RegolaPrezzoAcquistoService(optionManagerIdentifier);
            _articoloFornitoreService = new ArticoloFornitoreService(optionManagerIdentifier);

        }

        /// <summary>
        /// Writes a DTO into an entity for Insert and Update. Amounts are not copied as given: they
        /// pass through Importo with quantity 1 and the DTO's VAT code. The entity then receives
        /// Importo's base taxable amount, its discounts and its VAT-inclusive total.
        /// </summary>
        public override void FillDBfromDTO(DTOPrezzoAcquistoRetail source, TabPrezziAcquisto destination)
        {
            // Null discounts are coerced to 0 before the call. A null price or taxable amount also
            // becomes 0, because Convert.ToDecimal returns 0 for a boxed null.
            var importo = new Importo.Importo(OptionManagerIdentifier, 1, Convert.ToDecimal(source.PrezzoAcquisto), Convert.ToDecimal(source.Imponibile),
                Convert.ToDecimal(source.Sconto1 ?? 0), Convert.ToDecimal(source.Sconto2 ?? 0), Convert.ToDecimal(source.Sconto3 ?? 0), Convert.ToDecimal(source.Sconto4 ?? 0),
                source.CodiceIva);

            destination.idFornitore = source.IdFornitore;
            destination.CodiceArticoloFornitore = source.CodiceArticoloFornitore;
            destination.idVariante1 = source.IdVariante1;
            destination.idVariante2 = source.IdVariante2;
            destination.idVariante3 = source.IdVariante3;
            destination.Imponibile = Convert.ToDouble(importo.BaseImponibile);
            destination.Sconto1 = Convert.ToDouble(importo.Sconto1);
            destination.Sconto2 = Convert.ToDouble(importo.Sconto2);
            destination.Sconto3 = Convert.ToDouble(importo.Sconto3);
            destination.Sconto4 = Convert.ToDouble(importo.Sconto4);
            destination.PrezzoAcquisto = Convert.ToDouble(importo.TotaleImportoIvato);
            // A missing creation date, creation time or update date defaults to the current time
            // at the moment of writing.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now;
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            destination.aIva = source.AIva;
            destination.RifCatalogoFornitore = source.RifCatalogoFornitore;
            // Falls back to the company currency option when the DTO gives none.
            destination.valuta = source.Valuta ?? OptionManagerService.ValutaAziendale.OptionValue;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
        }

        /// <summary>
        /// Builds a full DTO from one price row and always returns true. Unlike the private
        /// FillDTOFromDB, the price and taxable amount shown are Importo's recomputed values. No
        /// VAT code is passed to Importo here.
        /// </summary>
        public override bool FillDTOfromDB(TabPrezziAcquisto source, DTOPrezzoAcquistoRetail destination)
        {
            var importo = new Importo.Importo(OptionManagerIdentifier, 1, Convert.ToDecimal(source.PrezzoAcquisto), Convert.ToDecimal(source.Imponibile),
               Convert.ToDecimal(source.Sconto1 ?? 0), Convert.ToDecimal(source.Sconto2 ?? 0), Convert.ToDecimal(source.Sconto3 ?? 0), Convert.ToDecimal(source.Sconto4 ?? 0));


            destination.IdFornitore = source.idFornitore;
            destination.CodiceArticoloFornitore = source.CodiceArticoloFornitore;
            destination.IdVariante1 = source.idVariante1;
            destination.IdVariante2 = source.idVariante2;
            destination.IdVariante3 = source.idVariante3;
            destination.Imponibile = Convert.ToDouble(importo.BaseImponibile);
            // The two ConSconto figures exist only on the DTO; FillDBfromDTO never writes them
            // back.
            destination.ImponibileConSconto = Convert.ToDouble(importo.TotaleImportoImponibileScontoOrRicarico);
            destination.Sconto1 = Convert.ToDouble(importo.Sconto1);
            destination.Sconto2 = Convert.ToDouble(importo.Sconto2);
            destination.Sconto3 = Convert.ToDouble(importo.Sconto3);
            destination.Sconto4 = Convert.ToDouble(importo.Sconto4);
            destination.PrezzoAcquisto = Convert.ToDouble(importo.TotaleImportoIvato);
            destination.PrezzoAcquistoConSconto = Convert.ToDouble(importo.TotaleImportoIvatoScontoOrRicarico);
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.DataAgg = source.dataAgg;
            destination.AIva = source.aIva;
            destination.RifCatalogoFornitore = source.RifCatalogoFornitore;
            destination.Valuta = source.valuta;

            // IdArticolo is taken from the supplier-article link found by code. When no link is
            // found, IdArticolo keeps whatever the destination already held, and the product
            // lookup below uses that value.
            var articoloFornitore = _articoloFornitoreService.GetByCodiceArticoloFornitore(source.CodiceArticoloFornitore);
            if (articoloFornitore != null)
            {
                destination.IdArticolo = articoloFornitore.IdArticolo;
            }

            // Both lookups run for every DTO filled: one supplier fetch and one product build per
            // row.
            destination.DTOFornitore = _fornitoreService.GetById(destination.IdFornitore);
            destination.DTOProdotto =
                _prodottoService.ValorizzaDTOProdotto(destination.IdArticolo, destination.IdVariante1,
                    destination.IdVariante2, destination.IdVariante3);

            return true;
        }

        /// <summary>
        /// Validates the DTO, adds one new row and saves it in a context of its own. The returned
        /// key is built from the DTO, not from the saved entity; FillDBfromDTO copies the key
        /// fields unchanged, so the two agree.
        /// </summary>
        public TabPrezziAcquistoKey Insert(DTOPrezzoAcquistoRetail dtoEntity)
        {
            AnnotationValidation(dtoEntity);


            using (var ctx = GetVelroVelModelContext())
            {
                var prezzoAcquisto = new TabPrezziAcquisto();
                // The entity is attached before it is filled. This is harmless because its values
                // are read when SaveChanges runs.
                ctx.TabPrezziAcquisto.Add(prezzoAcquisto);
                FillDBfromDTO(dtoEntity, prezzoAcquisto);

                ctx.SaveChanges();
            }

            TabPrezziAcquistoKey prezzoAcquistoKey = new TabPrezziAcquistoKey
            {
                IdFornitore = dtoEntity.IdFornitore,
                CodiceArticoloFornitore = dtoEntity.CodiceArticoloFornitore,
                IdVariante1 = dtoEntity.IdVariante1,
                IdVariante2 = dtoEntity.IdVariante2,
                IdVariante3 = dtoEntity.IdVariante3
            };

            return prezzoAcquistoKey;
        }

        /// <summary>
        /// Insert-if-missing. An existing row with the same five-part key is returned untouched, so
        /// imported amounts never overwrite it. Otherwise a DTO is built from the import and
        /// inserted, and that in-memory DTO is returned, without the supplier, product and
        /// discounted fields a reload would add.
        /// </summary>
        public DTOPrezzoAcquistoRetail InsertByKey(ImportPrezzoAcquisto importPrezzoAcquisto)
        {
            AnnotationValidation(importPrezzoAcquisto);

            // Looks for an existing row on all five key fields.
            var dtoPrezzoAcquisto = GetByCondition(x =>
                    x.idFornitore == importPrezzoAcquisto.IdFornitore &&
                    x.CodiceArticoloFornitore == importPrezzoAcquisto.CodiceArticoloFornitore &&
                    x.idVariante1 == importPrezzoAcquisto.IdVariante1 &&
                    x.idVariante2 == importPrezzoAcquisto.IdVariante2 &&
                    x.idVariante3 == importPrezzoAcquisto.IdVariante3)
                .FirstOrDefault();

            if (dtoPrezzoAcquisto != null)
            {
                return dtoPrezzoAcquisto;
            }

            // Only the taxable price is carried over. PrezzoAcquisto is left null, which
            // FillDBfromDTO hands to Importo as 0.
            dtoPrezzoAcquisto = new DTOPrezzoAcquistoRetail
            {
                IdFornitore = importPrezzoAcquisto.IdFornitore,
                CodiceArticoloFornitore = importPrezzoAcquisto.CodiceArticoloFornitore,
                IdVariante1 = importPrezzoAcquisto.IdVariante1,
                IdVariante2 = importPrezzoAcquisto.IdVariante2,
                IdVariante3 = importPrezzoAcquisto.IdVariante3,
                Imponibile = importPrezzoAcquisto.PrezzoAcquistoImponibile,
                Sconto1 = importPrezzoAcquisto.Sconto1,
                Sconto2 = importPrezzoAcquisto.Sconto2,
                Sconto3 = importPrezzoAcquisto.Sconto3,
                Sconto4 = importPrezzoAcquisto.Sconto4,
                CodiceIva = importPrezzoAcquisto.CodiceIva,
                AIva = Convert.ToDouble(importPrezzoAcquisto.AliquotaIva.Value)
            };

            Insert(dtoPrezzoAcquisto);

            return dtoPrezzoAcquisto;
        }

        /// <summary>
        /// Upsert by the five-part key. The VAT code is resolved first, so a missing code fails
        /// before anything is written. A matching row is overwritten with the imported amounts;
        /// otherwise a new row is inserted. Either way the row is reloaded through GetById, so the
        /// caller gets the enriched DTO.
        /// </summary>
        public DTOPrezzoAcquistoRetail InsertOrUpdateByKey(ImportPrezzoAcquisto importPrezzoAcquisto)
        {
            AnnotationValidation(importPrezzoAcquisto);

            DTOAliquotaIva dtoAliquotaIva = null;

            // HasValue is the RestSharp string extension, false for null or empty. Without a code,
            // the VAT table is searched for a row whose rate equals the imported AliquotaIva; for
            // example, 22 matches a stored rate of 22.0.
            if (!importPrezzoAcquisto.CodiceIva.HasValue())
            {
                dtoAliquotaIva = _aliquotaIvaService
                    .GetByCondition(x => x.AliquotaIva == (double)importPrezzoAcquisto.AliquotaIva.Value)
                    .FirstOrDefault();

                if (dtoAliquotaIva == null)
                {
                    // Aborts with FwkException, code -95, before any price row is read or written.
                    throw new FwkException($"Nessun Codice Iva trovato per l'aliquota {importPrezzoAcquisto.AliquotaIva.Value}.", -95);
                }
            }

            // Same five-field match as InsertByKey.
            var dtoPrezzoAcquisto = GetByCondition(x => 
                    x.idFornitore == importPrezzoAcquisto.IdFornitore && 
                    x.CodiceArticoloFornitore == importPrezzoAcquisto.CodiceArticoloFornitore &&
                    x.idVariante1 == importPrezzoAcquisto.IdVariante1 &&
                    x.idVariante2 == importPrezzoAcquisto.IdVariante2 && 
                    x.idVariante3 == importPrezzoAcquisto.IdVariante3)
                .FirstOrDefault();

            // The key fields are reassigned with the values they were just matched on, so only the
            // amount and VAT fields actually change.
            if (dtoPrezzoAcquisto != null)
            {
                dtoPrezzoAcquisto.IdFornitore = importPrezzoAcquisto.IdFornitore;
                dtoPrezzoAcquisto.CodiceArticoloFornitore = importPrezzoAcquisto.CodiceArticoloFornitore;

                dtoPrezzoAcquisto.IdVariante1 = importPrezzoAcquisto.IdVariante1;
                dtoPrezzoAcquisto.IdVariante2 = importPrezzoAcquisto.IdVariante2;
                dtoPrezzoAcquisto.IdVariante3 = importPrezzoAcquisto.IdVariante3;
                dtoPrezzoAcquisto.Imponibile = importPrezzoAcquisto.PrezzoAcquistoImponibile;
                dtoPrezzoAcquisto.PrezzoAcquisto = importPrezzoAcquisto.PrezzoAcquistoLordo;
                dtoPrezzoAcquisto.Sconto1 = importPrezzoAcquisto.Sconto1;
                dtoPrezzoAcquisto.Sconto2 = importPrezzoAcquisto.Sconto2;
                dtoPrezzoAcquisto.Sconto3 = importPrezzoAcquisto.Sconto3;
                dtoPrezzoAcquisto.Sconto4 = importPrezzoAcquisto.Sconto4;
                // dtoAliquotaIva is non-null here whenever CodiceIva is null, because the lookup
                // above ran in that case and threw if it found nothing.
                dtoPrezzoAcquisto.CodiceIva = importPrezzoAcquisto.CodiceIva ?? dtoAliquotaIva.Codice;
                dtoPrezzoAcquisto.AIva = Convert.ToDouble(importPrezzoAcquisto.AliquotaIva.Value);

                // Update replaces the stored row with one filled from this DTO by FillDBfromDTO.
                Update(dtoPrezzoAcquisto);
            }
            else
            {

                dtoPrezzoAcquisto = new DTOPrezzoAcquistoRetail
                {
                    IdFornitore = importPrezzoAcquisto.IdFornitore,
                    CodiceArticoloFornitore = importPrezzoAcquisto.CodiceArticoloFornitore,
                    IdVariante1 = importPrezzoAcquisto.IdVariante1,
                    IdVariante2 = importPrezzoAcquisto.IdVariante2,
                    IdVariante3 = importPrezzoAcquisto.IdVariante3,
                    Imponibile = importPrezzoAcquisto.PrezzoAcquistoImponibile,
                    PrezzoAcquisto = importPrezzoAcquisto.PrezzoAcquistoLordo,
                    Sconto1 = importPrezzoAcquisto.Sconto1,
                    Sconto2 = importPrezzoAcquisto.Sconto2,
                    Sconto3 = importPrezzoAcquisto.Sconto3,
                    Sconto4 = importPrezzoAcquisto.Sconto4,
                    CodiceIva = importPrezzoAcquisto.CodiceIva ?? dtoAliquotaIva.Codice,
                    AIva = Convert.ToDouble(importPrezzoAcquisto.AliquotaIva.Value)
                };

                // The new row goes through Insert, so it receives the same Importo normalization
                // and default dates as any insert.
                Insert(dtoPrezzoAcquisto);
            }

            var prezzoAcquistoKey = new TabPrezziAcquistoKey
            {
                CodiceArticoloFornitore = importPrezzoAcquisto.CodiceArticoloFornitore,
                IdFornitore = importPrezzoAcquisto.IdFornitore,
                IdVariante1 = importPrezzoAcquisto.IdVariante1,
                IdVariante2 = importPrezzoAcquisto.IdVariante2,
                IdVariante3 = importPrezzoAcquisto.IdVariante3
            };

            // Reload by key. This returns null only if the row cannot be found after the write.
            return GetById(prezzoAcquistoKey);
        }

        /// <summary>
        /// Saves through AddOrUpdate on a new entity filled by FillDBfromDTO. The row is matched on
        /// the entity key and inserted when absent. When present, it takes the new entity's values,
        /// so any column FillDBfromDTO leaves unset is written from the entity's default.
        /// </summary>
        public void Update(DTOPrezzoAcquistoRetail dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var ctx = GetVelroVelModelContext())
            {
                var prezzoAcquisto = new TabPrezziAcquisto();
                FillDBfromDTO(dtoEntity, prezzoAcquisto);

                ctx.TabPrezziAcquisto.AddOrUpdate(prezzoAcquisto);

                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the first row matching all five key fields, or null when none does.
        /// </summary>
        public DTOPrezzoAcquistoRetail GetById(TabPrezziAcquistoKey id)
        {
            return GetByCondition(x =>
                x.idFornitore == id.IdFornitore &&
                x.CodiceArticoloFornitore == id.CodiceArticoloFornitore &&
                x.idVariante1 == id.IdVariante1 &&
                x.idVariante2 == id.IdVariante2 &&
                x.idVariante3 == id.IdVariante3).FirstOrDefault();            
        }

        #region Importo
        /// <summary>
        /// Computes the purchase amount for a quantity of an article. A matching purchase rule with
        /// an amount or taxable base is used outright. Otherwise the supplier, given or default, is
        /// resolved, and the stored price row for its code and variants is loaded. Any positive
        /// rule discounts are then applied on top. A missing supplier code or price row yields a
        /// zero amount rather than an error.
        /// </summary>
        public Importo.Importo CalcolaPrezzoAcquisto(DTOCalcolaPrezzoAcquisto dtoCalcolaPrezzoAcquisto)
        {
            AnnotationValidation(dtoCalcolaPrezzoAcquisto);

            // The rule is fetched before anything else because its ScontoRicarico, IdListino and
            // discounts also feed the fallback path further down.
            var dtoOutputGetRegola = _regolaPrezzoAcquistoService?
                .GetRegolaPrezzo(new DTOInputGetRegolaPrezzoAcquisto
                {
                    IdFornitore = dtoCalcolaPrezzoAcquisto.IdFornitore,
                    DataInizio = dtoCalcolaPrezzoAcquisto.DataInizio,
                    DataFine = dtoCalcolaPrezzoAcquisto.DataFine,
                    IdArticolo = dtoCalcolaPrezzoAcquisto.IdArticolo,
                    Quantity = dtoCalcolaPrezzoAcquisto.Quantity,
                    IsApplyFidelity = dtoCalcolaPrezzoAcquisto.IsApplyFidelity
                });

            // A rule prices the article when it supplies either Importo or Imponibile; one alone
            // is enough. Convert.ToDecimal turns the other, if null, into 0.
            if (dtoOutputGetRegola?.Imponibile != null || dtoOutputGetRegola?.Importo != null)
            {
                // The VAT code comes from GetAliquota for the article and supplier. IdFornitore
                // may still be null on this path, because the default supplier is only looked up
                // further down.
                return new Importo.Importo(OptionManagerIdentifier,
                    dtoCalcolaPrezzoAcquisto.Quantity,
                    Convert.ToDecimal(dtoOutputGetRegola.Importo),
                    Convert.ToDecimal(dtoOutputGetRegola.Imponibile),
                    Convert.ToDecimal(dtoOutputGetRegola.Sconto1),
                    Convert.ToDecimal(dtoOutputGetRegola.Sconto2),
                    Convert.ToDecimal(dtoOutputGetRegola.Sconto3),
                    Convert.ToDecimal(dtoOutputGetRegola.Sconto4),
                    _aliquotaIvaService.GetAliquota(dtoCalcolaPrezzoAcquisto.IdArticolo, dtoCalcolaPrezzoAcquisto.IdFornitore)?.Codice,
                    dtoCalcolaPrezzoAcquisto.IsCalcolaPartendoDaPrezzoLordo,
                    dtoOutputGetRegola.ScontoRicarico,
                    dtoOutputGetRegola.IdListino);
            }

            var tabPrezziAcquisto = default(TabPrezziAcquisto);
            string codiceArticoloFornitore = null;

            using (var ctx = GetVelroVelModelContext())
            {
                // With a supplier given, only that supplier's link for the article is used. If
                // none is found, codiceArticoloFornitore stays null.
                if (dtoCalcolaPrezzoAcquisto.IdFornitore.HasValue)
                {
                   codiceArticoloFornitore = ctx.TabArticoliFornitori
                        .FirstOrDefault(x => x.IdArticolo == dtoCalcolaPrezzoAcquisto.IdArticolo &&
                             x.IdFornitore == dtoCalcolaPrezzoAcquisto.IdFornitore)?.CodiceArticoloFornitore;                   
                }
                else
                {
                    // Without a supplier, the article's default (Predefinito) supplier link is
                    // used.
                    var tabArticoliFornitori = ctx.TabArticoliFornitori
                            .FirstOrDefault(x => x.IdArticolo == dtoCalcolaPrezzoAcquisto.IdArticolo &&
                                x.Predefinito);

                    if (tabArticoliFornitori != null)
                    {
                        // Writes the resolved supplier back into the caller's DTO. The price
                        // lookup and GetAliquota below read IdFornitore from there, and the caller
                        // also sees the change.
                        dtoCalcolaPrezzoAcquisto.IdFornitore = tabArticoliFornitori.IdFornitore;
                        codiceArticoloFornitore = tabArticoliFornitori.CodiceArticoloFornitore;
                    }
                }

                // A missing link or an empty code gives an Importo for the requested quantity with
                // every amount 0 and no VAT code. It passes true where the other calls pass
                // IsCalcolaPartendoDaPrezzoLordo.
                if (string.IsNullOrEmpty(codiceArticoloFornitore))
                {
                    return new Importo.Importo(OptionManagerIdentifier,
                   dtoCalcolaPrezzoAcquisto.Quantity,
                   0,
                   0,
                   0,
                   0,
                   0,
                   0,
                   null,
                   true);
                }

                // IdFornitore.Value is set at this point. Either the caller gave it, or the
                // default link filled it, since a null code has already returned above.
                tabPrezziAcquisto = ctx.TabPrezziAcquisto.FirstOrDefault(x => x.idFornitore == dtoCalcolaPrezzoAcquisto.IdFornitore.Value && 
                                                                              x.CodiceArticoloFornitore == codiceArticoloFornitore &&
                                                                              x.idVariante1 == dtoCalcolaPrezzoAcquisto.IdVariante1 &&
                                                                              x.idVariante2 == dtoCalcolaPrezzoAcquisto.IdVariante2 &&
                                                                              x.idVariante3 == dtoCalcolaPrezzoAcquisto.IdVariante3);

                // The same zero result is returned when the supplier has no price row for these
                // variants.
                if (tabPrezziAcquisto == null)
                {
                    return new Importo.Importo(OptionManagerIdentifier,
                   dtoCalcolaPrezzoAcquisto.Quantity,
                   0,
                   0,
                   0,
                   0,
                   0,
                   0,
                   null,
                   true);
                }

                // Stored price and discounts, with null columns read as 0, for the requested
                // quantity, together with the rule's ScontoRicarico and IdListino.
                var importo = new Importo.Importo(OptionManagerIdentifier,
                    dtoCalcolaPrezzoAcquisto.Quantity,
                    Convert.ToDecimal(tabPrezziAcquisto.PrezzoAcquisto ?? 0),
                    Convert.ToDecimal(tabPrezziAcquisto.Imponibile ?? 0),
                    Convert.ToDecimal(tabPrezziAcquisto.Sconto1 ?? 0),
                    Convert.ToDecimal(tabPrezziAcquisto.Sconto2 ?? 0),
                    Convert.ToDecimal(tabPrezziAcquisto.Sconto3 ?? 0),
                    Convert.ToDecimal(tabPrezziAcquisto.Sconto4 ?? 0),
                    _aliquotaIvaService.GetAliquota(dtoCalcolaPrezzoAcquisto.IdArticolo, dtoCalcolaPrezzoAcquisto.IdFornitore)?.Codice,
                    dtoCalcolaPrezzoAcquisto.IsCalcolaPartendoDaPrezzoLordo,
                    dtoOutputGetRegola.ScontoRicarico,
                    dtoOutputGetRegola.IdListino);

                // Any positive rule discount triggers a second pass; for example, Sconto2 = 5 with
                // the other three at 0 is enough.
                if (dtoOutputGetRegola.Sconto1 > 0 || dtoOutputGetRegola.Sconto2 > 0 ||
                    dtoOutputGetRegola.Sconto3 > 0 || dtoOutputGetRegola.Sconto4 > 0)
                {
                    // The second Importo takes the first one's TotaleImportoIvatoScontoOrRicarico
                    // as price and its BaseImponibile as taxable base. It uses quantity 1, and the
                    // rule's four discounts replace the stored ones.
                    importo = new Importo.Importo(OptionManagerIdentifier,
                        1,
                        importo.TotaleImportoIvatoScontoOrRicarico,
                        importo.BaseImponibile,
                        Convert.ToDecimal(dtoOutputGetRegola.Sconto1),
                        Convert.ToDecimal(dtoOutputGetRegola.Sconto2),
                        Convert.ToDecimal(dtoOutputGetRegola.Sconto3),
                        Convert.ToDecimal(dtoOutputGetRegola.Sconto4),
                        _aliquotaIvaService.GetAliquota(dtoCalcolaPrezzoAcquisto.IdArticolo, dtoCalcolaPrezzoAcquisto.IdFornitore)?.Codice,
                        dtoCalcolaPrezzoAcquisto.IsCalcolaPartendoDaPrezzoLordo,
                        dtoOutputGetRegola.ScontoRicarico,
                        dtoOutputGetRegola.IdListino);
                }

                // Without rule discounts, the first Importo is returned as built.
                return importo;
            }
        }
#endregion

        #region List
        /// <summary>
        /// Returns purchase prices from default supplier links for the articles whose barcodes
        /// match the filter, as DTOPrezzoVenditaRetail items.
        /// </summary>
        public List<DTOPrezzoVenditaRetail> GetprezziAcquistoPredefinitiBytabBarcode(Expression<Func<tabBarcode, bool>> xExpression)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                // Not materialized here: the barcode filter becomes part of the single query that
                // ToList runs.
                var tabBarcode = ctx.tabBarcode.Where(xExpression);

                // Default supplier links are joined to the barcodes on article id, one pair per
                // matching barcode. Variant ids that are zero or negative are recorded as -1.
                return ctx.TabArticoliFornitori.Where(x => x.Predefinito)
                    .Join(tabBarcode, fornitore => fornitore.IdArticolo, barcode => barcode.idArticolo, (forn, bc) =>
                        new ArticoloToFornitore
                        {
                            CodiceArticoloFornitore = forn.CodiceArticoloFornitore,
                            idArticolo = bc.idArticolo,
                            idVariante1 = (bc.idVariante1 > 0) ? bc.idVariante1 : -1,
                            idVariante2 = (bc.idVariante2 > 0) ? bc.idVariante2 : -1,
                            idVariante3 = (bc.idVariante3 > 0) ? bc.idVariante3 : -1
                        })
                    .Join(ctx.TabPrezziAcquisto, forn => forn.CodiceArticoloFornitore, prezzi => prezzi.CodiceArticoloFornitore,
                        (forn, prezzi) => new DTOPrezzoVenditaRetail
                        {
                            idFornitore = prezzi.idFornitore,
                            IdArticolo = forn.idArticolo,
                            IdVariante1 = prezzi.idVariante1,
                            IdVariante2 = prezzi.idVariante2,
                            IdVariante3 = prezzi.idVariante3,
                            Prezzo = prezzi.PrezzoAcquisto.Value,
                            Sconto1 = prezzi.Sconto1.Value,
                            Sconto2 = prezzi.Sconto2.Value,
                            Sconto3 = prezzi.Sconto3.Value,
                            Sconto4 = prezzi.Sconto4.Value,
                            Imponibile = prezzi.Imponibile.Value
                        }).ToList();
            }
        }

        /// <summary>
        /// Lists purchase prices whose supplier-article link satisfies the filter. Prices and links
        /// are joined on both code and supplier, and ToList loads the pairs while the context is
        /// open. Each pair is then mapped by the private FillDTOFromDB.
        /// </summary>
        public List<DTOPrezzoAcquistoRetail> GetByCondition(Expression<Func<TabArticoliFornitori, bool>> xExpression, int? defaultTake = null)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                var tabArticoliFornitori = ctx.TabArticoliFornitori.Where(xExpression);

                // The composite key needs matching member names, which is why idFornitore is
                // renamed to IdFornitore on the price side.
                var joined = ctx.TabPrezziAcquisto.Join(tabArticoliFornitori,
                    x => new { x.CodiceArticoloFornitore, IdFornitore = x.idFornitore },
                    y => new { y.CodiceArticoloFornitore, y.IdFornitore }, (x, y) => new PrezziAcquistoDB
                    {
                        tabArticoliFornitori = y,
                        tabPrezziAcquisto = x
                    }).ToList();

                var listDTOPrezzoAcquistoRetail = new List<DTOPrezzoAcquistoRetail>();
                foreach (var item in joined)
                {
                    var dtoPrezzoAcquistoRetail = new DTOPrezzoAcquistoRetail();
                    // Each item triggers the supplier and product lookups inside FillDTOFromDB, so
                    // the number of service calls grows with the row count.
                    FillDTOFromDB(item, dtoPrezzoAcquistoRetail);

                    listDTOPrezzoAcquistoRetail.Add(dtoPrezzoAcquistoRetail);
                }

                return listDTOPrezzoAcquistoRetail;
            }
        }

        /// <summary>
        /// Maps one joined link-and-price pair. IdArticolo, supplier, code and IsPredefinito come
        /// from the link row. Amounts are copied as stored, unlike FillDTOfromDB, which replaces
        /// them with Importo's recomputed values.
        /// </summary>
        private void FillDTOFromDB(PrezziAcquistoDB origine, DTOPrezzoAcquistoRetail destinazione) {
            destinazione.IdArticolo = origine.tabArticoliFornitori.IdArticolo;
            destinazione.IdFornitore = origine.tabArticoliFornitori.IdFornitore;
            destinazione.CodiceArticoloFornitore = origine.tabArticoliFornitori.CodiceArticoloFornitore;
            destinazione.IsPredefinito = origine.tabArticoliFornitori.Predefinito;
            destinazione.IdVariante1 = origine.tabPrezziAcquisto.idVariante1;
            destinazione.IdVariante2 = origine.tabPrezziAcquisto.idVariante2;
            destinazione.IdVariante3 = origine.tabPrezziAcquisto.idVariante3;
            destinazione.Imponibile = origine.tabPrezziAcquisto.Imponibile;

            destinazione.Sconto1 = origine.tabPrezziAcquisto.Sconto1;
            destinazione.Sconto2 = origine.tabPrezziAcquisto.Sconto2;
            destinazione.Sconto3 = origine.tabPrezziAcquisto.Sconto3;
            destinazione.Sconto4 = origine.tabPrezziAcquisto.Sconto4;
            destinazione.PrezzoAcquisto = origine.tabPrezziAcquisto.PrezzoAcquisto;
            destinazione.DataCreaz = origine.tabPrezziAcquisto.DataCreaz;
            destinazione.OraCreaz = origine.tabPrezziAcquisto.OraCreaz;

            // Importo, with quantity 1 and no VAT code, is used only for the two discounted
            // figures below; nulls enter as 0.
            var importo = new Importo.Importo(OptionManagerIdentifier, 1, Convert.ToDecimal(origine.tabPrezziAcquisto.PrezzoAcquisto ?? 0), Convert.ToDecimal(origine.tabPrezziAcquisto.Imponibile ?? 0),
               Convert.ToDecimal(origine.tabPrezziAcquisto.Sconto1 ?? 0), Convert.ToDecimal(origine.tabPrezziAcquisto.Sconto2 ?? 0),
               Convert.ToDecimal(origine.tabPrezziAcquisto.Sconto3 ?? 0),
               Convert.ToDecimal(origine.tabPrezziAcquisto.Sconto4 ?? 0));

            destinazione.PrezzoAcquistoConSconto = Convert.ToDouble(importo.TotaleImportoIvatoScontoOrRicarico);
            destinazione.ImponibileConSconto = Convert.ToDouble(importo.TotaleImportoImponibileScontoOrRicarico);

            //  Filling Object Fields
            destinazione.Imponibile_1 = origine.tabPrezziAcquisto.Imponibile_1;
            // Five numbered groups of taxable, discount, price and date columns are copied
            // straight across, with no calculation.
            destinazione.Sconto1_1 = origine.tabPrezziAcquisto.Sconto1_1;
            destinazione.Sconto2_1 = origine.tabPrezziAcquisto.Sconto2_1;
            destinazione.Sconto3_1 = origine.tabPrezziAcquisto.Sconto3_1;
            destinazione.Sconto4_1 = origine.tabPrezziAcquisto.Sconto4_1;
            destinazione.PrezzoAcquisto_1 = origine.tabPrezziAcquisto.PrezzoAcquisto_1;
            destinazione.DataCreaz_1 = origine.tabPrezziAcquisto.DataCreaz_1;
            destinazione.OraCreaz_1 = origine.tabPrezziAcquisto.OraCreaz_1;

            //  Filling Object Fields
            destinazione.Imponibile_2 = origine.tabPrezziAcquisto.Imponibile_2;
            destinazione.Sconto1_2 = origine.tabPrezziAcquisto.Sconto1_2;
            destinazione.Sconto2_2 = origine.tabPrezziAcquisto.Sconto2_2;
            destinazione.Sconto3_2 = origine.tabPrezziAcquisto.Sconto3_2;
            destinazione.Sconto4_2 = origine.tabPrezziAcquisto.Sconto4_2;
            destinazione.PrezzoAcquisto_2 = origine.tabPrezziAcquisto.PrezzoAcquisto_2;
            destinazione.DataCreaz_2 = origine.tabPrezziAcquisto.DataCreaz_2;
            destinazione.OraCreaz_2 = origine.tabPrezziAcquisto.OraCreaz_2;

            //  Filling Object Fields
            destinazione.Imponibile_3 = origine.tabPrezziAcquisto.Imponibile_3;
            destinazione.Sconto1_3 = origine.tabPrezziAcquisto.Sconto1_3;
            destinazione.Sconto2_3 = origine.tabPrezziAcquisto.Sconto2_3;
            destinazione.Sconto3_3 = origine.tabPrezziAcquisto.Sconto3_3;
            destinazione.Sconto4_3 = origine.tabPrezziAcquisto.Sconto4_3;
            destinazione.PrezzoAcquisto_3 = origine.tabPrezziAcquisto.PrezzoAcquisto_3;
            destinazione.DataCreaz_3 = origine.tabPrezziAcquisto.DataCreaz_3;
            destinazione.OraCreaz_3 = origine.tabPrezziAcquisto.OraCreaz_3;

            //  Filling Object Fields
            destinazione.Imponibile_4 = origine.tabPrezziAcquisto.Imponibile_4;
            destinazione.Sconto1_4 = origine.tabPrezziAcquisto.Sconto1_4;
            destinazione.Sconto2_4 = origine.tabPrezziAcquisto.Sconto2_4;
            destinazione.Sconto3_4 = origine.tabPrezziAcquisto.Sconto3_4;
            destinazione.Sconto4_4 = origine.tabPrezziAcquisto.Sconto4_4;
            destinazione.PrezzoAcquisto_4 = origine.tabPrezziAcquisto.PrezzoAcquisto_4;
            destinazione.DataCreaz_4 = origine.tabPrezziAcquisto.DataCreaz_4;
            destinazione.OraCreaz_4 = origine.tabPrezziAcquisto.OraCreaz_4;

            //  Filling Object Fields
            destinazione.Imponibile_5 = origine.tabPrezziAcquisto.Imponibile_5;
            destinazione.Sconto1_5 = origine.tabPrezziAcquisto.Sconto1_5;
            destinazione.Sconto2_5 = origine.tabPrezziAcquisto.Sconto2_5;
            destinazione.Sconto3_5 = origine.tabPrezziAcquisto.Sconto3_5;
            destinazione.Sconto4_5 = origine.tabPrezziAcquisto.Sconto4_5;
            destinazione.PrezzoAcquisto_5 = origine.tabPrezziAcquisto.PrezzoAcquisto_5;
            destinazione.DataCreaz_5 = origine.tabPrezziAcquisto.DataCreaz_5;
            destinazione.OraCreaz_5 = origine.tabPrezziAcquisto.OraCreaz_5;

            // The VAT rate, catalogue reference, update date and currency are copied as stored,
            // with no defaulting.
            destinazione.AIva = origine.tabPrezziAcquisto.aIva;
            destinazione.RifCatalogoFornitore = origine.tabPrezziAcquisto.RifCatalogoFornitore;
            destinazione.DataAgg = origine.tabPrezziAcquisto.dataAgg;
            destinazione.Valuta = origine.tabPrezziAcquisto.valuta;
            // Same enrichment as FillDTOfromDB: one supplier fetch and one product build per row,
            // using the IdArticolo taken from the link.
            destinazione.DTOFornitore = _fornitoreService.GetById(destinazione.IdFornitore);
            destinazione.DTOProdotto =
                _prodottoService.ValorizzaDTOProdotto(destinazione.IdArticolo, destinazione.IdVariante1,
                    destinazione.IdVariante2, destinazione.IdVariante3);
        }
#endregion

    }

}
