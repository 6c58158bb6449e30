/*
 * Turns one spreadsheet row, given as an array of cell strings, into an article and everything
 * that hangs off it. The row is padded to a fixed width, and blank family, subfamily and producer
 * cells are filled from company defaults. It then creates or finds, in order, up to three variant
 * groups and variants, the producer, supplier, VAT rate, family and subfamily, and inserts or
 * updates the article by its code. The article Id and the variant ids are then passed to the
 * barcode, category, location, supplier-code, price, extra-data and image steps, so those steps
 * must stay after the article insert. Progress and the cells used are reported through a log
 * event.
 */
namespace VelroVel.Service
{
    using VelroVel.DTO;
    using VelroVel.DTO.Anagrafiche;
    using VelroVel.Service.Excel;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Maps fixed column positions of a row onto calls to the catalogue services, one row per
    /// ExcelImportBL call.
    /// </summary>
    public class ArticoloExcelImport : BaseExcelImportService
    {
        /// <summary>
        /// One instance of each service is created in the constructor and reused for every row
        /// imported by this object.
        /// </summary>
        private readonly ProduttoreService _produttoreService;
        private readonly FornitoreService _fornitoreService;
        private readonly ArticoloFornitoreService _articoloFornitoreService;
        private readonly ArticoloService _articoloService;
        private readonly BarcodeService _barcodeService;
        private readonly DatoUlterioreService _datoUlterioreService;
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly CategoriaWebArticoloService _categoriaWebArticoloService;
        private readonly FamigliaService _famigliaService;
        private readonly SottofamigliaService _sottofamigliaService;
        private readonly UbicazioneArticoloService _ubicazioneArticoloService;
        private readonly PrezzoAcquistoRetailService _prezzoAcquistoRetailService;
        private readonly PrezzoVenditaRetailService _prezzoVenditaRetailService;
        private readonly ListinoVenditaRetailService _listinoVenditaRetailService;
        private readonly GruppoVarianteService _gruppoVarianteService;
        private readonly VarianteService _varianteService;
        private readonly ArticoloVarianteService _articoloVarianteService;

        private readonly ArticoloImmagineService _articoloImmagineService;

        /// <summary>
        /// Raised with the padded row before any cell is read, so a handler receives the same array
        /// instance the import reads its values from afterwards.
        /// </summary>
        public event EventHandler<string[]> ArticoloExcelBeforeImport;

        /// <summary>
        /// Receives progress headings and per-cell trace lines; with no subscriber the messages are
        /// dropped.
        /// </summary>
        public event EventHandler<string> ArticoloExcelLogImport;

