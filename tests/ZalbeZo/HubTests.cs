using System;
using System.IO;
using System.Linq;
using System.Text;
using EInvoiceHub;
using Xunit;
using ZalbeZo;

namespace VelroVel.Tests.ZalbeZo
{
    /// <summary>Gestione2CSolution against the e-invoice hub stand-in on loopback.</summary>
    public class HubTests : IDisposable
    {
        const string Fattura = "<p:FatturaElettronica xmlns:p=\"http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2\"><FatturaElettronicaHeader>"
            + "<CedentePrestatore><DatiAnagrafici><IdFiscaleIVA><IdPaese>IT</IdPaese><IdCodice>01234567890</IdCodice></IdFiscaleIVA>"
            + "<CodiceFiscale>01234567890</CodiceFiscale><Anagrafica><Denominazione>Forno Rossi srl</Denominazione></Anagrafica></DatiAnagrafici>"
            + "</CedentePrestatore></FatturaElettronicaHeader></p:FatturaElettronica>";

        readonly string folder = Path.Combine(Path.GetTempPath(), "hub-" + Guid.NewGuid().ToString("N"));
        readonly HubServer hub;
        readonly Gestione2CSolution g = new Gestione2CSolution("C0042", "segreta", "UFF01");

        public HubTests()
        {
            int port = 18000 + new Random().Next(1000);
            hub = new HubServer(folder, port);
            hub.Start();
            Gestione2CSolution.IndirizzoFatturaAttiva = "http://127.0.0.1:" + port + "/SolutionDOC_Hub.asmx";
            Gestione2CSolution.IndirizzoFatturaPassiva = "http://127.0.0.1:" + port + "/FatturaPassivaPA.svc";
        }

        public void Dispose()
        {
            hub.Stop();
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void SentInvoice_GetsIdSdi_AndIsListedInStatesAndCounters()
        {
            var sent = g.SendFatturaAttiva(Encoding.UTF8.GetBytes(Fattura), "IT01234567890_00001.xml");
            Assert.True(sent.IdSdi > 0);

            var states = g.GetStatoFattureAttive(7).ElectronicInvoices;
            var state = Assert.Single(states);
            Assert.Equal(sent.IdSdi, state.IdSdi);
            Assert.NotNull(state.DataRicezioneSdi);
            Assert.Null(state.DataEsito);
            Assert.False(string.IsNullOrEmpty(state.MessaggioEsito));

            var counters = Assert.Single(g.GetConteggiFatture(DateTime.Today.AddDays(-40), DateTime.Now.AddMinutes(1)).Results);
            Assert.Equal("C0042", counters.CodiceCliente);
            Assert.Equal("01234567890", counters.PartitaIva);
            Assert.Equal("Forno Rossi srl", counters.RagioneSociale);
            Assert.Equal(DateTime.Today.Year, counters.Anno);
            Assert.Equal(DateTime.Today.Month.ToString(), counters.Mese);
            Assert.Equal(1, counters.Attive_TotaleFatture);
            Assert.Equal(0, counters.Passive_TotaleFatture);
            Assert.Empty(g.GetConteggiFatture(DateTime.Today.AddYears(-2), DateTime.Today.AddYears(-1)).Results);
        }

        [Fact]
        public void EmptyInvoice_IsRefused_WithMessageAndNoIdSdi()
        {
            var sent = g.SendFatturaAttiva(new byte[0], "IT01234567890_00002.xml");
            Assert.Null(sent.IdSdi);
            Assert.Contains("vuoto", string.Join(" ", sent.ResultMessage));
            Assert.Empty(g.GetStatoFattureAttive(7).ElectronicInvoices);
        }

        [Fact]
        public void ReceivedInvoices_AreListed_AndDownloadedAsBytes()
        {
            string dir = Directory.CreateDirectory(Path.Combine(folder, "C0042", "Passive")).FullName;
            File.WriteAllText(Path.Combine(dir, "7001_IT01234567890_0000A.xml"), Fattura);
            File.WriteAllText(Path.Combine(dir, "7002_IT01234567890_0000B.xml"), Fattura);
            File.SetLastWriteTime(Path.Combine(dir, "7002_IT01234567890_0000B.xml"), DateTime.Today.AddDays(-30));

            var received = Assert.Single(g.GetFatturePassive(10));
            Assert.Equal(7001, received.IdSdi);
            Assert.Equal("IT01234567890_0000A.xml", received.NomeFile);
            Assert.Equal("01234567890", received.MittenteFattura);
            Assert.Equal(DateTime.Today, received.DataSdi.Date);
            Assert.Equal(Fattura, Encoding.UTF8.GetString(g.GetFatturaPassiva(received.IdSdi).FileFattura));
        }
    }
}
