using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using VelroVel.DTO.Zefiro.Fidelity;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.Service.RestClient;
using Xunit;

namespace VelroVel.Tests.Integ
{
    public partial class IntegTests
    {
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
    }
}
