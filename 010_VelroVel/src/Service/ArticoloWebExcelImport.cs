/*
 * Updates the web catalogue data of existing articles from spreadsheet rows. Each row arrives as a
 * string array in ExcelImportBL, which pads it to 84 cells, raises the before-import event, reads
 * and trims the cells at fixed positions, and then handles variants, the article, its
 * translations, web categories, barcode, variant links and images, in that order. Variants are
 * resolved first because their ids are needed later in the same row for the combination key, the
 * article-variant link and the variant images. Translations are written as new I18NData sets under
 * newly obtained ids before the article is updated to point at them. The doUpdateEmptyCell flag,
 * fixed at construction, decides whether empty cells overwrite stored values or leave them
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.ORM;
using LinqKit;

namespace VelroVel.Service
{
    /// <summary>
    /// Import dei Articoli Web da Excel
    /// </summary>
    public class ArticoloWebExcelImport : Service.Excel.BaseExcelImportService
    {
        private readonly ArticoloFornitoreService _articoloFornitoreService;
        /// <summary>
        /// Finds the target article, first by code and then by barcode, and saves it once the new
        /// translation sets and web fields have been applied.
        /// </summary>
        private readonly ArticoloService _articoloService;
        /// <summary>
        /// Used only when the row has a non-empty barcode: it checks that the barcode exists and,
        /// if it does, supplies the three variant ids stored with it, which replace the ids
        /// resolved from the variant columns.
        /// </summary>
        private readonly BarcodeService _barcodeService;
        /// <summary>
        /// Receives the main web category together with the secondary ones in a single call per
        /// article.
        /// </summary>
        private readonly CategoriaWebArticoloService _categoriaWebArticoloService;
        private readonly FamigliaService _famigliaService;
        private readonly SottofamigliaService _sottofamigliaService;
        private readonly UbicazioneArticoloService _ubicazioneArticoloService;
        private readonly PrezzoAcquistoRetailService _prezzoAcquistoRetailService;
        private readonly PrezzoVenditaRetailService _prezzoVenditaRetailService;
        private readonly ListinoVenditaRetailService _listinoVenditaRetailService;
        /// <summary>
        /// Resolves or inserts a variant group from its description for each of the three levels
        /// before any variant of that level is handled.
        /// </summary>
        private readonly GruppoVarianteService _gruppoVarianteService;
        /// <summary>
        /// Resolves or inserts a variant inside the group returned for the same level; its id
        /// replaces that level's default variant id.
        /// </summary>
        private readonly VarianteService _varianteService;
        /// <summary>
        /// Links the article to the three variant ids, but only when at least one level produced a
        /// variant.
        /// </summary>
        private readonly ArticoloVarianteService _articoloVarianteService;
        /// <summary>
        /// Stores the secondary and variant images by path; a null result tells the caller to skip
        /// the ERP key for that image.
        /// </summary>
        private readonly ArticoloImmagineService _articoloImmagineService;
        /// <summary>
        /// Records links between local ids and external ERP ids under kinds such as articoli,
        /// Option, OptionValue, Combination and ImmagineArticolo. It is also used once in
        /// BeforeImportExcel.
        /// </summary>
        private readonly AssociationKeyService _associationKeyService;

        /// <summary>
        /// Raised with the padded row before any cell is read. Handlers get the same array
        /// instance, so a value a handler writes into an element is the value ExcelImportBL reads
        /// afterwards.
        /// </summary>
        public event EventHandler<string[]> ArticoloWebExcelBeforeImport;
        /// <summary>
        /// The only output channel of the import. Every progress line, column dump and timing goes
        /// through it as an ImportLogObject.
        /// </summary>
        public event EventHandler<ImportLogObject> ArticoloExcelLogImport;

        /// <summary>
        /// Raises ArticoloWebExcelBeforeImport with the row array. Being virtual, a subclass can
        /// change or suppress the notification.
        /// </summary>
        protected virtual void OnBeforeArticoloWebExcelImport(string[] fields)
        {
            // Copying the delegate into a local means the null check and the invocation act on the
            // same delegate, even if a handler is removed in between.
            var h = ArticoloWebExcelBeforeImport;
            h?.Invoke(this, fields);
        }
        
        /// <summary>
        /// Wraps a message into an ImportLogObject and raises ArticoloExcelLogImport. The display
        /// flag defaults to false; only the per-row summary at the end of ExcelImportBL passes
        /// true, so handlers can show that line and keep the rest as trace.
        /// </summary>
        protected virtual void OnArticoloWebExcelLogImport(string messaggio, bool isDisplayOnScreen = false)
        {
            // A new log object is built for every message, so handlers may keep references without
            // later messages changing them.
            var importLogObject = new ImportLogObject() { IsDisplayOnScreen = isDisplayOnScreen, Messaggio = messaggio };

            var h = ArticoloExcelLogImport;
            h?.Invoke(this, importLogObject);
        }

        /// <summary>
        /// When true, empty or missing cells count as values. Every translation group is rebuilt
        /// from the row, including empty texts, and every article field below is overwritten even
        /// with null or empty text. When false, an empty cell keeps what the article already holds.
        /// </summary>
        bool doUpdateEmptyCell = false;
        /// <summary>
        /// The base constructor runs first and receives the file, the optional start row and the
        /// optional sheet number. That is why OptionManagerIdentifier can already be used to build
        /// the services below.
        /// </summary>
        public ArticoloWebExcelImport(OptionManagerIdentifier optionManagerIdentifier, string excelFile, bool isDoUpdateEmptyCell, int? startRow = null, int? sheetNumber = null) : base(optionManagerIdentifier, excelFile, startRow, sheetNumber)
        {
            // Each service is created once per importer with the same option identifier, and the
            // services are then reused for every row of the sheet.
            _articoloFornitoreService = new ArticoloFornitoreService(OptionManagerIdentifier);
            _articoloService = new ArticoloService(OptionManagerIdentifier);
            _barcodeService = new BarcodeService(OptionManagerIdentifier);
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
            // This service is created without the option identifier, unlike the others.
            _associationKeyService = new AssociationKeyService();
            // The flag is stored once and never changed afterwards, so the same empty-cell rule
            // applies to every row of one import.
            doUpdateEmptyCell = isDoUpdateEmptyCell;
        }

        /// <summary>
        /// Override of the base class hook that runs before the rows. It asks AssociationKeyService
        /// to remove association keys, passing the literal "categorie".
        /// </summary>
        protected override void BeforeImportExcel()
        {
            // pulisco eventuali associazioni della tabella categorie
            _associationKeyService.RemoveAssociationKeysUnlike("categorie");
        }

        /// <summary>
        /// Handles one spreadsheet row. Nothing is written unless the trimmed barcode or code
        /// passes the check further down, and nothing is updated unless an article is found by code
        /// or barcode. Variant groups and variants are inserted before the article lookup, so a row
        /// whose article is missing can still have added variant data. Exceptions from services or
        /// from Convert.ToInt32 are not caught here.
        /// </summary>
        protected override void ExcelImportBL(string[] fields)
        {
            // Start time of the whole row, used for the elapsed seconds in the final log line.
            var enterDateTime = DateTime.Now;
            // Fixes the row at 84 cells. Shorter rows are padded with null and longer rows are
            // cut, so indexing up to 83 cannot go out of range, and a missing trailing cell
            // behaves like a null value.
            Array.Resize(ref fields, 84);

            // Raised after padding and before the cells are copied into locals, so handlers see
            // all 84 positions and can still change them.
            OnBeforeArticoloWebExcelImport(fields);

            // Positions 0 to 3 hold the article's web name in Italian, German, English and
            // Spanish, in that fixed culture order. The same four-culture order repeats for every
            // translated group below.
            var it_IT = fields[0];
            var de_DE = fields[1];
            var en_GB = fields[2];
            var es_ES = fields[3];
            // Position 4 is the article code used for the first lookup, and position 5 is the
            // barcode used as the fallback lookup and for the combination key.
            var codice = fields[4];
            var barcode = fields[5];
            // Position 6 holds the online flag, and only the exact text "1" after trimming counts
            // as online.
            var online = fields[6];
            // Position 7 is only trimmed and written to the log as position 7 before the article
            // update.
            var colonna7 = fields[7];
            // Position 8 is the main web category reference. Position 9 holds further references
            // separated by semicolons.
            var categoriaWebPrincipale = fields[8];
            var categorieWeb = fields[9];

            // Positions 10 to 13 are the long HTML descriptions per culture. The Italian one is
            // also copied to the article's DescrizioneHTML.
            var it_IT_description = fields[10];
            var de_DE_description = fields[11];
            var en_GB_description = fields[12];
            var es_ES_description = fields[13];

            // Positions 14 to 16 hold the always-available flag, the offer flag and the web
            // reference. Both flags are true only for the text "1".
            var webDisponibilita = fields[14];
            var webOfferta = fields[15];
            var riferimento = fields[16];

            // Positions 17 to 36 come as five groups of four cultures: keywords, meta description,
            // meta title, URL rewriting and short description. Each group becomes its own I18NData
            // set.
            var it_IT_meta_tags_keywords = fields[17];
            var de_DE_meta_tags_keywords = fields[18];
            var en_GB_meta_tags_keywords = fields[19];
            var es_ES_meta_tags_keywords = fields[20];

            var it_IT_meta_tags_description = fields[21];
            var de_DE_meta_tags_description = fields[22];
            var en_GB_meta_tags_description = fields[23];
            var es_ES_meta_tags_description = fields[24];

            var it_IT_meta_tags_title = fields[25];
            var de_DE_meta_tags_title = fields[26];
            var en_GB_meta_tags_title = fields[27];
            var es_ES_meta_tags_title = fields[28];

            var it_IT_url_rewriting = fields[29];
            var de_DE_url_rewriting = fields[30];
            var en_GB_url_rewriting = fields[31];
            var es_ES_url_rewriting = fields[32];

            var it_IT_description_short = fields[33];
            var de_DE_description_short = fields[34];
            var en_GB_description_short = fields[35];
            var es_ES_description_short = fields[36];

            // Positions 37 to 42 alternate variant description and group description for levels 1,
            // 2 and 3.
            var descrizioneVariante1 = fields[37];
            var descrizioneGruppoVariante1 = fields[38];
            var descrizioneVariante2 = fields[39];
            var descrizioneGruppoVariante2 = fields[40];
            var descrizioneVariante3 = fields[41];
            var descrizioneGruppoVariante3 = fields[42];

            // Position 43 is the cover image, stored directly on the article and tied to the ERP
            // cover key only when both are present.
            var immagineCopertina = fields[43];

            // Positions 44 to 48 are secondary image paths saved without variant ids. Positions 49
            // to 53 are variant image paths saved with the row's variant ids.
            var immagine1 = fields[44];
            var immagine2 = fields[45];
            var immagine3 = fields[46];
            var immagine4 = fields[47];
            var immagine5 = fields[48];

            var immagineVariante1 = fields[49];
            var immagineVariante2 = fields[50];
            var immagineVariante3 = fields[51];
            var immagineVariante4 = fields[52];
            var immagineVariante5 = fields[53];

            // Positions 54 to 72 hold external ERP identifiers that match the local data read
            // above. Each non-empty one is passed through Convert.ToInt32, so it must be plain
            // integer text or the row throws a FormatException.
            var erpRiferimento = fields[54];
            // ERP combination id, stored under the Combination kind together with the barcode and
            // the three variant ids in effect at that point.
            var erpCombinazione = fields[55];
            var erpImmagineCopertina = fields[56];

            // ERP ids for the five secondary images, matched one to one with positions 44 to 48.
            var erpImmagine1 = fields[57];
            var erpImmagine2 = fields[58];
            var erpImmagine3 = fields[59];
            var erpImmagine4 = fields[60];
            var erpImmagine5 = fields[61];

            // ERP ids for the five variant images, matched one to one with positions 49 to 53.
            var erpImmagineVariante1 = fields[62];
            var erpImmagineVariante2 = fields[63];
            var erpImmagineVariante3 = fields[64];
            var erpImmagineVariante4 = fields[65];
            var erpImmagineVariante5 = fields[66];

            // ERP ids for the three variant groups, stored under the Option kind against the group
            // id of the variant returned for the same level.
            var erpGruppoVariante1 = fields[67];
            var erpGruppoVariante2 = fields[68];
            var erpGruppoVariante3 = fields[69];

            // ERP ids for the three variants, stored under the OptionValue kind against the
            // variant id.
            var erpVariante1 = fields[70];
            var erpVariante2 = fields[71];
            var erpVariante3 = fields[72];

            // Every cell is trimmed only when it is not null, so a padded or missing cell stays
            // null while a blank cell becomes "". Later checks usually test both, but some compare
            // only against "" or only against null.
            if (it_IT != null)
            {
                it_IT = it_IT.Trim();
            }

            if (de_DE != null)
            {
                de_DE = de_DE.Trim();
            }

            if (en_GB != null)
            {
                en_GB = en_GB.Trim();
            }

            if (es_ES != null)
            {
                es_ES = es_ES.Trim();
            }

            // The code is trimmed before the lookup, so "  A100 " and "A100" find the same
            // article.
            if (codice != null)
            {
                codice = codice.Trim();
            }

            // A barcode of spaces only becomes "" here. It is still sent to GetByBarcode when the
            // code lookup fails, because that fallback skips only null.
            if (barcode != null)
            {
                barcode = barcode.Trim();
            }

            if (online != null)
            {
                online = online.Trim();
            }

            if (colonna7 != null)
            {
                colonna7 = colonna7.Trim();
            }

            if (categoriaWebPrincipale != null)
            {
                categoriaWebPrincipale = categoriaWebPrincipale.Trim();
            }

            // Only the whole category list is trimmed here. The single entries produced by the
            // split further down keep any spaces around them.
            if (categorieWeb != null)
            {
                categorieWeb = categorieWeb.Trim();
            }

            if (it_IT_description != null)
            {
                it_IT_description = it_IT_description.Trim();
            }

            if (de_DE_description != null)
            {
                de_DE_description = de_DE_description.Trim();
            }

            if (en_GB_description != null)
            {
                en_GB_description = en_GB_description.Trim();
            }

            if (es_ES_description != null)
            {
                es_ES_description = es_ES_description.Trim();
            }

            if (webDisponibilita != null)
            {
                webDisponibilita = webDisponibilita.Trim();
            }

            if (webOfferta != null)
            {
                webOfferta = webOfferta.Trim();
            }

            if (riferimento != null)
            {
                riferimento = riferimento.Trim();
            }

            if (it_IT_meta_tags_keywords != null)
            {
                it_IT_meta_tags_keywords = it_IT_meta_tags_keywords.Trim();
            }

            if (de_DE_meta_tags_keywords != null)
            {
                de_DE_meta_tags_keywords = de_DE_meta_tags_keywords.Trim();
            }

            if (en_GB_meta_tags_keywords != null)
            {
                en_GB_meta_tags_keywords = en_GB_meta_tags_keywords.Trim();
            }

            if (es_ES_meta_tags_keywords != null)
            {
                es_ES_meta_tags_keywords = es_ES_meta_tags_keywords.Trim();
            }

            if (it_IT_meta_tags_description != null)
            {
                it_IT_meta_tags_description = it_IT_meta_tags_description.Trim();
            }

            if (de_DE_meta_tags_description != null)
            {
                de_DE_meta_tags_description = de_DE_meta_tags_description.Trim();
            }

            if (en_GB_meta_tags_description != null)
            {
                en_GB_meta_tags_description = en_GB_meta_tags_description.Trim();
            }

            if (es_ES_meta_tags_description != null)
            {
                es_ES_meta_tags_description = es_ES_meta_tags_description.Trim();
            }

            if (it_IT_meta_tags_title != null)
            {
                it_IT_meta_tags_title = it_IT_meta_tags_title.Trim();
            }

            if (de_DE_meta_tags_title != null)
            {
                de_DE_meta_tags_title = de_DE_meta_tags_title.Trim();
            }

            if (en_GB_meta_tags_title != null)
            {
                en_GB_meta_tags_title = en_GB_meta_tags_title.Trim();
            }

            if (es_ES_meta_tags_title != null)
            {
                es_ES_meta_tags_title = es_ES_meta_tags_title.Trim();
            }

            if (it_IT_url_rewriting != null)
            {
                it_IT_url_rewriting = it_IT_url_rewriting.Trim();
            }

            if (de_DE_url_rewriting != null)
            {
                de_DE_url_rewriting = de_DE_url_rewriting.Trim();
            }

            if (en_GB_url_rewriting != null)
            {
                en_GB_url_rewriting = en_GB_url_rewriting.Trim();
            }

            if (es_ES_url_rewriting != null)
            {
                es_ES_url_rewriting = es_ES_url_rewriting.Trim();
            }

            if (it_IT_description_short != null)
            {
                it_IT_description_short = it_IT_description_short.Trim();
            }

            if (de_DE_description_short != null)
            {
                de_DE_description_short = de_DE_description_short.Trim();
            }

            if (en_GB_description_short != null)
            {
                en_GB_description_short = en_GB_description_short.Trim();
            }

            if (es_ES_description_short != null)
            {
                es_ES_description_short = es_ES_description_short.Trim();
            }

            // Variant and group descriptions are trimmed so that the description lookups inside
            // InsertByDescrizione get the text without surrounding spaces.
            if (descrizioneVariante1 != null)
            {
                descrizioneVariante1 = descrizioneVariante1.Trim();
            }

            if (descrizioneGruppoVariante1 != null)
            {
                descrizioneGruppoVariante1 = descrizioneGruppoVariante1.Trim();
            }

            if (descrizioneVariante2 != null)
            {
                descrizioneVariante2 = descrizioneVariante2.Trim();
            }

            if (descrizioneGruppoVariante2 != null)
            {
                descrizioneGruppoVariante2 = descrizioneGruppoVariante2.Trim();
            }

            if (descrizioneVariante3 != null)
            {
                descrizioneVariante3 = descrizioneVariante3.Trim();
            }

            if (descrizioneGruppoVariante3 != null)
            {
                descrizioneGruppoVariante3 = descrizioneGruppoVariante3.Trim();
            }

            if (immagineCopertina != null)
            {
                immagineCopertina = immagineCopertina.Trim();
            }

            if (immagine1 != null)
            {
                immagine1 = immagine1.Trim();
            }

            if (immagine2 != null)
            {
                immagine2 = immagine2.Trim();
            }

            if (immagine3 != null)
            {
                immagine3 = immagine3.Trim();
            }

            if (immagine4 != null)
            {
                immagine4 = immagine4.Trim();
            }

            if (immagine5 != null)
            {
                immagine5 = immagine5.Trim();
            }

            if (immagineVariante1 != null)
            {
                immagineVariante1 = immagineVariante1.Trim();
            }

            if (immagineVariante2 != null)
            {
                immagineVariante2 = immagineVariante2.Trim();
            }

            if (immagineVariante3 != null)
            {
                immagineVariante3 = immagineVariante3.Trim();
            }

            if (immagineVariante4 != null)
            {
                immagineVariante4 = immagineVariante4.Trim();
            }

            if (immagineVariante5 != null)
            {
                immagineVariante5 = immagineVariante5.Trim();
            }

            // ERP ids are trimmed before Convert.ToInt32, so " 42 " converts to 42, while an empty
            // result is filtered out by the IsNullOrEmpty checks below.
            if (erpRiferimento != null)
            {
                erpRiferimento = erpRiferimento.Trim();
            }

            if (erpCombinazione != null)
            {
                erpCombinazione = erpCombinazione.Trim();
            }

            if (erpImmagineCopertina != null)
            {
                erpImmagineCopertina = erpImmagineCopertina.Trim();
            }

            if (erpImmagine1 != null)
            {
                erpImmagine1 = erpImmagine1.Trim();
            }

            if (erpImmagine2 != null)
            {
                erpImmagine2 = erpImmagine2.Trim();
            }

            if (erpImmagine3 != null)
            {
                erpImmagine3 = erpImmagine3.Trim();
            }

            if (erpImmagine4 != null)
            {
                erpImmagine4 = erpImmagine4.Trim();
            }

            if (erpImmagine5 != null)
            {
                erpImmagine5 = erpImmagine5.Trim();
            }

            if (erpImmagineVariante1 != null)
            {
                erpImmagineVariante1 = erpImmagineVariante1.Trim();
            }

            if (erpImmagineVariante2 != null)
            {
                erpImmagineVariante2 = erpImmagineVariante2.Trim();
            }

            if (erpImmagineVariante3 != null)
            {
                erpImmagineVariante3 = erpImmagineVariante3.Trim();
            }

            if (erpImmagineVariante4 != null)
            {
                erpImmagineVariante4 = erpImmagineVariante4.Trim();
            }

            if (erpImmagineVariante5 != null)
            {
                erpImmagineVariante5 = erpImmagineVariante5.Trim();
            }

            if (erpGruppoVariante1 != null)
            {
                erpGruppoVariante1 = erpGruppoVariante1.Trim();
            }

            if (erpGruppoVariante2 != null)
            {
                erpGruppoVariante2 = erpGruppoVariante2.Trim();
            }

            if (erpGruppoVariante3 != null)
            {
                erpGruppoVariante3 = erpGruppoVariante3.Trim();
            }

            if (erpVariante1 != null)
            {
                erpVariante1 = erpVariante1.Trim();
            }

            if (erpVariante2 != null)
            {
                erpVariante2 = erpVariante2.Trim();
            }

            if (erpVariante3 != null)
            {
                erpVariante3 = erpVariante3.Trim();
            }

            // The comparison is against "" only, so a null code or barcode counts as present. A
            // row padded with nulls at positions 4 and 5 still enters the block and is then
            // reported as a missing article. Only a row where both cells are blank after trimming
            // skips all work and the final log line.
            if (barcode != "" || codice != "")
            {
                // Every level starts at the configured default variant id. A level that yields no
                // variant keeps it, so the article link and the variant images always get three
                // ids.
                int idVariante1 = this.OptionManagerService.IdVarianteDefault;
                int idVariante2 = this.OptionManagerService.IdVarianteDefault;
                int idVariante3 = this.OptionManagerService.IdVarianteDefault;

                // Holds the highest level whose variant was resolved (0, 1, 2 or 3). Any value
                // above 0 triggers the article-variant link. For example, if only level 2
                // resolves, this is 2 and level 1 and level 3 keep the default id.
                int righeVariante = 0;

                OnArticoloWebExcelLogImport("-- INSERIMENTO GRUPPO VARIANTE 1 ...");
                // The position passed here is a header index, not the index used to read the level
                // 1 descriptions above. LogPosizione prints the header name and the cell found at
                // that index.
                LogPosizione(17, fields);

                // The level 1 group is resolved from its description with Livello 1. A null return
                // skips the whole level, including its ERP keys.
                var gruppoVariante1 = _gruppoVarianteService.InsertByDescrizione(new ImportGruppoVariante()
                {
                    Descrizione = descrizioneGruppoVariante1,
                    Livello = 1
                });

                // The variant is looked up only inside a resolved group, because its
                // IdGruppoVariante comes from that group.
                if (gruppoVariante1 != null)
                {
                    OnArticoloWebExcelLogImport("-- INSERIMENTO VARIANTE 1 ...");
                    LogPosizione(16, fields);

                    // The variant level comes from the returned group and falls back to 1 when the
                    // group has no level stored.
                    var variante1 = _varianteService.InsertByDescrizione(new ImportVariante()
                    {
                        DescrizioneVariante = descrizioneVariante1,
                        IdGruppoVariante = gruppoVariante1.Id,
                        LivelloVariante = gruppoVariante1.Livello ?? 1
                    });

                    if (variante1 != null)
                    {
                        // Levels are handled in order 1, 2, 3, so a later successful level
                        // overwrites this counter with its own number.
                        righeVariante = 1;
                        idVariante1 = variante1.Id;

                        // The group key uses the group id carried by the returned variant, not
                        // gruppoVariante1.Id. It is written again every time a row repeats the
                        // same group.
                        if (!string.IsNullOrEmpty(erpGruppoVariante1))
                        {
                            _associationKeyService.SetAssociationKey(variante1.IdGruppoVariante.Value, Convert.ToInt32(erpGruppoVariante1), "Option");
                        }

                        // The variant key is written only when the ERP variant id is present, and
                        // independently of whether the group key was written.
                        if (!string.IsNullOrEmpty(erpVariante1))
                        {
                            // associo la chiave alla nuova variante
                            _associationKeyService.SetAssociationKey(variante1.Id, Convert.ToInt32(erpVariante1), "OptionValue");
                        }
                    }
                }

                OnArticoloWebExcelLogImport("-- INSERIMENTO GRUPPO VARIANTE 2 ...");
                LogPosizione(19, fields);

                // Level 2 follows the same steps as level 1 with Livello 2. Failing at level 1
                // does not stop level 2 or level 3.
                var gruppoVariante2 = _gruppoVarianteService.InsertByDescrizione(new ImportGruppoVariante()
                {
                    Descrizione = descrizioneGruppoVariante2,
                    Livello = 2
                });

                if (gruppoVariante2 != null)
                {
                    OnArticoloWebExcelLogImport("-- INSERIMENTO VARIANTE 2 ...");
                    LogPosizione(18, fields);

                    var variante2 = _varianteService.InsertByDescrizione(new ImportVariante()
                    {
                        DescrizioneVariante = descrizioneVariante2,
                        IdGruppoVariante = gruppoVariante2.Id,
                        LivelloVariante = gruppoVariante2.Livello ?? 1
                    });

                    if (variante2 != null)
                    {
                        // Overwrites the counter set by level 1, so the value reflects the highest
                        // level resolved, not the number of levels resolved.
                        righeVariante = 2;
                        idVariante2 = variante2.Id;

                        
                        if (!string.IsNullOrEmpty(erpGruppoVariante2))
                        {
                            _associationKeyService.SetAssociationKey(variante2.IdGruppoVariante.Value, Convert.ToInt32(erpGruppoVariante2), "Option");
                        }

                        if (!string.IsNullOrEmpty(erpVariante2))
                        {
                            // associo la chiave alla nuova variante
                            _associationKeyService.SetAssociationKey(variante2.Id, Convert.ToInt32(erpVariante2), "OptionValue");
                        }
                    }
                }

                OnArticoloWebExcelLogImport("-- INSERIMENTO GRUPPO VARIANTE 3 ...");
                LogPosizione(21, fields);

                // Level 3 repeats the same steps with Livello 3. Its id is the last of the three
                // passed to the barcode, image and article-variant steps.
                var gruppoVariante3 = _gruppoVarianteService.InsertByDescrizione(new ImportGruppoVariante()
                {
                    Descrizione = descrizioneGruppoVariante3,
                    Livello = 3
                });

                if (gruppoVariante3 != null)
                {
                    OnArticoloWebExcelLogImport("-- INSERIMENTO VARIANTE 3 ...");
                    LogPosizione(20, fields);

                    var variante3 = _varianteService.InsertByDescrizione(new ImportVariante()
                    {
                        DescrizioneVariante = descrizioneVariante3,
                        IdGruppoVariante = gruppoVariante3.Id,
                        LivelloVariante = gruppoVariante3.Livello ?? 1
                    });

                    if (variante3 != null)
                    {
                        // Once level 3 resolves, the counter is 3 whatever happened at levels 1
                        // and 2.
                        righeVariante = 3;
                        idVariante3 = variante3.Id;

                        if (!string.IsNullOrEmpty(erpGruppoVariante3))
                        {
                            _associationKeyService.SetAssociationKey(variante3.IdGruppoVariante.Value, Convert.ToInt32(erpGruppoVariante3), "Option");
                        }

                        if (!string.IsNullOrEmpty(erpVariante3))
                        {
                            // associo la chiave alla nuova variante
                            _associationKeyService.SetAssociationKey(variante3.Id, Convert.ToInt32(erpVariante3), "OptionValue");
                        }
                    }
                }

                OnArticoloWebExcelLogImport("--  AGGIORNAMENTO ARTICOLO ...");
                // The header positions logged here describe the article update that follows. Each
                // call prints the header name and the cell value at that position.
                LogPosizione(1, fields);
                LogPosizione(0, fields);
                LogPosizione(2, fields);
                LogPosizione(7, fields);

                // Times only the part from the lookup through the article Update call, reported in
                // seconds after the save.
                var startUpdateTime = DateTime.Now;
                // The code lookup comes first. The barcode lookup runs only when it returns null
                // or an empty list.
                var articoli = _articoloService.GetByCodice(codice);

                if (articoli == null || articoli.Count == 0)
                {
                    if (barcode != null)
                    {
                        // Replaces the empty result with the barcode match. If this also finds
                        // nothing, the row ends with the missing-article log line.
                        articoli = _articoloService.GetByBarcode(barcode);
                    }
                }

                // All writes for the article, its translations, categories, barcode combination,
                // variant link and images happen only inside this branch.
                if (articoli != null && articoli.Count > 0)
                {
                    // -1 marks a translation group that was not rebuilt. When an id stays -1, the
                    // article assignment further down keeps the article's current id unless
                    // doUpdateEmptyCell is set.
                    var webDescriptionId = -1;
                    var webMetaTagsKeywordsId = -1;
                    var webMetaTagsDescriptionId = -1;
                    var webMetaTitleId = -1;
                    var webShortDescriptionId = -1;
                    var webUrlRewritingId = -1;
                    var webLongDescriptionId = -1;

                    // When several articles share the code or barcode, only the first one returned
                    // is updated.
                    var articolo = articoli.FirstOrDefault();

                    //Descrizione articolo
                    if (doUpdateEmptyCell || ((it_IT != "" && it_IT != null) || (de_DE != "" && de_DE != null) || (en_GB != "" && en_GB != null) || (es_ES != "" && es_ES != null)))
                    {
                        // Each translation group uses its own context, disposed at the end of the
                        // group, so one group's rows are saved before the next group starts.
                        using (var ctx = GetVelroVelModelContext())
                        {
                            // A new DataId is obtained for the whole set, so the four cultures
                            // share one id and the article is later switched to it. Nothing here
                            // removes the rows under the article's previous id.
                            webDescriptionId = ctx.GetNewId("due_core", "I18NData", "DataId");

                            // With a value for this culture, or with doUpdateEmptyCell, a new row
                            // is written from the cell, which can be null or "" when the flag
                            // forces it. The entity is added before its fields are set, which
                            // works because the same tracked object is saved by SaveChanges.
                            if (doUpdateEmptyCell || (it_IT != "" && it_IT != null))
                            {
                                I18NData city_it = new I18NData();
                                ctx.I18NData.Add(city_it);
                                city_it.DataID = webDescriptionId;
                                city_it.CultureName = "it-IT";
                                city_it.Description = it_IT;
                                city_it.CreatedOn = DateTime.Now;
                                city_it.CreatedBy = 1;
                                city_it.UpdatedBy = 1;
                                city_it.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                // Without a new value, the existing Italian row under the
                                // article's current WebDescriptionId is copied into the new set,
                                // so switching ids does not lose it. Example: the old set holds
                                // it-IT "Sedia" and de-DE "Stuhl", and the row brings only en-GB
                                // "Chair". The new set then holds Sedia, Stuhl and Chair.
                                var city_it = ctx.I18NData.Where(x => x.DataID == articolo.WebDescriptionId && x.CultureName == "it-IT").FirstOrDefault();
                                // When the article has no row for this culture, nothing is
                                // written, and the new set simply lacks that culture.
                                if (city_it != null)
                                {
                                    I18NData i18nData_it = new I18NData();
                                    ctx.I18NData.Add(i18nData_it);
                                    i18nData_it.DataID = webDescriptionId;
                                    i18nData_it.CultureName = city_it.CultureName;
                                    i18nData_it.Description = city_it.Description;
                                    i18nData_it.CreatedOn = DateTime.Now;
                                    i18nData_it.CreatedBy = 1;
                                    i18nData_it.UpdatedBy = 1;
                                    i18nData_it.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (de_DE != "" && de_DE != null))
                            {
                                I18NData city_de = new I18NData();
                                ctx.I18NData.Add(city_de);
                                city_de.DataID = webDescriptionId;
                                city_de.CultureName = "de-DE";
                                city_de.Description = de_DE;
                                city_de.CreatedOn = DateTime.Now;
                                city_de.CreatedBy = 1;
                                city_de.UpdatedBy = 1;
                                city_de.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                // Same copy rule for German. Each culture is decided alone, so a
                                // row may replace German and keep Italian in the same set.
                                var city_de = ctx.I18NData.Where(x => x.DataID == articolo.WebDescriptionId && x.CultureName == "de-DE").FirstOrDefault();
                                if (city_de != null)
                                {
                                    I18NData i18nData_de = new I18NData();
                                    ctx.I18NData.Add(i18nData_de);
                                    i18nData_de.DataID = webDescriptionId;
                                    i18nData_de.CultureName = city_de.CultureName;
                                    i18nData_de.Description = city_de.Description;
                                    i18nData_de.CreatedOn = DateTime.Now;
                                    i18nData_de.CreatedBy = 1;
                                    i18nData_de.UpdatedBy = 1;
                                    i18nData_de.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (en_GB != "" && en_GB != null))
                            {
                                I18NData city_en = new I18NData();
                                ctx.I18NData.Add(city_en);
                                city_en.DataID = webDescriptionId;
                                city_en.CultureName = "en-GB";
                                city_en.Description = en_GB;
                                city_en.CreatedOn = DateTime.Now;
                                city_en.CreatedBy = 1;
                                city_en.UpdatedBy = 1;
                                city_en.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_en = ctx.I18NData.Where(x => x.DataID == articolo.WebDescriptionId && x.CultureName == "en-GB").FirstOrDefault();
                                if (city_en != null)
                                {
                                    I18NData i18nData_en = new I18NData();
                                    ctx.I18NData.Add(i18nData_en);
                                    i18nData_en.DataID = webDescriptionId;
                                    i18nData_en.CultureName = city_en.CultureName;
                                    i18nData_en.Description = city_en.Description;
                                    i18nData_en.CreatedOn = DateTime.Now;
                                    i18nData_en.CreatedBy = 1;
                                    i18nData_en.UpdatedBy = 1;
                                    i18nData_en.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            // Spanish closes the set. After this block the set holds one row for
                            // each culture that either had a value or already existed under the
                            // old id.
                            if (doUpdateEmptyCell || (es_ES != "" && es_ES != null))
                            {
                                I18NData city_es = new I18NData();
                                ctx.I18NData.Add(city_es);
                                city_es.DataID = webDescriptionId;
                                city_es.CultureName = "es-ES";
                                city_es.Description = es_ES;
                                city_es.CreatedOn = DateTime.Now;
                                city_es.CreatedBy = 1;
                                city_es.UpdatedBy = 1;
                                city_es.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_es = ctx.I18NData.Where(x => x.DataID == articolo.WebDescriptionId && x.CultureName == "es-ES").FirstOrDefault();
                                if (city_es != null)
                                {
                                    I18NData i18nData_es = new I18NData();
                                    ctx.I18NData.Add(i18nData_es);
                                    i18nData_es.DataID = webDescriptionId;
                                    i18nData_es.CultureName = city_es.CultureName;
                                    i18nData_es.Description = city_es.Description;
                                    i18nData_es.CreatedOn = DateTime.Now;
                                    i18nData_es.CreatedBy = 1;
                                    i18nData_es.UpdatedBy = 1;
                                    i18nData_es.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }
                        }
                    }

                    //Descrizione html
                    if (doUpdateEmptyCell || ((it_IT_description != "" && it_IT_description != null) || (de_DE_description != "" && de_DE_description != null) || (en_GB_description != "" && en_GB_description != null) || (es_ES_description != "" && es_ES_description != null)))
                    {
                        using (var ctx = GetVelroVelModelContext())
                        {
                            // The long HTML description set gets its own DataId, separate from the
                            // name set, and copies come from the article's WebLongDescriptionId.
                            webLongDescriptionId = ctx.GetNewId("due_core", "I18NData", "DataId");

                            if (doUpdateEmptyCell || (it_IT_description != "" && it_IT_description != null))
                            {
                                I18NData city_it_description = new I18NData();
                                ctx.I18NData.Add(city_it_description);
                                city_it_description.DataID = webLongDescriptionId;
                                city_it_description.CultureName = "it-IT";
                                city_it_description.Description = it_IT_description;
                                city_it_description.CreatedOn = DateTime.Now;
                                city_it_description.CreatedBy = 1;
                                city_it_description.UpdatedBy = 1;
                                city_it_description.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                // Copies the stored Italian HTML text when the cell is empty, so a
                                // partial row keeps the long descriptions it does not mention.
                                var city_it_description = ctx.I18NData.Where(x => x.DataID == articolo.WebLongDescriptionId && x.CultureName == "it-IT").FirstOrDefault();
                                if (city_it_description != null)
                                {
                                    I18NData i18nData_it = new I18NData();
                                    ctx.I18NData.Add(i18nData_it);
                                    i18nData_it.DataID = webLongDescriptionId;
                                    i18nData_it.CultureName = city_it_description.CultureName;
                                    i18nData_it.Description = city_it_description.Description;
                                    i18nData_it.CreatedOn = DateTime.Now;
                                    i18nData_it.CreatedBy = 1;
                                    i18nData_it.UpdatedBy = 1;
                                    i18nData_it.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (de_DE_description != "" && de_DE_description != null))
                            {
                                I18NData city_de_description = new I18NData();
                                ctx.I18NData.Add(city_de_description);
                                city_de_description.DataID = webLongDescriptionId;
                                city_de_description.CultureName = "de-DE";
                                city_de_description.Description = de_DE_description;
                                city_de_description.CreatedOn = DateTime.Now;
                                city_de_description.CreatedBy = 1;
                                city_de_description.UpdatedBy = 1;
                                city_de_description.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_de_description = ctx.I18NData.Where(x => x.DataID == articolo.WebLongDescriptionId && x.CultureName == "de-DE").FirstOrDefault();
                                if (city_de_description != null)
                                {
                                    I18NData i18nData_de = new I18NData();
                                    ctx.I18NData.Add(i18nData_de);
                                    i18nData_de.DataID = webLongDescriptionId;
                                    i18nData_de.CultureName = city_de_description.CultureName;
                                    i18nData_de.Description = city_de_description.Description;
                                    i18nData_de.CreatedOn = DateTime.Now;
                                    i18nData_de.CreatedBy = 1;
                                    i18nData_de.UpdatedBy = 1;
                                    i18nData_de.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (en_GB_description != "" && en_GB_description != null))
                            {
                                I18NData city_en_description = new I18NData();
                                ctx.I18NData.Add(city_en_description);
                                city_en_description.DataID = webLongDescriptionId;
                                city_en_description.CultureName = "en-GB";
                                city_en_description.Description = en_GB_description;
                                city_en_description.CreatedOn = DateTime.Now;
                                city_en_description.CreatedBy = 1;
                                city_en_description.UpdatedBy = 1;
                                city_en_description.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_en_description = ctx.I18NData.Where(x => x.DataID == articolo.WebLongDescriptionId && x.CultureName == "en-GB").FirstOrDefault();
                                if (city_en_description != null)
                                {
                                    I18NData i18nData_en = new I18NData();
                                    ctx.I18NData.Add(i18nData_en);
                                    i18nData_en.DataID = webLongDescriptionId;
                                    i18nData_en.CultureName = city_en_description.CultureName;
                                    i18nData_en.Description = city_en_description.Description;
                                    i18nData_en.CreatedOn = DateTime.Now;
                                    i18nData_en.CreatedBy = 1;
                                    i18nData_en.UpdatedBy = 1;
                                    i18nData_en.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (es_ES_description != "" && es_ES_description != null))
                            {
                                I18NData city_es_description = new I18NData();
                                ctx.I18NData.Add(city_es_description);
                                city_es_description.DataID = webLongDescriptionId;
                                city_es_description.CultureName = "es-ES";
                                city_es_description.Description = es_ES_description;
                                city_es_description.CreatedOn = DateTime.Now;
                                city_es_description.CreatedBy = 1;
                                city_es_description.UpdatedBy = 1;
                                city_es_description.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_es_description = ctx.I18NData.Where(x => x.DataID == articolo.WebLongDescriptionId && x.CultureName == "es-ES").FirstOrDefault();
                                if (city_es_description != null)
                                {
                                    I18NData i18nData_es = new I18NData();
                                    ctx.I18NData.Add(i18nData_es);
                                    i18nData_es.DataID = webLongDescriptionId;
                                    i18nData_es.CultureName = city_es_description.CultureName;
                                    i18nData_es.Description = city_es_description.Description;
                                    i18nData_es.CreatedOn = DateTime.Now;
                                    i18nData_es.CreatedBy = 1;
                                    i18nData_es.UpdatedBy = 1;
                                    i18nData_es.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }
                        }
                    }

                    //Descrizione breve
                    if (doUpdateEmptyCell || ((it_IT_description_short != "" && it_IT_description_short != null) || (de_DE_description_short != "" && de_DE_description_short != null) || (en_GB_description_short != "" && en_GB_description_short != null) || (es_ES_description_short != "" && es_ES_description_short != null)))
                    {
                        // The short description set follows the same pattern, with copies read
                        // from the article's WebShortDescriptionId.
                        using (var ctx = GetVelroVelModelContext())
                        {
                            webShortDescriptionId = ctx.GetNewId("due_core", "I18NData", "DataId");

                            if (doUpdateEmptyCell || (it_IT_description_short != "" && it_IT_description_short != null))
                            {
                                I18NData city_it_description_short = new I18NData();
                                ctx.I18NData.Add(city_it_description_short);
                                city_it_description_short.DataID = webShortDescriptionId;
                                city_it_description_short.CultureName = "it-IT";
                                city_it_description_short.Description = it_IT_description_short;
                                city_it_description_short.CreatedOn = DateTime.Now;
                                city_it_description_short.CreatedBy = 1;
                                city_it_description_short.UpdatedBy = 1;
                                city_it_description_short.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                // Keeps the current Italian short description in the new set when
                                // the row leaves it empty.
                                var city_it_description_short = ctx.I18NData.Where(x => x.DataID == articolo.WebShortDescriptionId && x.CultureName == "it-IT").FirstOrDefault();
                                if (city_it_description_short != null)
                                {
                                    I18NData i18nData_it = new I18NData();
                                    ctx.I18NData.Add(i18nData_it);
                                    i18nData_it.DataID = webShortDescriptionId;
                                    i18nData_it.CultureName = city_it_description_short.CultureName;
                                    i18nData_it.Description = city_it_description_short.Description;
                                    i18nData_it.CreatedOn = DateTime.Now;
                                    i18nData_it.CreatedBy = 1;
                                    i18nData_it.UpdatedBy = 1;
                                    i18nData_it.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (de_DE_description_short != "" && de_DE_description_short != null))
                            {
                                I18NData city_de_description_short = new I18NData();
                                ctx.I18NData.Add(city_de_description_short);
                                city_de_description_short.DataID = webShortDescriptionId;
                                city_de_description_short.CultureName = "de-DE";
                                city_de_description_short.Description = de_DE_description_short;
                                city_de_description_short.CreatedOn = DateTime.Now;
                                city_de_description_short.CreatedBy = 1;
                                city_de_description_short.UpdatedBy = 1;
                                city_de_description_short.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_de_description_short = ctx.I18NData.Where(x => x.DataID == articolo.WebShortDescriptionId && x.CultureName == "de-DE").FirstOrDefault();
                                if (city_de_description_short != null)
                                {
                                    I18NData i18nData_de = new I18NData();
                                    ctx.I18NData.Add(i18nData_de);
                                    i18nData_de.DataID = webShortDescriptionId;
                                    i18nData_de.CultureName = city_de_description_short.CultureName;
                                    i18nData_de.Description = city_de_description_short.Description;
                                    i18nData_de.CreatedOn = DateTime.Now;
                                    i18nData_de.CreatedBy = 1;
                                    i18nData_de.UpdatedBy = 1;
                                    i18nData_de.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (en_GB_description_short != "" && en_GB_description_short != null))
                            {
                                I18NData city_en_description_short = new I18NData();
                                ctx.I18NData.Add(city_en_description_short);
                                city_en_description_short.DataID = webShortDescriptionId;
                                city_en_description_short.CultureName = "en-GB";
                                city_en_description_short.Description = en_GB_description_short;
                                city_en_description_short.CreatedOn = DateTime.Now;
                                city_en_description_short.CreatedBy = 1;
                                city_en_description_short.UpdatedBy = 1;
                                city_en_description_short.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_en_description_short = ctx.I18NData.Where(x => x.DataID == articolo.WebShortDescriptionId && x.CultureName == "en-GB").FirstOrDefault();
                                if (city_en_description_short != null)
                                {
                                    I18NData i18nData_en = new I18NData();
                                    ctx.I18NData.Add(i18nData_en);
                                    i18nData_en.DataID = webShortDescriptionId;
                                    i18nData_en.CultureName = city_en_description_short.CultureName;
                                    i18nData_en.Description = city_en_description_short.Description;
                                    i18nData_en.CreatedOn = DateTime.Now;
                                    i18nData_en.CreatedBy = 1;
                                    i18nData_en.UpdatedBy = 1;
                                    i18nData_en.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (es_ES_description_short != "" && es_ES_description_short != null))
                            {
                                I18NData city_es_description_short = new I18NData();
                                ctx.I18NData.Add(city_es_description_short);
                                city_es_description_short.DataID = webShortDescriptionId;
                                city_es_description_short.CultureName = "es-ES";
                                city_es_description_short.Description = es_ES_description_short;
                                city_es_description_short.CreatedOn = DateTime.Now;
                                city_es_description_short.CreatedBy = 1;
                                city_es_description_short.UpdatedBy = 1;
                                city_es_description_short.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_es_description_short = ctx.I18NData.Where(x => x.DataID == articolo.WebShortDescriptionId && x.CultureName == "es-ES").FirstOrDefault();
                                if (city_es_description_short != null)
                                {
                                    I18NData i18nData_es = new I18NData();
                                    ctx.I18NData.Add(i18nData_es);
                                    i18nData_es.DataID = webShortDescriptionId;
                                    i18nData_es.CultureName = city_es_description_short.CultureName;
                                    i18nData_es.Description = city_es_description_short.Description;
                                    i18nData_es.CreatedOn = DateTime.Now;
                                    i18nData_es.CreatedBy = 1;
                                    i18nData_es.UpdatedBy = 1;
                                    i18nData_es.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }
                        }
                    }

                    //Meta tag keywords articolo
                    if (doUpdateEmptyCell || ((it_IT_meta_tags_keywords != "" && it_IT_meta_tags_keywords != null) || (de_DE_meta_tags_keywords != "" && de_DE_meta_tags_keywords != null) || (en_GB_meta_tags_keywords != "" && en_GB_meta_tags_keywords != null) || (es_ES_meta_tags_keywords != "" && es_ES_meta_tags_keywords != null)))
                    {
                        // The keywords set follows the same pattern, with copies read from the
                        // article's WebMetaTagsKeywordsId.
                        using (var ctx = GetVelroVelModelContext())
                        {
                            webMetaTagsKeywordsId = ctx.GetNewId("due_core", "I18NData", "DataId");

                            if (doUpdateEmptyCell || (it_IT_meta_tags_keywords != "" && it_IT_meta_tags_keywords != null))
                            {
                                I18NData city_it_meta_tags_keywords = new I18NData();
                                ctx.I18NData.Add(city_it_meta_tags_keywords);
                                city_it_meta_tags_keywords.DataID = webMetaTagsKeywordsId;
                                city_it_meta_tags_keywords.CultureName = "it-IT";
                                city_it_meta_tags_keywords.Description = it_IT_meta_tags_keywords;
                                city_it_meta_tags_keywords.CreatedOn = DateTime.Now;
                                city_it_meta_tags_keywords.CreatedBy = 1;
                                city_it_meta_tags_keywords.UpdatedBy = 1;
                                city_it_meta_tags_keywords.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                // Carries the existing Italian keywords into the new set when the
                                // cell is empty.
                                var city_it_meta_tags_keywords = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTagsKeywordsId && x.CultureName == "it-IT").FirstOrDefault();
                                if (city_it_meta_tags_keywords != null)
                                {
                                    I18NData i18nData_it = new I18NData();
                                    ctx.I18NData.Add(i18nData_it);
                                    i18nData_it.DataID = webMetaTagsKeywordsId;
                                    i18nData_it.CultureName = city_it_meta_tags_keywords.CultureName;
                                    i18nData_it.Description = city_it_meta_tags_keywords.Description;
                                    i18nData_it.CreatedOn = DateTime.Now;
                                    i18nData_it.CreatedBy = 1;
                                    i18nData_it.UpdatedBy = 1;
                                    i18nData_it.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (de_DE_meta_tags_keywords != "" && de_DE_meta_tags_keywords != null))
                            {
                                I18NData city_de_meta_tags_keywords = new I18NData();
                                ctx.I18NData.Add(city_de_meta_tags_keywords);
                                city_de_meta_tags_keywords.DataID = webMetaTagsKeywordsId;
                                city_de_meta_tags_keywords.CultureName = "de-DE";
                                city_de_meta_tags_keywords.Description = de_DE_meta_tags_keywords;
                                city_de_meta_tags_keywords.CreatedOn = DateTime.Now;
                                city_de_meta_tags_keywords.CreatedBy = 1;
                                city_de_meta_tags_keywords.UpdatedBy = 1;
                                city_de_meta_tags_keywords.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_de_meta_tags_keywords = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTagsKeywordsId && x.CultureName == "de-DE").FirstOrDefault();
                                if (city_de_meta_tags_keywords != null)
                                {
                                    I18NData i18nData_de = new I18NData();
                                    ctx.I18NData.Add(i18nData_de);
                                    i18nData_de.DataID = webMetaTagsKeywordsId;
                                    i18nData_de.CultureName = city_de_meta_tags_keywords.CultureName;
                                    i18nData_de.Description = city_de_meta_tags_keywords.Description;
                                    i18nData_de.CreatedOn = DateTime.Now;
                                    i18nData_de.CreatedBy = 1;
                                    i18nData_de.UpdatedBy = 1;
                                    i18nData_de.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (en_GB_meta_tags_keywords != "" && en_GB_meta_tags_keywords != null))
                            {
                                I18NData city_en_meta_tags_keywords = new I18NData();
                                ctx.I18NData.Add(city_en_meta_tags_keywords);
                                city_en_meta_tags_keywords.DataID = webMetaTagsKeywordsId;
                                city_en_meta_tags_keywords.CultureName = "en-GB";
                                city_en_meta_tags_keywords.Description = en_GB_meta_tags_keywords;
                                city_en_meta_tags_keywords.CreatedOn = DateTime.Now;
                                city_en_meta_tags_keywords.CreatedBy = 1;
                                city_en_meta_tags_keywords.UpdatedBy = 1;
                                city_en_meta_tags_keywords.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_en_meta_tags_keywords = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTagsKeywordsId && x.CultureName == "en-GB").FirstOrDefault();
                                if (city_en_meta_tags_keywords != null)
                                {
                                    I18NData i18nData_en = new I18NData();
                                    ctx.I18NData.Add(i18nData_en);
                                    i18nData_en.DataID = webMetaTagsKeywordsId;
                                    i18nData_en.CultureName = city_en_meta_tags_keywords.CultureName;
                                    i18nData_en.Description = city_en_meta_tags_keywords.Description;
                                    i18nData_en.CreatedOn = DateTime.Now;
                                    i18nData_en.CreatedBy = 1;
                                    i18nData_en.UpdatedBy = 1;
                                    i18nData_en.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (es_ES_meta_tags_keywords != "" && es_ES_meta_tags_keywords != null))
                            {
                                I18NData city_es_meta_tags_keywords = new I18NData();
                                ctx.I18NData.Add(city_es_meta_tags_keywords);
                                city_es_meta_tags_keywords.DataID = webMetaTagsKeywordsId;
                                city_es_meta_tags_keywords.CultureName = "es-ES";
                                city_es_meta_tags_keywords.Description = es_ES_meta_tags_keywords;
                                city_es_meta_tags_keywords.CreatedOn = DateTime.Now;
                                city_es_meta_tags_keywords.CreatedBy = 1;
                                city_es_meta_tags_keywords.UpdatedBy = 1;
                                city_es_meta_tags_keywords.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_es_meta_tags_keywords = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTagsKeywordsId && x.CultureName == "es-ES").FirstOrDefault();
                                if (city_es_meta_tags_keywords != null)
                                {
                                    I18NData i18nData_es = new I18NData();
                                    ctx.I18NData.Add(i18nData_es);
                                    i18nData_es.DataID = webMetaTagsKeywordsId;
                                    i18nData_es.CultureName = city_es_meta_tags_keywords.CultureName;
                                    i18nData_es.Description = city_es_meta_tags_keywords.Description;
                                    i18nData_es.CreatedOn = DateTime.Now;
                                    i18nData_es.CreatedBy = 1;
                                    i18nData_es.UpdatedBy = 1;
                                    i18nData_es.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }
                        }
                    }

                    //Meta tag description articolo
                    if (doUpdateEmptyCell || ((it_IT_meta_tags_description != "" && it_IT_meta_tags_description != null) || (de_DE_meta_tags_description != "" && de_DE_meta_tags_description != null) || (en_GB_meta_tags_description != "" && en_GB_meta_tags_description != null) || (es_ES_meta_tags_description != "" && es_ES_meta_tags_description != null)))
                    {
                        // The meta description set follows the same pattern, with copies read from
                        // WebMetaTagsDescriptionId.
                        using (var ctx = GetVelroVelModelContext())
                        {
                            webMetaTagsDescriptionId = ctx.GetNewId("due_core", "I18NData", "DataId");

                            if (doUpdateEmptyCell || (it_IT_meta_tags_description != "" && it_IT_meta_tags_description != null))
                            {
                                I18NData city_it_meta_tags_description = new I18NData();
                                ctx.I18NData.Add(city_it_meta_tags_description);
                                city_it_meta_tags_description.DataID = webMetaTagsDescriptionId;
                                city_it_meta_tags_description.CultureName = "it-IT";
                                city_it_meta_tags_description.Description = it_IT_meta_tags_description;
                                city_it_meta_tags_description.CreatedOn = DateTime.Now;
                                city_it_meta_tags_description.CreatedBy = 1;
                                city_it_meta_tags_description.UpdatedBy = 1;
                                city_it_meta_tags_description.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                // Carries the existing Italian meta description into the new set
                                // when the cell is empty.
                                var city_it_meta_tags_description = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTagsDescriptionId && x.CultureName == "it-IT").FirstOrDefault();
                                if (city_it_meta_tags_description != null)
                                {
                                    I18NData i18nData_it = new I18NData();
                                    ctx.I18NData.Add(i18nData_it);
                                    i18nData_it.DataID = webMetaTagsDescriptionId;
                                    i18nData_it.CultureName = city_it_meta_tags_description.CultureName;
                                    i18nData_it.Description = city_it_meta_tags_description.Description;
                                    i18nData_it.CreatedOn = DateTime.Now;
                                    i18nData_it.CreatedBy = 1;
                                    i18nData_it.UpdatedBy = 1;
                                    i18nData_it.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (de_DE_meta_tags_description != "" && de_DE_meta_tags_description != null))
                            {
                                I18NData city_de_meta_tags_description = new I18NData();
                                ctx.I18NData.Add(city_de_meta_tags_description);
                                city_de_meta_tags_description.DataID = webMetaTagsDescriptionId;
                                city_de_meta_tags_description.CultureName = "de-DE";
                                city_de_meta_tags_description.Description = de_DE_meta_tags_description;
                                city_de_meta_tags_description.CreatedOn = DateTime.Now;
                                city_de_meta_tags_description.CreatedBy = 1;
                                city_de_meta_tags_description.UpdatedBy = 1;
                                city_de_meta_tags_description.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_de_meta_tags_description = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTagsDescriptionId && x.CultureName == "de-DE").FirstOrDefault();
                                if (city_de_meta_tags_description != null)
                                {
                                    I18NData i18nData_de = new I18NData();
                                    ctx.I18NData.Add(i18nData_de);
                                    i18nData_de.DataID = webMetaTagsDescriptionId;
                                    i18nData_de.CultureName = city_de_meta_tags_description.CultureName;
                                    i18nData_de.Description = city_de_meta_tags_description.Description;
                                    i18nData_de.CreatedOn = DateTime.Now;
                                    i18nData_de.CreatedBy = 1;
                                    i18nData_de.UpdatedBy = 1;
                                    i18nData_de.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (en_GB_meta_tags_description != "" && en_GB_meta_tags_description != null))
                            {
                                I18NData city_en_meta_tags_description = new I18NData();
                                ctx.I18NData.Add(city_en_meta_tags_description);
                                city_en_meta_tags_description.DataID = webMetaTagsDescriptionId;
                                city_en_meta_tags_description.CultureName = "en-GB";
                                city_en_meta_tags_description.Description = en_GB_meta_tags_description;
                                city_en_meta_tags_description.CreatedOn = DateTime.Now;
                                city_en_meta_tags_description.CreatedBy = 1;
                                city_en_meta_tags_description.UpdatedBy = 1;
                                city_en_meta_tags_description.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_en_meta_tags_description = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTagsDescriptionId && x.CultureName == "en-GB").FirstOrDefault();
                                if (city_en_meta_tags_description != null)
                                {
                                    I18NData i18nData_en = new I18NData();
                                    ctx.I18NData.Add(i18nData_en);
                                    i18nData_en.DataID = webMetaTagsDescriptionId;
                                    i18nData_en.CultureName = city_en_meta_tags_description.CultureName;
                                    i18nData_en.Description = city_en_meta_tags_description.Description;
                                    i18nData_en.CreatedOn = DateTime.Now;
                                    i18nData_en.CreatedBy = 1;
                                    i18nData_en.UpdatedBy = 1;
                                    i18nData_en.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (es_ES_meta_tags_description != "" && es_ES_meta_tags_description != null))
                            {
                                I18NData city_es_meta_tags_description = new I18NData();
                                ctx.I18NData.Add(city_es_meta_tags_description);
                                city_es_meta_tags_description.DataID = webMetaTagsDescriptionId;
                                city_es_meta_tags_description.CultureName = "es-ES";
                                city_es_meta_tags_description.Description = es_ES_meta_tags_description;
                                city_es_meta_tags_description.CreatedOn = DateTime.Now;
                                city_es_meta_tags_description.CreatedBy = 1;
                                city_es_meta_tags_description.UpdatedBy = 1;
                                city_es_meta_tags_description.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_es_meta_tags_description = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTagsDescriptionId && x.CultureName == "es-ES").FirstOrDefault();
                                if (city_es_meta_tags_description != null)
                                {
                                    I18NData i18nData_es = new I18NData();
                                    ctx.I18NData.Add(i18nData_es);
                                    i18nData_es.DataID = webMetaTagsDescriptionId;
                                    i18nData_es.CultureName = city_es_meta_tags_description.CultureName;
                                    i18nData_es.Description = city_es_meta_tags_description.Description;
                                    i18nData_es.CreatedOn = DateTime.Now;
                                    i18nData_es.CreatedBy = 1;
                                    i18nData_es.UpdatedBy = 1;
                                    i18nData_es.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }
                        }
                    }

                    //Meta tag title articolo
                    if (doUpdateEmptyCell || ((it_IT_meta_tags_title != "" && it_IT_meta_tags_title != null) || (de_DE_meta_tags_title != "" && de_DE_meta_tags_title != null) || (en_GB_meta_tags_title != "" && en_GB_meta_tags_title != null) || (es_ES_meta_tags_title != "" && es_ES_meta_tags_title != null)))
                    {
                        // The meta title set follows the same pattern. Its new id goes into
                        // webMetaTitleId, and the copies come from the article's
                        // WebMetaTitleDescriptionId.
                        using (var ctx = GetVelroVelModelContext())
                        {
                            webMetaTitleId = ctx.GetNewId("due_core", "I18NData", "DataId");

                            if (doUpdateEmptyCell || (it_IT_meta_tags_title != "" && it_IT_meta_tags_title != null))
                            {
                                I18NData city_it_meta_tags_title = new I18NData();
                                ctx.I18NData.Add(city_it_meta_tags_title);
                                city_it_meta_tags_title.DataID = webMetaTitleId;
                                city_it_meta_tags_title.CultureName = "it-IT";
                                city_it_meta_tags_title.Description = it_IT_meta_tags_title;
                                city_it_meta_tags_title.CreatedOn = DateTime.Now;
                                city_it_meta_tags_title.CreatedBy = 1;
                                city_it_meta_tags_title.UpdatedBy = 1;
                                city_it_meta_tags_title.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                // The copy reads from WebMetaTitleDescriptionId, the same field
                                // that receives the new id when the article is updated.
                                var city_it_meta_tags_title = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTitleDescriptionId && x.CultureName == "it-IT").FirstOrDefault();
                                if (city_it_meta_tags_title != null)
                                {
                                    I18NData i18nData_it = new I18NData();
                                    ctx.I18NData.Add(i18nData_it);
                                    i18nData_it.DataID = webMetaTitleId;
                                    i18nData_it.CultureName = city_it_meta_tags_title.CultureName;
                                    i18nData_it.Description = city_it_meta_tags_title.Description;
                                    i18nData_it.CreatedOn = DateTime.Now;
                                    i18nData_it.CreatedBy = 1;
                                    i18nData_it.UpdatedBy = 1;
                                    i18nData_it.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (de_DE_meta_tags_title != "" && de_DE_meta_tags_title != null))
                            {
                                I18NData city_de_meta_tags_title = new I18NData();
                                ctx.I18NData.Add(city_de_meta_tags_title);
                                city_de_meta_tags_title.DataID = webMetaTitleId;
                                city_de_meta_tags_title.CultureName = "de-DE";
                                city_de_meta_tags_title.Description = de_DE_meta_tags_title;
                                city_de_meta_tags_title.CreatedOn = DateTime.Now;
                                city_de_meta_tags_title.CreatedBy = 1;
                                city_de_meta_tags_title.UpdatedBy = 1;
                                city_de_meta_tags_title.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_de_meta_tags_title = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTitleDescriptionId && x.CultureName == "de-DE").FirstOrDefault();
                                if (city_de_meta_tags_title != null)
                                {
                                    I18NData i18nData_de = new I18NData();
                                    ctx.I18NData.Add(i18nData_de);
                                    i18nData_de.DataID = webMetaTitleId;
                                    i18nData_de.CultureName = city_de_meta_tags_title.CultureName;
                                    i18nData_de.Description = city_de_meta_tags_title.Description;
                                    i18nData_de.CreatedOn = DateTime.Now;
                                    i18nData_de.CreatedBy = 1;
                                    i18nData_de.UpdatedBy = 1;
                                    i18nData_de.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (en_GB_meta_tags_title != "" && en_GB_meta_tags_title != null))
                            {
                                I18NData city_en_meta_tags_title = new I18NData();
                                ctx.I18NData.Add(city_en_meta_tags_title);
                                city_en_meta_tags_title.DataID = webMetaTitleId;
                                city_en_meta_tags_title.CultureName = "en-GB";
                                city_en_meta_tags_title.Description = en_GB_meta_tags_title;
                                city_en_meta_tags_title.CreatedOn = DateTime.Now;
                                city_en_meta_tags_title.CreatedBy = 1;
                                city_en_meta_tags_title.UpdatedBy = 1;
                                city_en_meta_tags_title.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_en_meta_tags_title = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTitleDescriptionId && x.CultureName == "en-GB").FirstOrDefault();
                                if (city_en_meta_tags_title != null)
                                {
                                    I18NData i18nData_en = new I18NData();
                                    ctx.I18NData.Add(i18nData_en);
                                    i18nData_en.DataID = webMetaTitleId;
                                    i18nData_en.CultureName = city_en_meta_tags_title.CultureName;
                                    i18nData_en.Description = city_en_meta_tags_title.Description;
                                    i18nData_en.CreatedOn = DateTime.Now;
                                    i18nData_en.CreatedBy = 1;
                                    i18nData_en.UpdatedBy = 1;
                                    i18nData_en.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (es_ES_meta_tags_title != "" && es_ES_meta_tags_title != null))
                            {
                                I18NData city_es_meta_tags_title = new I18NData();
                                ctx.I18NData.Add(city_es_meta_tags_title);
                                city_es_meta_tags_title.DataID = webMetaTitleId;
                                city_es_meta_tags_title.CultureName = "es-ES";
                                city_es_meta_tags_title.Description = es_ES_meta_tags_title;
                                city_es_meta_tags_title.CreatedOn = DateTime.Now;
                                city_es_meta_tags_title.CreatedBy = 1;
                                city_es_meta_tags_title.UpdatedBy = 1;
                                city_es_meta_tags_title.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_es_meta_tags_title = ctx.I18NData.Where(x => x.DataID == articolo.WebMetaTitleDescriptionId && x.CultureName == "es-ES").FirstOrDefault();
                                if (city_es_meta_tags_title != null)
                                {
                                    I18NData i18nData_es = new I18NData();
                                    ctx.I18NData.Add(i18nData_es);
                                    i18nData_es.DataID = webMetaTitleId;
                                    i18nData_es.CultureName = city_es_meta_tags_title.CultureName;
                                    i18nData_es.Description = city_es_meta_tags_title.Description;
                                    i18nData_es.CreatedOn = DateTime.Now;
                                    i18nData_es.CreatedBy = 1;
                                    i18nData_es.UpdatedBy = 1;
                                    i18nData_es.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }
                        }
                    }

                    //URLRewriting articolo
                    if (doUpdateEmptyCell || ((it_IT_url_rewriting != "" && it_IT_url_rewriting != null) || (de_DE_url_rewriting != "" && de_DE_url_rewriting != null) || (en_GB_url_rewriting != "" && en_GB_url_rewriting != null) || (es_ES_url_rewriting != "" && es_ES_url_rewriting != null)))
                    {
                        // The URL rewriting set follows the same pattern, with copies read from
                        // WebUrlRewritingLocalizationId.
                        using (var ctx = GetVelroVelModelContext())
                        {
                            webUrlRewritingId = ctx.GetNewId("due_core", "I18NData", "DataId");

                            if (doUpdateEmptyCell || (it_IT_url_rewriting != "" && it_IT_url_rewriting != null))
                            {
                                I18NData city_it_url_rewriting = new I18NData();
                                ctx.I18NData.Add(city_it_url_rewriting);
                                city_it_url_rewriting.DataID = webUrlRewritingId;
                                city_it_url_rewriting.CultureName = "it-IT";
                                city_it_url_rewriting.Description = it_IT_url_rewriting;
                                city_it_url_rewriting.CreatedOn = DateTime.Now;
                                city_it_url_rewriting.CreatedBy = 1;
                                city_it_url_rewriting.UpdatedBy = 1;
                                city_it_url_rewriting.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                // Carries the existing Italian URL into the new set when the cell
                                // is empty. The article's WebPubblicationUri is handled separately
                                // below.
                                var city_it_url_rewriting = ctx.I18NData.Where(x => x.DataID == articolo.WebUrlRewritingLocalizationId && x.CultureName == "it-IT").FirstOrDefault();
                                if (city_it_url_rewriting != null)
                                {
                                    I18NData i18nData_it = new I18NData();
                                    ctx.I18NData.Add(i18nData_it);
                                    i18nData_it.DataID = webUrlRewritingId;
                                    i18nData_it.CultureName = city_it_url_rewriting.CultureName;
                                    i18nData_it.Description = city_it_url_rewriting.Description;
                                    i18nData_it.CreatedOn = DateTime.Now;
                                    i18nData_it.CreatedBy = 1;
                                    i18nData_it.UpdatedBy = 1;
                                    i18nData_it.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (de_DE_url_rewriting != "" && de_DE_url_rewriting != null))
                            {
                                I18NData city_de_url_rewriting = new I18NData();
                                ctx.I18NData.Add(city_de_url_rewriting);
                                city_de_url_rewriting.DataID = webUrlRewritingId;
                                city_de_url_rewriting.CultureName = "de-DE";
                                city_de_url_rewriting.Description = de_DE_url_rewriting;
                                city_de_url_rewriting.CreatedOn = DateTime.Now;
                                city_de_url_rewriting.CreatedBy = 1;
                                city_de_url_rewriting.UpdatedBy = 1;
                                city_de_url_rewriting.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_de_url_rewriting = ctx.I18NData.Where(x => x.DataID == articolo.WebUrlRewritingLocalizationId && x.CultureName == "de-DE").FirstOrDefault();
                                if (city_de_url_rewriting != null)
                                {
                                    I18NData i18nData_de = new I18NData();
                                    ctx.I18NData.Add(i18nData_de);
                                    i18nData_de.DataID = webUrlRewritingId;
                                    i18nData_de.CultureName = city_de_url_rewriting.CultureName;
                                    i18nData_de.Description = city_de_url_rewriting.Description;
                                    i18nData_de.CreatedOn = DateTime.Now;
                                    i18nData_de.CreatedBy = 1;
                                    i18nData_de.UpdatedBy = 1;
                                    i18nData_de.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (en_GB_url_rewriting != "" && en_GB_url_rewriting != null))
                            {
                                I18NData city_en_url_rewriting = new I18NData();
                                ctx.I18NData.Add(city_en_url_rewriting);
                                city_en_url_rewriting.DataID = webUrlRewritingId;
                                city_en_url_rewriting.CultureName = "en-GB";
                                city_en_url_rewriting.Description = en_GB_url_rewriting;
                                city_en_url_rewriting.CreatedOn = DateTime.Now;
                                city_en_url_rewriting.CreatedBy = 1;
                                city_en_url_rewriting.UpdatedBy = 1;
                                city_en_url_rewriting.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_en_url_rewriting = ctx.I18NData.Where(x => x.DataID == articolo.WebUrlRewritingLocalizationId && x.CultureName == "en-GB").FirstOrDefault();
                                if (city_en_url_rewriting != null)
                                {
                                    I18NData i18nData_en = new I18NData();
                                    ctx.I18NData.Add(i18nData_en);
                                    i18nData_en.DataID = webUrlRewritingId;
                                    i18nData_en.CultureName = city_en_url_rewriting.CultureName;
                                    i18nData_en.Description = city_en_url_rewriting.Description;
                                    i18nData_en.CreatedOn = DateTime.Now;
                                    i18nData_en.CreatedBy = 1;
                                    i18nData_en.UpdatedBy = 1;
                                    i18nData_en.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }

                            if (doUpdateEmptyCell || (es_ES_url_rewriting != "" && es_ES_url_rewriting != null))
                            {
                                I18NData city_es_url_rewriting = new I18NData();
                                ctx.I18NData.Add(city_es_url_rewriting);
                                city_es_url_rewriting.DataID = webUrlRewritingId;
                                city_es_url_rewriting.CultureName = "es-ES";
                                city_es_url_rewriting.Description = es_ES_url_rewriting;
                                city_es_url_rewriting.CreatedOn = DateTime.Now;
                                city_es_url_rewriting.CreatedBy = 1;
                                city_es_url_rewriting.UpdatedBy = 1;
                                city_es_url_rewriting.UpdatedOn = DateTime.Now;
                                ctx.SaveChanges();
                            }
                            else
                            {
                                var city_es_url_rewriting = ctx.I18NData.Where(x => x.DataID == articolo.WebUrlRewritingLocalizationId && x.CultureName == "es-ES").FirstOrDefault();
                                if (city_es_url_rewriting != null)
                                {
                                    I18NData i18nData_es = new I18NData();
                                    ctx.I18NData.Add(i18nData_es);
                                    i18nData_es.DataID = webUrlRewritingId;
                                    i18nData_es.CultureName = city_es_url_rewriting.CultureName;
                                    i18nData_es.Description = city_es_url_rewriting.Description;
                                    i18nData_es.CreatedOn = DateTime.Now;
                                    i18nData_es.CreatedBy = 1;
                                    i18nData_es.UpdatedBy = 1;
                                    i18nData_es.UpdatedOn = DateTime.Now;
                                    ctx.SaveChanges();
                                }
                            }
                        }
                    }

                    // Unlike the fields below, the code is assigned without any empty-cell check,
                    // so an article found through the barcode takes the row's code value, even an
                    // empty or null one.
                    articolo.Codice = codice;
                    // The whole || expression is the condition of the ?: operator. Examples: with
                    // "1" the article goes online, with "0" it goes offline, and with "" it keeps
                    // its current flag unless doUpdateEmptyCell forces false.
                    articolo.IsOnline = (online != "" && online != null) || doUpdateEmptyCell ? online == "1" : articolo.IsOnline;
                    // The && binds before ||, so the offer flag changes when the cell has text or
                    // the flag is set. Only "1" gives true.
                    articolo.IsOfferta = !String.IsNullOrEmpty(webOfferta) && webOfferta != null || doUpdateEmptyCell ? webOfferta == "1" : articolo.IsOfferta;
                    // The Italian web name is also copied into DescrizioneWeb. With
                    // doUpdateEmptyCell an empty cell clears it.
                    articolo.DescrizioneWeb = (it_IT != "" && it_IT != null) || doUpdateEmptyCell ? it_IT : articolo.DescrizioneWeb;
                    // The Italian long description is mirrored into DescrizioneHTML under the same
                    // empty-cell rule.
                    articolo.DescrizioneHTML = (it_IT_description != "" && it_IT_description != null) || doUpdateEmptyCell ? it_IT_description : articolo.DescrizioneHTML;
                    // The always-available flag uses the same rule as the online flag: text "1"
                    // gives true, any other text gives false, and empty text keeps the stored
                    // value.
                    articolo.Web_SempreDisponibile = !string.IsNullOrEmpty(webDisponibilita) && webDisponibilita != null || doUpdateEmptyCell ? webDisponibilita == "1" : articolo.Web_SempreDisponibile;
                    articolo.WebRiferimento = (!string.IsNullOrEmpty(riferimento) && riferimento != null) || doUpdateEmptyCell ? riferimento : articolo.WebRiferimento;
                    // The Italian URL rewriting value becomes the publication URI. The other
                    // cultures exist only in the I18NData set.
                    articolo.WebPubblicationUri = (it_IT_url_rewriting != "" && it_IT_url_rewriting != null) || doUpdateEmptyCell ? it_IT_url_rewriting : articolo.WebPubblicationUri;
                    articolo.ShortDescriptionWeb = (it_IT_description_short != "" && it_IT_description_short != null) || doUpdateEmptyCell ? it_IT_description_short : articolo.ShortDescriptionWeb;
                    // The cover image path is stored on the article itself and does not go through
                    // the image service used for the other images.
                    articolo.ImmagineCopertina = (immagineCopertina != "" && immagineCopertina != null) || doUpdateEmptyCell ? immagineCopertina : articolo.ImmagineCopertina;
                    // Switches the article to the set built above only when one was built (id
                    // above 0). Otherwise it keeps its current id. With doUpdateEmptyCell every
                    // group runs, so a new id is always obtained.
                    articolo.WebDescriptionId = webDescriptionId > 0 || doUpdateEmptyCell ? webDescriptionId : articolo.WebDescriptionId;
                    articolo.WebMetaTagsDescriptionId = webMetaTagsDescriptionId > 0 || doUpdateEmptyCell ? webMetaTagsDescriptionId : articolo.WebMetaTagsDescriptionId;
                    articolo.WebMetaTagsKeywordsId = webMetaTagsKeywordsId > 0 || doUpdateEmptyCell ? webMetaTagsKeywordsId : articolo.WebMetaTagsKeywordsId;
                    // The meta title id from the title set is stored in WebMetaTitleDescriptionId,
                    // the field the copy step read from.
                    articolo.WebMetaTitleDescriptionId = webMetaTitleId > 0 || doUpdateEmptyCell ? webMetaTitleId : articolo.WebMetaTitleDescriptionId;
                    articolo.WebShortDescriptionId = webShortDescriptionId > 0 || doUpdateEmptyCell ? webShortDescriptionId : articolo.WebShortDescriptionId;
                    articolo.WebUrlRewritingLocalizationId = webUrlRewritingId > 0 || doUpdateEmptyCell ? webUrlRewritingId : articolo.WebUrlRewritingLocalizationId;
                    articolo.WebLongDescriptionId = webLongDescriptionId > 0 || doUpdateEmptyCell ? webLongDescriptionId : articolo.WebLongDescriptionId;

                    // One Update persists every field assigned above. The translation rows are
                    // already saved, so the new ids refer to rows that exist.
                    _articoloService.Update(articolo);
                    // Elapsed seconds from just before the lookup to the end of Update, logged as
                    // a fractional number.
                    double tempoTrascorsoUpdate = (DateTime.Now - startUpdateTime).TotalSeconds;
                    OnArticoloWebExcelLogImport(string.Format("---- AGGIORNAMENTO ARTICOLO elapse time in secondi ----->>>>>>>>>>> {0} <<<<<<<<<<<<-----", tempoTrascorsoUpdate));

                    // Associazioni

                    if (!string.IsNullOrEmpty(erpRiferimento))
                    {
                        // The article's ERP id is stored under the articoli kind only when the
                        // cell is present, and it must be integer text.
                        _associationKeyService.SetAssociationKey(articolo.Id, Convert.ToInt32(erpRiferimento), "articoli");
                    }

                    // The cover key needs both the local path and the ERP id. A path alone or an
                    // id alone writes nothing.
                    if (!string.IsNullOrEmpty(immagineCopertina) && !string.IsNullOrEmpty(erpImmagineCopertina))
                    {
                        _associationKeyService.SetAssociationKey(articolo.Id, Convert.ToInt32(erpImmagineCopertina), "ImmagineCopertinaProdotto");
                    }

                    // Inserimento Categorie Web Articolo
                    OnArticoloWebExcelLogImport("-- INSERIMENTO CATEGORIE WEB ARTICOLO ...");
                    LogPosizione(10, fields);
                    LogPosizione(11, fields);

                    // The main category is always the first entry, flagged Main, even when its
                    // cell is empty or null. The receiving service decides what to do with such a
                    // reference.
                    var listaCategorieExcel = new List<RiferimentoImportCategorieWeb>() { new RiferimentoImportCategorieWeb() { Main = true, RiferimentoImport = categoriaWebPrincipale } };

                    // Null becomes an empty list, and empty pieces are dropped. Example: "12;;15;
                    // 18" gives "12", "15" and " 18", and the last one keeps its leading space.
                    var categorie = (categorieWeb ?? string.Empty).Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    categorie.ToList().ForEach(categoriaExcel =>
                    {
                        listaCategorieExcel.Add(new RiferimentoImportCategorieWeb() { Main = false, RiferimentoImport = categoriaExcel });
                    });

                    // Main and secondary references are handed over in one call for this article
                    // id.
                    _categoriaWebArticoloService.InsertByRiferimentoImport(new ImportCategorieWebArticolo() { IdArticolo = articolo.Id, RiferimentiImportCategorieWeb = listaCategorieExcel });

                    OnArticoloWebExcelLogImport("-- AGGIORNAMENTO BARCODE ...");
                    LogPosizione(2, fields);

                    // Barcode
                    if (!string.IsNullOrEmpty(barcode))
                    {
                        // An unknown barcode is only logged. The variant ids resolved from the
                        // variant columns stay in use for the steps below.
                        if (!_barcodeService.IsBarcodeExist(barcode))
                        {
                            OnArticoloWebExcelLogImport("Barcode inesistente nessun aggiornamento.");
                        }
                        else
                        {
                            // A known barcode replaces all three variant ids with the ones stored
                            // for it. The replacement also applies to the article-variant link and
                            // the variant images.
                            var barcodeInUse = _barcodeService.GetByBarcodeLight(barcode);
                            idVariante1 = barcodeInUse.IdVariante1;
                            idVariante2 = barcodeInUse.IdVariante2;
                            idVariante3 = barcodeInUse.IdVariante3;
                        }

                        // The combination key is written whether or not the barcode exists, with
                        // whichever variant ids are current and the barcode text.
                        if (!string.IsNullOrEmpty(erpCombinazione))
                        {
                            _associationKeyService.SetAssociationKey(articolo.Id, Convert.ToInt32(erpCombinazione), "Combination", idVariante1, idVariante2, idVariante3, barcode);
                        }
                    }

                    //Associazione varianti all'articolo
                    if (righeVariante > 0)
                    {
                        OnArticoloWebExcelLogImport("-- ASSOCIAZIONE VARIANTI ALL'ARTICOLO...");
                        _articoloVarianteService.InsertByDTOArticoloVariante(new DTOArticoloVariante()
                        {
                            IdArticolo = articolo.Id,
                            IdVariante1 = idVariante1,
                            IdVariante2 = idVariante2,
                            IdVariante3 = idVariante3
                        });
                    }

                    // Immagini articolo
                    OnArticoloWebExcelLogImport("-- INSERIMENTO IMMAGINI SECONDARIE ...");
                    // Secondary images are saved with -1 for all three variant ids, unlike the
                    // variant images below, which receive the row's variant ids.
                    var immagine1Articolo = InsertImage(23, fields, immagine1, articolo.Id, -1, -1, -1);
                    // A null result means no image record came back, so no ERP key is written for
                    // that slot.
                    if (immagine1Articolo != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagine1))
                        {
                            // The image key stores the article id from the returned record
                            // together with its path, so each secondary image is told apart by
                            // path.
                            _associationKeyService.SetAssociationKey(immagine1Articolo.IdArticolo, Convert.ToInt32(erpImmagine1), "ImmagineArticolo", immagine1Articolo.PercorsoImmagine);
                        }
                    }

                    // Slots 2 to 5 repeat slot 1, each pairing its path with the ERP id at the
                    // matching position.
                    var immagine2Articolo = InsertImage(24, fields, immagine2, articolo.Id, -1, -1, -1);
                    if (immagine2Articolo != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagine2))
                        {
                            _associationKeyService.SetAssociationKey(immagine2Articolo.IdArticolo, Convert.ToInt32(erpImmagine2), "ImmagineArticolo", immagine2Articolo.PercorsoImmagine);
                        }
                    }

                    var immagine3Articolo = InsertImage(25, fields, immagine3, articolo.Id, -1, -1, -1);
                    if (immagine3Articolo != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagine3))
                        {
                            _associationKeyService.SetAssociationKey(immagine3Articolo.IdArticolo, Convert.ToInt32(erpImmagine3), "ImmagineArticolo", immagine3Articolo.PercorsoImmagine);
                        }
                    }

                    var immagine4Articolo = InsertImage(26, fields, immagine4, articolo.Id, -1, -1, -1);
                    if (immagine4Articolo != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagine4))
                        {
                            _associationKeyService.SetAssociationKey(immagine4Articolo.IdArticolo, Convert.ToInt32(erpImmagine4), "ImmagineArticolo", immagine4Articolo.PercorsoImmagine);
                        }
                    }

                    var immagine5Articolo = InsertImage(27, fields, immagine5, articolo.Id, -1, -1, -1);
                    if (immagine5Articolo != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagine5))
                        {
                            _associationKeyService.SetAssociationKey(immagine5Articolo.IdArticolo, Convert.ToInt32(erpImmagine5), "ImmagineArticolo", immagine5Articolo.PercorsoImmagine);
                        }
                    }

                    OnArticoloWebExcelLogImport("-- INSERIMENTO IMMAGINI VARIANTI ...");
                    // Variant images get the three ids in effect after the barcode step, so a
                    // known barcode decides which combination the image belongs to.
                    var immagine1Variante = InsertImage(28, fields, immagineVariante1, articolo.Id, idVariante1, idVariante2, idVariante3);
                    if (immagine1Variante != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagineVariante1))
                        {
                            // The variant image key stores the variant ids from the returned
                            // record rather than the path, unlike the secondary image key.
                            _associationKeyService.SetAssociationKey(immagine1Variante.IdArticolo, Convert.ToInt32(erpImmagineVariante1), "ImmagineArticolo", immagine1Variante.IdVariante1, immagine1Variante.IdVariante2, immagine1Variante.IdVariante3);
                        }
                    }

                    var immagine2Variante = InsertImage(29, fields, immagineVariante2, articolo.Id, idVariante1, idVariante2, idVariante3);
                    if (immagine2Variante != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagineVariante2))
                        {
                            _associationKeyService.SetAssociationKey(immagine2Variante.IdArticolo, Convert.ToInt32(erpImmagineVariante2), "ImmagineArticolo", immagine2Variante.IdVariante1, immagine2Variante.IdVariante2, immagine2Variante.IdVariante3);
                        }
                    }

                    var immagine3Variante = InsertImage(30, fields, immagineVariante3, articolo.Id, idVariante1, idVariante2, idVariante3);
                    if (immagine3Variante != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagineVariante3))
                        {
                            _associationKeyService.SetAssociationKey(immagine3Variante.IdArticolo, Convert.ToInt32(erpImmagineVariante3), "ImmagineArticolo", immagine3Variante.IdVariante1, immagine3Variante.IdVariante2, immagine3Variante.IdVariante3);
                        }
                    }

                    var immagine4Variante = InsertImage(31, fields, immagineVariante4, articolo.Id, idVariante1, idVariante2, idVariante3);
                    if (immagine4Variante != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagineVariante4))
                        {
                            _associationKeyService.SetAssociationKey(immagine4Variante.IdArticolo, Convert.ToInt32(erpImmagineVariante4), "ImmagineArticolo", immagine4Variante.IdVariante1, immagine4Variante.IdVariante2, immagine4Variante.IdVariante3);
                        }
                    }

                    var immagine5Variante = InsertImage(32, fields, immagineVariante5, articolo.Id, idVariante1, idVariante2, idVariante3);
                    if (immagine5Variante != null)
                    {
                        if (!string.IsNullOrEmpty(erpImmagineVariante5))
                        {
                            _associationKeyService.SetAssociationKey(immagine5Variante.IdArticolo, Convert.ToInt32(erpImmagineVariante5), "ImmagineArticolo", immagine5Variante.IdVariante1, immagine5Variante.IdVariante2, immagine5Variante.IdVariante3);
                        }
                    }
                }
                else
                {
                    // This message is logged both when no article matches and when both lookups
                    // return null, and no other write follows for this row.
                    OnArticoloWebExcelLogImport("Articolo inesistente nessun aggiornamento.");
                }

                // Covers the whole row, variant resolution included, and is logged with the
                // display flag set so handlers can show one summary per row.
                double datediff = (DateTime.Now - enterDateTime).TotalSeconds;
                OnArticoloWebExcelLogImport(String.Format("---- IMPORTATO ARTICOLO con codice: {0} in {1} secondi.", codice, datediff), true);
            }
        }
        /// <summary>
        /// Logs the column described by posizione, then asks the image service to store the path
        /// for the given article and variant ids. It returns what the service returns; a null
        /// return makes the caller skip the ERP key. The path may be null or empty, and how that is
        /// handled is left to the service.
        /// </summary>
        private DTOArticoloImmagine InsertImage(int posizione, string[] fields, string immagine, int idArticolo, int idVariante1, int idVariante2, int idVariante3)
        {
            LogPosizione(posizione, fields);

            // All five values come from the caller unchanged. The method does not check the path
            // before passing it on.
            return _articoloImmagineService.InsertByPercorsoImmagine(new DTOArticoloImmagine()
            {
                IdArticolo = idArticolo,
                IdVariante1 = idVariante1,
                IdVariante2 = idVariante2,
                IdVariante3 = idVariante3,
                PercorsoImmagine = immagine
            });
        }

        /// <summary>
        /// Writes one trace line with the position, its header name and the row's cell at that
        /// position. Positions must be below 84, the padded row length, or fields[posizione]
        /// throws.
        /// </summary>
        private void LogPosizione(int posizione, string[] fields)
        {
            // Stays empty when the header array is shorter than the position, so the line prints
            // '' instead of failing.
            string decodifica = string.Empty;

            // The bounds check covers only the header array, not fields. The callers pass
            // positions up to 32, which stay inside the 84-cell row.
            if (posizione < colonneIntestazione.Length)
            {
                decodifica = colonneIntestazione[posizione];
            }

            // Example: position 4 with header "Codice" and cell "A100" prints "---- Posizione 4 -
            // 'Codice' - 'A100' ". A null cell prints as empty quotes.
            OnArticoloWebExcelLogImport(string.Format("---- Posizione {0} - '{1}' - '{2}' ", posizione, decodifica, fields[posizione]));
        }
    }
}
