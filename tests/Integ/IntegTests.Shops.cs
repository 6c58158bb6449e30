using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using VelroVel.DTO;
using VelroVel.DTO.CentriProduzione;
using VelroVel.DTO.DTO.EInvoice;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.Service.RestClient;
using VelroVel.Service.RestClient.Base;
using Xunit;

namespace VelroVel.Tests.Integ
{
    public partial class IntegTests
    {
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
    }
}
