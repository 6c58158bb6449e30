/*
 * Maps invoice detail rows between the DTO and the tabDettaglioFatture entity and creates new
 * rows, filling unset DTO values with defaults such as -1 ids, zero amounts, the default VAT rate
 * and code, and the current time and user. Insert assigns a new id, resolves the warehouse from
 * the invoice header and writes the row through FillDBfromDTO. When the header is tied to a
 * warehouse movement, Insert first adds a matching movement line and stores its id on the row, and
 * after saving it has FatturaService recalculate the header totals.
 * FILLEvasioneOrdineClienteFatturaDettaglio builds an unsaved priced row from a barcode during
 * order fulfilment, FillRigaDescrittiva builds an unsaved text-only row, and GetMaxRiga supplies
 * the next row number when a row arrives without one.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Importo;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public class FatturaDettaglioService : BaseService<DTOFatturaDettaglio, tabDettaglioFatture, FatturaDettaglioContext>, IFatturaDettaglioService, IService<DTOFatturaDettaglio>, IDocumentDetail
    {
        /// <summary>
        /// Helper services that each constructor builds from the same OptionManagerIdentifier:
        /// causal lookups, warehouse movement lines and the default VAT rate.
        /// </summary>
        private readonly CausaleService _causaleService;
        private readonly MovimentoMagazzinoDettaglioService _movimentoMagazzinoDettaglioService;
        private readonly AliquotaIvaService _aliquotaIvaService;

        public FatturaDettaglioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _causaleService = new CausaleService(optionManagerIdentifier);
            _movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Same as the other constructor, but hands an existing FatturaDettaglioContext to the base
        /// class; the helper services still get their own instances.
        /// </summary>
        public FatturaDettaglioService(OptionManagerIdentifier optionManagerIdentifier, FatturaDettaglioContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _causaleService = new CausaleService(optionManagerIdentifier);
            _movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }

        /// <summary>
        /// Writes every DTO field onto the entity, turning nulls into defaults: -1 for missing ids,
        /// 0 for amounts, discounts, weight and volume, empty strings for text, DateTime.Now for
        /// dates and the current user for user fields. The source DTO is also changed when its
        /// warehouse id has to be resolved.
        /// </summary>
        public override void FillDBfromDTO(DTOFatturaDettaglio source, tabDettaglioFatture destination)
        {
            // A null or negative warehouse id is replaced with IdMagazzinoPartenza from the first
            // warehouse header the query matches, or -1 when none matches; the new value is
            // written back into source.
            if ((source.IdMagazzino ?? -1) < 0)
            {
                using (var vContext = GetVelroVelModelContext(null))
                {
                    int idMagazzino = source.IdMagazzino ?? -1;
                    source.IdMagazzino = vContext.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == idMagazzino)?.IdMagazzinoPartenza ?? -1;
                }
            }

            destination.IdDettaglio = source.IdDettaglio;
            destination.IdTestata = source.IdTestata;
            destination.IdDettaglioMagazzino = source.IdDettaglioMagazzino ?? -1;
            destination.DocumentoRiferimento = source.DocumentoRiferimento;
            destination.DataDocumentoRiferimento = source.DataDocumentoRiferimento;
            destination.IdArticolo = source.IdArticolo;
            destination.idMagazzino = source.IdMagazzino;
            destination.BarCode = source.BarCode;
            destination.Descrizione = source.Descrizione;
            destination.UM = source.UM;
            destination.Quantita = source.Quantita;
            destination.PrezzoVendita = source.PrezzoVendita ?? 0;
            destination.PrezzoVenditaNettoIva = source.PrezzoVenditaNettoIva ?? 0;
            // A missing VAT rate is taken from the default rate returned by AliquotaIvaService,
            // converted from its stored type to double.
            destination.AliquotaIva = source.AliquotaIva ?? (double)_aliquotaIvaService.GetAliquotaIvaPredefinita().AliquotaIva;
            destination.Totale = source.Totale ?? 0;
            destination.Sconto1 = source.Sconto1 ?? 0;
            destination.Sconto2 = source.Sconto2 ?? 0;
            destination.Sconto3 = source.Sconto3 ?? 0;
            destination.Sconto4 = source.Sconto4 ?? 0;
            destination.ImportoSconto = source.ImportoSconto ?? 0;
            destination.TotaleNettoSconto = source.TotaleNettoSconto ?? 0;
            destination.Imponibile = source.Imponibile ?? 0;
            destination.Iva = source.PrezzoVenditaNettoIva ?? 0;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz;
            destination.Note = source.Note != null ? source.Note : String.Empty;
            // Keeps a positive row number; otherwise the row goes after the current last one.
            // Example: if the invoice already has rows 1, 2 and 5, GetMaxRiga returns 5 and the
            // row becomes 6; on an invoice with no rows it becomes 1. A missing IdTestata is
            // looked up as -1.
            destination.Riga = source.Riga != null && source.Riga > 0 ? source.Riga : GetMaxRiga(source.IdTestata ?? -1) + 1;
            destination.idConto = source.IdConto ?? -1;
            destination.DescrizioneConto = source.DescrizioneConto != null ? source.DescrizioneConto : String.Empty;
            destination.CodiceIva = source.CodiceIva != null ? source.CodiceIva : OptionManagerService.CodiceIvaPredefinito.OptionValue;
            destination.UM2 = source.UM2;
            destination.Quantita2 = source.Quantita;
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso != null ? source.UtenteUltimoAccesso : getNomeUtenteCorrente();
            destination.Annotazioni = source.Annotazioni != null ? source.Annotazioni : String.Empty;
            destination.ProvvigioneImporto = source.ProvvigioneImporto ?? 0;

            destination.isVuoto = source.IsVuoto ?? false;
            destination.IdRifDettaglioVuoto = source.IdRifDettaglioVuoto ?? -1;
            destination.idMultiRow = source.IdMultiRow;
            destination.CostoImponibile = source.CostoImponibile ?? 0;
            destination.CostoImporto = source.CostoImporto ?? 0;
            destination.CostoCodiceIva = source.CostoCodiceIva != null ? source.CostoCodiceIva : OptionManagerService.CodiceIvaPredefinito.OptionValue;
            destination.CostoSconto1 = source.CostoSconto1 ?? 0;
            destination.CostoSconto2 = source.CostoSconto2 ?? 0;
            destination.CostoSconto3 = source.CostoSconto3 ?? 0;
            destination.CostoSconto4 = source.CostoSconto4 ?? 0;
            destination.CostoTotaleImponibile = source.CostoTotaleImponibile ?? 0;
            destination.CostoTotaleIva = source.CostoTotaleIva ?? 0;
            destination.CostoTotaleImporto = source.CostoTotaleImporto ?? 0;
            destination.MarginalitaEuro = source.MarginalitaEuro ?? 0;
            destination.MarginalitaPercen = source.MarginalitaPercen ?? 0;
            destination.DataCompetenzaDa = source.DataCompetenzaDa;
            destination.DataCompetenzaA = source.DataCompetenzaA;
            destination.Volume = source.Volume ?? 0;
            destination.Peso = source.Peso ?? 0;
            destination.idPietanza = source.IdPietanza;
            // With no ordering user on the DTO, the user of the current OptionManagerIdentifier is
            // recorded.
            destination.idUtente_Comanda = source.IdUtente_Comanda ?? OptionManagerIdentifier.IdUtente;
            destination.isSconto = source.IsSconto ?? 0;

            // From here the values are copied as they are, with no defaults, so nulls reach the
            // entity unchanged.
            destination.isOmaggio = source.IsOmaggio;
            destination.importoOmaggio = source.ImportoOmaggio;
            destination.TotaleScontoRigaEasypos = source.TotaleScontoRigaEasypos;
            destination.IdDettaglioMagazzinoContoVendita = source.IdDettaglioMagazzinoContoVendita;
            destination.idDettaglio_RifMPF = source.IdDettaglio_RifMPF;
            destination.TipoRiga = source.TipoRiga;
        }

        /// <summary>
        /// Reverse mapping, entity to DTO, with no defaults applied. Sentinel values written on
        /// save, such as -1 ids and 0 amounts, come back as stored rather than as null. This method
        /// returns true on every call.
        /// </summary>
        public override bool FillDTOfromDB(tabDettaglioFatture source, DTOFatturaDettaglio destination)
        {
            destination.IdDettaglio = source.IdDettaglio;
            destination.IdTestata = source.IdTestata;
            destination.IdDettaglioMagazzino = source.IdDettaglioMagazzino;
            destination.DocumentoRiferimento = source.DocumentoRiferimento;
            destination.DataDocumentoRiferimento = source.DataDocumentoRiferimento;
            destination.IdArticolo = source.IdArticolo;
            destination.IdMagazzino = source.idMagazzino;
            destination.BarCode = source.BarCode;
            destination.Descrizione = source.Descrizione;
            destination.UM = source.UM;
            destination.Quantita = source.Quantita;
            destination.PrezzoVendita = source.PrezzoVendita;
            destination.PrezzoVenditaNettoIva = source.PrezzoVenditaNettoIva;
            destination.AliquotaIva = source.AliquotaIva;
            destination.Totale = source.Totale;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.ImportoSconto = source.ImportoSconto;
            destination.TotaleNettoSconto = source.TotaleNettoSconto;
            destination.Imponibile = source.Imponibile;
            destination.Iva = source.PrezzoVenditaNettoIva;
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.Note = source.Note;
            destination.Riga = source.Riga;
            destination.IdConto = source.idConto;
            destination.DescrizioneConto = source.DescrizioneConto;
            destination.CodiceIva = source.CodiceIva;
            destination.UM2 = source.UM2;
            destination.Quantita2 = source.Quantita;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.Annotazioni = source.Annotazioni;
            destination.ProvvigioneImporto = source.ProvvigioneImporto;

            destination.IsVuoto = source.isVuoto;
            destination.IdRifDettaglioVuoto = source.IdRifDettaglioVuoto;
            destination.IdMultiRow = source.idMultiRow;
            destination.CostoImponibile = source.CostoImponibile;
            destination.CostoImporto = source.CostoImporto;
            destination.CostoCodiceIva = source.CostoCodiceIva;
            destination.CostoSconto1 = source.CostoSconto1;
            destination.CostoSconto2 = source.CostoSconto2;
            destination.CostoSconto3 = source.CostoSconto3;
            destination.CostoSconto4 = source.CostoSconto4;
            destination.CostoTotaleImponibile = source.CostoTotaleImponibile;
            destination.CostoTotaleIva = source.CostoTotaleIva;
            destination.CostoTotaleImporto = source.CostoTotaleImporto;
            destination.MarginalitaEuro = source.MarginalitaEuro;
            destination.MarginalitaPercen = source.MarginalitaPercen;
            destination.DataCompetenzaDa = source.DataCompetenzaDa;
            destination.DataCompetenzaA = source.DataCompetenzaA;
            destination.Volume = source.Volume;
            destination.Peso = source.Peso;
            destination.IdPietanza = source.idPietanza;
            destination.IdUtente_Comanda = source.idUtente_Comanda;
            destination.IsSconto = source.isSconto;

            destination.IsOmaggio = source.isOmaggio;
            destination.ImportoOmaggio = source.importoOmaggio;
            destination.TotaleScontoRigaEasypos = source.TotaleScontoRigaEasypos;
            destination.IdDettaglioMagazzinoContoVendita = source.IdDettaglioMagazzinoContoVendita;
            destination.IdDettaglio_RifMPF = source.idDettaglio_RifMPF;
            destination.TipoRiga = source.TipoRiga;
            
            return true;
        }

        /// <summary>
        /// Declared with new, so it hides the base Insert: a call made through a BaseService-typed
        /// reference runs the base version, not this one. Returns the id assigned to the new row.
        /// </summary>
        public new int? Insert(DTOFatturaDettaglio dtoEntity)
        {
            int? lastInsertId = null;

            // Checks the DTO's data annotations before anything is read or written.
            AnnotationValidation(dtoEntity);

            using (var vContext = GetVelroVelModelContext(null))
            {
                // The id comes from GetNewId on the IdDettaglio column and is set on the DTO, so
                // FillDBfromDTO and the warehouse movement insert below both see it.
                lastInsertId = vContext.GetNewId("dbo", "tabDettaglioFatture", "IdDettaglio");

                dtoEntity.IdDettaglio = (int)lastInsertId;
                // Any incoming warehouse movement link is cleared, so FillDBfromDTO stores -1; a
                // real link is set only if a movement line is created below.
                dtoEntity.IdDettaglioMagazzino = null;

                int idtestatata = dtoEntity.IdTestata ?? -1;
                // Without a usable warehouse id, the departure warehouse of the invoice header is
                // used. If the header is not found the value stays null, and FillDBfromDTO then
                // runs its own fallback and stores -1 when that also fails.
                if((dtoEntity.IdMagazzino ?? -1) < 0) dtoEntity.IdMagazzino = vContext.tabTestateFatture.FirstOrDefault(x => x.IdTestata == idtestatata)?.idMagazzinoPartenza;

                //Modello New Entity
                var lNewEntity = new tabDettaglioFatture();
                // Mapping happens after the id and warehouse are settled, so the entity gets the
                // final values, plus the row number from GetMaxRiga when none was given.
                FillDBfromDTO(dtoEntity, lNewEntity);

                // Reads the invoice header again to get the warehouse movement it is linked to, if
                // any.
                var lIdMovimentoTestata = vContext.tabTestateFatture.FirstOrDefault(x => x.IdTestata == dtoEntity.IdTestata)?.IdTestataMovimentoMagazzino;


                // A movement line is added only when the header has a positive movement id; a null
                // or non-positive id leaves the row unlinked, with IdDettaglioMagazzino at -1.
                if (lIdMovimentoTestata != null)
                {
                    if (lIdMovimentoTestata> 0)
                    {
                        // InsertPerFattura receives the DTO with its new IdDettaglio and resolved
                        // warehouse. When it returns an id, that id is stored on the entity rather
                        // than on the DTO, so the DTO keeps IdDettaglioMagazzino null.
                        var lInsertPerFattura = _movimentoMagazzinoDettaglioService.InsertPerFattura((int)lIdMovimentoTestata, dtoEntity);
                        if (lInsertPerFattura != null)
                        {
                            lNewEntity.IdDettaglioMagazzino = lInsertPerFattura;
                        }
                    }
                }

                // The row is added and saved inside the same context that supplied its id and read
                // the header.
                vContext.tabDettaglioFatture.Add(lNewEntity);
                vContext.SaveChanges();
            }

            //Aggiorno i totali della testata
            var lFatturaService = new FatturaService(OptionManagerIdentifier);
            // Header totals are recalculated only after the context has saved the row and been
            // disposed, so the recalculation runs against the committed row. A missing IdTestata
            // is passed as -1.
            lFatturaService.AggiornaTotaliTestata(dtoEntity.IdTestata ?? -1);

            return lastInsertId;
        }



        /// <summary>
        /// Returns the highest Riga among the rows of the given invoice, or 0 when the invoice has
        /// no rows or every Riga is null, because Max over the nullable column yields null in that
        /// case.
        /// </summary>
        public int GetMaxRiga(int idTestata)
        {
            var lMaxIdTestata = 0;

            using (var vContext = GetVelroVelModelContext())
            {
                var lMaxId = vContext.tabDettaglioFatture
                                .Where(x => x.IdTestata == idTestata)
                                .Max(x => x.Riga);

                lMaxIdTestata = lMaxId ?? 0;
            }

            return lMaxIdTestata;
        }

        
        /// <summary>
        /// Builds, but does not save, an invoice row for a fulfilled customer order line. The row
        /// is identified by barcode, given converted quantities and units, priced at sale and
        /// purchase level, and linked to a warehouse movement line when the causal has a secondary
        /// causal.
        /// </summary>
        public DTOFatturaDettaglio FILLEvasioneOrdineClienteFatturaDettaglio(DTOEvasioneOrdineClienteFatturaDettaglio dtoEvasioneOrdineClienteFatturaDettaglio )
        {
            AnnotationValidation(dtoEvasioneOrdineClienteFatturaDettaglio);

            // Only the first article returned for the barcode is used; an empty result raises
            // FwkException with code -32.
            var lDtoArticoloList = new ArticoloService(OptionManagerIdentifier).GetByBarcode(dtoEvasioneOrdineClienteFatturaDettaglio.Barcode);
            var lDtoArticolo = lDtoArticoloList.FirstOrDefault();
            if (lDtoArticolo == null)
            {
                throw new FwkException(String.Format("Il barcode {0} non esiste", dtoEvasioneOrdineClienteFatturaDettaglio.Barcode), -32);
            }
            // The light barcode record supplies the three variant ids used for pricing; if it is
            // missing, the same -32 error is raised.
            var lDtoBarCodeLight = new BarcodeService(OptionManagerIdentifier).GetByBarcodeLight(dtoEvasioneOrdineClienteFatturaDettaglio.Barcode);

            if (lDtoBarCodeLight == null)
            {
                throw new FwkException(String.Format("Il barcode {0} non esiste", dtoEvasioneOrdineClienteFatturaDettaglio.Barcode), -32);
            }


            // UnitaMisura converts the requested quantity and unit for an invoice document into
            // the primary and secondary quantity and unit assigned below.
            var lUnitaMisura = new UnitaMisura(OptionManagerIdentifier, EnumeratoriDTO.TipoDocumento.Fattura, lDtoArticolo.Id, dtoEvasioneOrdineClienteFatturaDettaglio.Quantita, dtoEvasioneOrdineClienteFatturaDettaglio.Um);

            //Prezzo vendita
            var lImportoPrezzoVenditaWork = new PrezzoVenditaRetailService(OptionManagerIdentifier).CalcolaPrezzoVendita(new DTOCalcolaPrezzoVendita

            {
                IdArticolo = lDtoArticolo.Id,
                IdVariante1 = lDtoBarCodeLight.IdVariante1,
                IdVariante2 = lDtoBarCodeLight.IdVariante2,
                IdVariante3 = lDtoBarCodeLight.IdVariante3,

                Quantity = dtoEvasioneOrdineClienteFatturaDettaglio.Quantita,

                IdCliente = dtoEvasioneOrdineClienteFatturaDettaglio.IdCliente
            });


            //Prezzo acquisto
            var lImportoPrezzoAcquistoWork = new PrezzoAcquistoRetailService(OptionManagerIdentifier).CalcolaPrezzoAcquisto(new DTOCalcolaPrezzoAcquisto
            {
                IdArticolo = lDtoArticolo.Id,
                IdVariante1 = lDtoBarCodeLight.IdVariante1,
                IdVariante2 = lDtoBarCodeLight.IdVariante2,
                IdVariante3 = lDtoBarCodeLight.IdVariante3,

                Quantity = dtoEvasioneOrdineClienteFatturaDettaglio.Quantita

            });

            // When no sale or purchase price can be calculated, an Importo built with zero prices,
            // no discount or surcharge and the order quantity stands in. The row is then still
            // produced, with zero amounts rather than an error.
            if (lImportoPrezzoVenditaWork == null)
            {
                lImportoPrezzoVenditaWork = new Service.Importo.Importo(OptionManagerIdentifier, dtoEvasioneOrdineClienteFatturaDettaglio.Quantita, 0, 0, Decimal.Zero, Decimal.Zero, Decimal.Zero, Decimal.Zero, null, true, ScontoRicarico.Nessuno, null);
            }

            if (lImportoPrezzoAcquistoWork == null)
            {
                lImportoPrezzoAcquistoWork = new Service.Importo.Importo(OptionManagerIdentifier, dtoEvasioneOrdineClienteFatturaDettaglio.Quantita, 0, 0, Decimal.Zero, Decimal.Zero, Decimal.Zero, Decimal.Zero, null, true, ScontoRicarico.Nessuno, null);

            }

            // Invoice header and row number come from the caller; this method does not call
            // GetMaxRiga.
            DTOFatturaDettaglio lOutput = new DTOFatturaDettaglio
            {
                IdTestata = dtoEvasioneOrdineClienteFatturaDettaglio.IdTestataFattura,
                Riga = dtoEvasioneOrdineClienteFatturaDettaglio.Riga
            };




            lOutput.IdArticolo = lDtoArticolo?.Id;
            lOutput.BarCode = dtoEvasioneOrdineClienteFatturaDettaglio.Barcode;
            lOutput.Descrizione = lDtoArticolo?.Descrizione;
            lOutput.Quantita = (double?)lUnitaMisura.Qta1Out;
            lOutput.UM = lUnitaMisura.Um1Out;
            lOutput.Quantita2 = (double?)lUnitaMisura.Qta2Out;
            lOutput.UM2 = lUnitaMisura.Um2Out;
            // Sale fields come from the sale Importo: gross and taxable unit prices, where a null
            // price becomes 0, then the VAT rate, gross total, the four discounts, discount
            // amount, total after discount or surcharge, its VAT and the taxable base.
            lOutput.PrezzoVendita = (double?) (lImportoPrezzoVenditaWork.PrezzoLordoUnitario  ?? Decimal.Zero);
            lOutput.PrezzoVenditaNettoIva =(double?) (lImportoPrezzoVenditaWork.PrezzoImponibileUnitario ?? Decimal.Zero);
            lOutput.AliquotaIva = (double?)lImportoPrezzoVenditaWork.AliquotaIva;
            lOutput.Totale = (double?)lImportoPrezzoVenditaWork.TotaleImportoIvato;
            lOutput.Sconto1 = (double?)lImportoPrezzoVenditaWork.Sconto1;
            lOutput.Sconto2 = (double)lImportoPrezzoVenditaWork.Sconto2;
            lOutput.Sconto3 = (double)lImportoPrezzoVenditaWork.Sconto3;
            lOutput.Sconto4 = (double)lImportoPrezzoVenditaWork.Sconto4;
            lOutput.ImportoSconto = (double)lImportoPrezzoVenditaWork.ScontoSuImportoIvatoScontoOrRicarico;
            lOutput.TotaleNettoSconto = (double)lImportoPrezzoVenditaWork.TotaleImportoIvatoScontoOrRicarico;
            lOutput.Iva = (double) lImportoPrezzoVenditaWork.IvaSuImportoIvatoScontoOrRicarico;
            lOutput.Imponibile = (double)lImportoPrezzoVenditaWork.BaseImponibile;
            lOutput.DataCreaz = DateTime.Now;
            lOutput.DataAgg = DateTime.Now;
            lOutput.UtenteUltimoAccesso = dtoEvasioneOrdineClienteFatturaDettaglio.UtenteUltimoAccesso;
            lOutput.IdMagazzino = dtoEvasioneOrdineClienteFatturaDettaglio.IdMagazzino;
            // Cost fields come from the purchase Importo, with its taxable and gross unit prices
            // defaulting to 0 when null.
            lOutput.CostoImponibile = (double?)(lImportoPrezzoAcquistoWork.PrezzoImponibileUnitario ?? Decimal.Zero);
            lOutput.CostoImporto = (double?)(lImportoPrezzoAcquistoWork.PrezzoLordoUnitario ?? Decimal.Zero);
            lOutput.CostoCodiceIva = lImportoPrezzoAcquistoWork.CodiceIva;
            lOutput.CostoSconto1 = (double?)lImportoPrezzoAcquistoWork.Sconto1;
            lOutput.CostoSconto2 = (double?)lImportoPrezzoAcquistoWork.Sconto2;
            lOutput.CostoSconto3 = (double?)lImportoPrezzoAcquistoWork.Sconto3;
            lOutput.CostoSconto4 = (double?)lImportoPrezzoAcquistoWork.Sconto4;
            // Sets explicit defaults for empty-container, weight, volume and account fields that
            // FillDBfromDTO would otherwise fill at save time.
            lOutput.IsVuoto = false;
            lOutput.IdRifDettaglioVuoto = -1;
            lOutput.Peso = 0;
            lOutput.Volume = 0;
            lOutput.IdConto = -1;
            lOutput.DescrizioneConto = String.Empty;

            //Inserimento Movimento Magazzino nel dettaglio fattura
            if (_causaleService.GetCausaleSecondaria((int)dtoEvasioneOrdineClienteFatturaDettaglio.IdCausale) != null)
            {
                var movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(OptionManagerIdentifier);
                var idDettaglioMagazzino = movimentoMagazzinoDettaglioService.InsertPerFattura((int)dtoEvasioneOrdineClienteFatturaDettaglio.IdTestataMovimentoMagazzino, lOutput);
                lOutput.IdDettaglioMagazzino = idDettaglioMagazzino;
            }

            return lOutput;

            
        }

        
        /// <summary>
        /// Builds an unsaved text-only row holding just the invoice header, the description and the
        /// row number. On Insert, FillDBfromDTO fills everything else with its defaults.
        /// </summary>
        public DTOFatturaDettaglio FillRigaDescrittiva(String descrizione, int idTestataFattura, int riga)
        {        
            DTOFatturaDettaglio lOutput = new DTOFatturaDettaglio
            {
                IdTestata = idTestataFattura,
                Descrizione = descrizione,
                Riga = riga
            };

            return lOutput;
        }








        public System.Collections.Generic.List<DTOFatturaDettaglio> GetAll() { throw new NotImplementedException(); }

        public DTOFatturaDettaglio GetById(int id) { throw new NotImplementedException(); }

        public void Remove(int id) { throw new NotImplementedException(); }

        public void Update(DTOFatturaDettaglio dtoEntity) { throw new NotImplementedException(); }

        public void RemoveByIdTestata(int idTestata) { throw new NotImplementedException(); }
    }
}
