using System;
using System.IO;
using System.Linq;
using NPOI.XSSF.UserModel;
using VelroVel.DTO;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.Service.Exceptions;
using Xunit;

namespace VelroVel.Tests.Catalog
{
    /// <summary>
    /// Catalogue and master data against the MariaDB stand-in (connection string VelroVelModelContext
    /// of the tests' App.config). Every test uses codes of its own, so runs do not collide.
    /// </summary>
    public class CatalogTests
    {
        private const int IdUtenteTest = 9001;
        private readonly OptionManagerIdentifier _omi = new OptionManagerIdentifier { IdUtente = IdUtenteTest };

        public CatalogTests()
        {
            // The services stamp every row with the name of the caller's user.
            using (var ctx = new VelroVelModelContext())
            {
                if (!ctx.tabUtenti.Any(x => x.IDUtente == IdUtenteTest))
                {
                    ctx.tabUtenti.Add(new tabUtenti { IDUtente = IdUtenteTest, Nome = "catalogo" });
                    ctx.SaveChanges();
                }
            }
        }
        private static string Unico(string prefisso) => prefisso + Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void CheckDigitEan13()
        {
            var service = new BarcodeService(_omi);
            Assert.Equal("1", service.CalcolaCheckDigit("400638133393"));
            Assert.Equal("4", service.CalcolaCheckDigit("978020137962"));
        }

        [Fact]
        public void ArticoloCreatoETrovatoPerCodiceEBarcode()
        {
            var codice = Unico("ART");
            var articolo = new ArticoloService(_omi).InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = codice, Descrizione = "Penna blu", UM = "PZ" });
            var barcodeService = new BarcodeService(_omi);
            var barcode = barcodeService.GeneraBarcode(articolo.Id);
            barcodeService.Insert(new DTOBarcode { IdArticolo = articolo.Id, Barcode = barcode });

