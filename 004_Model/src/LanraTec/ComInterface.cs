/*
 * Exposes electronic invoice operations to COM clients: importing received XML invoices picked in
 * a form, exporting or sending an issued invoice, querying outcomes and credit counters, and
 * downloading received invoices with an HTML rendering. Each public method builds its own
 * GenerateFile and ZalbeZo.Gestione2CSolution objects from the connection string and credentials
 * it is given, so calls share no instance state. Sending, status queries and passive downloads end
 * by calling InviaSaldoCrediti, which reads VAT numbers from the database and reports them to the
 * service. The only state shared between calls is the static cache of compiled XSLT transforms.
 */
using FatturaElettronica.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using FatturaElettronica.Ordinaria;
using System.Windows.Forms;
using System.IO;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Xml.Xsl;
using System.Xml;

namespace LanraTec
{
    /// <summary>
    /// The ProgId lets late-bound clients create the class by name, and AutoDispatch exposes its
    /// public methods through IDispatch.
    /// </summary>
    [Guid("415D0AB9-3C9F-43F4-BB5C-C052233EF270")]
    [ComVisible(true)]
    [ProgId("LanraTec.ComInterface")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ComInterface
    {
        /// <summary>
        /// Never throws to the caller: any exception makes it return false, with the exception
        /// message in resString and the inner exception message, or an empty string, in
        /// resInnerExeption.
        /// </summary>
        public Boolean ImportFatturePassive(String connDBString, String loadXmlFromThisDirectory, out String resString, out String resInnerExeption)
        {
            resString = "";
            resInnerExeption = "";
            try
            {
                //Cambio Path  in nuova cartella di destinazione
                String pathImported = Path.Combine(loadXmlFromThisDirectory, "Imported");
                // The Imported folder is created first so the moves below do not fail for a
                // missing directory.
                if (!Directory.Exists(pathImported))
                {
                    Directory.CreateDirectory(pathImported);
                }

                ImportFatturePassiveGUI.ImportForm import = new ImportFatturePassiveGUI.ImportForm(loadXmlFromThisDirectory);
                var selectedFiles = import.Show();
                EvleRel.ImportXMLOnPrimaNota imp = new EvleRel.ImportXMLOnPrimaNota(connDBString);
                // Every selected file is loaded before any is moved, so a loading failure leaves
                // all files in place. File.Move throws if Imported already holds a file of the
                // same name, which ends the loop and returns false with the earlier files already
                // moved.
                imp.LoadListaFiles(selectedFiles);
                foreach (string selFile in selectedFiles) {
                    File.Move(selFile, Path.Combine(pathImported, Path.GetFileName(selFile)));
                }
                System.Windows.Forms.MessageBox.Show(string.Format("Sono state importate correttamente {0} fatture. Le fatture sono state spostate in {1}.", selectedFiles.Count, pathImported));
                return true;
            }
            catch (Exception e)
            {
                resString = e.Message;
                resInnerExeption = e.InnerException?.Message ?? "";
                return false;
            }
        }

        public String EsportaXMLFatturaElettronica(Int32 idFattura, String connDBString, String strPath)
        {
            GenerateFile gf = new GenerateFile(connDBString);            
            return gf.FatturaElettronicaSaveXML(idFattura, strPath);
        }

        /// <summary>
        /// Builds the invoice, sends it and returns the IdSdi from the response as text, or "-1"
        /// when the response has none. The service's result messages are returned through
        /// returnedEsito.
        /// </summary>
        public String InviaFatturaElettronica(Int32 idFattura, String connDBString, String User, String Password, String CodiceUfficio, ref String returnedEsito)
        {
            GenerateFile gf = new GenerateFile(connDBString);

            string emailCliente = "";
            bool bMulti = false;
            String NumFatt = "";

            var ris = gf.FatturaElettronica(idFattura, ref emailCliente, ref bMulti, ref NumFatt); 
            var trasmittente = ris.FatturaClass?.FatturaElettronicaHeader.DatiTrasmissione.IdTrasmittente;
            // A null part concatenates as an empty string, so when FatturaClass is null the name
            // starts directly with "_" followed by the letters from Util.IntToLetters.
            string nomeFile = trasmittente?.IdPaese + trasmittente?.IdCodice + "_" + Util.IntToLetters(idFattura) + ".xml";

            ZalbeZo.Gestione2CSolution g = new ZalbeZo.Gestione2CSolution(User, Password, CodiceUfficio);
            ZalbeZo.ServiceReferenceFatturaAttiva.SendInvoiceResponse response = g.SendFatturaAttiva(ris.Fattura, nomeFile); 
            returnedEsito  = "";
            // Each message is prefixed with a space, so messages "A" and "B" give " A B"; with no
            // messages returnedEsito stays empty.
            if (response.ResultMessage != null)
                for (int i = 0; i < response.ResultMessage.Count(); i++)
                {
                    returnedEsito = returnedEsito + " " + response.ResultMessage[i];
                }
            //Invia Saldo Riepilogativo Crediti
            InviaSaldoCrediti(connDBString, User, g); 

            return response.IdSdi?.ToString() ?? "-1";
        }

        /// <summary>
        /// Wraps each invoice outcome returned for NumGiorni in a
        /// DTOFatturaElettronicaAttivaAnswer. A null response gives an empty collection, but the
        /// credit report is still sent.
        /// </summary>
        public Vb6Collection GetStatoFattureAttiveXgg(String connDBString, String User, String Password, String CodiceUfficio, Int32 NumGiorni)
        {
            GenerateFile gf = new GenerateFile(connDBString);
            ZalbeZo.Gestione2CSolution g = new ZalbeZo.Gestione2CSolution(User, Password, CodiceUfficio);
            ZalbeZo.ServiceReferenceFatturaAttiva.ElectronicInvoiceResponse response = g.GetStatoFattureAttive(NumGiorni);
            Vb6Collection vb6Coll = new Vb6Collection();
            if (response != null)
            {
                foreach (var item in response.ElectronicInvoices)
                {
                    DTOFatturaElettronicaAttivaAnswer d = new DTOFatturaElettronicaAttivaAnswer();
                    d.IdSdi = item.IdSdi.ToString();
                    // Missing dates are replaced by the fixed value in the code, so the COM caller
                    // always receives a DateTime.
                    d.dataEsito = item.DataEsito ?? new DateTime(2000, 01, 01);
                    d.DataRicezioneDocumento = item.DataRicezioneSdi ?? new DateTime(2000, 01, 01);
                    d.MessaggioEsito = item.MessaggioEsito;
                    Object o1 = d, o2 = new Object(), o3 = new Object(), o4 = new Object();
                    // The DTO is passed as the first argument; the other three are fresh empty
                    // objects.
                    vb6Coll.Add(ref o1, ref o2, ref o3, ref o4);
                }
            }
            InviaSaldoCrediti(connDBString, User, g);

            return vb6Coll;
        }

        /// <summary>
        /// Returns one DTORisultatiCreditiFE per counter row between DataInizio and DataFine.
        /// Unlike the other service calls here, it does not send the credit report.
        /// </summary>
        public Vb6Collection GetSituazioneCreditiFattureElettroniche(String connDBString, String User, String Password, String CodiceUfficio, DateTime DataInizio, DateTime DataFine)
        {
            GenerateFile gf = new GenerateFile(connDBString);
            ZalbeZo.Gestione2CSolution g = new ZalbeZo.Gestione2CSolution(User, Password, CodiceUfficio);
            ZalbeZo.ServiceReferenceFatturaAttiva.ElectronicInvoiceStateCountersResponse response = g.GetConteggiFatture(DataInizio, DataFine);
            Vb6Collection vb6Coll = new Vb6Collection();
            int id = 0;
            if (response != null)
            {
                foreach (var item in response.Results)
                {
                    id++;
                    DTORisultatiCreditiFE d = new DTORisultatiCreditiFE();
                    d.CodiceCliente = item.CodiceCliente.ToString();
                    d.PartitaIva = item.PartitaIva.ToString();
                    d.CodiceFiscale = item.CodiceFiscale.ToString();
                    d.RagioneSociale = item.RagioneSociale.ToString();
                    d.Anno = item.Anno.ToString();
                    // A null or empty month becomes "", so the COM caller never receives null for
                    // Mese.
                    d.Mese = string.IsNullOrEmpty(item.Mese)  ? "" : item.Mese;
                    d.AttiveTotaleFatture = item.Attive_TotaleFatture.ToString();
                    d.PassiveTotaleFatture = item.Passive_TotaleFatture.ToString();
                    Object o1 = d, o2 = new Object(), o3 = new Object(), o4 = new Object();
                    vb6Coll.Add(ref o1, ref o2, ref o3, ref o4);
                }
            }

            return vb6Coll;
        }
        /// <summary>
        /// Saves each received invoice not already on disk into PathFile\Xml and renders it into
        /// PathFile\Html. Returns true only when at least one new file was written in this call.
        /// </summary>
        public Boolean GetElencoFatturePassive(String connDBString, String User, String Password, String CodiceUfficio, String PathFile, String PathFileXsl, int NumeroGiorniDiControllo)
        {
            GenerateFile gf = new GenerateFile(connDBString);
            ZalbeZo.Gestione2CSolution g = new ZalbeZo.Gestione2CSolution(User, Password, "");
            ZalbeZo.ServiceReferenceFatturaPassiva.DatiFattura[] resultList = g.GetFatturePassive(NumeroGiorniDiControllo);
            Boolean ret = false;
            foreach (ZalbeZo.ServiceReferenceFatturaPassiva.DatiFattura item in resultList)
            {
                var fatt = g.GetFatturaPassiva(item.IdSdi); 
                // Year, month and day are not zero-padded, so single-digit months or days give
                // shorter prefixes before the sender and the service file name.
                var nomeFileSalvataggio = item.DataSdi.Year.ToString() + item.DataSdi.Month.ToString()
                    + item.DataSdi.Day.ToString() + item.MittenteFattura.ToString() + item.NomeFile;
                // The name is used only when it has no directory part, so the file is written
                // directly inside the Xml folder.
                if (Path.GetFileName(nomeFileSalvataggio) != nomeFileSalvataggio)
                {
                    continue;
                }
                string strPath = Path.Combine(PathFile, "Xml", nomeFileSalvataggio);
                // Existing files are skipped, so repeated runs neither rewrite nor re-render them.
                // The Xml and Html folders must already exist, because WriteAllBytes and
                // WriteAllText do not create directories.
                if (!System.IO.File.Exists(strPath))
                {
                    ret = true; 
                    System.IO.File.WriteAllBytes(strPath, fatt.FileFattura);
                    //Crea Html da Xsl
                    CreaHtml(PathFileXsl, strPath, Path.Combine(PathFile, "Html", nomeFileSalvataggio + ".html")); 
                }

            }
            //Invia Saldo Riepilogativo Crediti
            InviaSaldoCrediti(connDBString, User, g);

            return ret;
        }

        /// <summary>
        /// Reports each distinct VAT number tied to the user's rows to the service. It returns true
        /// once the loop ends; database or service exceptions propagate to the public method that
        /// called it.
        /// </summary>
        Boolean InviaSaldoCrediti(String connDBString, String User, ZalbeZo.Gestione2CSolution g)
        {
            using (SqlConnection conn = new SqlConnection())
            {
                conn.ConnectionString = connDBString ;
                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    conn.Open();
                }
                string sql = "";
                //Invia contatori usati 
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    // Uses the client's PartitaIva when it is not empty. Otherwise it uses the
                    // partitaiva value from tabimpostazioni, and DISTINCT sends each resulting
                    // number once.
                    sql = "select distinct case when tabclienti.PartitaIva <>'' then tabclienti.partitaiva else (select valore from tabimpostazioni where descrizione = 'partitaiva') end as PartitaIva from due_sync.bollettarife left join tabclienti on due_sync.bollettarife.idcliente = tabclienti.idcliente where username = @username" ;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = sql;
                    // A null user is mapped to an empty string so the parameter always carries a
                    // value.
                    cmd.Parameters.AddWithValue("@username", User ?? string.Empty);
                    var read = cmd.ExecuteReader();
                    String PartitaIva = "";
                    while (read.Read())
                    {
                        PartitaIva = read["PartitaIva"] as string;
                        // Empty strings are not reported.
                        if (PartitaIva != "")
                        {
                            g.SendCreditiUtilizzatiToServer(PartitaIva, "1.22");
                        }
                    }

                }

            }

            return true;
        }

