using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using VelroVel.DTO;
using VelroVel.DTO.CentriProduzione;
using VelroVel.DTO.DTO.EInvoice;
using VelroVel.DTO.Mail;
using VelroVel.DTO.RestClient;
using VelroVel.DTO.Zefiro.Fidelity;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.Service.Mail;
using VelroVel.Service.RestClient;
using VelroVel.Service.RestClient.Base;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.Integ
{
    /// <summary>Outside servers on loopback (LoopbackHttp, SmtpSink); needs the MariaDB stand-in.</summary>
    public class IntegTests
    {
        static readonly OptionManagerIdentifier Id = new OptionManagerIdentifier();

        public IntegTests() { GlobalSettings.ConnStringBackoffice = null; }

        [Fact]
        public void MailWithAttachmentReachesTheSmtpServer()
        {
            var file = Path.Combine(Path.GetTempPath(), "integ-allegato.txt");
            File.WriteAllText(file, "riga di prova");
            using (var smtp = new SmtpSink())
            {
                var dati = new DTOMailData { from = "negozio@example.com", username = "negozio@example.com", password = "pw", smtpHost = "127.0.0.1", port = smtp.Port, enableSSL = false, subject = "Ordine 12", body = "In allegato", recipients = { "cliente@example.com" } };
                var mail = new MailService(Id, dati);
                mail.AggiungiAllegato(file);
                mail.AggiungiAllegato(file + ".manca");
                mail.SendMail();
                new MailKitService(Id, dati).SendMail();

                Assert.Equal(2, smtp.Messages.Count);
                Assert.All(smtp.Messages, m => Assert.Contains("integ-allegato.txt", m));
                Assert.All(smtp.Messages, m => Assert.Contains("Ordine 12", m));
                Assert.Throws<ArgumentException>(() => new MailService(Id, new DTOMailData { from = "a@example.com", smtpHost = "127.0.0.1", port = smtp.Port }).SendMail());
                Assert.Equal(2, smtp.Messages.Count);
            }
        }

        [Fact]
        public void ZefiroBalanceReadAndTransactionConfirmed()
        {
            var codice = "Z" + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (var zefiro = new LoopbackHttp((req, body) =>
            {
                switch (req.Url.AbsolutePath)
                {
                    case "/token":
                        return body.Contains("username=cassa") ? "{\"access_token\":\"tk-cassa\"}" : null;
                    case "/api/Fidelities/SaldoTessera/Scontrino":
                        var input = JsonConvert.DeserializeObject<SaldoFidelityConScontrinoInputDto>(req.Headers["data"]);
                        return JsonConvert.SerializeObject(new SaldoFidelityScontrinoResponse { data = new SaldoFidelityObjectDto {
                            FidelityDto = new FidelityDto { Id = 900, Codice = input.CodiceTesseraFidelity, IsAttiva = true },
                            PremiDto = input.ScontrinoDtoSave.DocumentoDettagliDtoSave.Select(d => new PremioFidelityObjectDto { ArticoloPremioDto = new VelroVel.DTO.Zefiro.Anagrafiche.ArticoloDto { Id = d.ProdottoId } }).ToList() } });
                    case "/api/Fidelities/ConfermaTransazione/Scontrino":
                        var conferma = JsonConvert.DeserializeObject<ConfermaTransazioneFidelityConScontrinoDtoSave>(body);
                        return JsonConvert.SerializeObject(new ConfermaTransazioneFidelityOutputObjectDtoResponse { data = new ConfermaTransazioneFidelityOutputObjectDto {
                            PremiNonRiscossiIds = conferma.ArticoliPremioIds.Where(x => x > 100).Select(x => (long)x).ToList() } });
                }
                return null;
            }))
            {
                var svc = new RestClientZefiroDocumentiService(Id);
                var token = svc.GetToken(zefiro.Url, "cassa", "pw", "1", null, null, null);
                Assert.Equal("tk-cassa", token);
                var righe = new List<DocumentoDettaglioSaldoFidelityDtoSave> { new DocumentoDettaglioSaldoFidelityDtoSave { ProdottoId = 11, Quantita = 1, TotalePrezzoRigaConScontoConImposta = 5 }, new DocumentoDettaglioSaldoFidelityDtoSave { ProdottoId = 12, Quantita = 2, TotalePrezzoRigaConScontoConImposta = 8 } };

                Assert.Equal("11,12", svc.GetListaPremiByIdCloudProdottoCS(zefiro.Url, token, codice, 1, righe));
                using (var ctx = GlobalSettings.GetVelroVelModelContext())
                    Assert.True(ctx.tabFidelity_Tessere.Single(x => x.CodiceTessera == codice).Attiva);

                Assert.True(svc.ConfermaTransazioneScontrino(zefiro.Url, token, codice, Guid.NewGuid().ToString(), 1, righe, new List<int> { 11 }));
                Assert.Throws<FwkException>(() => svc.ConfermaTransazioneScontrino(zefiro.Url, token, codice, Guid.NewGuid().ToString(), 1, righe, new List<int> { 101 }));
            }
        }

        [Fact]
        public void ShopOrderTransferredAndOvenLoadFetched()
        {
            var group = Guid.NewGuid();
            var sigla = "F" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var shop = new LoopbackHttp((req, body) =>
            {
                switch (req.Url.AbsolutePath)
                {
                    case "/token": return "{\"access_token\":\"tk-shop\"}";
                    case "/api/TrasferimentoComanda": return JsonConvert.SerializeObject(new DTOApiResponse<int?> { data = JsonConvert.DeserializeObject<DTOComanda>(body).Numero });
                    case "/api/GetCaricoCDP": return JsonConvert.SerializeObject(new DTOApiResponse<List<DTOCaricoCDP>> { data = new List<DTOCaricoCDP> {
                        new DTOCaricoCDP { Id = Guid.NewGuid(), IdMagazzino = 2, IdCentroProduzione = 5, SiglaCentroProduzione = sigla, FasciaOrariaInizio = DateTime.Today.AddHours(19), FasciaOraria = DateTime.Today.AddHours(19.25), QtPizze_OraProduzione = 12 } } });
                }
                return null;
            }))
            {
                int idComanda;
                using (var ctx = GlobalSettings.GetVelroVelModelContext())
                {
                    ctx.Client.Add(new Client { Id = Guid.NewGuid(), ClientCode = "negozio2", ClientGroupsId = group, ClientIpAddress = "127.0.0.1", ClientPort = new Uri(shop.Url).Port });
                    idComanda = ctx.GetNewId("dbo", "PIZ_tabComande", "idComanda");
                    ctx.PIZ_tabComande.Add(new PIZ_tabComande { idComanda = idComanda, numeroComanda = 77, Riga = 1, Ordinamento = 1, Descrizione = "Margherita" });
                    ctx.SaveChanges();
                }
                var svc = new RestClientInvioComandaService(Id);

                Assert.True(svc.InviaComanda("negozio2", idComanda, group).IsEsito);
                Assert.Contains(shop.Requests, r => r.StartsWith("POST /api/TrasferimentoComanda") && r.Contains("\"Numero\":77"));
                Assert.False(svc.InviaComanda("negozio9", idComanda, group).IsEsito);

                Assert.True(svc.GetAllImpegnoFornoByGroup(group).IsEsito);
                using (var ctx = GlobalSettings.GetVelroVelModelContext())
                    Assert.Equal(12, ctx.PIZ_CaricoPizzeriePerCDP.Single(x => x.SiglaCentroProduzione == sigla).QtPizze_OraProduzione);
            }
        }

        [Fact]
        public void HelloCallRefreshesTheClientTables()
        {
            var group = Guid.NewGuid();
            var other = Guid.NewGuid();
            using (var central = new LoopbackHttp((req, body) =>
            {
                if (req.Url.AbsolutePath == "/token") return "{\"access_token\":\"tk-central\"}";
                if (req.Url.AbsolutePath != "/api/ClientHello" || req.Headers["Authorization"] != "Bearer tk-central") return null;
                var hello = JsonConvert.DeserializeObject<DTOHello>(body);
                var risposta = new DTOResponseHello();
                risposta.DTOClientGroups.Add(new DTOClientGroup { Id = hello.ClientGroupId, GroupName = "Gruppo " + hello.ClientCode });
                risposta.DTOClients.Add(new DTOClient { Id = other, ClientCode = "altro-" + hello.ClientCode, ClientGroupsId = hello.ClientGroupId, ClientIpAddress = "127.0.0.1", ClientPort = 9001 });
                return JsonConvert.SerializeObject(new DTOApiResponse<DTOResponseHello> { result_code = 0, data = risposta });
            }))
            {
                var options = new OptionManagerService(Id);
                options.InvioComande_IndirizzoServerCentrale.SetDbValue(central.Url);
                options.InvioComande_TokenServerCentrale.SetDbValue("");

                Assert.True(new RestClientToServerCentraleService(Id).HelloCallTaskAsync("negozio1", group).Result);
                using (var ctx = GlobalSettings.GetVelroVelModelContext())
                {
                    Assert.Equal("altro-negozio1", ctx.Client.Single(x => x.Id == other).ClientCode);
                    Assert.Equal("Gruppo negozio1", ctx.ClientGroup.Single(x => x.Id == group).GroupName);
                }
            }
        }

        [Fact]
        public void ReportListOfADocumentTypeReadFromTheFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "integ-report-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "RPT"));
            foreach (var f in new[] { "DD_Standard.2rpt", "DD_Copia.2rpt", "FV_Fattura.2rpt", "DD_Vecchio.2rpt.bak" })
                File.WriteAllText(Path.Combine(dir, "RPT", f), "");
            new OptionManagerService(Id).PathReportStatRete.SetDbValue(dir);

            var reports = new ReportService(Id, new DTOStampanteReportInput()).GetReportsByTipoDocumento(TipoDocumento.DDT);

            Assert.Equal(new[] { "Copia", "Standard" }, reports.Select(r => r.DescrizioneReport).OrderBy(x => x));
            new OptionManagerService(Id).PathReportStatRete.SetDbValue(Path.Combine(dir, "manca"));
            Assert.Throws<FwkException>(() => new ReportService(Id, new DTOStampanteReportInput()).GetReportsByTipoDocumento(TipoDocumento.DDT));
        }
    }
}
