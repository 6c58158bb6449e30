using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using EInvoiceHub;
using LanraTec;
using Xunit;
using ZalbeZo;

namespace VelroVel.Tests.Model004
{
    /// <summary>The jobs of LanraTec.ComInterface that go to the e-invoice hub stand-in on loopback.</summary>
    public class HubJobsTests : IDisposable
    {
        // InviaSaldoCrediti, the last step of J3 and J5, reads SQL Server through SqlClient: none runs here.
        const string SqlServer = "Data Source=127.0.0.1,1;Initial Catalog=DD_MODEL2BIT;User ID=sa;Password=x;Connect Timeout=2";
        readonly string folder = Path.Combine(Path.GetTempPath(), "hub004-" + Guid.NewGuid().ToString("N"));
        readonly HubServer hub;
        readonly ComInterface com = new ComInterface();

        public HubJobsTests()
        {
            int port = 19000 + new Random().Next(1000);
            hub = new HubServer(Path.Combine(folder, "hub"), port);
            hub.Start();
            Gestione2CSolution.IndirizzoFatturaAttiva = "http://127.0.0.1:" + port + "/SolutionDOC_Hub.asmx";
            Gestione2CSolution.IndirizzoFatturaPassiva = "http://127.0.0.1:" + port + "/FatturaPassivaPA.svc";
        }

        public void Dispose()
        {
            hub.Stop();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Stati_e_contatori_delle_fatture_inviate()
        {
            var g = new Gestione2CSolution("C0042", "segreta", "UFF01");
            g.SendFatturaAttiva(FatturaPATests.Scrivi(FatturaPATests.NuovaFattura("01234567890")), "IT01234567890_A.xml");

            var contatori = com.GetSituazioneCreditiFattureElettroniche(SqlServer, "C0042", "segreta", "UFF01", DateTime.Today.AddDays(-40), DateTime.Now.AddMinutes(1));

            Assert.Equal(1, contatori.Count());
            var e = contatori.GetEnumerator();
            Assert.True(e.MoveNext());
            var c = (DTORisultatiCreditiFE)e.Current;
            Assert.Equal("01234567890", c.PartitaIva);
            Assert.Equal("FORNITORE SRL", c.RagioneSociale);
            Assert.Equal(DateTime.Today.Month.ToString(), c.Mese);
            Assert.Equal("1", c.AttiveTotaleFatture);
            Assert.Equal("0", c.PassiveTotaleFatture);
            // J3 reads the states from the hub, then reports the credits from SQL Server.
            Assert.ThrowsAny<SqlException>(() => com.GetStatoFattureAttiveXgg(SqlServer, "C0042", "segreta", "UFF01", 7));
        }

        [Fact]
        public void Fatture_passive_scaricate_in_Xml_e_Html()
        {
            string passive = Directory.CreateDirectory(Path.Combine(folder, "hub", "C0042", "Passive")).FullName;
            File.WriteAllBytes(Path.Combine(passive, "7001_IT09876543210_0000A.xml"), FatturaPATests.Scrivi(FatturaPATests.NuovaFattura("09876543210")));
            string dest = Directory.CreateDirectory(Path.Combine(folder, "dest")).FullName;
            Directory.CreateDirectory(Path.Combine(dest, "Xml"));
            Directory.CreateDirectory(Path.Combine(dest, "Html"));
            string xsl = Path.Combine(folder, "fattura.xsl");
            File.WriteAllText(xsl, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">"
                + "<xsl:template match=\"/\"><html><body><h1><xsl:value-of select=\"//CedentePrestatore//Denominazione\"/></h1>"
                + "<p><xsl:value-of select=\"//DatiGeneraliDocumento/Numero\"/></p></body></html></xsl:template></xsl:stylesheet>");

            // the credits report at the end needs SQL Server; the downloads are done before it
            Assert.ThrowsAny<SqlException>(() => com.GetElencoFatturePassive(SqlServer, "C0042", "segreta", "", dest, xsl, 10));

            var today = DateTime.Today;
            string nome = "" + today.Year + today.Month + today.Day + "09876543210" + "IT09876543210_0000A.xml";
            Assert.Equal(new[] { nome }, Directory.GetFiles(Path.Combine(dest, "Xml")).Select(Path.GetFileName));
            Assert.Equal(File.ReadAllBytes(Path.Combine(passive, "7001_IT09876543210_0000A.xml")), File.ReadAllBytes(Path.Combine(dest, "Xml", nome)));
            string html = File.ReadAllText(Path.Combine(dest, "Html", nome + ".html"));
            Assert.Contains("<h1>FORNITORE SRL</h1>", html);
            Assert.Contains("<p>A/42</p>", html);
        }
    }
}