        /// <summary>
        /// Applies the XSLT at xsltPath to the XML at xmltPath and writes the result to outPutPath.
        /// Failures are written to the error console and swallowed, so the saved XML remains and
        /// the caller's loop continues.
        /// </summary>
        static private void CreaHtml(string xsltPath, string xmltPath, string outPutPath)

        {
            Console.WriteLine("VELROVEL XML to HTML - INIZIO");
            string wholeFile = "", xmlFile = "";
            string line;

            try
            {
                //read xslt file
                System.IO.StreamReader file = new System.IO.StreamReader(xsltPath);
                // Stylesheet lines are joined with no separator, while XML lines below are joined
                // with a space.
                while ((line = file.ReadLine()) != null)
                {
                    wholeFile = wholeFile + line;
                }
                file.Close();

                line = "";

                //read xml file
                System.IO.StreamReader file2 = new System.IO.StreamReader(xmltPath);
                while ((line = file2.ReadLine()) != null)
                {
                    xmlFile = xmlFile + line + " ";
                }
                file2.Close();

                //Transformation
                XslCompiledTransform transform = GetAndCacheTransform(wholeFile);

                StringWriter results = new StringWriter();

                using (XmlReader reader = XmlReader.Create(new StringReader(xmlFile)))
                {
                    transform.Transform(reader, null, results);
                }
                System.IO.File.WriteAllText(outPutPath, results.ToString());
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.StackTrace);
                Console.Error.WriteLine(ex.Message);

                // The inner message is printed only when there is one and it is a different
                // exception.
                if (ex.InnerException != null && ex.InnerException != ex)
                {
                    Console.Error.WriteLine(ex.InnerException.Message);
                }
            }
            finally
            {
                Console.WriteLine("VELROVEL XML to HTML - FINE");
            }
        }

        /// <summary>
        /// Keyed by the full XSLT text, so each distinct stylesheet content is compiled once and
        /// kept for the process lifetime.
        /// </summary>
        private static Dictionary<string, XslCompiledTransform> cachedTransforms = new Dictionary<string, XslCompiledTransform>();

        static private XslCompiledTransform GetAndCacheTransform(string xslt)
        {

            XslCompiledTransform transform;

            // On the first sight of a stylesheet text it is compiled and stored; a load error
            // throws before Add, so nothing is cached for that text.
            if (!cachedTransforms.TryGetValue(xslt, out transform))
            {
                transform = new XslCompiledTransform();
                using (XmlReader reader = XmlReader.Create(new StringReader(xslt)))
                {

                    transform.Load(reader);
                }

                cachedTransforms.Add(xslt, transform);
            }

            return transform;
        }
    }
}