            Assert.Equal(13, barcode.Length);
            Assert.True(barcode.All(char.IsDigit));
            Assert.Equal(barcodeService.CalcolaCheckDigit(barcode.Substring(0, 12)), barcode.Substring(12));
            Assert.NotEqual(barcode, barcodeService.GeneraBarcode(articolo.Id));
            Assert.Equal("Penna blu", new ArticoloService(_omi).GetByCodice(codice).Single().Descrizione);
            Assert.Equal(articolo.Id, new ArticoloService(_omi).GetByBarcode(barcode).Single().Id);
            Assert.Equal(articolo.Id, barcodeService.GetByBarcodeLight(barcode).IdArticolo);
        }

        [Fact]
        public void FornitoreCreatoPerNomeETrovato()
        {
            var nome = Unico("Fornitore ");
            var service = new FornitoreService(_omi);
            var fornitore = service.InsertByRagioneSociale1(nome);

            Assert.Equal(fornitore.Id, service.InsertByRagioneSociale1(nome).Id);
            Assert.Equal(fornitore.Id, service.GetByCondition(x => x.RagioneSociale1 == nome).Single().Id);
            Assert.Null(new ClienteService(_omi).GetById(fornitore.Id));
        }

        [Fact]
        public void ClienteInsertOrUpdatePerEmail()
        {
            var email = Unico("c") + "@example.com";
            var service = new ClienteService(_omi);
            var id = service.Insert(new DTOCliente { RagioneSociale1 = "Rossi Mario", EMail = email, IsAttivo = true });

            var idAggiornato = service.InsertOrUpdate(new DTOCliente { RagioneSociale1 = "Rossi Mario srl", EMail = email, IsAttivo = true }, true);

            Assert.Equal(id, idAggiornato);
            Assert.Equal("Rossi Mario srl", service.GetByEmail(email).RagioneSociale1);
            Assert.Throws<NotFoundedOnDbException>(() => service.GetByEmail(Unico("x") + "@example.com"));
        }

        [Fact]
        public void RicercaClientePerPiuCampi()
        {
            var nome = Unico("Bianchi ");
            var service = new ClienteService(_omi);
            var idMilano = service.Insert(new DTOCliente { RagioneSociale1 = nome, Provincia = "MI", CAP = "20100", IsAttivo = true });
            service.Insert(new DTOCliente { RagioneSociale1 = nome, Provincia = "TO", CAP = "10100", IsAttivo = true });

            var trovati = service.GetDTOViewClienteRicercaClienteByDTO(new DTOSearchCliente { RagioneSociale1 = nome, Provincia = "MI", IsCliente = true });
            Assert.Equal(idMilano, trovati.Single().IdCliente);
            using (var ctx = service.GetVelroVelModelContext())
                Assert.Equal(2, service.GettabClientiByDTO(ctx, new DTORicercaCliente { RagioneSociale1 = nome }).Count());
        }

        [Fact]
        public void ClientiDestinazioniConIndirizzoDellaDestinazione()
        {
            var service = new ClienteService(_omi);
            var idCliente = service.Insert(new DTOCliente { RagioneSociale1 = Unico("Verdi "), Indirizzo = "Via Roma", Comune = "Pavia", IsAttivo = true }).Value;
            int idDestinazione;
            using (var ctx = service.GetVelroVelModelContext())
            {
                idDestinazione = ctx.GetNewId("dbo", "tabDestinazioni", "idDestinazione");
                ctx.tabDestinazioni.Add(new tabDestinazioni { idDestinazione = idDestinazione, idCliente = idCliente, Indirizzo = "Via Po", Citta = "Lodi" });
                ctx.SaveChanges();
            }

            var righe = service.GetClientiDestinazioni(new System.Collections.Generic.List<DTOClienteDestinazione>
            {
                new DTOClienteDestinazione { IdCliente = idCliente, IdDestinazione = idDestinazione },
                new DTOClienteDestinazione { IdCliente = idCliente, IdDestinazione = -1 },
                new DTOClienteDestinazione { IdCliente = -1, IdDestinazione = -1 }
            });

            Assert.Equal(new[] { "Lodi", "Pavia" }, righe.Select(x => x.Citta));
            Assert.Equal("Via Po", righe[0].Indirizzo);
        }

        [Fact]
        public void ImportExcelArticoli()
        {
            var codice = Unico("XL");
            var famiglia = Unico("Fam ");
            var produttore = Unico("Prod ");
            var file = Path.Combine(Path.GetTempPath(), codice + ".xlsx");
            var wb = new XSSFWorkbook();
            var sheet = wb.CreateSheet("Articoli");
            var intestazione = sheet.CreateRow(0);
            for (int j = 0; j < 19; j++) intestazione.CreateCell(j).SetCellValue("C" + j);
            // Row 1 is complete; row 2 lacks the article code (column B), which the import requires.
            foreach (var (riga, cod) in new[] { (1, codice), (2, "") })
            {
                var row = sheet.CreateRow(riga);
                string[] valori = { "Testo web", cod, "", "", "", Unico("Forn "), "PZ", "22", famiglia, "", "", "", produttore, "", "Quaderno A4", "", "", "1.50", "3.20" };
                for (int j = 0; j < valori.Length; j++) row.CreateCell(j).SetCellValue(valori[j]);
            }
            using (var fs = File.Create(file)) wb.Write(fs);

            Assert.Throws<ValidationInServiceException>(() => new ArticoloExcelImport(_omi, file).ImportExcel());

            var articolo = new ArticoloService(_omi).GetByCodice(codice).Single();
            Assert.Equal("Quaderno A4", articolo.Descrizione);
            var barcode = new BarcodeService(_omi).GetIdArticolo(articolo.Id).Single();
            Assert.Equal(13, barcode.Barcode.Length);
            using (var ctx = new BarcodeService(_omi).GetVelroVelModelContext())
            {
                var dbArticolo = ctx.tabArticoli.Single(x => x.idArticolo == articolo.Id);
                Assert.Equal(famiglia, ctx.TabFamiglie.Single(x => x.IdFamiglia == dbArticolo.idFamiglia).NomeFamiglia);
                Assert.Equal(produttore, ctx.tabProduttori.Single(x => x.IdProduttore == dbArticolo.IdProduttore).Produttore);
                Assert.Equal(3.20, ctx.tabPrezziVendita.Single(x => x.IdArticolo == articolo.Id).PrezzoVendita ?? 0, 2);
                // The purchase price is stored under the supplier's article code (the article code when column D is empty).
                Assert.Equal(1.50, ctx.TabPrezziAcquisto.Single(x => x.CodiceArticoloFornitore == codice).Imponibile ?? 0, 2);
            }
        }

        [Fact]
        public void DatoUlterioreImportato()
        {
            var nome = Unico("Colore ");
            var dato = new DatoUlterioreService(_omi).InsertDatoUlteriore(new DatoUlterioreImport
            {
                DescrizioneGruppoDefinizioneDato = "Generico",
                DescrizioneDefinizioneDato = nome,
                TipoCampoDefinizioneDato = 4,
                TipoRappresentazioneDefinizioneDato = 1,
                TipoTabellaDato = 1,
                ValoreText = "Rosso",
                IdRiferimento = 12345
            });

            Assert.Equal("Generico", dato.DTODatoUlterioreGruppo.Descrizione);
            Assert.Equal(nome, dato.DTODatoUlterioreDefinizioneDato.DescrizioneCampo);
            Assert.Equal(dato.DTODatoUlterioreGruppo.Id, dato.DTODatoUlterioreDefinizioneDato.IdGruppo);
            Assert.Equal("Rosso", dato.DTODatoUlterioreDato.ValoreText);
            Assert.Equal(dato.DTODatoUlterioreDefinizioneDato.Id, dato.DTODatoUlterioreDato.IdDefinizioneDatoUlteriore);
        }

        [Fact]
        public void AliquotaIvaArticoloPerCliente()
        {
            var aliquotaService = new AliquotaIvaService(_omi);
            var aliquota = aliquotaService.InsertByValoreAliquotaIva("10");
            var articolo = new ArticoloService(_omi).InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = Unico("IVA"), Descrizione = "Pane", CodiceIva = aliquota.Codice, AliquotaIva = 10 });
            var idCliente = new ClienteService(_omi).Insert(new DTOCliente { RagioneSociale1 = Unico("Cliente "), IsAttivo = true });

            Assert.Equal(10m, aliquotaService.GetAliquota(articolo.Id, idCliente).AliquotaIva);
        }

        [Fact]
        public void ClientRegistratoConHello()
        {
            var idGruppo = new ClientGroupService(_omi).AddOrUpdate(new DTOClientGroup { Id = Guid.NewGuid(), GroupName = Unico("Gruppo ") }).Value;
            var service = new ClientService(_omi);
            service.Hello(new DTOHello { ClientCode = "cassa-1", ClientGroupId = idGruppo, AppName = "POS", AppVersion = "1.0", ClientIpAddress = "127.0.0.1", ClientPort = 9000 });

            var risposta = service.Hello(new DTOHello { ClientCode = "cassa-2", ClientGroupId = idGruppo, AppName = "POS", AppVersion = "1.0", ClientIpAddress = "127.0.0.1", ClientPort = 9001 });

            var altro = risposta.DTOClients.Single();
            Assert.Equal("cassa-1", altro.ClientCode);
            Assert.Equal(idGruppo, altro.DTOClientGroup.Id);
            Assert.Equal(idGruppo, risposta.DTOClientGroups.Single().Id);
        }

        [Fact]
        public void CambiValuteAggiornatiDalServizio()
        {
            var codici = new[] { "XTA", "XTB", "XTC" };
            using (var http = new Integ.LoopbackHttp((req, body) =>
            {
                // q=AAA_BBB,BBB_AAA: each pair's rate is 2, the way back 0.5.
                var coppie = req.QueryString["q"].Split(',');
                return $"{{\"{coppie[0]}\":2.0,\"{coppie[1]}\":0.5}}";
            }))
            using (var ctx = new VelroVelModelContext())
            {
                ctx.tabValute.RemoveRange(ctx.tabValute.Where(x => codici.Contains(x.CodiceISO)));
                ctx.tabValute_Cambi.RemoveRange(ctx.tabValute_Cambi.Where(x => codici.Contains(x.ValutaIniziale)));
                ctx.tabOpzioni.RemoveRange(ctx.tabOpzioni.Where(x => x.idUtente == IdUtenteTest && x.ChiaveOpzione.StartsWith("AggiornaCambiValute")));
                foreach (var (chiave, valore) in new[] { ("AggiornaCambiValuteApiUrlWebServices", http.Url), ("AggiornaCambiValuteApiKeyWebServices", "k") })
                    ctx.tabOpzioni.Add(new tabOpzioni { ID = ctx.GetNewId("dbo", "tabOpzioni", "ID"), ChiaveOpzione = chiave, idUtente = IdUtenteTest, ValoreOpzione = valore });
                foreach (var codice in codici)
                    ctx.tabValute.Add(new tabValute { idValuta = ctx.GetNewId("dbo", "tabValute", "idValuta"), Valuta = codice, Descrizione = codice, CodiceISO = codice });
                ctx.SaveChanges();

                new ValutaService(_omi).AggiornaCambiValute();

                // Every ordered pair of the three currencies gets its rate of today.
                var cambi = ctx.tabValute_Cambi.AsNoTracking().Where(x => codici.Contains(x.ValutaIniziale)).ToList();
                Assert.Equal(6, cambi.Count);
                Assert.Equal(2.0m, cambi.Single(x => x.ValutaIniziale == "XTA" && x.ValutaFinale == "XTC").Cambio);
                Assert.Equal(0.5m, cambi.Single(x => x.ValutaIniziale == "XTC" && x.ValutaFinale == "XTA").Cambio);
                Assert.All(cambi, x => Assert.Equal(DateTime.Today, x.DataValidoDal));
            }
        }
    }
}
