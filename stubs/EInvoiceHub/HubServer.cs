// Stand-in for the e-invoice hub (the SOAP 1.1 services behind ZalbeZo's SolutionDOC_HubSoap and IFatturaPassivaPA
// references): a loopback HTTP server answering, by SOAPAction, the operations ZalbeZo.Gestione2CSolution calls.
// Data folder layout, one folder per customer code:
//   <folder>/<customer>/Attive/<IdSdi>_<file>   invoices sent (SendElectronicInvoice stores them; an optional
//                                               <IdSdi>_<file>.esito text is reported as the SDI outcome)
//   <folder>/<customer>/Passive/<IdSdi>_<file>  invoices received (put there by hand; served by GetFattureFilter/GetFattura)
// Dates are the files' write times. An empty file is refused like the hub does: a message and no IdSdi.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace EInvoiceHub
{
    public class HubServer
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace Passiva = "http://www.einvoicegateway.example/FatturaPassivaPA/V1.0";
        static readonly XNamespace Dto = "http://fornitore.example/FatturaPassivaPA/DTO/V1.0";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        readonly string folder;
        readonly HttpListener listener = new HttpListener();
        Thread thread;

        public HubServer(string folder, int port)
        {
            this.folder = folder;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
            thread.Join();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                string reply;
                try
                {
                    ctx.Response.StatusCode = 200;
                    reply = Answer((ctx.Request.Headers["SOAPAction"] ?? "").Trim('"'), XDocument.Load(ctx.Request.InputStream));
                }
                catch (Exception e)
                {
                    ctx.Response.StatusCode = 500;
                    reply = Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "s:Server"), new XElement("faultstring", e.Message)));
                }
                var bytes = Encoding.UTF8.GetBytes(reply);
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        string Answer(string action, XDocument request)
        {
            var op = request.Root.Element(Soap + "Body").Elements().First();
            Func<string, string> arg = name => op.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            switch (operation)
            {
                case "SendElectronicInvoice":
                    return Result(Tempuri, operation, SendInvoice(arg("CustomerCode"), arg("Filename"), Convert.FromBase64String(arg("File") ?? "")));
                case "GetElectronicInvoices":
                    return Result(Tempuri, operation, new XElement(Tempuri + "ElectronicInvoices",
                        Files(arg("CustomerCode"), "Attive", Date(arg("DataInizio")), Date(arg("DataFine"))).Select(f => new XElement(Tempuri + "ElectronicInvoice",
                            new XElement(Tempuri + "IdSdi", IdSdi(f)),
                            new XElement(Tempuri + "DataRicezioneSdi", XmlConvert.ToString(File.GetLastWriteTime(f), XmlDateTimeSerializationMode.Local)),
                            File.Exists(f + ".esito") ? new XElement(Tempuri + "DataEsito", XmlConvert.ToString(File.GetLastWriteTime(f + ".esito"), XmlDateTimeSerializationMode.Local)) : null,
                            new XElement(Tempuri + "MessaggioEsito", File.Exists(f + ".esito") ? File.ReadAllText(f + ".esito").Trim() : "Inviata allo SDI")))));
                case "GetElectronicInvoiceStateCounters":
                    return Result(Tempuri, operation, Counters(arg("CustomerCode"), Date(arg("DataInizio")), Date(arg("DataFine"))));
                case "GetFattureFilter":
                    return Result(Passiva, operation, Files(arg("codiceCliente"), "Passive", Date(arg("start")), Date(arg("end"))).Select(f => new XElement(Dto + "DatiFattura",
                        new XElement(Dto + "DataSdi", XmlConvert.ToString(File.GetLastWriteTime(f), XmlDateTimeSerializationMode.Local)),
                        new XElement(Dto + "IdSdi", IdSdi(f)),
                        new XElement(Dto + "MittenteFattura", Cedente(f, "IdCodice")),
                        new XElement(Dto + "NomeFile", Path.GetFileName(f).Substring(Path.GetFileName(f).IndexOf('_') + 1)))));
                case "GetFattura":
                    var file = Files(arg("codiceCliente"), "Passive", null, null).FirstOrDefault(f => IdSdi(f).ToString() == arg("idSdi"));
                    if (file == null)
                        throw new InvalidOperationException("Fattura " + arg("idSdi") + " non trovata");
                    return Result(Passiva, operation, new XElement(Dto + "FileFattura", Convert.ToBase64String(File.ReadAllBytes(file))));
                default:
                    throw new NotSupportedException("Operazione non gestita: " + action);
            }
        }

        object[] SendInvoice(string customer, string fileName, byte[] content)
        {
            if (content.Length == 0)
                return new object[] { new XElement(Tempuri + "ResultCode", "Error"), new XElement(Tempuri + "ResultMessage", new XElement(Tempuri + "string", "File vuoto: fattura " + fileName + " rifiutata")) };
            long idSdi = Directory.Exists(folder) ? Directory.GetDirectories(folder).SelectMany(d => Files(Path.GetFileName(d), "Attive", null, null)).Select(IdSdi).DefaultIfEmpty(0).Max() + 1 : 1;
            string dir = Path.Combine(folder, customer, "Attive");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, idSdi + "_" + Path.GetFileName(fileName)), content);
            return new object[] {
                new XElement(Tempuri + "ResultCode", "Success"),
                new XElement(Tempuri + "ResultMessage", new XElement(Tempuri + "string", "Fattura " + fileName + " inviata allo SDI")),
                new XElement(Tempuri + "IdSdi", idSdi),
                new XElement(Tempuri + "DateSdi", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local)) };
        }

        XElement Counters(string customer, DateTime? from, DateTime? to)
        {
            var sent = Files(customer, "Attive", from, to);
            var received = Files(customer, "Passive", from, to);
            var newest = sent.OrderBy(File.GetLastWriteTime).LastOrDefault();
            return new XElement(Tempuri + "Results", sent.Concat(received)
                .Select(f => File.GetLastWriteTime(f)).Select(d => new DateTime(d.Year, d.Month, 1)).Distinct().OrderBy(d => d)
                .Select(month => new XElement(Tempuri + "ElectronicInvoiceStateCounters",
                    new XElement(Tempuri + "CodiceCliente", customer),
                    new XElement(Tempuri + "PartitaIva", newest == null ? "" : Cedente(newest, "IdCodice")),
                    new XElement(Tempuri + "CodiceFiscale", newest == null ? "" : Cedente(newest, "CodiceFiscale")),
                    new XElement(Tempuri + "RagioneSociale", newest == null ? "" : Cedente(newest, "Denominazione")),
                    new XElement(Tempuri + "Anno", month.Year),
                    new XElement(Tempuri + "Mese", month.Month.ToString()),
                    new XElement(Tempuri + "Attive_TotaleFatture", sent.Count(f => File.GetLastWriteTime(f).ToString("yyyyMM") == month.ToString("yyyyMM"))),
                    new XElement(Tempuri + "Passive_TotaleFatture", received.Count(f => File.GetLastWriteTime(f).ToString("yyyyMM") == month.ToString("yyyyMM"))))));
        }

        /// <summary>The invoice files of a customer's folder whose write time lies in the period.</summary>
        string[] Files(string customer, string kind, DateTime? from, DateTime? to)
        {
            string dir = Path.Combine(folder, customer ?? "", kind);
            if (!Directory.Exists(dir))
                return new string[0];
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".esito") && IdSdi(f) > 0)
                .Where(f => (from == null || File.GetLastWriteTime(f) >= from) && (to == null || File.GetLastWriteTime(f) <= to)).OrderBy(f => f).ToArray();
        }

        static long IdSdi(string file)
        {
            long id;
            string name = Path.GetFileName(file);
            return name.IndexOf('_') > 0 && long.TryParse(name.Substring(0, name.IndexOf('_')), out id) ? id : 0;
        }

        /// <summary>A value of the CedentePrestatore block of a FatturaPA file ("" if the file has none).</summary>
        static string Cedente(string file, string field)
        {
            try
            {
                var cedente = XDocument.Load(file).Descendants().FirstOrDefault(e => e.Name.LocalName == "CedentePrestatore");
                return cedente?.Descendants().FirstOrDefault(e => e.Name.LocalName == field)?.Value ?? "";
            }
            catch (XmlException) { return ""; }
        }

        static DateTime? Date(string value)
        {
            return string.IsNullOrEmpty(value) ? (DateTime?)null : XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Local);
        }

        static string Result(XNamespace ns, string operation, object content)
        {
            return Envelope(new XElement(ns + (operation + "Response"), new XElement(ns + (operation + "Result"),
                new XAttribute(XNamespace.Xmlns + "a", Dto), new XAttribute(XNamespace.Xmlns + "i", Xsi), content)));
        }

        static string Envelope(XElement body)
        {
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", body))).ToString(SaveOptions.DisableFormatting);
        }
    }
}