        /// <summary>
        /// The base constructor runs first, and each service is then built from the inherited
        /// OptionManagerIdentifier, so all services share this import's option set.
        /// </summary>
        public ArticoloExcelImport(OptionManagerIdentifier optionManagerIdentifier, string excelFile, int? startRow = null, int? sheetNumber = null) : base(optionManagerIdentifier, excelFile, startRow, sheetNumber)
        {
            _produttoreService = new ProduttoreService(OptionManagerIdentifier);
            _fornitoreService = new FornitoreService(OptionManagerIdentifier);
            _articoloFornitoreService = new ArticoloFornitoreService(OptionManagerIdentifier);
            _articoloService = new ArticoloService(OptionManagerIdentifier);
            _barcodeService = new BarcodeService(OptionManagerIdentifier);
            _datoUlterioreService = new DatoUlterioreService(OptionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(OptionManagerIdentifier);
            _categoriaWebArticoloService = new CategoriaWebArticoloService(OptionManagerIdentifier);
            _famigliaService = new FamigliaService(OptionManagerIdentifier);
            _sottofamigliaService = new SottofamigliaService(OptionManagerIdentifier);
            _ubicazioneArticoloService = new UbicazioneArticoloService(OptionManagerIdentifier);
            _prezzoAcquistoRetailService = new PrezzoAcquistoRetailService(OptionManagerIdentifier);
            _prezzoVenditaRetailService = new PrezzoVenditaRetailService(OptionManagerIdentifier);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(OptionManagerIdentifier);
            _gruppoVarianteService = new GruppoVarianteService(OptionManagerIdentifier);
            _varianteService = new VarianteService(OptionManagerIdentifier);
            _articoloVarianteService = new ArticoloVarianteService(OptionManagerIdentifier);
            _articoloImmagineService = new ArticoloImmagineService(OptionManagerIdentifier);
        }

        /// <summary>
        /// Null-conditional invoke: raising the event with no handlers attached does nothing.
        /// </summary>
        protected virtual void OnBeforeArticoloExcelImport(string[] fields)
        {
            ArticoloExcelBeforeImport?.Invoke(this, fields);
        }

        protected virtual void OnArticoloExcelLogImport(string messaggio)
        {
            ArticoloExcelLogImport?.Invoke(this, messaggio);
        }

        /// <summary>
        /// Writes a trace line with the column index, the header text and the cell value. The
        /// header lookup is bounds-checked, so a column past the known headers logs an empty
        /// header. A null cell from the padded row prints as empty, because string.Format renders
        /// null arguments as empty text.
        /// </summary>
        private void LogPosizione(int posizione, string[] fields)
        {
            string intestazione = string.Empty;
            if (posizione < colonneIntestazione.Length)
                intestazione = colonneIntestazione[posizione];

            OnArticoloExcelLogImport(string.Format("---- Posizione {0} - '{1}' - '{2}' ", posizione, intestazione, fields[posizione]));

        }

        /// <summary>
        /// Logs the source column and then records an image path for the article and the given
        /// variant triple. Callers pass -1 for all three variant ids when the image belongs to the
        /// article itself.
        /// </summary>
        private void InsertImage(int posizione, string[] fields, string immagine, int idArticolo, int idVariante1, int idVariante2, int idVariante3)
        {
            LogPosizione(posizione, fields);

            _articoloImmagineService.InsertByPercorsoImmagine(new DTO.Anagrafiche.DTOArticoloImmagine()
            {
                IdArticolo = idArticolo,
                IdVariante1 = idVariante1,
                IdVariante2 = idVariante2,
                IdVariante3 = idVariante3,
                PercorsoImmagine = immagine
            });
        }

        /// <summary>
        /// Imports one row. Steps run in dependency order: lookups and defaults, then variants,
        /// then master data, then the article, then the records that need the article Id.
        /// </summary>
        protected override void ExcelImportBL(string[] fields)
        {
            // Rows shorter than 52 cells are padded with nulls, so every index up to 51 below is
            // valid. Longer rows are cut to 52. Example: a 30-cell row leaves fields[30] to
            // fields[51] null.
            const int n_colonne_massime = 52;
            Array.Resize(ref fields, n_colonne_massime);

            // Handlers run after padding and before the locals below are read, so any change they
            // make to the array is what gets imported.
            OnBeforeArticoloExcelImport(fields);

            string testoArticolo          = fields[00];
            string codiceArticolo         = fields[01];
            string codiceBarcode          = fields[02];
            string codiceFornitore        = fields[03];
            // Column 4 is skipped here, as are columns 22 and 23 further down. Only the indices
            // listed are read.
            string ragSocFornitore        = fields[05];
            string unMisura               = fields[06];
            string codiceIva              = fields[07];
            string famiglia               = fields[08];
            string sottoFamiglia          = fields[09];
            string webCatPrincipale       = fields[10];
            string webCatAltre            = fields[11];
            string ragSocProduttore       = fields[12];
            string codiceProduttore       = fields[13];
            string descrizione            = fields[14];
            string descrizioneHtml        = fields[15];
            string posDeposito            = fields[16];
            string prezzoAcquistoNetto    = fields[17];
            string prezzoVenditaNetto     = fields[18];
            string prezziAnalitici        = fields[19];
            string stagioneAnno           = fields[20];
            string stagionePeriodicita    = fields[21];
            string peso                   = fields[24];
            string nomeVariante1          = fields[25];
            string gruppoVariante1        = fields[26];
            string nomeVariante2          = fields[27];
            string gruppoVariante2        = fields[28];
            string nomeVariante3          = fields[29];
            string gruppoVariante3        = fields[30];
            string valoreDato1            = fields[31];
            string nomeDato1              = fields[32];
            string valoreDato2            = fields[33];
            string nomeDato2              = fields[34];
            string valoreDato3            = fields[35];
            string nomeDato3              = fields[36];
            string valoreDato4            = fields[37];
            string nomeDato4              = fields[38];
            string valoreDato5            = fields[39];
            string nomeDato5              = fields[40];
            string urlImmCopertina        = fields[41];
            string urlImm2                = fields[42];
            string urlImm3                = fields[43];
            string urlImm4                = fields[44];
            string urlImm5                = fields[45];
            string urlImm6                = fields[46];
            string urlImmVariante1        = fields[47];
            string urlImmVariante2        = fields[48];
            string urlImmVariante3        = fields[49];
            string urlImmVariante4        = fields[50];
            string urlImmVariante5        = fields[51];

            // A blank supplier article code falls back to the article's own code, so the
            // supplier-code and purchase-price steps always have a key when the article code is
            // set.
            if (string.IsNullOrEmpty(codiceFornitore))
                codiceFornitore = codiceArticolo;

            // A blank family cell is replaced by the name of the family whose Id equals the
            // company's default department option. If there is no match, it stays null.
            if (string.IsNullOrEmpty(famiglia))
            {
                using (var ctx = GetVelroVelModelContext())
                {
                    famiglia = ctx.TabFamiglie.FirstOrDefault(x => x.IdFamiglia == OptionManagerService.IdRepartoPredefinitoAzienda.OptionValue)?.NomeFamiglia;
                }
            }

            // The default subfamily must match both the default department and the default
            // sub-department option; no match leaves the value null.
            if (string.IsNullOrEmpty(sottoFamiglia))
            {
                using (var ctx = GetVelroVelModelContext())
                {
                    sottoFamiglia = ctx.TabSottoFamiglie.FirstOrDefault(x => x.IdFamiglia == OptionManagerService.IdRepartoPredefinitoAzienda.OptionValue && x.IdSottoFamiglia == OptionManagerService.IdSottoRepartoPredefinitoAzienda.OptionValue)?.NomeSottoFamiglia;
                }
            }

            // A blank producer cell takes the name of the producer whose Id equals the
            // default-producer option.
            if (string.IsNullOrEmpty(ragSocProduttore))
            {
                using (var ctx = GetVelroVelModelContext())
                {
                    ragSocProduttore = ctx.tabProduttori.FirstOrDefault(x => x.IdProduttore == OptionManagerService.idProduttorePredefinito.OptionValue).Produttore;
                }
            }

            // Variant ids default to 0 and stay 0 for any level whose group or variant insert
            // returns null.
            int idVariante1 = 0;
            int idVariante2 = 0;
            int idVariante3 = 0;

            // Ends up as the highest level whose variant was created or found, not as a count.
            // Example: levels 1 and 3 succeed and level 2 returns null, so this becomes 3 while
            // idVariante2 stays 0.
            int livelloVarianteMassimo = 0;

            OnArticoloExcelLogImport("-- INSERIMENTO GRUPPO VARIANTE 1 ...");

            LogPosizione(26, fields);

            // Each group is created or found by description at a fixed level (1, 2 or 3), and its
            // variant is inserted only when a group comes back, because the variant needs the
            // group Id.
            DTOGruppoVariante dTOGruppoVariante1 = _gruppoVarianteService.InsertByDescrizione(new ImportGruppoVariante()
            {
                Descrizione = gruppoVariante1,
                Livello = 1
            });

            if (dTOGruppoVariante1 != null)
            {

                OnArticoloExcelLogImport("-- INSERIMENTO VARIANTE 1 ...");

                LogPosizione(25, fields);

                // The variant's level comes from the returned group, and a group with no stored
                // level is treated as level 1.
                DTOVariante dTOVariante1 = _varianteService.InsertByDescrizione(new ImportVariante()
                {
                    DescrizioneVariante = nomeVariante1,
                    IdGruppoVariante = dTOGruppoVariante1.Id,
                    LivelloVariante = dTOGruppoVariante1.Livello ?? 1
                });

                if (dTOVariante1 != null)
                {
                    // Set only after a successful variant insert, so later levels overwrite it
                    // with higher values.
                    livelloVarianteMassimo = 1;
                    idVariante1 = dTOVariante1.Id;
                }
            }

            OnArticoloExcelLogImport("-- INSERIMENTO GRUPPO VARIANTE 2 ...");

            LogPosizione(28, fields);

            // The same group-then-variant sequence for level 2, using columns 28 and 27.
            DTOGruppoVariante dTOGruppoVariante2 = _gruppoVarianteService.InsertByDescrizione(new ImportGruppoVariante()
            {
                Descrizione = gruppoVariante2,
                Livello = 2
            });

            if (dTOGruppoVariante2 != null)
            {
                OnArticoloExcelLogImport("-- INSERIMENTO VARIANTE 2 ...");

                LogPosizione(27, fields);

                DTOVariante dTOVariante2 = _varianteService.InsertByDescrizione(new ImportVariante()
                {
                    DescrizioneVariante = nomeVariante2,
                    IdGruppoVariante = dTOGruppoVariante2.Id,
                    LivelloVariante = dTOGruppoVariante2.Livello ?? 1
                });

                if (dTOVariante2 != null)
                {
                    livelloVarianteMassimo = 2;
                    idVariante2 = dTOVariante2.Id;
                }
            }


            OnArticoloExcelLogImport("-- INSERIMENTO GRUPPO VARIANTE 3 ...");

            LogPosizione(30, fields);

            // The same sequence for level 3, using columns 30 and 29.
            DTOGruppoVariante dTOGruppoVariante3 = _gruppoVarianteService.InsertByDescrizione(new ImportGruppoVariante()
            {
                Descrizione = gruppoVariante3,
                Livello = 3
            });

            if (dTOGruppoVariante3 != null)
            {
                OnArticoloExcelLogImport("-- INSERIMENTO VARIANTE 3 ...");

                LogPosizione(29, fields);

                DTOVariante dTOVariante3 = _varianteService.InsertByDescrizione(new ImportVariante()
                {
                    DescrizioneVariante = nomeVariante3,
                    IdGruppoVariante = dTOGruppoVariante3.Id,
                    LivelloVariante = dTOGruppoVariante3.Livello ?? 1
                });

                if (dTOVariante3 != null)
                {
                    livelloVarianteMassimo = 3;
                    idVariante3 = dTOVariante3.Id;
                }
            }

            OnArticoloExcelLogImport("-- INSERIMENTO PRODUTTORE ...");

            LogPosizione(13, fields);
            LogPosizione(12, fields);

            // Producer and supplier are created or found by name only. Columns 13 and 3 hold codes
            // and are used later, not in these lookups.
            DTOProduttore dTOProduttore = _produttoreService.InsertByProduttore(ragSocProduttore);

            OnArticoloExcelLogImport("-- INSERIMENTO FORNITORE ...");

            LogPosizione(5, fields);

            DTOFornitore dTOFornitore = _fornitoreService.InsertByRagioneSociale1(ragSocFornitore);

            OnArticoloExcelLogImport("-- INSERIMENTO ALIQUOTA IVA ...");

            LogPosizione(7, fields);

            // If the VAT cell yields no rate, the configured default rate is used, so the price
            // steps below read Codice and AliquotaIva from whichever one was returned.
            DTOAliquotaIva dTOAliquotaIva = _aliquotaIvaService.InsertByValoreAliquotaIva(codiceIva) ?? _aliquotaIvaService.GetAliquotaIvaPredefinita();

            OnArticoloExcelLogImport("-- INSERIMENTO FAMIGLIA ...");

            LogPosizione(8, fields);

            DTOFamiglia dTOFamiglia = _famigliaService.InsertByNomeFamiglia(famiglia);

            OnArticoloExcelLogImport("-- INSERIMENTO SOTTOFAMIGLIA ...");

            LogPosizione(9, fields);

            // The subfamily is tied to the family just resolved; a null family passes a null Id.
            DTOSottofamiglia dTOSottofamiglia = _sottofamigliaService.InsertByNomeSottoFamiglia(sottoFamiglia, dTOFamiglia?.IdFamiglia);

            OnArticoloExcelLogImport("-- INSERIMENTO ARTICOLO ...");

            LogPosizione(1, fields);
            LogPosizione(14, fields);
            LogPosizione(0, fields);
            LogPosizione(15, fields);
            LogPosizione(20, fields);
            LogPosizione(21, fields);
            LogPosizione(24, fields);
            LogPosizione(6, fields);
            LogPosizione(41, fields);

            // Insert-or-update keyed on the article code, so re-importing the same code refreshes
            // this record. Column 14 fills both the long and the short description, column 0 goes
            // to the web description, and a blank weight becomes 0. The VAT rate falls back twice:
            // first to the resolved rate, then to the option default. Category and subcategory
            // always come from company options, not from the row.
            DTOArticolo dTOArticolo = _articoloService.InsertorUpdateByCodiceArticolo(new ArticoloImport()
            {
                Codice = codiceArticolo,
                Descrizione = descrizione,
                DescrizioneWeb = testoArticolo,
                DescrizioneCorta = descrizione,
                DescrizioneHTML = descrizioneHtml,
                StagioneAnno = stagioneAnno,
                StagionePeriodicita = stagionePeriodicita,
                Peso = string.IsNullOrEmpty(peso) ? 0d : Double.Parse(peso),
                UM = unMisura,
                CodiceIva = dTOAliquotaIva?.Codice,
                AliquotaIva = dTOAliquotaIva?.AliquotaIva ?? this.OptionManagerService.GetAliquotaIvaPredefinita(),
                IdProduttore = dTOProduttore?.IdProduttore,
                DescrizioneProduttore = dTOProduttore?.Produttore,
                IdFamiglia = dTOFamiglia?.IdFamiglia,
                IdSottoFamiglia = dTOSottofamiglia?.IdSottoFamiglia,
                IdCategoria = this.OptionManagerService.IdCategoriaPredefinitoAzienda.OptionValue,
                IdSottoCategoria = this.OptionManagerService.IdSottoCategoriaPredefinitoAzienda.OptionValue,
                NumeroVariantiAttive = livelloVarianteMassimo,
                ImmagineCopertina = urlImmCopertina,
                CodiceProduttore = codiceProduttore,
                IsAggiornaGiacenze = true
            });

            OnArticoloExcelLogImport("-- INSERIMENTO CATEGORIE WEB ARTICOLO ...");

            LogPosizione(10, fields);
            LogPosizione(11, fields);

            // The main web category is added first with Main set, and every secondary category
            // follows with Main cleared; the whole list is sent in one call.
            List<RiferimentoImportCategorieWeb> listaCategorieExcel = new List<RiferimentoImportCategorieWeb>();

            listaCategorieExcel.Add(new RiferimentoImportCategorieWeb()
            {
                Main = true,
                RiferimentoImport = webCatPrincipale
            });

            // webCatAltre comes from the padded array and is null when the cell is missing.
            // Entries are separated by ';' and empty entries are dropped, so "a;;b;" yields two
            // secondary categories.
            (webCatAltre ?? string.Empty).Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(categoriaExcel =>
            {
                listaCategorieExcel.Add(new RiferimentoImportCategorieWeb()
                {
                    Main = false,
                    RiferimentoImport = categoriaExcel
                });
            });

            // Needs the article Id, so it must follow the article insert.
            _categoriaWebArticoloService.InsertByRiferimentoImport(new ImportCategorieWebArticolo()
            {
                IdArticolo = dTOArticolo.Id,
                RiferimentiImportCategorieWeb = listaCategorieExcel
            });

            OnArticoloExcelLogImport("-- INSERIMENTO BARCODE ...");

            LogPosizione(2, fields);

            // An empty barcode is generated from the article Id, which is why this step follows
            // the article insert.
            if (string.IsNullOrEmpty(codiceBarcode))
            {
                OnArticoloExcelLogImport("Barcode non presente. Lo genero.");
                codiceBarcode = _barcodeService.GeneraBarcode(dTOArticolo.Id);

            }

            // A new barcode is stored with the variant ids from this row. If the barcode already
            // exists, the ids are instead replaced by those stored on it, and every later step
            // (variant link, prices, variant images) uses the stored triple.
            if (!_barcodeService.IsBarcodeExist(codiceBarcode))
                _barcodeService.Insert(new DTOBarcode()
                {
                    IdArticolo = dTOArticolo.Id,
                    Barcode = codiceBarcode,
                    IdVariante1 = idVariante1,
                    IdVariante2 = idVariante2,
                    IdVariante3 = idVariante3
                });
            else
            {
                // Example: the row resolves variants 5/0/0, but the barcode already exists with
                // 7/2/0. From here on 7/2/0 is used.
                DTOBarcode dTOBarcode = _barcodeService.GetByBarcodeLight(codiceBarcode);
                idVariante1 = dTOBarcode.IdVariante1;
                idVariante2 = dTOBarcode.IdVariante2;
                idVariante3 = dTOBarcode.IdVariante3;
            }

            // Only rows where at least one variant level succeeded link a variant combination to
            // the article. The ids may come from the existing barcode.
            if (livelloVarianteMassimo > 0)
            {
                OnArticoloExcelLogImport("-- ASSOCIAZIONE VARIANTI ALL'ARTICOLO...");

                _articoloVarianteService.InsertByDTOArticoloVariante(new DTOArticoloVariante()
                {
                    IdArticolo = dTOArticolo.Id,
                    IdVariante1 = idVariante1,
                    IdVariante2 = idVariante2,
                    IdVariante3 = idVariante3
                });
            }

            OnArticoloExcelLogImport("-- INSERIMENTO UBICAZIONI ...");

            LogPosizione(16, fields);

            // Location text comes from column 16 and is attached to the article Id.
            _ubicazioneArticoloService.InsertByUbicazioneArticolo(posDeposito, dTOArticolo?.Id);

            // A supplier code is added only when article and supplier exist, the code is non-empty
            // and no record with that code is found yet. The new link is marked as the default
            // supplier.
            if (dTOArticolo != null && dTOFornitore != null && !string.IsNullOrEmpty(codiceFornitore) && _articoloFornitoreService.GetByCodiceArticoloFornitore(codiceFornitore) == null)
            {
                OnArticoloExcelLogImport("-- INSERIMENTO CODICE ARTICOLO FORNITORE ...");

                LogPosizione(3, fields);

                _articoloFornitoreService.Insert(new DTOArticoloFornitore()
                {
                    Predefinito = true,
                    CodiceArticoloFornitore = codiceFornitore,
                    IdFornitore = dTOFornitore.Id,
                    IdArticolo = dTOArticolo.Id
                });
            }

            OnArticoloExcelLogImport("-- INSERIMENTO PREZZO D'ACQUISTO ...");

            LogPosizione(17, fields);

            // The purchase price is keyed by supplier, supplier code and variant triple. A blank
            // price cell becomes 0, and the VAT comes from the rate resolved earlier.
            _prezzoAcquistoRetailService.InsertByKey(new ImportPrezzoAcquisto()
            {
                IdFornitore = dTOFornitore.Id,
                CodiceArticoloFornitore = codiceFornitore,
                IdVariante1 = idVariante1,
                IdVariante2 = idVariante2,
                IdVariante3 = idVariante3,
                PrezzoAcquistoImponibile = string.IsNullOrEmpty(prezzoAcquistoNetto) ? 0 : double.Parse(prezzoAcquistoNetto),
                CodiceIva = dTOAliquotaIva.Codice,
                AliquotaIva = dTOAliquotaIva.AliquotaIva
            });

            OnArticoloExcelLogImport("-- INSERIMENTO PREZZO VENDITA ...");

            LogPosizione(19, fields);
            LogPosizione(18, fields);
            // Up to four discounts, each defaulting to "0" when column 19 lists fewer.
            string[] sconti = new string[] { "0", "0", "0", "0" };

            // Spaces are stripped and the text is split on ';' with empty entries dropped, so the
            // values move up rather than keeping their slots. Example: "10; 5;;2;3;1" gives 10, 5,
            // 2, 3, and the fifth value is ignored. "10;;5" gives discount1 = 10 and discount2 =
            // 5.
            if (!string.IsNullOrEmpty(prezziAnalitici))
            {
                string[] scontiExcel = prezziAnalitici.Replace(" ", string.Empty).Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToArray();
                // The loop stops at whichever array is shorter, so extra entries never overflow
                // the four slots.
                for (int i = 0; i < scontiExcel.Length && i < sconti.Length; i++)
                    sconti[i] = scontiExcel[i];
            }

            // Column 18 fills PrezzoVenditaLordo. The price list Id comes from
            // InsertListinoWebPredefinito, which is called once per row. Each discount slot is
            // parsed as a number, and an empty slot becomes 0.
            _prezzoVenditaRetailService.InsertByKey(new ImportPrezzoVendita()
            {
                IdArticolo = dTOArticolo.Id,
                IdVariante1 = idVariante1,
                IdVariante2 = idVariante2,
                IdVariante3 = idVariante3,
                IdListino = _listinoVenditaRetailService.InsertListinoWebPredefinito().Id,
                CodiveIva = dTOAliquotaIva.Codice,
                AliquotaIva = (double)dTOAliquotaIva.AliquotaIva,
                PrezzoVenditaLordo = string.IsNullOrEmpty(prezzoVenditaNetto) ? 0 : double.Parse(prezzoVenditaNetto),
                Sconto1 = string.IsNullOrEmpty(sconti[0]) ? 0 : double.Parse(sconti[0]),
                Sconto2 = string.IsNullOrEmpty(sconti[1]) ? 0 : double.Parse(sconti[1]),
                Sconto3 = string.IsNullOrEmpty(sconti[2]) ? 0 : double.Parse(sconti[2]),
                Sconto4 = string.IsNullOrEmpty(sconti[3]) ? 0 : double.Parse(sconti[3])
            });

            OnArticoloExcelLogImport("-- INSERIMENTO DATI ULTERIORI ...");

            LogPosizione(31, fields);
            LogPosizione(32, fields);
            // Five name/value pairs are stored as extra data on the article. In each pair the
            // value column comes before the name column (31/32, 33/34, 35/36, 37/38, 39/40). All
            // five use the group "Generico" and the same type settings.
            _datoUlterioreService.InsertDatoUlteriore(new DatoUlterioreImport()
            {
                DescrizioneGruppoDefinizioneDato = "Generico",
                DescrizioneDefinizioneDato = nomeDato1,
                TipoCampoDefinizioneDato = 4,
                TipoRappresentazioneDefinizioneDato = 1,
                TipoTabellaDato = 1,
                ValoreText = valoreDato1,
                IdRiferimento = dTOArticolo.Id
            });

            LogPosizione(33, fields);
            LogPosizione(34, fields);
            _datoUlterioreService.InsertDatoUlteriore(new DatoUlterioreImport()
            {
                DescrizioneGruppoDefinizioneDato = "Generico",
                DescrizioneDefinizioneDato = nomeDato2,
                TipoCampoDefinizioneDato = 4,
                TipoRappresentazioneDefinizioneDato = 1,
                TipoTabellaDato = 1,
                ValoreText = valoreDato2,
                IdRiferimento = dTOArticolo.Id
            });

            LogPosizione(35, fields);
            LogPosizione(36, fields);
            _datoUlterioreService.InsertDatoUlteriore(new DatoUlterioreImport()
            {
                DescrizioneGruppoDefinizioneDato = "Generico",
                DescrizioneDefinizioneDato = nomeDato3,
                TipoCampoDefinizioneDato = 4,
                TipoRappresentazioneDefinizioneDato = 1,
                TipoTabellaDato = 1,
                ValoreText = valoreDato3,
                IdRiferimento = dTOArticolo.Id
            });

            LogPosizione(37, fields);
            LogPosizione(38, fields);
            _datoUlterioreService.InsertDatoUlteriore(new DatoUlterioreImport()
            {
                DescrizioneGruppoDefinizioneDato = "Generico",
                DescrizioneDefinizioneDato = nomeDato4,
                TipoCampoDefinizioneDato = 4,
                TipoRappresentazioneDefinizioneDato = 1,
                TipoTabellaDato = 1,
                ValoreText = valoreDato4,
                IdRiferimento = dTOArticolo.Id
            });

            LogPosizione(39, fields);
            LogPosizione(40, fields);
            _datoUlterioreService.InsertDatoUlteriore(new DatoUlterioreImport()
            {
                DescrizioneGruppoDefinizioneDato = "Generico",
                DescrizioneDefinizioneDato = nomeDato5,
                TipoCampoDefinizioneDato = 4,
                TipoRappresentazioneDefinizioneDato = 1,
                TipoTabellaDato = 1,
                ValoreText = valoreDato5,
                IdRiferimento = dTOArticolo.Id
            });

            OnArticoloExcelLogImport("-- INSERIMENTO IMMAGINI SECONDARIE ...");

            // Columns 42 to 46 are article-level images with variant ids -1. The cover image in
            // column 41 went into the article record instead. These calls run even when a cell is
            // null.
            InsertImage(42, fields, urlImm2, dTOArticolo.Id, -1, -1, -1);
            InsertImage(43, fields, urlImm3, dTOArticolo.Id, -1, -1, -1);
            InsertImage(44, fields, urlImm4, dTOArticolo.Id, -1, -1, -1);
            InsertImage(45, fields, urlImm5, dTOArticolo.Id, -1, -1, -1);
            InsertImage(46, fields, urlImm6, dTOArticolo.Id, -1, -1, -1);

            OnArticoloExcelLogImport("-- INSERIMENTO IMMAGINI VARIANTI ...");

            // Columns 47 to 51 are stored against the current variant triple, which may have been
            // taken from an existing barcode.
            InsertImage(47, fields, urlImmVariante1, dTOArticolo.Id, idVariante1, idVariante2, idVariante3);
            InsertImage(48, fields, urlImmVariante2, dTOArticolo.Id, idVariante1, idVariante2, idVariante3);
            InsertImage(49, fields, urlImmVariante3, dTOArticolo.Id, idVariante1, idVariante2, idVariante3);
            InsertImage(50, fields, urlImmVariante4, dTOArticolo.Id, idVariante1, idVariante2, idVariante3);
            InsertImage(51, fields, urlImmVariante5, dTOArticolo.Id, idVariante1, idVariante2, idVariante3);
        }
    }
}
