using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using VelroVel.DTO;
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
