using System;
using System.Configuration;
using System.ServiceModel;
using System.Text;
using ZalbeZo.ServiceReferenceFatturaAttiva;
using ZalbeZo.ServiceReferenceFatturaPassiva;

namespace ZalbeZo
{
    /// <summary>
    /// Access to the e-invoice hub for one customer account: active invoices (send, states, counters) through
    /// SolutionDOC_HubSoap, received invoices through IFatturaPassivaPA. The hub addresses are the appSettings
    /// "ZalbeZo.IndirizzoFatturaAttiva" and "ZalbeZo.IndirizzoFatturaPassiva" (default: this machine).
    /// </summary>
    public class Gestione2CSolution
    {
        public static string IndirizzoFatturaAttiva = ConfigurationManager.AppSettings["ZalbeZo.IndirizzoFatturaAttiva"] ?? "http://127.0.0.1:8733/SolutionDOC_Hub.asmx";
        public static string IndirizzoFatturaPassiva = ConfigurationManager.AppSettings["ZalbeZo.IndirizzoFatturaPassiva"] ?? "http://127.0.0.1:8733/FatturaPassivaPA.svc";

        private readonly string user;
        private readonly byte[] password;
        private readonly string codiceUfficio;

        public Gestione2CSolution(string user, string password, string codiceUfficio)
        {
            this.user = user;
            this.password = Encoding.UTF8.GetBytes(password ?? "");
            this.codiceUfficio = codiceUfficio;
        }

        public SendInvoiceResponse SendFatturaAttiva(byte[] fattura, string nomeFile)
        {
            using (var client = ClientAttiva())
                return client.SendElectronicInvoice(Auth(), new SendInvoice { Filename = nomeFile, File = fattura });
        }

        /// <summary>Sent invoices of the last <paramref name="giorni"/> days with their SDI outcome.</summary>
        public ElectronicInvoiceResponse GetStatoFattureAttive(int giorni)
        {
            using (var client = ClientAttiva())
                return client.GetElectronicInvoices(Auth(), new ElectronicInvoiceFilter { DataInizio = DateTime.Today.AddDays(-giorni), DataFine = DateTime.Now });
        }

        public ElectronicInvoiceStateCountersResponse GetConteggiFatture(DateTime dataInizio, DateTime dataFine)
        {
            using (var client = ClientAttiva())
                return client.GetElectronicInvoiceStateCounters(Auth(), new ElectronicInvoiceStateCountersFilter { DataInizio = dataInizio, DataFine = dataFine });
        }

        /// <summary>Received invoices of the last <paramref name="giorni"/> days.</summary>
        public DatiFattura[] GetFatturePassive(int giorni)
        {
            using (var client = ClientPassiva())
                return client.GetFattureFilter(user, password, codiceUfficio, DateTime.Today.AddDays(-giorni), DateTime.Now, null);
        }

        public Fattura GetFatturaPassiva(long idSdi)
        {
            using (var client = ClientPassiva())
                return client.GetFattura(user, password, codiceUfficio, idSdi);
        }

        /// <summary>
        /// Meant to report the credits used by a VAT number to the vendor's server. Neither hub service has an
        /// operation that receives them and that server is not known, so nothing is sent: returns false.
        /// </summary>
        public bool SendCreditiUtilizzatiToServer(string partitaIva, string versione)
        {
            return false;
        }

        private ServiceReferenceFatturaAttiva.Auth Auth()
        {
            return new ServiceReferenceFatturaAttiva.Auth { CustomerCode = user, Password = password };
        }

        private static BasicHttpBinding Binding()
        {
            return new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max };
        }

        private SolutionDOC_HubSoapClient ClientAttiva()
        {
            return new SolutionDOC_HubSoapClient(Binding(), new EndpointAddress(IndirizzoFatturaAttiva));
        }

        private FatturaPassivaPAClient ClientPassiva()
        {
            return new FatturaPassivaPAClient(Binding(), new EndpointAddress(IndirizzoFatturaPassiva));
        }
    }
}
