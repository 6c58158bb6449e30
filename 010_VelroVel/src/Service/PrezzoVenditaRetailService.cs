/*
 * Reads and writes retail sale prices in tabPrezziVendita and computes the price to charge for a
 * sale. Each price row is identified by article, price list and three variant ids. Writes go
 * through FillDBfromDTO and reads go through GetByCondition and FillDTOfromDB. Both pass the
 * amounts through an Importo built for quantity 1, so stored and returned values are the ones
 * Importo yields, not the raw inputs. CalcolaPrezzoVendita first picks a pricing rule, either from
 * an explicit list id or from the rule service, and reads the price table only when the rule
 * carries no amount of its own. Database contexts are opened per call and disposed before
 * returning, so no entity stays tracked from one method to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.ORM;
using VelroVel.DTO;
using VelroVel.Service.Core;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using VelroVel.Service.Prodotto;

namespace VelroVel.Service
{
    /// <summary>
    /// Service for the composite-key price table. It implements the base service contract for
    /// DTOPrezzoVenditaRetail and a key-typed contract whose key is TabPrezziVenditaKey (article,
    /// list and three variants).
    /// </summary>
    public class PrezzoVenditaRetailService : BaseService<DTOPrezzoVenditaRetail, tabPrezziVendita, OrdineCliente.PrezzoVenditaContext>, IPrezzoVenditaRetailService, IKeyTypedService<TabPrezziVenditaKey, DTOPrezzoVenditaRetail>
    {
        /// <summary>
        /// Helper services used by reads and by price calculation: list lookup and valid-list
        /// filtering, product DTO filling, rule selection and VAT rate lookup. Both constructors
        /// create each one from the same option manager identifier.
        /// </summary>
        private readonly ListinoVenditaRetailService _listinoVenditaRetailService;
        private readonly ProdottoService _prodottoService;
        private readonly RegolaPrezzoVenditaService _regolaPrezzoVenditaService;
        private readonly AliquotaIvaService _aliquotaIvaService;

        /// <summary>
        /// Builds the helpers from the identifier alone.
        /// </summary>
        public PrezzoVenditaRetailService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _regolaPrezzoVenditaService = new RegolaPrezzoVenditaService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Same as the other constructor, but hands the given context to the base. The helpers
        /// still receive only the identifier, so they do not share that context.
        /// </summary>
        public PrezzoVenditaRetailService(OptionManagerIdentifier optionManagerIdentifier, OrdineCliente.PrezzoVenditaContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _regolaPrezzoVenditaService = new RegolaPrezzoVenditaService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Validates annotations, then adds a new entity to the context before filling it. The
        /// tracked entity therefore holds the DTO values when SaveChanges runs. The returned key is
        /// built from the DTO's own key fields.
        /// </summary>
        public TabPrezziVenditaKey Insert(DTOPrezzoVenditaRetail dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                var n = new tabPrezziVendita();
                context.tabPrezziVendita.Add(n);

                // FillDBfromDTO recomputes prices through Importo and stamps audit fields, so the
                // stored amounts may differ from those in dtoEntity.
                FillDBfromDTO(dtoEntity, n);

                context.SaveChanges();
            }
            return new TabPrezziVenditaKey() { IdArticolo = dtoEntity.IdArticolo, IdListino = dtoEntity.IdListino, IdVariante1 = dtoEntity.IdVariante1, IdVariante2 = dtoEntity.IdVariante2, IdVariante3 = dtoEntity.IdVariante3 };
        }

        /// <summary>
        /// Inserts only if missing. An existing row with the same five key values is returned
        /// untouched, and the import's amounts are not applied to it. Otherwise a DTO is built from
        /// the import and inserted. The object returned is that in-memory DTO, not a re-read, so
        /// fields that FillDTOfromDB derives (Listino, PrezzoConSconto, DTOProdotto) stay unset.
        /// </summary>
        public DTOPrezzoVenditaRetail InsertByKey(ImportPrezzoVendita importPrezzoVendita)
        {
            AnnotationValidation(importPrezzoVendita);

            // The lookup goes through GetByCondition. When Context.IsOmettiListiniScaduti is set,
            // rows on lists that GetIdListiniValidi does not return are not found here.
            var prezzoVendita = GetByCondition(x =>
                x.IdArticolo == importPrezzoVendita.IdArticolo &&
                x.IdListino == importPrezzoVendita.IdListino &&
                x.idVariante1 == importPrezzoVendita.IdVariante1 &&
                x.idVariante2 == importPrezzoVendita.IdVariante2 &&
                x.idVariante3 == importPrezzoVendita.IdVariante3).FirstOrDefault();

            if (prezzoVendita != null)
            {
                return prezzoVendita;
            }

            prezzoVendita = new DTOPrezzoVenditaRetail()
            {
                IdArticolo = importPrezzoVendita.IdArticolo,
                IdListino = importPrezzoVendita.IdListino,
                IdVariante1 = importPrezzoVendita.IdVariante1,
                IdVariante2 = importPrezzoVendita.IdVariante2,
                IdVariante3 = importPrezzoVendita.IdVariante3,
                Prezzo = importPrezzoVendita.PrezzoVenditaLordo,

                Sconto1 = importPrezzoVendita.Sconto1,
                Sconto2 = importPrezzoVendita.Sconto2,
                Sconto3 = importPrezzoVendita.Sconto3,
                Sconto4 = importPrezzoVendita.Sconto4,
                CodiceIva = importPrezzoVendita.CodiveIva,
                AliquotaIva = importPrezzoVendita.AliquotaIva
            };
            // Insert validates again and writes through FillDBfromDTO; the key it returns is not
            // needed, since the DTO already holds it.
            Insert(prezzoVendita);

            return prezzoVendita;
        }

        /// <summary>
        /// Upserts by the five key values. The fetched DTO is updated rather than a new one because
        /// Update rewrites every column from the DTO. Reusing it keeps the columns the import does
        /// not carry: the Storico fields, PrezzoImposto, the blocked flag and DataCreaz. The result
        /// is then re-read.
        /// </summary>
        public DTOPrezzoVenditaRetail InsertOrUpdateByKey(ImportPrezzoVendita importPrezzoVendita)
        {
            AnnotationValidation(importPrezzoVendita);
            var prezzoVendita = GetByCondition(x =>
                x.IdArticolo == importPrezzoVendita.IdArticolo &&
                x.IdListino == importPrezzoVendita.IdListino &&
                x.idVariante1 == importPrezzoVendita.IdVariante1 &&
                x.idVariante2 == importPrezzoVendita.IdVariante2 &&
                x.idVariante3 == importPrezzoVendita.IdVariante3).FirstOrDefault();

            if (prezzoVendita != null)
            {
                // The key fields are set to the same values they were matched on, so the row's
                // identity does not change.
                prezzoVendita.IdArticolo = importPrezzoVendita.IdArticolo;
                prezzoVendita.IdListino = importPrezzoVendita.IdListino;
                prezzoVendita.IdVariante1 = importPrezzoVendita.IdVariante1;
                prezzoVendita.IdVariante2 = importPrezzoVendita.IdVariante2;
                prezzoVendita.IdVariante3 = importPrezzoVendita.IdVariante3;
                prezzoVendita.Prezzo = importPrezzoVendita.PrezzoVenditaLordo;
                prezzoVendita.Imponibile = importPrezzoVendita.PrezzoVenditaImponibile;

                prezzoVendita.Sconto1 = importPrezzoVendita.Sconto1;
                prezzoVendita.Sconto2 = importPrezzoVendita.Sconto2;
                prezzoVendita.Sconto3 = importPrezzoVendita.Sconto3;
                prezzoVendita.Sconto4 = importPrezzoVendita.Sconto4;
                prezzoVendita.CodiceIva = importPrezzoVendita.CodiveIva;
                prezzoVendita.AliquotaIva = importPrezzoVendita.AliquotaIva;
                // Update writes the whole DTO back, now with the import's prices, discounts and
                // VAT data.
                Update(prezzoVendita);
            }
            else
            {
                prezzoVendita = new DTOPrezzoVenditaRetail()
                {
                    IdArticolo = importPrezzoVendita.IdArticolo,
                    IdListino = importPrezzoVendita.IdListino,
                    IdVariante1 = importPrezzoVendita.IdVariante1,
                    IdVariante2 = importPrezzoVendita.IdVariante2,
                    IdVariante3 = importPrezzoVendita.IdVariante3,
                    Prezzo = importPrezzoVendita.PrezzoVenditaLordo,
                    Imponibile = importPrezzoVendita.PrezzoVenditaImponibile,

                    Sconto1 = importPrezzoVendita.Sconto1,
                    Sconto2 = importPrezzoVendita.Sconto2,
                    Sconto3 = importPrezzoVendita.Sconto3,
                    Sconto4 = importPrezzoVendita.Sconto4,
                    CodiceIva = importPrezzoVendita.CodiveIva,
                    AliquotaIva = importPrezzoVendita.AliquotaIva
                };
                Insert(prezzoVendita);
            }

            // Re-reading goes through GetByCondition and FillDTOfromDB. The caller therefore gets
            // the stored, normalized prices together with the discounted totals, the list and the
            // product data.
            return GetById(new TabPrezziVenditaKey()
            {
                IdArticolo = importPrezzoVendita.IdArticolo,
                IdListino = importPrezzoVendita.IdListino,
                IdVariante1 = importPrezzoVendita.IdVariante1,
                IdVariante2 = importPrezzoVendita.IdVariante2,
                IdVariante3 = importPrezzoVendita.IdVariante3
            });
        }

        /// <summary>
        /// Builds a detached entity from the DTO and lets AddOrUpdate insert or update it by its
        /// key, then saves. Every mapped column is written from dtoEntity, so fields left unset in
        /// the DTO overwrite the stored values. Pass a fully loaded DTO, as InsertOrUpdateByKey
        /// does.
        /// </summary>
        public void Update(DTOPrezzoVenditaRetail dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                var n = new tabPrezziVendita();
                FillDBfromDTO(dtoEntity, n);
                context.tabPrezziVendita.AddOrUpdate(n);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the first row matching all five key values, or null when none matches. It is
        /// subject to the expired-list filter in GetByCondition.
        /// </summary>
        public DTOPrezzoVenditaRetail GetById(TabPrezziVenditaKey id)
        {
            return GetByCondition(
                x => x.IdArticolo == id.IdArticolo &&
                x.IdListino == id.IdListino &&
                x.idVariante1 == id.IdVariante1 &&
                x.idVariante2 == id.IdVariante2 &&
                x.idVariante3 == id.IdVariante3).FirstOrDefault();
        }

        /// <summary>
        /// Deletes every row matching the key with a single SaveChanges. When nothing matches,
        /// nothing is removed and no error is raised. The rows are queried directly on the context,
        /// so the expired-list filter of GetByCondition does not apply here.
        /// </summary>
        public void Remove(TabPrezziVenditaKey id)
        {
            using (var context = GetVelroVelModelContext())
            {
                context.tabPrezziVendita.RemoveRange(context.tabPrezziVendita.Where(x => x.IdArticolo == id.IdArticolo &&
                    x.IdListino == id.IdListino &&
                    x.idVariante1 == id.IdVariante1 &&
                    x.idVariante2 == id.IdVariante2 &&
                    x.idVariante3 == id.IdVariante3));
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Delegates to GetByCondition without a predicate.
        /// </summary>
        public List<DTOPrezzoVenditaRetail> GetAll()
        {
            return GetByCondition(null);
        }

        /// <summary>
        /// Returns the price for an article variant and quantity as an Importo, or null when the
        /// table path finds no price row. The source is chosen in this order: the rule's
        /// Imponibile, then the rule's Importo, then the price table for the rule's list with the
        /// rule's own discounts applied on top.
        /// </summary>
        public VelroVel.Service.Importo.Importo CalcolaPrezzoVendita(DTOCalcolaPrezzoVendita dtoCalcolaPrezzoVendita)
        {
            AnnotationValidation(dtoCalcolaPrezzoVendita);

            #region Trova la regola applicabile

            DTOOutputGetRegolaPrezzo regola = null;
            
            // When the caller names a list, the rule service is skipped. A rule holding just that
            // list id is used instead, and the branches below then look only at the Imponibile and
            // Importo that this new object carries.
            if (dtoCalcolaPrezzoVendita.IdListino != null)
            {
                regola = new DTOOutputGetRegolaPrezzo() { IdListino = (int) dtoCalcolaPrezzoVendita.IdListino };
            }
            else 
            {
                // Otherwise the rule service chooses the rule from the customer, document date,
                // article, quantity and fidelity flag.
                regola = _regolaPrezzoVenditaService.GetRegolaPrezzo(new DTOInputGetRegolaPrezzoVendita()
                {
                    IdCliente = dtoCalcolaPrezzoVendita.IdCliente,
                    DataDocumento = dtoCalcolaPrezzoVendita.DataDocumento,
                    IdArticolo = dtoCalcolaPrezzoVendita.IdArticolo,
                    Quantity =  dtoCalcolaPrezzoVendita.Quantity,
                    IsApplyFidelity = dtoCalcolaPrezzoVendita.IsApplyFidelity,
                    IdListino = dtoCalcolaPrezzoVendita.IdListino
                });
            }
            
            #endregion

            #region Cerca il prezzo nella tabla prezzi per la regola identificata

            // A rule with a net amount takes precedence over one with a gross amount. The tenth
            // argument, which the table path fills from IsCalcolaPartendoDaPrezzoLordo, is false
            // here so the calculation starts from the net. It is true in the Importo branch, which
            // starts from the gross. The VAT code is the one found for the article and customer,
            // or null when GetAliquota returns nothing.
            if (regola.Imponibile != null)
            {
                return new Importo.Importo(OptionManagerIdentifier,
                    dtoCalcolaPrezzoVendita.Quantity,
                    Convert.ToDecimal(regola.Importo),
                    Convert.ToDecimal(regola.Imponibile),
                    Convert.ToDecimal(regola.Sconto1),
                    Convert.ToDecimal(regola.Sconto2),
                    Convert.ToDecimal(regola.Sconto3),
                    Convert.ToDecimal(regola.Sconto4),
                    _aliquotaIvaService.GetAliquota(dtoCalcolaPrezzoVendita.IdArticolo,
                        dtoCalcolaPrezzoVendita.IdCliente)?.Codice,
                    false, regola.ScontoRicarico, regola.IdListino);
            }

            // Reached only when the rule has no Imponibile.
            if (regola.Importo != null)
            {
                return new Importo.Importo(OptionManagerIdentifier,
                    dtoCalcolaPrezzoVendita.Quantity,
                    Convert.ToDecimal(regola.Importo),
                    Convert.ToDecimal(regola.Imponibile),
                    Convert.ToDecimal(regola.Sconto1),
                    Convert.ToDecimal(regola.Sconto2),
                    Convert.ToDecimal(regola.Sconto3),
                    Convert.ToDecimal(regola.Sconto4),
                    _aliquotaIvaService.GetAliquota(dtoCalcolaPrezzoVendita.IdArticolo,
                        dtoCalcolaPrezzoVendita.IdCliente)?.Codice,
                    true, regola.ScontoRicarico, regola.IdListino);
            }

            // Table path: the rule supplies only the list, and the price row is read for that list
            // and the exact variant triple.
            using (var context = GetVelroVelModelContext())
            {
                var prezzo = context.tabPrezziVendita.FirstOrDefault(x =>
                    x.IdListino == regola.IdListino &&
                    x.IdArticolo == dtoCalcolaPrezzoVendita.IdArticolo &&
                    x.idVariante1 == dtoCalcolaPrezzoVendita.IdVariante1 &&
                    x.idVariante2 == dtoCalcolaPrezzoVendita.IdVariante2 &&
                    x.idVariante3 == dtoCalcolaPrezzoVendita.IdVariante3);

                // No row for this list and variant means no price, and the caller gets null.
                if (prezzo == null)
                {
                    return null;
                }

                #endregion

                // Null columns in the row count as 0. The tenth argument here comes from the
                // caller's IsCalcolaPartendoDaPrezzoLordo.
                Importo.Importo importo = new Importo.Importo(OptionManagerIdentifier,
                    dtoCalcolaPrezzoVendita.Quantity,
                    Convert.ToDecimal(prezzo.PrezzoVendita ?? 0),
                    Convert.ToDecimal(prezzo.Imponibile ?? 0),
                    Convert.ToDecimal(prezzo.Sconto1 ?? 0),
                    Convert.ToDecimal(prezzo.Sconto2 ?? 0),
                    Convert.ToDecimal(prezzo.Sconto3 ?? 0),
                    Convert.ToDecimal(prezzo.Sconto4 ?? 0),
                    _aliquotaIvaService.GetAliquota(dtoCalcolaPrezzoVendita.IdArticolo,
                        dtoCalcolaPrezzoVendita.IdCliente)?.Codice,
                    dtoCalcolaPrezzoVendita.IsCalcolaPartendoDaPrezzoLordo, regola.ScontoRicarico, regola.IdListino);


                // Rule discounts are applied as a second step. A new Importo for quantity 1 starts
                // from the first Importo's TotaleImportoIvatoScontoOrRicarico and BaseImponibile,
                // so the rule's discounts act on the result of the row's own discounts. Null rule
                // discounts compare as false, so a rule without discounts keeps the first Importo.
                if ((regola.Sconto1 > 0) || (regola.Sconto2 > 0) || (regola.Sconto3 > 0) || (regola.Sconto4 > 0))
                {
                    importo = new Importo.Importo(OptionManagerIdentifier,
                        Convert.ToDecimal(1),
                        importo.TotaleImportoIvatoScontoOrRicarico,
                        importo.BaseImponibile,
                        Convert.ToDecimal(regola.Sconto1),
                        Convert.ToDecimal(regola.Sconto2),
                        Convert.ToDecimal(regola.Sconto3),
                        Convert.ToDecimal(regola.Sconto4),
                        _aliquotaIvaService.GetAliquota(dtoCalcolaPrezzoVendita.IdArticolo,
                            dtoCalcolaPrezzoVendita.IdCliente)?.Codice,
                        dtoCalcolaPrezzoVendita.IsCalcolaPartendoDaPrezzoLordo, regola.ScontoRicarico, regola.IdListino);
                }

                // Sets the requested quantity back on the result, which matters after the
                // quantity-1 recalculation above. Quantities of 1 or less leave Quantita as it was
                // built.
                if (dtoCalcolaPrezzoVendita.Quantity > 1)
                {
                    importo.Quantita = dtoCalcolaPrezzoVendita.Quantity;
                }

                return importo;
            }

        }
        /// <summary>
        /// Returns one DTO per barcode matching xExpressions. Prices come from the given list or
        /// from a fallback list. A barcode without a price row yields a DTO with ids only.
        /// </summary>
        public List<DTOPrezzoVenditaRetail> GetPrezziVenditaBytabBarcodeAndidListino(Expression<Func<tabBarcode, bool>> xExpressions, int idListino)
        {
            using (var context = GetVelroVelModelContext())
            {
                var queryBarcode = context.tabBarcode.Where(xExpressions);

                // When idListino names no list, the list flagged predefinito is used, or else the
                // first list found. If there are no lists at all, the unknown id is kept and no
                // price will match.
                if (!context.TabTipoListini.Any(x => x.IdListino == idListino))
                {
                    var listino = context.TabTipoListini.FirstOrDefault(x => x.predefinito) ?? context.TabTipoListini.FirstOrDefault();
                    if (listino != null)
                    {
                        idListino = listino.IdListino;
                    }
                }

                // GroupJoin acts as a left join on article, variants and list. Variant ids of 0 or
                // below become -1 on both sides. For example, a barcode with idVariante1 = 0
                // matches a price row stored with -1, while 5 matches only 5. When several price
                // rows match, FirstOrDefault keeps one. ToList runs the query so that the
                // block-bodied projection below runs in memory.
                var query = queryBarcode
                        .GroupJoin(context.tabPrezziVendita,
                            barcodes => new { barcodes.idArticolo, idVariante1 = barcodes.idVariante1 <= 0 ? -1 : barcodes.idVariante1, idVariante2 = barcodes.idVariante2 <= 0 ? -1 : barcodes.idVariante2, idVariante3 = barcodes.idVariante3 <= 0 ? -1 : barcodes.idVariante3, idListino },
                            prezzi => new { idArticolo = prezzi.IdArticolo, idVariante1 = prezzi.idVariante1 <= 0 ? -1 : prezzi.idVariante1, idVariante2 = prezzi.idVariante2 <= 0 ? -1 : prezzi.idVariante2, idVariante3 = prezzi.idVariante3 <= 0 ? -1 : prezzi.idVariante3, idListino = prezzi.IdListino },
                            (bar, prez) => new { bar.idArticolo, bar.idVariante1, bar.idVariante2, bar.idVariante3, prezzo = prez.FirstOrDefault() })
                        .ToList();

                // The returned DTOs keep the barcode's raw variant ids rather than the normalized
                // -1 values, and do not set IdListino.
                var prezzoVenditos = query.Select(x =>
                {
                    if (x.prezzo == null)
                    {
                        return new DTOPrezzoVenditaRetail()
                        {
                            IdArticolo = x.idArticolo,
                            IdVariante1 = x.idVariante1,
                            IdVariante2 = x.idVariante2,
                            IdVariante3 = x.idVariante3
                        };
                    }

                    var prezzoVendita = new DTOPrezzoVenditaRetail()
                    {
                        IdArticolo = x.idArticolo,
                        IdVariante1 = x.idVariante1,
                        IdVariante2 = x.idVariante2,
                        IdVariante3 = x.idVariante3
                    };

                    // Null price columns become 0 in the DTO.
                    prezzoVendita.Imponibile = x.prezzo.Imponibile ?? 0;
                    prezzoVendita.Prezzo = x.prezzo.PrezzoVendita ?? 0;
                    prezzoVendita.Sconto1 = x.prezzo.Sconto1 ?? 0;
                    prezzoVendita.Sconto2 = x.prezzo.Sconto2 ?? 0;
                    prezzoVendita.Sconto3 = x.prezzo.Sconto3 ?? 0;
                    prezzoVendita.Sconto4 = x.prezzo.Sconto4 ?? 0;
                    return prezzoVendita;
                }).ToList();

                return prezzoVenditos;

            }
        }

        /// <summary>
        /// Passes -1 as the list id. When no list has that id, the fallback above picks the default
        /// list.
        /// </summary>
        public List<DTOPrezzoVenditaRetail> GetPrezziVenditaPredefinitByTabBarcode(Expression<Func<tabBarcode, bool>> xExpressions)
        {
            return GetPrezziVenditaBytabBarcodeAndidListino(xExpressions, -1);
        }

        /// <summary>
        /// Loads the matching rows and maps each one through FillDTOfromDB. When
        /// Context.IsOmettiListiniScaduti is set, rows are also limited to the list ids that
        /// GetIdListiniValidi returns for the current time.
        /// </summary>
        public override List<DTOPrezzoVenditaRetail> GetByCondition(Expression<Func<tabPrezziVendita, bool>> xExpression, int? defaultTake = null)
        {
            using (var context = GetVelroVelModelContext())
            {
                List<tabPrezziVendita> tabPrezziVenditas = null;
                
                if (Context.IsOmettiListiniScaduti)
                {
                    // The valid ids are fetched first and used with Contains, which Entity
                    // Framework turns into an IN filter in the SQL query.
                    var listiniIds = _listinoVenditaRetailService.GetIdListiniValidi(DateTime.Now);
                    tabPrezziVenditas = context.tabPrezziVendita.Where(xExpression).Where(x => listiniIds.Contains(x.IdListino)).ToList();
                }
                else
                {
                    tabPrezziVenditas = context.tabPrezziVendita.Where(xExpression).ToList();
                }

                var listPrezziVendita = new List<DTOPrezzoVenditaRetail>();
                // Each row triggers further queries inside FillDTOfromDB (the list, the article's
                // VAT code and the product data), so a large result costs several queries per row.
                foreach (var tabPrezziVendita in tabPrezziVenditas)
                {
                    var dtoPrezziVendita = new DTOPrezzoVenditaRetail();
                    FillDTOfromDB(tabPrezziVendita, dtoPrezziVendita);
                    listPrezziVendita.Add(dtoPrezziVendita);
                }
                return listPrezziVendita;
            }
        }

        /// <summary>
        /// Copies the key and the historical fields straight across. Prices and discounts are
        /// stored as read back from an Importo built for quantity 1 with the DTO's VAT code.
        /// Creation and update times and the user are stamped on every write.
        /// </summary>
        public override void FillDBfromDTO(DTOPrezzoVenditaRetail source, tabPrezziVendita destination)
        {
            destination.IdListino = source.IdListino;
            destination.IdArticolo = source.IdArticolo;
            destination.idVariante1 = source.IdVariante1;
            destination.idVariante2 = source.IdVariante2;
            destination.idVariante3 = source.IdVariante3;
            destination.PrezzoImposto = source.PrezzoImposto;

            #region Fix per ritorno importo a 3 o 2 decimali
            // Amounts are converted to decimal for Importo and back to double for the columns.
            var importo = new Importo.Importo(OptionManagerIdentifier, Convert.ToDecimal(1),
                Convert.ToDecimal(source.Prezzo),
                Convert.ToDecimal(source.Imponibile),
                Convert.ToDecimal(source.Sconto1),
                Convert.ToDecimal(source.Sconto2),
                Convert.ToDecimal(source.Sconto3),
                Convert.ToDecimal(source.Sconto4),
                source.CodiceIva);
            #endregion

            // PrezzoVendita and Imponibile are stored from Importo's unit prices, not copied from
            // source.Prezzo and source.Imponibile.
            destination.PrezzoVendita = Convert.ToDouble(importo.PrezzoLordoUnitario);
            destination.Imponibile = Convert.ToDouble(importo.PrezzoImponibileUnitario);
            destination.Sconto1 = Convert.ToDouble(importo.Sconto1);
            destination.Sconto2 = Convert.ToDouble(importo.Sconto2);
            destination.Sconto3 = Convert.ToDouble(importo.Sconto3);
            destination.Sconto4 = Convert.ToDouble(importo.Sconto4);

            destination.idListinoStorico1 = source.IdListinoStorico1;
            destination.idArticoloStorico1 = source.IdArticoloStorico1;
            destination.ImponibileStorico1 = source.ImponibileStorico1;
            destination.PrezzoVenditaStorico1 = source.PrezzoVenditaStorico1;
            destination.Sconto1Storico1 = source.Sconto1Storico1;
            destination.Sconto2Storico1 = source.Sconto2Storico1;
            destination.Sconto3Storico1 = source.Sconto3Storico1;
            destination.Sconto4Storico1 = source.Sconto4Storico1;
            destination.PrezzoImpostoStorico1 = source.PrezzoImpostoStorico1;
            destination.DataStorico1 = source.DataStorico1;

            destination.idListinoStorico2 = source.IdListinoStorico2;
            destination.idArticoloStorico2 = source.IdArticoloStorico2;
            destination.ImponibileStorico2 = source.ImponibileStorico2;
            destination.PrezzoVenditaStorico2 = source.PrezzoVenditaStorico2;
            destination.Sconto1Storico2 = source.Sconto1Storico2;
            destination.Sconto2Storico2 = source.Sconto2Storico2;
            destination.Sconto3Storico2 = source.Sconto3Storico2;
            destination.Sconto4Storico2 = source.Sconto4Storico2;
            destination.PrezzoImpostoStorico2 = source.PrezzoImpostoStorico2;
            destination.DataStorico2 = source.DataStorico2;

            destination.idListinoStorico3 = source.IdListinoStorico3;
            destination.idArticoloStorico3 = source.IdArticoloStorico3;
            destination.ImponibileStorico3 = source.ImponibileStorico3;
            destination.PrezzoVenditaStorico3 = source.PrezzoVenditaStorico3;
            destination.Sconto1Storico3 = source.Sconto1Storico3;
            destination.Sconto2Storico3 = source.Sconto2Storico3;
            destination.Sconto3Storico3 = source.Sconto3Storico3;
            destination.Sconto4Storico3 = source.Sconto4Storico3;
            destination.PrezzoImpostoStorico3 = source.PrezzoImpostoStorico3;
            destination.DataStorico3 = source.DataStorico3;

            destination.idListinoStorico4 = source.IdListinoStorico4;
            destination.idArticoloStorico4 = source.IdArticoloStorico4;
            destination.ImponibileStorico4 = source.ImponibileStorico4;
            destination.PrezzoVenditaStorico4 = source.PrezzoVenditaStorico4;
            destination.Sconto1Storico4 = source.Sconto1Storico4;
            destination.Sconto2Storico4 = source.Sconto2Storico4;
            destination.Sconto3Storico4 = source.Sconto3Storico4;
            destination.Sconto4Storico4 = source.Sconto4Storico4;
            destination.PrezzoImpostoStorico4 = source.PrezzoImpostoStorico4;
            destination.DataStorico4 = source.DataStorico4;

            destination.PrezzoBloccato = source.IsPrezzoBloccato;
            // Creation and update dates fall back to now when the DTO has none. Both time-of-day
            // columns are set to now on every write, updates included.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.OraCreaz = DateTime.Now;
            destination.OraAgg = DateTime.Now;
            // Records the current user on each insert and update.
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
        }

        /// <summary>
        /// Maps a row to a DTO and enriches it with the list, the article's VAT code, the
        /// discounted unit totals and the product data. It returns true in every case.
        /// </summary>
        public override bool FillDTOfromDB(tabPrezziVendita source, DTOPrezzoVenditaRetail destination)
        {
            destination.IdListino = source.IdListino;

            // The list is looked up through the list service, one query per row.
            var listino = _listinoVenditaRetailService.GetByCondition(x => x.IdListino == source.IdListino).FirstOrDefault();
            destination.Listino = listino;

            #region Fix per ritorno codice iva a a 2-3

            string codiceIva = null;
            using (var context = GetVelroVelModelContext())
            {
                // The VAT code comes from the article, not from the price row. A missing article
                // passes null to Importo.
                codiceIva = context.tabArticoli.FirstOrDefault(x => x.idArticolo == source.IdArticolo)?.CodiceIva;
            }

            destination.IdArticolo = source.IdArticolo;
            destination.IdVariante1 = source.idVariante1;
            destination.IdVariante2 = source.idVariante2;
            destination.IdVariante3 = source.idVariante3;

            // Built for quantity 1, so PrezzoConSconto and ImponibileConSconto below are per-unit
            // totals after Importo applies the four discounts.
            var importo = new Importo.Importo(OptionManagerIdentifier, Convert.ToDecimal(1),
                Convert.ToDecimal(source.PrezzoVendita),
                Convert.ToDecimal(source.Imponibile),
                Convert.ToDecimal(source.Sconto1),
                Convert.ToDecimal(source.Sconto2),
                Convert.ToDecimal(source.Sconto3),
                Convert.ToDecimal(source.Sconto4),
                codiceIva);

            destination.Prezzo = Convert.ToDouble(importo.PrezzoLordoUnitario);
            destination.Imponibile = Convert.ToDouble(importo.PrezzoImponibileUnitario);
            // AliquotaIva and CodiceIva are taken from Importo, which received the article's code.
            destination.AliquotaIva = Convert.ToDouble(importo.AliquotaIva);
            destination.CodiceIva = importo.CodiceIva;
            destination.Sconto1 = Convert.ToDouble(importo.Sconto1);
            destination.Sconto2 = Convert.ToDouble(importo.Sconto2);
            destination.Sconto3 = Convert.ToDouble(importo.Sconto3);
            destination.Sconto4 = Convert.ToDouble(importo.Sconto4);
            destination.PrezzoConSconto = Convert.ToDouble(importo.TotaleImportoIvatoScontoOrRicarico);
            destination.ImponibileConSconto = Convert.ToDouble(importo.TotaleImportoImponibileScontoOrRicarico);
            #endregion

            #region Prezzi Storici
            destination.IdListinoStorico1 = source.idListinoStorico1;
            destination.IdArticoloStorico1 = source.idArticoloStorico1;
            destination.ImponibileStorico1 = source.ImponibileStorico1;
            destination.PrezzoVenditaStorico1 = source.PrezzoVenditaStorico1;
            destination.Sconto1Storico1 = source.Sconto1Storico1;
            destination.Sconto2Storico1 = source.Sconto2Storico1;
            destination.Sconto3Storico1 = source.Sconto3Storico1;
            destination.Sconto4Storico1 = source.Sconto4Storico1;
            destination.PrezzoImpostoStorico1 = source.PrezzoImpostoStorico1;
            destination.DataStorico1 = source.DataStorico1;

            destination.IdListinoStorico2 = source.idListinoStorico2;
            destination.IdArticoloStorico2 = source.idArticoloStorico2;
            destination.ImponibileStorico2 = source.ImponibileStorico2;
            destination.PrezzoVenditaStorico2 = source.PrezzoVenditaStorico2;
            destination.Sconto1Storico2 = source.Sconto1Storico2;
            destination.Sconto2Storico2 = source.Sconto2Storico2;
            destination.Sconto3Storico2 = source.Sconto3Storico2;
            destination.Sconto4Storico2 = source.Sconto4Storico2;
            destination.PrezzoImpostoStorico2 = source.PrezzoImpostoStorico2;
            destination.DataStorico2 = source.DataStorico2;

            destination.IdListinoStorico3 = source.idListinoStorico3;
            destination.IdArticoloStorico3 = source.idArticoloStorico3;
            destination.ImponibileStorico3 = source.ImponibileStorico3;
            destination.PrezzoVenditaStorico3 = source.PrezzoVenditaStorico3;
            destination.Sconto1Storico3 = source.Sconto1Storico3;
            destination.Sconto2Storico3 = source.Sconto2Storico3;
            destination.Sconto3Storico3 = source.Sconto3Storico3;
            destination.Sconto4Storico3 = source.Sconto4Storico3;
            destination.PrezzoImpostoStorico3 = source.PrezzoImpostoStorico3;
            destination.DataStorico3 = source.DataStorico3;

            destination.IdListinoStorico4 = source.idListinoStorico4;
            destination.IdArticoloStorico4 = source.idArticoloStorico4;
            destination.ImponibileStorico4 = source.ImponibileStorico4;
            destination.PrezzoVenditaStorico4 = source.PrezzoVenditaStorico4;
            destination.Sconto1Storico4 = source.Sconto1Storico4;
            destination.Sconto2Storico4 = source.Sconto2Storico4;
            destination.Sconto3Storico4 = source.Sconto3Storico4;
            destination.Sconto4Storico4 = source.Sconto4Storico4;
            destination.PrezzoImpostoStorico4 = source.PrezzoImpostoStorico4;
            destination.DataStorico4 = source.DataStorico4;
            #endregion

            // A null blocked flag reads as not blocked.
            destination.IsPrezzoBloccato = source.PrezzoBloccato ?? false;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            // Product details are filled from the article and variant ids copied above, so those
            // assignments must come first.
            destination.DTOProdotto = _prodottoService.ValorizzaDTOProdotto(destination.IdArticolo, destination.IdVariante1, destination.IdVariante2, destination.IdVariante3);

            return true;
        }

    }
}
