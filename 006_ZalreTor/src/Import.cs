/*
 * Imports catalog data from every *.xml file in a folder into a SQL Server database, mostly
 * through LINQ to SQL contexts plus a few raw SqlCommand calls. The public constructor runs the
 * whole import: ImportFiles walks the files in sorted order, and ImportFile sends each record of
 * the Prodotti, Combinazioni, Prezzi, Caratteristiche and Categorie sections to its Import method.
 * Those methods update or create rows, and they create lookup rows such as producers, price lists,
 * variant groups and feature values on demand. Skipped records are described in a shared logger
 * that is written to a Warning_ file. An exception stops the run and produces an Error_ file.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

namespace ZalreTor
{
    /// <summary>
    /// Keeps only the settings of one run. Each helper opens its own DataClassesDUEDataContext or
    /// SqlConnection, so every SubmitChanges commits on its own and a failure midway leaves the
    /// rows already written in place.
    /// </summary>
    public class Import
    {
        #region "Variabili di modulo"

        /// <summary>
        /// Passed to every data context and to the Util, DataID and Traduzione helpers.
        /// </summary>
        private string _ConnectionString;
        /// <summary>
        /// When true, ImportListino keys prices by variant ids of 0, or by the ids of the barcode's
        /// row, instead of -1.
        /// </summary>
        private bool _GestioneVariantiAttiva;
        /// <summary>
        /// Parsed from the constructor argument; stored as a setting and assigned to each feature
        /// definition created by GetCaratteristicaTipo.
        /// </summary>
        private int _idGruppo;

        #endregion

        /// <summary>
        /// Collects warnings from all files of a run. It is never cleared, so each Warning_ file
        /// holds everything logged up to that point.
        /// </summary>
        private StringBuilder logger = new StringBuilder();

        //Costruttore
        public Import(string ConnectionString, string PathXml, bool GestioneVariantiAttiva, string idGruppo)
        {
            try
            {
                // Stores the settings, saves idGruppo as the default group setting, and then
                // imports every file of PathXml before the constructor returns.
                _GestioneVariantiAttiva = GestioneVariantiAttiva;
                _ConnectionString = ConnectionString;
                // Convert.ToInt32 throws on text that is not an integer and returns 0 for null.
                _idGruppo = Convert.ToInt32(idGruppo);
                // Written before any file is read, so the setting changes even when the import
                // later fails.
                Util.SetImpostazione("2BitImportXML_DatiUlteriori_idGruppo_Default", _idGruppo.ToString(), _ConnectionString);
                // Constructing the object is the import: when the constructor returns, every file
                // has been processed, or an exception has come out of it.
                ImportFiles(PathXml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates an instance without running an import; all fields keep their default values.
        /// </summary>
        protected Import()
        {
        }

        /// <summary>
        /// Imports each *.xml file of the folder in turn and deletes it on success. The Warning_
        /// file is written here only after every file has succeeded.
        /// </summary>
        internal void ImportFiles(string PathXml)
        {
                // Only the top folder is searched, and files already renamed to .fail_xml do not
                // match the pattern.
                string[] files = Directory.GetFiles(PathXml, "*.xml");
                // Sorting by name gives a repeatable order, which matters because later files may
                // refer to categories or articles that earlier files create.
                Array.Sort(files);
                foreach (string filePath in files)
                {
                    try
                    {
                        // A file is deleted only after ImportFile has finished it without an
                        // exception.
                        ImportFile(filePath, PathXml);
                        File.Delete(filePath);
                    }
                    catch (Exception ex)
                    {
                        // The failing file is renamed so the next run does not pick it up. The
                        // rethrow ends the loop, so later files stay for a later run and the
                        // Warning_ write below is skipped; ImportFile has already written one.
                        File.Move(filePath, filePath.Replace(".xml", ".fail_xml"));
                        throw ex;
                    }                    
                }
                // The sortable "s" timestamp has its ':' and '-' replaced by '_' so that it is
                // valid in a file name.
                File.WriteAllText(Path.Combine(PathXml, "Warning_" + DateTime.Now.ToString("s").Replace(":", "_").Replace("-", "_") + ".txt"), logger.ToString());
        }

        /// <summary>
        /// Parses one file and passes each known record to its Import method. On any exception it
        /// writes an Error_ file and a Warning_ file, then throws a new exception with no message.
        /// </summary>
        private void ImportFile(string filePath, string FolderXml)
        {
            // The last record reached, which the Error_ file prints to locate the failing node.
            XElement lastELement = null;
            string lastRLineName = string.Empty;
            try
            {
                lastRLineName = Path.Combine(FolderXml, filePath);
                // Sections are handled in document order, so a section can use rows that an
                // earlier section of the same file created. A section name the switch does not
                // list is ignored.
                foreach (XElement element in XElement.Load(Path.Combine(FolderXml, filePath)).Elements())
                {
                    string nodeName = element.Name.ToString();
                    switch (nodeName)
                    {
                        case "Prodotti":
                            foreach (XElement record in element.Elements())
                            {
                                // Set before the name check, so the error report can show any
                                // child, even one that is then skipped.
                                lastELement = record;
                                // Only children named Prodotto are imported; other children of the
                                // section are skipped without a warning.
                                if (record.Name.ToString() == "Prodotto")
                                {
                                    ImportArticolo(record);
                                }
                            }
                            break;
                        case "Combinazioni":
                            foreach (XElement record in element.Elements())
                            {
                                lastELement = record;
                                if (record.Name.ToString() == "Combinazione")
                                {
                                    ImportVariante(record);
                                }
                            }
                            break;
                        case "Prezzi":
                            foreach (XElement record in element.Elements())
                            {
                                lastELement = record;
                                if (record.Name.ToString() == "Prezzo")
                                {
                                    ImportListino(record);
                                }
                            }
                            break;
                        case "Caratteristiche":
                            foreach (XElement record in element.Elements())
                            {
                                lastELement = record;
                                if (record.Name.ToString() == "Caratteristica")
                                {
                                    ImportCaratteristicaTipo(record);
                                }
                            }
                            break;
                        case "Categorie":
                            foreach (XElement record in element.Elements())
                            {
                                lastELement = record;
                                if (record.Name.ToString() == "Categoria")
                                {
                                    ImportCategoria(record);
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The report holds the message, the stack trace, the file path and, when one was
                // reached, the last record.
                StreamWriter SW = File.CreateText(Path.Combine(FolderXml, "Error_" + DateTime.Now.ToString("s").Replace(":", "_").Replace("-", "_") + ".txt"));
                SW.WriteLine(ex.Message);
                SW.WriteLine("------------** STACK TRACE **------------");
                SW.Write(ex.StackTrace);
                SW.WriteLine();
                SW.WriteLine("------------** LAST PATH **------------");
                SW.WriteLine(lastRLineName);
                if (lastELement != null)
                {
                    SW.WriteLine("------------** LAST NODE **------------");
                    SW.WriteLine(lastELement.ToString());
                }
                SW.Close();
                // Warnings gathered up to the failure are saved here because ImportFiles will not
                // reach its own write.
                File.WriteAllText(Path.Combine(FolderXml, "Warning_" + DateTime.Now.ToString("s").Replace(":", "_").Replace("-", "_") + ".txt"), logger.ToString());
                // The new exception has no message and no inner exception, so the details are only
                // in the Error_ file. ImportFiles then renames the file and stops.
                throw new Exception();
            }
        }


        //--------------------------------------------------------------------------
        //            Categorie
        //--------------------------------------------------------------------------

        private void ImportCategoria(XElement element)
        {
            //Effettuo il parsing del Record
            string CodicePadre = ImportXMLNode_String(element, "CodicePadre");
            // Imports one Categoria: the parent comes from its external code, GETIDCategoria
            // creates or updates the RecursiveCategory, and then the Nome and Descrizione lists
            // are saved under ids from DataID.
            string ImagePath = ImportXMLNode_String(element, "Immagine");
            string Codice = ImportXMLNode_String(element, "Codice");
            List<LanguageElement> Nome = ImportXMLNode_Lingue(element, "Nome");
            string NomeIta = Traduzione.GETDefaultLanguageITA(Nome);
            List<LanguageElement> Descrizione = ImportXMLNode_Lingue(element, "Descrizione");
            int? Ordine = ImportXMLNode_Int(element, "Ordine");
            string DescrizioneIta = Traduzione.GETDefaultLanguageITA(Descrizione);
            bool? PubblicaSuEcommerce = ImportXMLNode_Bool(element, "Pubblica_Su_Ecommerce");
            // A missing flag, or a number other than 0 or 1, leaves the category unpublished.
            if (!PubblicaSuEcommerce.HasValue)
            {
                PubblicaSuEcommerce = false;
            }

            int? chiavePadre = null;
            // A parent is found only if it was imported and mapped earlier. An unknown code leaves
            // chiavePadre null, and a new category is then created without a parent.
            if (!string.IsNullOrEmpty(CodicePadre))
            {
                chiavePadre = GetChiaveLocaleCategoriaDaCodiceRemoto(CodicePadre);
            }

            // A missing Ordine becomes 0, so GETIDCategoria always writes an order.
            if (!Ordine.HasValue)
            {
                Ordine = 0;
            }
            // newChiave is null when NomeIta is exactly the empty string, and the .Value calls
            // below then throw, which fails the whole file.
            int? newChiave = GETIDCategoria(Codice, NomeIta, DescrizioneIta, ImagePath, Ordine, PubblicaSuEcommerce.Value, chiavePadre);
            int NomeKey = (int)DataID.GetRecursiveCategoryNameLocalizationID(newChiave.Value, _ConnectionString);
            int DescrizioneKey = (int)DataID.GetRecursiveCategoryDescriptionLocalizationID(newChiave.Value, _ConnectionString);
            Traduzione.SaveLingua(Nome, NomeKey, _ConnectionString);
            Traduzione.SaveLingua(Descrizione, DescrizioneKey, _ConnectionString);
        }

        /// <summary>
        /// Maps an external category code to a RecursiveCategories id through rows with source 'UP'
        /// and type 'Categorie'. It returns null when no row exists or the value is DBNull, and
        /// ExecuteScalar takes the first row when the code is mapped more than once.
        /// </summary>
        private int? GetChiaveLocaleCategoriaDaCodiceRemoto(string codice)
        {
            int? chiaveLocale = null;
            using (SqlConnection dbConnection = new SqlConnection(_ConnectionString))
            {
                dbConnection.Open();
                using (SqlCommand cmd = dbConnection.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = "SELECT ChiaveLocale FROM tabAssociazioniConDatiEsterni WHERE SorgenteEsterna = 'UP' AND Tipo = 'Categorie' AND ChiaveEsterna = @chiave_esterna";
                    cmd.Parameters.AddWithValue("@chiave_esterna", codice);
                    object result = cmd.ExecuteScalar();
                    if (!DBNull.Value.Equals(result) && result != null)
                    {
                        chiaveLocale = Convert.ToInt32(result);
                    }
                }
            }
            return chiaveLocale;
        }

        /// <summary>
        /// Writes the mapping that GetChiaveLocaleCategoriaDaCodiceRemoto reads; GETIDCategoria
        /// calls it only for categories it has just created.
        /// </summary>
        private void SetAssociazioneTraChiaveLocaleEdEsternaPerCategoria(int chiaveLocale, string chiaveEsterna)
        {
            using (SqlConnection dbConnection = new SqlConnection(_ConnectionString))
            {
                dbConnection.Open();
                using (SqlCommand cmd = dbConnection.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = "INSERT INTO tabAssociazioniConDatiEsterni (SorgenteEsterna, Tipo, ChiaveLocale, ChiaveEsterna) VALUES ('UP', 'Categorie', @chiave_locale, @chiave_esterna)";
                    cmd.Parameters.AddWithValue("@chiave_locale", chiaveLocale);
                    cmd.Parameters.AddWithValue("@chiave_esterna", chiaveEsterna);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the local id for an external code and creates the category when the code is
        /// unmapped. It returns null only when nome is exactly the empty string.
        /// </summary>
        private int? GETIDCategoria(string codice, string nome, string descrizione, string imagepath, int? ordine, bool pubblicaSuEcommerce, int? idPadre = null)
        {
            if (nome == string.Empty)
            {
                return null;
            }
            bool modificata = false;
            bool nuova = false;
            //Cerco codice
            int? chiaveLocale = GetChiaveLocaleCategoriaDaCodiceRemoto(codice);
            RecursiveCategory rc = null;
            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString);
            if (chiaveLocale.HasValue)
            {
                // If the mapped id no longer exists, rc stays null, and the branch below creates a
                // fresh category with its own new mapping row.
                rc = dataContext.RecursiveCategories.Where(ci => ci.id == chiaveLocale.Value).FirstOrDefault();
            }
            //Se non ho la categoria
            if (rc == null)
            {
                rc = new RecursiveCategory();
                int? id = null;
                // GetNewId fills id through the ref argument, and the id is assigned explicitly.
                dataContext.GetNewId("dbo", "RecursiveCategories", "id", true, ref id);
                rc.id = id.Value;
                // Name and parent are set only on creation, so an import leaves an existing
                // category's name and parent unchanged.
                rc.name = nome;
                if (idPadre.HasValue)
                {
                    rc.id_parent = idPadre;
                }
                dataContext.RecursiveCategories.InsertOnSubmit(rc);
                modificata = true;
                nuova = true;
            }
            //Aggiungo parametri opzionali
            if (!String.IsNullOrEmpty(descrizione))
            {
                rc.description = descrizione;
            }
            if (!String.IsNullOrEmpty(imagepath))
            {
                modificata = rc.imagePath != imagepath;
                rc.imagePath = imagepath;
            }
            if (ordine.HasValue)
            {
                modificata |= rc.Ordine != ordine.Value;
                rc.Ordine = ordine.Value;
            }
            // The publish flag is overwritten on every import.
            rc.pubblicaSuEcommerce = pubblicaSuEcommerce;
            // The modificata flag from the image and order comparisons is passed to
            // TrackCategoryChange before the submit.
            dataContext.TrackCategoryChange(rc.id, modificata);
            //Effettuo submit
            dataContext.SubmitChanges();
            // The mapping is written after SubmitChanges, so the category row exists before its
            // association does.
            if (nuova)
            {
                SetAssociazioneTraChiaveLocaleEdEsternaPerCategoria(rc.id, codice);
            }
            return rc.id;
        }


        /// <summary>
        /// Finds or creates a feature definition named by the GETDefaultLanguageITA text and saves
        /// the Nome list under its description id from DataID.
        /// </summary>
        private void ImportCaratteristicaTipo(XElement element)
        {
            List<LanguageElement> ln = ImportXMLNode_Lingue(element, "Nome");

            string Nome = Traduzione.GETDefaultLanguageITA(ln);

            int idCaratteristica = GetCaratteristicaTipo(Nome);
            // With no Lingua entries nothing is saved, but the definition has still been looked up
            // or created above.
            if (ln.Count > 0)
            {
                DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString);
                int? idDescriptionCarat = DataID.GetAdditionalDataDetailDescriptionID(idCaratteristica, _ConnectionString);
                if (idDescriptionCarat.HasValue)
                {
                    Traduzione.SaveLingua(ln, idDescriptionCarat.Value, _ConnectionString);
                }
            }
        }

        /// <summary>
        /// Looks up tabDatiUlteriori_DefinizioneDati by exact DescrizioneCampo and takes the first
        /// match when names repeat. A new definition gets an id from GetNewId, the constructor's
        /// group and fixed type codes.
        /// </summary>
        private int GetCaratteristicaTipo(string NomeCaratteristica)
        {

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString);
            System.Linq.IQueryable<tabDatiUlteriori_DefinizioneDati> qCaratteristicaTipo = from ci in dataContext.tabDatiUlteriori_DefinizioneDatis
                                                                                           where ci.DescrizioneCampo == NomeCaratteristica
                                                                                           select ci;


            tabDatiUlteriori_DefinizioneDati caratteristica;
            if (qCaratteristicaTipo.Any())
            {
                caratteristica = qCaratteristicaTipo.First();
            }
            else
            {
                caratteristica = new tabDatiUlteriori_DefinizioneDati();
                caratteristica.DescrizioneCampo = NomeCaratteristica;
                int? IDNew = null;
                dataContext.GetNewId("dbo", "tabDatiUlteriori_DefinizioneDati", "id", true, ref IDNew);
                caratteristica.id = (int)IDNew;
                caratteristica.DataCreaz = DateTime.Now;
                caratteristica.idTipoTabella = 1;
                caratteristica.TipoCampo = 4;
                caratteristica.TipoRappresentazione = 2;
                caratteristica.idGruppo = _idGruppo;
                dataContext.tabDatiUlteriori_DefinizioneDatis.InsertOnSubmit(caratteristica);

            }
            // DataAgg is refreshed even for an existing definition, so every call commits a write.
            caratteristica.DataAgg = DateTime.Now;
            dataContext.SubmitChanges();
            return caratteristica.id;
        }

        /// <summary>
        /// Updates or creates one Prezzo row for an article, optionally for a barcode's variant
        /// combination, in the price list named by Listino. It computes the gross price and the
        /// discounted price from it.
        /// </summary>
        protected virtual void ImportListino(XElement element)
        {
            string CodiceArticolo = ImportXMLNode_String(element, "CodiceArticolo");
            // An article code that is not found is logged, and the record is skipped.
            int? IDArticolo = Util.GetIDArticoloFromCodiceArticolo(CodiceArticolo, _ConnectionString);
            if (!IDArticolo.HasValue)
            {
                logger.AppendLine("Listino - Codice articolo non trovato: " + element);
                return;
            }
            string Barcode = ImportXMLNode_String(element, "Barcode");
            string Descrizione = ImportXMLNode_String(element, "Listino");

            DateTime? inizioValidita = ImportXMLNode_DateTime(element, "ValidoDA");
            DateTime? fineValidita = ImportXMLNode_DateTime(element, "ValidoA");


            // Finds or creates the price list by name; the validity dates are used only when the
            // list is created.
            int? IDListino = GETIDListino(Descrizione, inizioValidita, fineValidita);

            decimal? valoreImponibile = ImportXMLNode_Decimal(element, "Valore");
            // The discounts are percentages; missing or unreadable ones become 0.
            double? sconto1 = (double?)ImportXMLNode_Decimal(element, "Sconto1");
            double? sconto2 = (double?)ImportXMLNode_Decimal(element, "Sconto2");
            double? sconto3 = (double?)ImportXMLNode_Decimal(element, "Sconto3");
            double? sconto4 = (double?)ImportXMLNode_Decimal(element, "Sconto4");

            if (!sconto1.HasValue)
                sconto1 = 0;
            if (!sconto2.HasValue)
                sconto2 = 0;
            if (!sconto3.HasValue)
                sconto3 = 0;
            if (!sconto4.HasValue)
                sconto4 = 0;


            bool existListino = false;
            DataClassesDUEDataContext modelData = new DataClassesDUEDataContext(_ConnectionString);


            //Se non ho Codice Articolo non posso importarlo..
            if (String.IsNullOrEmpty(CodiceArticolo))
            {
                logger.AppendLine("Listino - Codice articolo necessario: " + element);
                return;
            }

            // The ids stay at -1 when _GestioneVariantiAttiva is false. When it is true they
            // become 0, unless a barcode supplies the ids of its own row.
            int variante1 = -1;
            int variante2 = -1;
            int variante3 = -1;
            if (_GestioneVariantiAttiva)
            {
                variante1 = 0;
                variante2 = 0;
                variante3 = 0;
                if (!string.IsNullOrEmpty(Barcode))
                {
                    // SingleOrDefault throws if two barcode rows match the same article and code.
                    tabBarcode barcode = modelData.tabBarcodes.SingleOrDefault(ci => ci.idArticolo == IDArticolo && ci.BarCode == Barcode);
                    if (barcode == null)
                    {
                        logger.AppendLine("Listino - Barcode non trovato: " + element);
                        return;
                    }
                    variante1 = barcode.idVariante1;
                    variante2 = barcode.idVariante2;
                    variante3 = barcode.idVariante3;
                }
            }

            // Keyed by list, article and the three variant ids, so each combination has at most
            // one price row per list; SingleOrDefault throws if duplicates already exist.
            tabPrezziVendita record = modelData.tabPrezziVenditas.SingleOrDefault(ci => ci.IdListino == IDListino && ci.IdArticolo == IDArticolo && ci.idVariante1 == variante1 && ci.idVariante2 == variante2 && ci.idVariante3 == variante3);
            if (record != null)
            {
                existListino = true;
            }
            else
            {
                record = new tabPrezziVendita();
                record.DataCreaz = DateTime.Now;
            }
            // Single throws when the article row is missing. The VAT rate comes from the article,
            // not from the XML.
            double? AliquotaIVA = modelData.tabArticolis.Single(ci => ci.idArticolo == IDArticolo).AliquotaIva;

            // IDListino is null when Listino is missing or empty, and .Value throws here.
            record.IdListino = IDListino.Value;
            record.IdArticolo = IDArticolo.Value;
            record.idVariante1 = variante1;
            record.idVariante2 = variante2;
            record.idVariante3 = variante3;
            record.Imponibile = (double?)valoreImponibile;


            // The gross price is the net price plus the VAT percentage, rounded to two decimals:
            // Valore 100 with AliquotaIva 22 gives 122.00. A missing Valore or a null rate makes
            // .Value throw.
            record.PrezzoVendita = (double)Math.Round((valoreImponibile.Value + (valoreImponibile.Value * (decimal)AliquotaIVA.Value / 100)), 2);


            // The discounts are applied one after another to the gross price, not added together:
            // 122 with Sconto1 10 and Sconto2 5 gives 122 × 0.90 × 0.95 = 104.31.
            double? totSconto = ((double?)record.PrezzoVendita * (1 - (sconto1 / 100))) * (1 - sconto2 / 100) * (1 - sconto3 / 100) * (1 - sconto4 / 100);
            record.PrezzoImposto = (double)Math.Round(totSconto.Value, 2);

            record.DataAgg = DateTime.Now;
            record.Sconto1 = sconto1;
            record.Sconto2 = sconto2;
            record.Sconto3 = sconto3;
            record.Sconto4 = sconto4;

            // Only a new row is attached. Changes to a loaded row are already tracked by the
            // context.
            if (!existListino)
            {
                modelData.tabPrezziVenditas.InsertOnSubmit(record);
            }
            modelData.SubmitChanges();

            if (string.IsNullOrEmpty(CodiceArticolo))
            {
                logger.AppendLine("Articolo - Codice articolo non presente: " + element);
                return;
            }
            // These checks cover only the deactivation step below; the price has already been
            // saved.
            if (modelData.tabArticolis.Count(ci => ci.CodiceArticolo == CodiceArticolo) > 1)
            {
                logger.AppendLine("Articolo - Codice articolo su più articoli: " + element);
                return;
            }

            tabArticoli art = modelData.tabArticolis.SingleOrDefault(ci => ci.CodiceArticolo == CodiceArticolo);
            if (art != null)
            {
                // Deactivates the article when the current time is outside ValidoDA–ValidoA. A
                // comparison with a missing bound is false, so a missing bound never deactivates.
                // Nothing here sets Attivo back to true; ImportArticolo does.
                if (ImportXMLNode_DateTime(element, "ValidoDA") > DateTime.Now || ImportXMLNode_DateTime(element, "ValidoA") < DateTime.Now)
                {
                    art.Attivo = false;
                    art.DataAgg = DateTime.Now;
                    modelData.SubmitChanges();
                }
            }
        }
        /// <summary>
        /// Sets an article's VAT rate and does nothing when the article does not exist.
        /// </summary>
        private void SetAliquotaIva(int idArticolo, int aliquotaIva)
        {
            DataClassesDUEDataContext modelData = new DataClassesDUEDataContext(_ConnectionString);
            tabArticoli articolo = modelData.tabArticolis.SingleOrDefault(ci => ci.idArticolo == idArticolo);
            if (articolo == null)
            {
                return;
            }
            articolo.AliquotaIva = aliquotaIva;
            modelData.SubmitChanges();
        }
        /// <summary>
        /// Returns the id of the price list with this exact name and creates it with tipoListino
        /// "V" when absent. It returns null for a null or empty name.
        /// </summary>
        private int? GETIDListino(string Descrizione, DateTime? inizioValidita, DateTime? fineValidita)
        {
            if (string.IsNullOrEmpty(Descrizione))
            {
                return null;
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString);

            var qListino = from d in dataContext.TabTipoListinis
                           where d.NomeListino == Descrizione
                           select d;

            // An existing list is returned as it is; its validity dates are not updated.
            if (qListino.Any())
            {
                return qListino.First().IdListino;
            }
            else
            {
                TabTipoListini newRow = new TabTipoListini();
                int? id = null;
                dataContext.GetNewId("dbo", "TabTipoListini", "IdListino", true, ref id);
                newRow.IdListino = id.Value;
                newRow.NomeListino = Descrizione;

                newRow.DataCreaz = DateTime.Now;
                newRow.DataAgg = DateTime.Now;
                if (inizioValidita != null)
                {
                    newRow.DataInizioVal = inizioValidita;
                }
                if (fineValidita != null)
                {
                    newRow.DataFineVal = fineValidita;
                }
                newRow.tipoListino = "V";
                dataContext.TabTipoListinis.InsertOnSubmit(newRow);
                dataContext.SubmitChanges();
                return newRow.IdListino;
            }
        }

        /// <summary>
        /// Returns the article's barcode for the given variant triple, with null ids treated as 0,
        /// or an empty string when there is none. SingleOrDefault throws if several rows match.
        /// </summary>
        private string ExistBarcode(int IDArticolo, int? IDVariante1, int? IDVariante2, int? IDVariante3)
        {
            IDVariante1 = (IDVariante1 == null ? 0 : IDVariante1);
            IDVariante2 = (IDVariante2 == null ? 0 : IDVariante2);
            IDVariante3 = (IDVariante3 == null ? 0 : IDVariante3);

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            tabBarcode barcode = dataContext.tabBarcodes.SingleOrDefault(ci => ci.idArticolo == IDArticolo && ci.idVariante1 == IDVariante1 && ci.idVariante2 == IDVariante2 && ci.idVariante3 == IDVariante3);
            if (barcode == null)
            {
                return string.Empty;
            }

            return barcode.BarCode;
        }

        /// <summary>
        /// Imports one Combinazione: it resolves up to three variant levels to group and value ids
        /// and ensures a barcode for the combination. It then saves the variant texts, stock,
        /// images and the tabarticoli_varianti row.
        /// </summary>
        protected virtual void ImportVariante(XElement element)
        {
            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            string CodiceArticolo = ImportXMLNode_String(element, "Codice_Articolo");
            string Barcode = ImportXMLNode_String(element, "Barcode");
            List<LanguageElement> Variante1 = new List<LanguageElement>();
            List<LanguageElement> Variante2 = new List<LanguageElement>();
            List<LanguageElement> Variante3 = new List<LanguageElement>();
            int? Disponibilita = ImportXMLNode_Int(element, "Disponibilita");
            List<string> Immagine = ImportXMLNode_Immagine(element, "Immagine_Barcode");
            // The presence of Immagine_Barcode, even with no children, decides whether images that
            // are not listed are removed later.
            bool BarImageExist = element.Element("Immagine_Barcode") != null;

            int? IDArticolo = Util.GetIDArticoloFromCodiceArticolo(CodiceArticolo, _ConnectionString);
            if (!IDArticolo.HasValue)
            {
                logger.AppendLine("Variante - Codice articolo non trovato: " + element);
                return;
            }

            // Combinations for articles that do not use variants are logged and skipped.
            bool variantiAttive = Util.IDArticoloUtilizzaVariante(IDArticolo.Value, _ConnectionString);
            if (!variantiAttive)
            {
                logger.AppendLine("Variante - L'articolo non ha le varianti attive: " + element);
                return;
            }

            int? IDVariante1 = null;
            int? IDVariante2 = null;
            int? IDVariante3 = null;
            // -1 remains when the record has no Variante for that level. Only a null from
            // GETIDGruppiVarianti, caused by an empty Name, makes GETIDVariante skip the level.
            int? IDGruppo1 = -1;
            int? IDGruppo2 = -1;
            int? IDGruppo3 = -1;

            foreach (XElement AttributiVarianti in element.Elements("Variante"))
            {
                int IDLivello;
                // A missing or non-numeric Livello aborts the whole record, even after groups for
                // earlier levels have been created.
                if (!Int32.TryParse(Util.GetAttribute(AttributiVarianti, "Livello"), out IDLivello))
                {
                    logger.AppendLine("Variante - Livello non trovato o non valido: " + element);
                    return;
                }
                string Gruppo = Util.GetAttribute(AttributiVarianti, ("Name"));
                // Levels other than 1, 2 and 3 are ignored, and a repeated level overwrites the
                // earlier one.
                switch (IDLivello)
                {
                    case 1:
                        Variante1 = ImportXMLNode_Lingue(AttributiVarianti);
                        IDGruppo1 = GETIDGruppiVarianti(IDLivello, Gruppo);
                        break;
                    case 2:
                        Variante2 = ImportXMLNode_Lingue(AttributiVarianti);
                        IDGruppo2 = GETIDGruppiVarianti(IDLivello, Gruppo);
                        break;
                    case 3:
                        Variante3 = ImportXMLNode_Lingue(AttributiVarianti);
                        IDGruppo3 = GETIDGruppiVarianti(IDLivello, Gruppo);
                        break;
                }
            }
            // Each level is resolved on its own. A null result is stored as 0 in the barcode,
            // image and tabarticoli_varianti rows, because variantiAttive is true at this point.
            IDVariante1 = GETIDVariante(1, IDGruppo1, Traduzione.GETDefaultLanguageITA(Variante1));
            IDVariante2 = GETIDVariante(2, IDGruppo2, Traduzione.GETDefaultLanguageITA(Variante2));
            IDVariante3 = GETIDVariante(3, IDGruppo3, Traduzione.GETDefaultLanguageITA(Variante3));

            // Without a Barcode in the XML, the barcode already stored for the same combination is
            // reused, so importing a combination again does not create a new code.
            if (string.IsNullOrEmpty(Barcode))
            {
                //Se esiste già un barcode con queste varianti lo riutilizzo, altrimenti ne genero uno nuovo
                string tmpBarcode = ExistBarcode(IDArticolo.Value, IDVariante1, IDVariante2, IDVariante3);
                if (!string.IsNullOrEmpty(tmpBarcode))
                {
                    Barcode = tmpBarcode;
                }
                else
                {
                    // getNuovoBarcodeCombinazioneVarianti fills Barcode through the ref argument.
                    dataContext.getNuovoBarcodeCombinazioneVarianti(ref Barcode);
                }
            }

            // Updates or creates the barcode row; an existing barcode is reassigned to this
            // article and combination.
            string idBarcode = GetIDBarcode(Barcode, IDArticolo.Value, IDVariante1, IDVariante2, IDVariante3);

            if (IDVariante1.HasValue)
            {
                // .Value relies on DataID returning an id for every resolved variant value.
                int? Variante1DescrizioneKey = DataID.GetAttributeValuesDescriptionID(IDVariante1.Value, _ConnectionString);
                Traduzione.SaveLingua(Variante1, Variante1DescrizioneKey.Value, _ConnectionString);
            }
            if (IDVariante2.HasValue)
            {
                int? Variante2DescrizioneKey = DataID.GetAttributeValuesDescriptionID(IDVariante2.Value, _ConnectionString);
                Traduzione.SaveLingua(Variante2, Variante2DescrizioneKey.Value, _ConnectionString);
            }
            if (IDVariante3.HasValue)
            {
                int? Variante3DescrizioneKey = DataID.GetAttributeValuesDescriptionID(IDVariante3.Value, _ConnectionString);
                Traduzione.SaveLingua(Variante3, Variante3DescrizioneKey.Value, _ConnectionString);
            }

            // Stock is set for this barcode in warehouse 0.
            if (Disponibilita.HasValue)
            {
                SetGiacenze(Barcode, IDArticolo.Value, Disponibilita.Value);
            }
            foreach (string path in Immagine)
            {
                // variantiAttive is always true here because of the earlier return, so 2 is
                // passed.
                SetImmagine(IDArticolo.Value, path, IDVariante1, IDVariante2, IDVariante3, variantiAttive ? 2 : 0);
            }
            if (BarImageExist)
            {
                ClearPreviousImages(IDArticolo.Value, Immagine, IDVariante1, IDVariante2, IDVariante3, variantiAttive ? 2 : 0);
            }
            // Adds the combination to the article unless the same variant triple is already
            // present.
            SetTabArticoliVarianti(IDArticolo.Value, IDVariante1, IDVariante2, IDVariante3, variantiAttive ? 2 : 0);
        }

        /// <summary>
        /// Finds a variant group by description and level and creates one, with Sigla equal to the
        /// name, when absent. It returns null for an empty name.
        /// </summary>
        private int? GETIDGruppiVarianti(int Livello, string Nome)
        {
            if (string.IsNullOrEmpty(Nome))
            {
                return null;
            }
            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 

            var qGruppoVariante = from d in dataContext.tabAnagraficaGruppiVariantis
                                  where d.descrizione == Nome && d.Livello == Livello
                                  select d;

            if (qGruppoVariante.Any())
            {
                return qGruppoVariante.First().ID;
            }
            else
            {
                tabAnagraficaGruppiVarianti newRow = new tabAnagraficaGruppiVarianti();
                int? id = null;
                dataContext.GetNewId("dbo", "tabAnagraficaGruppiVarianti", "ID", true, ref id);
                newRow.ID = id.Value;
                newRow.Livello = Livello;
                newRow.Sigla = Nome;
                newRow.descrizione = Nome;
                dataContext.tabAnagraficaGruppiVariantis.InsertOnSubmit(newRow);
                dataContext.SubmitChanges();
                return newRow.ID;
            }
        }

        /// <summary>
        /// Finds or creates the variant value for a level, group and description. It returns null
        /// when the group or the description is missing.
        /// </summary>
        private int? GETIDVariante(int IDLivello, int? GruppoLivello, string Descrizione)
        {
            //Se ho Gruppo non valido lo importo senza.
            if (GruppoLivello == null)
            {
                return null;
            }


            //Se ho Descrizione non valida lo importo senza.
            if (string.IsNullOrEmpty(Descrizione))
            {
                return null;
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 

            var qVariante = from d in dataContext.tabAnagraficaVariantis
                            where d.descrizione == Descrizione && d.idGruppo == GruppoLivello && d.Livello == IDLivello
                            select d;

            if (qVariante.Any())
            {
                return qVariante.First().ID;
            }
            else
            {
                tabAnagraficaVarianti newRow = new tabAnagraficaVarianti();
                int? id = null;
                dataContext.GetNewId("dbo", "tabAnagraficaVarianti", "ID", true, ref id);
                newRow.ID = id.Value;

                newRow.descrizione = Descrizione;
                newRow.Sigla = Descrizione;
                newRow.Livello = IDLivello;
                newRow.idGruppo = GruppoLivello;


                // New values are ordered by their id, that is, in the order they were created.
                newRow.Ordinamento = newRow.ID;


                newRow.DataCreaz = DateTime.Now;
                newRow.DataAgg = DateTime.Now;


                dataContext.tabAnagraficaVariantis.InsertOnSubmit(newRow);
                dataContext.SubmitChanges();
                return newRow.ID;
            }
        }

        /// <summary>
        /// Updates or creates one Prodotto by CodiceArticolo, then brings its barcode, stock,
        /// related articles, texts, images, features, category links and main category in line with
        /// the XML. Each step commits on its own.
        /// </summary>
        protected virtual void ImportArticolo(XElement element)
        {
            string CodiceArticolo = ImportXMLNode_String(element, "Codice");
            List<LanguageElement> Nome = ImportXMLNode_Lingue(element, "Nome");
            string Riferimento = ImportXMLNode_String(element, "Riferimento");
            bool? Novita = ImportXMLNode_Bool(element, "Mostra_in_vetrina");
            bool? Offerta = ImportXMLNode_Bool(element, "Offerta");
            bool? SempreDisponibile = ImportXMLNode_Bool(element, "Sempre_Disponibile");
            List<LanguageElement> ShortDescription = ImportXMLNode_Lingue(element, "Descrizione_Breve");
            List<LanguageElement> Descrizione = ImportXMLNode_Lingue(element, "Descrizione_Estesa");
            bool? PubblicaSuEcommerce = ImportXMLNode_Bool(element, "Pubblica_Su_Ecommerce");
            string Barcode = ImportXMLNode_String(element, "Barcode");
            string Produttore = ImportXMLNode_String(element, "Produttore");
            int? IDProduttore = GetIDProduttore(Produttore);
            int? Disponibilita = ImportXMLNode_Int(element, "Disponibilita");
            int? QntMinima = ImportXMLNode_Int(element, "Minimo_Acquistabile");
            int? QntXConfezione = ImportXMLNode_Int(element, "Quantita_Per_Confezione");
            string ImmagineCopertina = ImportXMLNode_String(element, "Immagine_Copertina");
            List<string> Correlati = ImportXMLNode_CodiceArticolo(element, "Accessori");
            // The presence of Accessori, even with no children, triggers removal of related
            // articles that are not listed; when the element is absent, existing links are kept.
            bool CorreltiExist = element.Element("Accessori") != null;
            List<string> Immagini = ImportXMLNode_Immagine(element, "Immagini");
            bool ImmaginiExist = element.Element("Immagini") != null;
            bool? HasVariants = ImportXMLNode_Bool(element, "Ha_Varianti");
            // Accepts ',' or '.' as the decimal separator; the value feeds both AliquotaIva and
            // the VAT code lookup.
            decimal? AliquotaIvaString = ImportXMLNode_Decimal(element, "Aliquota_Iva");
            string UM = ImportXMLNode_String(element, "UM");
            List<LanguageElement> MetaTitle = ImportXMLNode_Lingue(element, "Meta_Title");
            List<LanguageElement> MetaKeywords = ImportXMLNode_Lingue(element, "Meta_Keywords");
            List<LanguageElement> MetaDescription = ImportXMLNode_Lingue(element, "Meta_Description");
            bool modificaArticolo = false;

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 


            if (string.IsNullOrEmpty(CodiceArticolo))
            {
                logger.AppendLine("Articolo - Codice articolo non presente: " + element);
                return;
            }
            // A code shared by several articles is skipped, since SingleOrDefault below would
            // throw on it.
            if (dataContext.tabArticolis.Count(ci => ci.CodiceArticolo == CodiceArticolo) > 1)
            {
                logger.AppendLine("Articolo - Codice articolo su più articoli: " + element);
                return;
            }
            tabArticoli row = dataContext.tabArticolis.SingleOrDefault(ci => ci.CodiceArticolo == CodiceArticolo);
            if (row != null)
            {
                modificaArticolo = true;
            }
            else
            {
                // A new article gets its id from GetNewId; every other column below is set for new
                // and existing rows alike.
                row = new tabArticoli();
                //Aggiungo id al nuovo articolo
                int? id = null;
                dataContext.GetNewId("dbo", "tabArticoli", "idArticolo", true, ref id);
                row.idArticolo = id.Value;
            }
            row.CodiceArticolo = CodiceArticolo;
            // The GETDefaultLanguageITA text of Nome goes into both Descrizione and
            // DescrizioneWeb.
            row.Descrizione = Traduzione.GETDefaultLanguageITA(Nome);
            row.WebRiferimento = Riferimento;
            row.isNovita = Novita;
            row.isOfferta = Offerta;
            row.Web_SempreDisponibile = SempreDisponibile;
            row.isOnline = PubblicaSuEcommerce;
            row.ShortDescriptionWeb = Traduzione.GETDefaultLanguageITA(ShortDescription);
            row.DescrizioneWeb = Traduzione.GETDefaultLanguageITA(Nome);
            string DescrizioneIta = Traduzione.GETDefaultLanguageITA(Descrizione) ?? string.Empty;
            // Splits the long description into chunks of 4000 characters. The count is max(1,
            // ceil(L/4000)), so L = 9500 gives chunks of 4000, 4000 and 1500, and L = 0 gives one
            // empty string.
            string[] SplDescr = Enumerable.Range(0, Math.Max(1, (DescrizioneIta.Length + 3999) / 4000)).Select(i => DescrizioneIta.Substring(i * 4000, Math.Min(4000, DescrizioneIta.Length - i * 4000))).ToArray();
            // Pads to 20 entries with null, so unused HTMLCode columns are cleared. When there are
            // more than 20 chunks (over 80000 characters), the resize cuts the rest off.
            Array.Resize<string>(ref SplDescr, 20); //Ridimensiono array per evitare eccezioni sugli indici
            row.HTMLCode1 = SplDescr[0];
            row.HTMLCode2 = SplDescr[1];
            row.HTMLCode3 = SplDescr[2];
            row.HTMLCode4 = SplDescr[3];
            row.HTMLCode5 = SplDescr[4];
            row.HTMLCode6 = SplDescr[5];
            row.HTMLCode7 = SplDescr[6];
            row.HTMLCode8 = SplDescr[7];
            row.HTMLCode9 = SplDescr[8];
            row.HTMLCode10 = SplDescr[9];
            row.HTMLCode11 = SplDescr[10];
            row.HTMLCode12 = SplDescr[11];
            row.HTMLCode13 = SplDescr[12];
            row.HTMLCode14 = SplDescr[13];
            row.HTMLCode15 = SplDescr[14];
            row.HTMLCode16 = SplDescr[15];
            row.HTMLCode17 = SplDescr[16];
            row.HTMLCode18 = SplDescr[17];
            row.HTMLCode19 = SplDescr[18];
            row.HTMLCode20 = SplDescr[19];
            row.IdProduttore = IDProduttore;
            // Compared before the overwrite so that TrackProductChange receives whether the cover
            // image changed.
            var modificatoImmagine = row.Immagine != ImmagineCopertina;
            row.Immagine = ImmagineCopertina;
            row.AliquotaIva = (double?)AliquotaIvaString;
            row.CodiceIva = GetCodiceIva(AliquotaIvaString);
            row.WEB_QuantitaMinimaAcquistabile = (double?)QntMinima;
            row.NumConfezioni = (double?)QntXConfezione;
            // Every imported article is set active, purchasable and sellable, replacing the
            // earlier values.
            row.Attivo = true; //Import Alwais Active
            row.Acquisto = true;
            row.Vendita = true;
            // A unit that is not found is logged and stored as an empty string.
            row.UM = GetUM(UM);
            row.WebMetaTitle = Traduzione.GETDefaultLanguageITA(MetaTitle);
            // Family, subfamily, category and subcategory come from settings and replace the
            // stored values on every import.
            row.idFamiglia = Util.GetImpostazioneIntNullable("IdRepartoPredefinitoAzienda", _ConnectionString);
            row.idSottoFamiglia = Util.GetImpostazioneIntNullable("idSottoRepartoPredefinitoAzienda", _ConnectionString);
            row.IdCategoria = Util.GetImpostazioneIntNullable("idCategoriaPredefinitoAzienda ", _ConnectionString);
            row.IdSottoCategoria = Util.GetImpostazioneIntNullable("idSottoCategoriaPredefinitoAzienda ", _ConnectionString);
            // VariantiAttive becomes 2 when Ha_Varianti is 1 and 0 when it is 0 or non-numeric
            // text. It stays unchanged when the element is missing or holds another number.
            if (HasVariants.HasValue)
            {
                row.VariantiAttive = HasVariants.Value ? 2 : 0;
            }

            if (!modificaArticolo)
            {
                dataContext.tabArticolis.InsertOnSubmit(row);
            }
            // Saved before the tracking call and the dependent tables, all of which use
            // idArticolo.
            dataContext.SubmitChanges();
            dataContext.TrackProductChange(row.idArticolo, modificatoImmagine);

            int IDArticolo = row.idArticolo;

            // Without a Barcode, a code is derived from the article id, so the same article gets
            // the same generated code on every run.
            if (string.IsNullOrEmpty(Barcode))
            {
                Barcode = GenerateBarcode(IDArticolo);
            }
            // Inserts the barcode only when the code is unknown; an existing row is left
            // untouched, even one that belongs to another article.
            GetIDBarcode(Barcode, IDArticolo, row.VariantiAttive);

            if (Disponibilita.HasValue)
            {
                SetGiacenze(Barcode, IDArticolo, Disponibilita.Value);
            }

            // Related articles are linked by code; SetAssociazione skips unknown codes.
            foreach (string Path in Correlati)
            {
                SetAssociazione(IDArticolo, Path);
            }
            if (CorreltiExist)
            {
                // Removes links to articles that are not in the list; an empty Accessori removes
                // them all.
                ClearPreviousAssociazioni(IDArticolo, Correlati);
            }

            // Nome is saved under both the description id and the web description id from DataID.
            if (Nome.Count > 0)
            {
                int? idDescription = DataID.GetProductDescriptionID(IDArticolo, _ConnectionString);
                if (idDescription.HasValue)
                {
                    Traduzione.SaveLingua(Nome, idDescription.Value, _ConnectionString);
                }
            }
            if (Nome.Count > 0)
            {
                int? idDescription = DataID.GetProductWebDescriptionIDD(IDArticolo, _ConnectionString);
                if (idDescription.HasValue)
                {
                    Traduzione.SaveLingua(Nome, idDescription.Value, _ConnectionString);
                }
            }
            if (ShortDescription.Count > 0)
            {
                int? idRShortDescription = DataID.GetProductShortDescriptionID(IDArticolo, _ConnectionString);
                if (idRShortDescription.HasValue)
                {
                    Traduzione.SaveLingua(ShortDescription, idRShortDescription.Value, _ConnectionString);
                }
            }
            if (Descrizione.Count > 0)
            {
                int? idLongDesc = DataID.GetProductWebLongDescriptionID(IDArticolo, _ConnectionString);
                if (idLongDesc.HasValue)
                {
                    Traduzione.SaveLingua(Descrizione, idLongDesc.Value, _ConnectionString);
                }
            }
            if (MetaTitle.Count > 0)
            {
                int? IDMetaTitle = DataID.GetProductMetaTitleDescriptionID(IDArticolo, _ConnectionString);
                if (IDMetaTitle.HasValue)
                {
                    Traduzione.SaveLingua(MetaTitle, IDMetaTitle.Value, _ConnectionString);
                }
            }

            if (MetaKeywords.Count > 0)
            {
                int? IDMetaTags = DataID.GetWebMetaTagsKeywordsID(IDArticolo, _ConnectionString);
                if (IDMetaTags.HasValue)
                {
                    Traduzione.SaveLingua(MetaKeywords, IDMetaTags.Value, _ConnectionString);
                }
            }
            if (MetaDescription.Count > 0)
            {
                int? IDMetaDescription = DataID.GetWebMetaTagsDescriptionID(IDArticolo, _ConnectionString);
                if (IDMetaDescription.HasValue)
                {
                    Traduzione.SaveLingua(MetaDescription, IDMetaDescription.Value, _ConnectionString);
                }
            }

            // Article-level images are stored with variant ids of -1, or 0 when VariantiAttive is
            // 2.
            foreach (string Path in Immagini)
            {
                SetImmagine(IDArticolo, Path, null, null, null, row.VariantiAttive);
            }
            if (ImmaginiExist)
            {
                // Only images with that same article-level triple are pruned; images of variant
                // combinations are left alone.
                ClearPreviousImages(IDArticolo, Immagini, row.VariantiAttive);
            }

            // The article's feature values are replaced only when Caratteristiche_Articolo is
            // present.
            if (element.Element("Caratteristiche_Articolo") != null)
            {
                var CaratteristicheEnumerable = element.Element("Caratteristiche_Articolo").Elements("Caratteristica");
                List<int> IDList = new List<int>();
                foreach (XElement Caratteristica in CaratteristicheEnumerable)
                {
                    string NomeCaratteristica = Util.GetAttribute(Caratteristica, "Nome");

                    List<LanguageElement> listaLingue = ImportXMLNode_Lingue(Caratteristica, "Valore");

                    // Feature types are matched by the Nome attribute and created when new. Their
                    // id is kept even when the feature has no value, so the cleanup below leaves
                    // its existing row.
                    int IDCaratteristicaTipo = GetCaratteristicaTipo(NomeCaratteristica);
                    IDList.Add(IDCaratteristicaTipo);

                    if (listaLingue.Count > 0)
                    {
                        string Valore = Traduzione.GETDefaultLanguageITA(listaLingue);
                        // Each value becomes a predefined value of its feature type and is shared
                        // by every article that uses the same text.
                        int? IDCaratteristicaDatoPredefinito = GETIDCaratteristicaDatoPredefinito(Valore, IDCaratteristicaTipo);
                        if (IDCaratteristicaDatoPredefinito.HasValue)
                        {
                            int? IDValoreDescription = DataID.GetAdditionalDataDefaultDescriptionID(IDCaratteristicaDatoPredefinito.Value, _ConnectionString);
                            if (IDValoreDescription.HasValue)
                            {
                                Traduzione.SaveLingua(listaLingue, IDValoreDescription.Value, _ConnectionString);
                            }
                        }

                        // ValoreLong stores the predefined value id, or null when the value text
                        // is empty.
                        var queryCarattArticError = dataContext.tabDatiUlteriori_Datis.Where(ci => ci.idDefinizioneDatoUlteriore == IDCaratteristicaTipo && ci.idRiferimento == IDArticolo);

                        //Se è gia presente aggiorno, altrimenti aggiungo
                        if (queryCarattArticError.Any())
                        {
                            tabDatiUlteriori_Dati row1 = queryCarattArticError.First();
                            row1.ValoreLong = IDCaratteristicaDatoPredefinito;
                            dataContext.SubmitChanges();
                        }
                        else
                        {
                            tabDatiUlteriori_Dati newRow1 = new tabDatiUlteriori_Dati();
                            int? id = null;
                            dataContext.GetNewId("dbo", "tabDatiUlteriori_Dati", "id", true, ref id);
                            newRow1.id = (int)id;
                            newRow1.idRiferimento = IDArticolo;
                            newRow1.idDefinizioneDatoUlteriore = IDCaratteristicaTipo;
                            newRow1.ValoreLong = IDCaratteristicaDatoPredefinito;
                            newRow1.idTipoTabella = 1;
                            dataContext.tabDatiUlteriori_Datis.InsertOnSubmit(newRow1);
                            dataContext.SubmitChanges();
                        }
                    }
                }
                //Cancella le sovrabbondanti
                if (CaratteristicheEnumerable.Any())
                {
                    // Deletes the article's values for feature types that this import did not
                    // mention.
                    System.Linq.IQueryable<tabDatiUlteriori_Dati> queryCarattArticError = dataContext.tabDatiUlteriori_Datis.Where(ci => ci.idRiferimento == IDArticolo && !IDList.Contains((int)(ci.idDefinizioneDatoUlteriore)));
                    dataContext.tabDatiUlteriori_Datis.DeleteAllOnSubmit<tabDatiUlteriori_Dati>(queryCarattArticError);
                    dataContext.SubmitChanges();
                }
                else
                {
                    // With no Caratteristica children, every feature value of the article is
                    // removed.
                    System.Linq.IQueryable<tabDatiUlteriori_Dati> queryCarattArticError = dataContext.tabDatiUlteriori_Datis.Where(ci => ci.idRiferimento == IDArticolo);
                    dataContext.tabDatiUlteriori_Datis.DeleteAllOnSubmit<tabDatiUlteriori_Dati>(queryCarattArticError);
                    dataContext.SubmitChanges();
                }
            }

            if (element.Element("Associazione_categoria") != null)
            {
                // Category links are built from the Codice attributes through the external
                // mapping; codes without a mapping are skipped.
                var queryAssociazion = from ci in element.Element("Associazione_categoria").Elements("Categoria")
                                       select ci;

                //Creo lista di ID da aggiungere
                List<int> IDList = new List<int>();

                foreach (XElement xmlChild in queryAssociazion)
                {

                    string Codice = Util.GetAttribute(xmlChild, "Codice");
                    string Categoria = ImportXMLNode_String(element.Parent, "Categoria");
                    if (!string.IsNullOrEmpty(Codice))
                    {
                        int? IDCategoria = GetChiaveLocaleCategoriaDaCodiceRemoto(Codice);
                        if (IDCategoria.HasValue)
                        {
                            // Only resolved ids go into the keep list, so a link whose code cannot
                            // be resolved is deleted below.
                            IDList.Add(IDCategoria.Value);
                            //Verifico se esiste già
                            if (!dataContext.tabProductsWebCategoriesAssociations.Where(ci => ci.idArticolo == IDArticolo && ci.idRecursiveCategory == IDCategoria).Any())
                            {
                                tabProductsWebCategoriesAssociation newRow = new tabProductsWebCategoriesAssociation();
                                newRow.idArticolo = IDArticolo;
                                int? id = null;
                                dataContext.GetNewId("dbo", "tabProductsWebCategoriesAssociations", "idAssociation", true, ref id);
                                newRow.idAssociation = id.Value;
                                newRow.idRecursiveCategory = IDCategoria.Value;
                                // New links are never main; the Categoria_Principale step sets
                                // that flag afterwards.
                                newRow.main = false;
                                dataContext.tabProductsWebCategoriesAssociations.InsertOnSubmit(newRow);
                                dataContext.SubmitChanges();
                            }
                        }
                    }
                }
                //Cancella le sovrabbondanti
                if (queryAssociazion.Any())
                {
                    // Keeps only links to the listed categories. If no code resolves, the list is
                    // empty and every link is removed.
                    System.Linq.IQueryable<tabProductsWebCategoriesAssociation> query = dataContext.tabProductsWebCategoriesAssociations.Where(ci => ci.idArticolo == IDArticolo && !IDList.Contains(ci.idRecursiveCategory));
                    dataContext.tabProductsWebCategoriesAssociations.DeleteAllOnSubmit<tabProductsWebCategoriesAssociation>(query);
                    dataContext.SubmitChanges();
                }
                else
                {
                    // An Associazione_categoria with no children removes all of the article's
                    // category links.
                    System.Linq.IQueryable<tabProductsWebCategoriesAssociation> query = dataContext.tabProductsWebCategoriesAssociations.Where(ci => ci.idArticolo == IDArticolo);
                    dataContext.tabProductsWebCategoriesAssociations.DeleteAllOnSubmit<tabProductsWebCategoriesAssociation>(query);
                    dataContext.SubmitChanges();
                }
            }

            // Runs after the link step, so a link created above can be marked main.
            if (element.Element("Categoria_Principale") != null)
            {
                string Nome_CatPrin = Util.GetAttribute(element.Element("Categoria_Principale"), "Nome");
                string Padre_CatPrin = Util.GetAttribute(element.Element("Categoria_Principale"), "Padre");
                SetMainWebCategory(Nome_CatPrin, Padre_CatPrin, IDArticolo);
            }
        }
        /// <summary>
        /// Returns um only when tabUMs holds exactly that text. The database filter follows the
        /// column's collation, so the ordinal check in the loop rejects matches that differ only in
        /// case. Empty input returns an empty string without logging.
        /// </summary>
        private string GetUM(string um)
        {
            if (string.IsNullOrEmpty(um))
            {
                return string.Empty;
            }
            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            var UMs = dataContext.tabUMs.Where(ci => ci.UM == um);
            foreach (tabUM tUM in UMs)
            {
                if (tUM.UM.Equals(um, StringComparison.Ordinal))
                {
                    return um;
                }
            }
            logger.AppendLine(string.Format("Unità di misura non trovata: {0}", um));
            return string.Empty;
        }
        /// <summary>
        /// Maps a VAT rate to its code through tabAliquoteIva. A missing rate gives an empty
        /// string, and an unknown rate is logged and also gives an empty string. Two rows with the
        /// same rate make SingleOrDefault throw.
        /// </summary>
        private string GetCodiceIva(decimal? aliquotaIva)
        {
            if (!aliquotaIva.HasValue)
            {
                return string.Empty;
            }
            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            tabAliquoteIva iva = dataContext.tabAliquoteIvas.SingleOrDefault(ci => ci.AliquotaIva == Convert.ToDouble(aliquotaIva));
            if (iva != null)
            {
                return iva.Codice;
            }
            logger.AppendLine(string.Format("Codice Iva non trovato: {0}", aliquotaIva));
            return string.Empty;
        }
        /// <summary>
        /// Marks the article's link to the category named Nome as main and clears the flag on its
        /// other links. Padre narrows the search by parent id only when a category with that name
        /// exists.
        /// </summary>
        private void SetMainWebCategory(string Nome, string Padre, int idArticolo)
        {
            int? IDPadre = null;
            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            if (!string.IsNullOrEmpty(Padre))
            {
                // Takes the first category with the parent's name; if there is none, the search
                // below uses the name alone.
                var queryPadre = (from ci in dataContext.RecursiveCategories
                                  where ci.name == Padre
                                  select ci);

                if (queryPadre.Any())
                {
                    IDPadre = queryPadre.First().id;
                }
            }
            var query = from ci in dataContext.RecursiveCategories
                        where ci.name == Nome
                        select ci;
            if (IDPadre != null)
            {
                query = from ci in query
                        where ci.id_parent == IDPadre
                        select ci;
            }

            // Uses the first category that matches the name, and the parent when one was found.
            if (query.Any())
            {
                Int32 idCategory = Convert.ToInt32(query.First().id);
                var queryTabProductsWebCategoriesAssociation = from ci in dataContext.tabProductsWebCategoriesAssociations
                                                               where ci.idArticolo == idArticolo
                                                               select ci;

                // The main flag moves only if the article is already linked to that category;
                // otherwise nothing changes.
                if (queryTabProductsWebCategoriesAssociation.Any(ci => ci.idRecursiveCategory == idCategory))
                {
                    foreach (tabProductsWebCategoriesAssociation row in queryTabProductsWebCategoriesAssociation)
                    {
                        // Leaves the link to idCategory as the article's only main link.
                        row.main = row.idRecursiveCategory == idCategory;
                    }
                    dataContext.SubmitChanges();
                }
            }
        }
        /// <summary>
        /// Builds a check-digit code from the PrefissoBarcode setting (default "20"), zero padding
        /// and the article id. Article 42 gives 20 + 00000000 + 42 = 200000000042, followed by
        /// check digit 8.
        /// </summary>
        private string GenerateBarcode(int idArticolo)
        {
            string PrefissoBarcode = Util.GetImpostazione("PrefissoBarcode", _ConnectionString);
            if (string.IsNullOrEmpty(PrefissoBarcode))
            {
                PrefissoBarcode = "20";
            }
            string mezzo = "";
            string FineBarcode = idArticolo.ToString();

            // The padding brings the body to 12 characters. When the prefix and the id together
            // exceed 12, the loop does not run and the code is longer.
            int number = 12 - (PrefissoBarcode.Length + FineBarcode.Length);
            for (int i = 0; i < number; i++)
            {
                mezzo = mezzo + "0";
            }
            string barcode = PrefissoBarcode + mezzo + FineBarcode;
            return barcode + CreateChecksum(barcode);
        }

        /// <summary>
        /// EAN-13 check digit: characters at even indexes weigh 1 and those at odd indexes weigh 3.
        /// For 200000000042 the sum is 2 + 4 + 3×2 = 12, and 10 − 2 gives 8. A non-digit character
        /// makes Int32.Parse throw.
        /// </summary>
        private string CreateChecksum(string EAN)
        {
            int checksum = 0;
            for (int i = EAN.Length - 1; i >= 0; i--)
            {
                if (i % 2 == 0)
                {
                    checksum += Int32.Parse(EAN.Substring(i, 1));
                }
                else
                {
                    checksum += 3 * Int32.Parse(EAN.Substring(i, 1));
                }
            }
            int remainder = 10 - (checksum % 10);
            // Turns 10 into 0 when the sum is already a multiple of 10.
            remainder = remainder % 10;
            return remainder.ToString();
        }
        /// <summary>
        /// Finds or creates the predefined value with this exact text for a feature type; an empty
        /// value returns null.
        /// </summary>
        private int? GETIDCaratteristicaDatoPredefinito(string caratteristicaIta, int idCaratteristicaTipo)
        {

            if (string.IsNullOrEmpty(caratteristicaIta))
            {
                return null;
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 

            var queryCarattArticError = from d in dataContext.tabDatiUlteriori_datiPredefinitis
                                        where d.idDefinizioneDatoUlteriore == idCaratteristicaTipo && d.ValoreText == caratteristicaIta
                                        select d;

            if (queryCarattArticError.Any())
            {
                return queryCarattArticError.First().id;
            }
            else
            {
                tabDatiUlteriori_datiPredefiniti newRow = new tabDatiUlteriori_datiPredefiniti();
                int? id = null;
                dataContext.GetNewId("dbo", "tabDatiUlteriori_datiPredefiniti", "id", true, ref id);
                newRow.id = id.Value;
                newRow.idDefinizioneDatoUlteriore = idCaratteristicaTipo;
                newRow.ValoreText = caratteristicaIta;
                newRow.DataAgg = DateTime.Now;
                newRow.DataCreaz = DateTime.Now;
                dataContext.tabDatiUlteriori_datiPredefinitis.InsertOnSubmit(newRow);
                dataContext.SubmitChanges();
                return newRow.id;
            }
        }

        /// <summary>
        /// Adds the article's variant triple to tabarticoli_varianti with idStatoVariante 1 when it
        /// is missing. Null ids become -1, then 0 when variantiAttive is 2; for example, (5, null,
        /// null) with 2 becomes (5, 0, 0).
        /// </summary>
        private void SetTabArticoliVarianti(int IDArticolo, int? idVariante1, int? idVariante2, int? idVariante3, int? variantiAttive)
        {
            idVariante1 = (idVariante1 == null ? -1 : idVariante1);
            idVariante2 = (idVariante2 == null ? -1 : idVariante2);
            idVariante3 = (idVariante3 == null ? -1 : idVariante3);

            if (variantiAttive.HasValue)
            {
                if (idVariante1 == -1 && variantiAttive.Value == 2)
                {
                    idVariante1 = 0;
                }
                if (idVariante2 == -1 && variantiAttive.Value == 2)
                {
                    idVariante2 = 0;
                }
                if (idVariante3 == -1 && variantiAttive.Value == 2)
                {
                    idVariante3 = 0;
                }
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 


            //Cerco articoli_varianti
            if (dataContext.tabarticoli_variantis.Any(ci => ci.idArticolo == IDArticolo && ci.idVariante1 == idVariante1 && ci.idVariante2 == idVariante2 && ci.idVariante3 == idVariante3))
            {
                return;
            }

            //Aggiungo articoli_varianti
            tabarticoli_varianti newTabarticoli_varianti = new tabarticoli_varianti();
            newTabarticoli_varianti.idVariante1 = (int)idVariante1;
            newTabarticoli_varianti.idVariante2 = (int)idVariante2;
            newTabarticoli_varianti.idVariante3 = (int)idVariante3;
            newTabarticoli_varianti.idArticolo = IDArticolo;
            newTabarticoli_varianti.idStatoVariante = 1;
            dataContext.tabarticoli_variantis.InsertOnSubmit(newTabarticoli_varianti);

            //Effettuo submit
            dataContext.SubmitChanges();
        }

        /// <summary>
        /// Adds an image path for the article and variant triple unless an identical row exists.
        /// Null ids are normalized as in SetTabArticoliVarianti.
        /// </summary>
        private void SetImmagine(int IDArticolo, string Percorso, int? idVariante1, int? idVariante2, int? idVariante3, int? variantiAttive)
        {
            idVariante1 = (idVariante1 == null ? -1 : idVariante1);
            idVariante2 = (idVariante2 == null ? -1 : idVariante2);
            idVariante3 = (idVariante3 == null ? -1 : idVariante3);

            if (variantiAttive.HasValue)
            {
                if (idVariante1 == -1 && variantiAttive.Value == 2)
                {
                    idVariante1 = 0;
                }
                if (idVariante2 == -1 && variantiAttive.Value == 2)
                {
                    idVariante2 = 0;
                }
                if (idVariante3 == -1 && variantiAttive.Value == 2)
                {
                    idVariante3 = 0;
                }
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            if (dataContext.tabImmaginiProdottis.Any(ci => ci.idArticolo == IDArticolo
                                    && ci.percorsoImmagine == Percorso
                                    && ci.idVariante1 == idVariante1
                                    && ci.idVariante2 == idVariante2
                                    && ci.idVariante3 == idVariante3))
            {
                return;
            }
            tabImmaginiProdotti newTabImmaginiProdotti = new tabImmaginiProdotti();
            int? id = null;
            dataContext.GetNewId("dbo", "tabImmaginiProdotti", "idImmagine", true, ref id);
            newTabImmaginiProdotti.idImmagine = id.Value;
            newTabImmaginiProdotti.percorsoImmagine = Percorso;
            newTabImmaginiProdotti.idVariante1 = (int)idVariante1;
            newTabImmaginiProdotti.idVariante2 = (int)idVariante2;
            newTabImmaginiProdotti.idVariante3 = (int)idVariante3;
            newTabImmaginiProdotti.idArticolo = IDArticolo;
            dataContext.tabImmaginiProdottis.InsertOnSubmit(newTabImmaginiProdotti);
            dataContext.SubmitChanges();
        }
        /// <summary>
        /// Article-level overload: it works on the triple -1,-1,-1, or 0,0,0 when variantiAttive is
        /// 2. It deletes the images of that triple whose paths are not in ListaPercorsi.
        /// </summary>
        private void ClearPreviousImages(int IDArticolo, List<string> ListaPercorsi, int? variantiAttive)
        {
            int idVariante1 = -1;
            int idVariante2 = -1;
            int idVariante3 = -1;
            if (variantiAttive.HasValue)
            {
                if (idVariante1 == -1 && variantiAttive.Value == 2)
                {
                    idVariante1 = 0;
                }
                if (idVariante2 == -1 && variantiAttive.Value == 2)
                {
                    idVariante2 = 0;
                }
                if (idVariante3 == -1 && variantiAttive.Value == 2)
                {
                    idVariante3 = 0;
                }
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            // An empty path list deletes every image of the triple.
            if (ListaPercorsi.Any())
            {
                var lstForDel = dataContext.tabImmaginiProdottis.Where(ci => ci.idArticolo == IDArticolo
                                    && idVariante1 == ci.idVariante1
                                    && idVariante2 == ci.idVariante2
                                    && idVariante3 == ci.idVariante3
                                    && !ListaPercorsi.Contains(ci.percorsoImmagine));
                dataContext.tabImmaginiProdottis.DeleteAllOnSubmit<tabImmaginiProdotti>(lstForDel); 
                dataContext.SubmitChanges();
            }
            else
            {
                var lstForDel = dataContext.tabImmaginiProdottis.Where(ci => ci.idArticolo == IDArticolo
                                    && idVariante1 == ci.idVariante1
                                    && idVariante2 == ci.idVariante2
                                    && idVariante3 == ci.idVariante3);
                dataContext.tabImmaginiProdottis.DeleteAllOnSubmit<tabImmaginiProdotti>(lstForDel);
                dataContext.SubmitChanges();
            }
        }

        /// <summary>
        /// Variant overload: the same pruning for the given triple, normalized like SetImmagine so
        /// that it matches the rows SetImmagine inserted.
        /// </summary>
        private void ClearPreviousImages(int IDArticolo, List<string> ListaPercorsi, int? idVariante1, int? idVariante2, int? idVariante3, int? variantiAttive)
        {
            idVariante1 = (idVariante1 == null ? -1 : idVariante1);
            idVariante2 = (idVariante2 == null ? -1 : idVariante2);
            idVariante3 = (idVariante3 == null ? -1 : idVariante3);

            if (variantiAttive.HasValue)
            {
                if (idVariante1 == -1 && variantiAttive.Value == 2)
                {
                    idVariante1 = 0;
                }
                if (idVariante2 == -1 && variantiAttive.Value == 2)
                {
                    idVariante2 = 0;
                }
                if (idVariante3 == -1 && variantiAttive.Value == 2)
                {
                    idVariante3 = 0;
                }
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            if (ListaPercorsi.Any())
            {
                var lstForDel = dataContext.tabImmaginiProdottis.Where(ci => ci.idArticolo == IDArticolo
                                    && idVariante1 == ci.idVariante1
                                    && idVariante2 == ci.idVariante2
                                    && idVariante3 == ci.idVariante3
                                    && !ListaPercorsi.Contains(ci.percorsoImmagine));
                dataContext.tabImmaginiProdottis.DeleteAllOnSubmit<tabImmaginiProdotti>(lstForDel); 
                dataContext.SubmitChanges();
            }
            else
            {
                var lstForDel = dataContext.tabImmaginiProdottis.Where(ci => ci.idArticolo == IDArticolo
                                    && idVariante1 == ci.idVariante1
                                    && idVariante2 == ci.idVariante2
                                    && idVariante3 == ci.idVariante3);
                dataContext.tabImmaginiProdottis.DeleteAllOnSubmit<tabImmaginiProdotti>(lstForDel);
                dataContext.SubmitChanges();
            }
        }

        /// <summary>
        /// Links a related article by code; unknown codes and links that already exist are skipped.
        /// </summary>
        private void SetAssociazione(int IDArticolo, string CodiceArticoloAssociato)
        {
            int? artAss = Util.GetIDArticoloFromCodiceArticolo(CodiceArticoloAssociato, _ConnectionString);
            if (!artAss.HasValue)
            {
                return;
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            if (dataContext.tabArticoliCorrelatis.Any(ci => ci.idArticolo == IDArticolo && ci.idArticoloCorrelato == artAss))
            {
                return;
            }
            tabArticoliCorrelati newTabArticoliCorrelati = new tabArticoliCorrelati();
            int? id = null;
            dataContext.GetNewId("dbo", "tabArticoliCorrelati", "id", true, ref id);
            newTabArticoliCorrelati.id = id.Value;
            newTabArticoliCorrelati.idArticolo = IDArticolo;
            newTabArticoliCorrelati.idArticoloCorrelato = artAss.Value;
            newTabArticoliCorrelati.DataAgg = DateTime.Now;

            dataContext.tabArticoliCorrelatis.InsertOnSubmit(newTabArticoliCorrelati);
            dataContext.SubmitChanges();
        }

        /// <summary>
        /// Deletes related-article links whose target is not among the resolved codes, and an empty
        /// list deletes all of the article's links. Codes that do not resolve add nothing to the
        /// keep list.
        /// </summary>
        private void ClearPreviousAssociazioni(int IDArticolo, List<string> lista)
        {
            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            if (lista.Any())
            {
                List<int> listaIDArticoli = new List<int>();
                foreach (string Codice in lista)
                {
                    int? id = Util.GetIDArticoloFromCodiceArticolo(Codice, _ConnectionString);
                    if (id.HasValue)
                    {
                        listaIDArticoli.Add(id.Value);
                    }
                }

                var queryTabArticoliCorrelati = dataContext.tabArticoliCorrelatis.Where(ci => ci.idArticolo == IDArticolo && !listaIDArticoli.Contains((int)ci.idArticoloCorrelato));
                dataContext.tabArticoliCorrelatis.DeleteAllOnSubmit<tabArticoliCorrelati>(queryTabArticoliCorrelati); 
                dataContext.SubmitChanges();
            }
            else
            {
                var queryTabArticoliCorrelati = dataContext.tabArticoliCorrelatis.Where(ci => ci.idArticolo == IDArticolo);
                dataContext.tabArticoliCorrelatis.DeleteAllOnSubmit<tabArticoliCorrelati>(queryTabArticoliCorrelati);
                dataContext.SubmitChanges();
            }
        }

        /// <summary>
        /// Sets the stock of an article and barcode in warehouse IDMagazzino (default 0), creating
        /// the row with zeroed counters when needed. Duplicate rows are logged, and only the first
        /// one is updated.
        /// </summary>
        private void SetGiacenze(string barcode, int IDArticolo, int GiacenzaValue, int IDMagazzino = 0)
        {
            bool updateRecord = false;
            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 

            // Stock rows are keyed by barcode, warehouse and article together.
            var query = dataContext.tabGiacenzes.Where(ci => ci.Barcode == barcode && ci.IdMagazzino == IDMagazzino && ci.IdArticolo == IDArticolo);
            if (query.Count() > 1)
            {
                logger.AppendLine(string.Format("Giacenza - Conflitto più campi con giacenza. Barcode: {0}, IDMagazzino: {1}, IDArticolo = {2}", barcode, IDMagazzino, IDArticolo));
            }
            tabGiacenze record;
            if (query.Any())
            {
                record = query.First();
                updateRecord = true;
            }
            else
            {
                record = new tabGiacenze();
                record.IdArticolo = IDArticolo;
                record.Barcode = barcode;
                record.IdMagazzino = IDMagazzino;
                record.Impegnato = 0;
                record.Ordinato = 0;
                record.ScortaMinima = 0;
                record.Impegnato = 0;
                record.Arrivato = 0;
            }
            // The XML quantity replaces the stored quantity; it is not added to it.
            record.Giacenza = GiacenzaValue;
            record.dataAgg = DateTime.Now;

            if (!updateRecord)
            {
                dataContext.tabGiacenzes.InsertOnSubmit(record);
            }
            dataContext.SubmitChanges();
        }
        /// <summary>
        /// Returns true when SQL Server reports tabGiacenze.IdGiacenza as an identity column.
        /// </summary>
        private bool IsIdentity()
        {
            SqlConnection con = new SqlConnection(_ConnectionString); 
            SqlCommand SqlCmd = new SqlCommand("SELECT COLUMNPROPERTY(OBJECT_ID('tabGiacenze'), 'IdGiacenza', 'IsIdentity')", con);
            con.Open();
            object result = SqlCmd.ExecuteScalar();
            con.Close(); 
            if (result.ToString() == "1") { return true; } else { return false; }
        }
        /// <summary>
        /// Ensures an article-level barcode row. An existing code is returned untouched, and a new
        /// one gets variant ids of -1, or 0 when variantiAttive is 2. A null barcode returns null.
        /// </summary>
        private string GetIDBarcode(string barcode, int IDArticolo, int? variantiAttive)
        {

            if (barcode == null)
            {
                return null;
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            // The lookup is by code only, whatever article the row belongs to.
            tabBarcode row = dataContext.tabBarcodes.SingleOrDefault(ci => ci.BarCode == barcode);
            if (row != null)
            {
                return row.BarCode;
            }
            tabBarcode newBarcode = new tabBarcode();
            newBarcode.BarCode = barcode;
            newBarcode.idArticolo = IDArticolo;
            newBarcode.DataAgg = DateTime.Now;
            newBarcode.DataCreaz = DateTime.Now;
            newBarcode.idVariante1 = -1;
            newBarcode.idVariante2 = -1;
            newBarcode.idVariante3 = -1;
            if (variantiAttive.HasValue)
            {
                if (variantiAttive.Value == 2)
                {
                    newBarcode.idVariante1 = 0;
                    newBarcode.idVariante2 = 0;
                    newBarcode.idVariante3 = 0;
                }
            }

            dataContext.tabBarcodes.InsertOnSubmit(newBarcode);
            dataContext.SubmitChanges();
            return newBarcode.BarCode;
        }

        /// <summary>
        /// Updates or creates a barcode for a variant combination. An existing row is reassigned to
        /// this article and these variant ids.
        /// </summary>
        private string GetIDBarcode(string barcode, int IDArticolo, int? idVariante1, int? idVariante2, int? idVariante3)
        {
            bool update = false;

            if (barcode == null)
            {
                return null;
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            tabBarcode row = dataContext.tabBarcodes.SingleOrDefault(ci => ci.BarCode == barcode);
            if (row != null)
            {
                update = true;
            }
            else
            {
                row = new tabBarcode();
                row.DataCreaz = DateTime.Now;
            }

            row.BarCode = barcode;
            row.idArticolo = IDArticolo;
            row.DataAgg = DateTime.Now;

            // Unlike the overload above, null becomes 0 here even for articles without variants.
            row.idVariante1 = (idVariante1 == null ? 0 : idVariante1.Value);
            row.idVariante2 = (idVariante2 == null ? 0 : idVariante2.Value);
            row.idVariante3 = (idVariante3 == null ? 0 : idVariante3.Value);

            if (!update)
            {
                dataContext.tabBarcodes.InsertOnSubmit(row);
            }
            dataContext.SubmitChanges();

            return row.BarCode;
        }

        /// <summary>
        /// Finds a producer by exact name or creates it. Only null is skipped, so any other text,
        /// empty included, yields an id.
        /// </summary>
        private int? GetIDProduttore(string produttore)
        {
            if (produttore == null)
            {
                return null;
            }
            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(_ConnectionString); 
            System.Linq.IQueryable<tabProduttori> query = from d in dataContext.tabProduttoris
                                                          where d.Produttore == produttore
                                                          select d;
            if (query.Any())
            {
                return query.First().IdProduttore;
            }
            else
            {
                tabProduttori newProduttore = new tabProduttori();
                int? id = null;
                dataContext.GetNewId("dbo", "tabProduttori", "IdProduttore", true, ref id);
                newProduttore.IdProduttore = (int)id;
                newProduttore.Produttore = produttore;
                newProduttore.DataAgg = DateTime.Now;
                dataContext.tabProduttoris.InsertOnSubmit(newProduttore);
                dataContext.SubmitChanges();

                return newProduttore.IdProduttore;
            }

        }



        #region "Gestione tipi"


        #region Funzioni per ottenere valori da XElement

        /// <summary>
        /// Returns the child's text, an empty string for an empty element, or null when the child
        /// is absent.
        /// </summary>
        internal static string ImportXMLNode_String(XElement element, string Name)
        {
            XElement ElementValue = element.Element(Name);
            if (ElementValue != null)
            {
                return ElementValue.Value;
            }
            return null;
        }

        /// <summary>
        /// Maps 1 to true and 0 to false, and a missing child or any other number gives null.
        /// Non-numeric text fails TryParse, which leaves 0, so "yes" yields false.
        /// </summary>
        internal bool? ImportXMLNode_Bool(XElement element, string Name)
        {
            XElement ElementValue = element.Element(Name);
            if (ElementValue != null)
            {
                int Value;
                Int32.TryParse(ElementValue.Value, out Value);
                if (Value == 1)
                {
                    return true;
                }
                else if (Value == 0)
                {
                    return false;
                }
            }
            return null;
        }

        /// <summary>
        /// Commas become dots before an invariant parse, so 12,5 and 12.5 both give 12.5. 1.234,56
        /// becomes 1.234.56, which fails and returns null.
        /// </summary>
        internal decimal? ImportXMLNode_Decimal(XElement element, string Name)
        {

            decimal? RetVal = null;
            XElement ElementValue = element.Element(Name);
            decimal Value;
            if (ElementValue != null && decimal.TryParse(ElementValue.Value.Replace(",", "."), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out Value))
            {
                RetVal = Value;
            }
            return RetVal;
        }

        /// <summary>
        /// Returns null when the child is missing or is not a plain integer; 3.0, for example,
        /// gives null.
        /// </summary>
        internal static int? ImportXMLNode_Int(XElement element, string Name)
        {
            int? RetVal = null;
            XElement ElementValue = element.Element(Name);
            int Value;
            if (ElementValue != null && Int32.TryParse(ElementValue.Value, out Value))
            {
                RetVal = Value;
            }
            return RetVal;
        }

        /// <summary>
        /// DateTime.Parse uses the current culture and throws on empty or unreadable text, which
        /// fails the whole file.
        /// </summary>
        private static DateTime? ImportXMLNode_DateTime(XElement element, string Name)
        {
            DateTime? retValue = null;
            XElement ElementValue = element.Element(Name);
            if (ElementValue != null)
            {
                retValue = DateTime.Parse(ElementValue.Value);
            }
            return retValue;
        }

        /// <summary>
        /// Reads the Lingua children of the named child, or of element itself when Name is null,
        /// into ISO and text pairs. A missing child gives an empty list, and a Lingua without an
        /// ISO attribute throws.
        /// </summary>
        internal static List<LanguageElement> ImportXMLNode_Lingue(XElement element, string Name = null)
        {
            List<LanguageElement> retValue = new List<LanguageElement>();
            XElement datiComplessi;
            if (Name != null)
            {
                datiComplessi = element.Element(Name);
            }
            else
            {
                datiComplessi = element;
            }
            if (datiComplessi == null)
            {
                return retValue;
            }
            foreach (XElement lingua in datiComplessi.Elements("Lingua"))
            {
                LanguageElement newLanguageElement = new LanguageElement(lingua.Attribute("ISO").Value, lingua.Value);
                retValue.Add(newLanguageElement);
            }
            return retValue;
        }

        /// <summary>
        /// Collects the non-empty Codice_Articolo texts under the named child; a missing child
        /// gives an empty list.
        /// </summary>
        private static List<string> ImportXMLNode_CodiceArticolo(XElement element, string Name)
        {
            List<string> retValue = new List<string>();
            XElement datiComplessi = element.Element(Name);
            if (datiComplessi == null)
            {
                return retValue;
            }
            foreach (XElement lingua in datiComplessi.Elements("Codice_Articolo"))
            {
                if (!string.IsNullOrEmpty(lingua.Value))
                {
                    retValue.Add(lingua.Value);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Collects the non-empty Immagine paths under the named child. Callers also check whether
        /// the child exists, because an empty list then means that every image is removed.
        /// </summary>
        internal List<string> ImportXMLNode_Immagine(XElement element, string Name)
        {
            List<string> retValue = new List<string>();
            XElement datiComplessi = element.Element(Name);
            if (datiComplessi == null)
            {
                return retValue;
            }

            foreach (XElement immagine in datiComplessi.Elements("Immagine"))
            {
                if (!string.IsNullOrEmpty(immagine.Value))
                {
                    retValue.Add(immagine.Value);
                }
            }

            return retValue;
        }

        #endregion



        #endregion
    }
}
