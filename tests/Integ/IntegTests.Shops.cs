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
                    ctx.PIZ_tabComande.Add(new PIZ_tabComande { ID = ctx.GetNewId("dbo", "PIZ_tabComande", "ID"), idComanda = idComanda, numeroComanda = 77, Riga = 1, Ordinamento = 1, Descrizione = "Margherita" });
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
    }
}
