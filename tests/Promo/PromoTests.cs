using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.XSSF.UserModel;
using VelroVel.DTO;
using VelroVel.DTO.Promozione;
using VelroVel.MotorePromo.Factories;
using VelroVel.MotorePromo.Services;
using VelroVel.ORM;
using VelroVel.Service;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.Promo
{
    /// <summary>
    /// Promotions on till receipts, against the MariaDB stand-in (connection "VelroVelModelContext").
    /// Each test makes its own promotion and receipt, with article ids of its own, and deletes the
    /// promotion at the end, since the engine loads every promotion of the database.
    /// </summary>
    public class PromoTests
    {
        static int nextArticolo = new Random().Next(100000, 900000) * 10;
        readonly int A = ++nextArticolo, B = ++nextArticolo, C = ++nextArticolo;

        static DTOOffertaPromozioneDettaglio Det(int art, string paniere = null) =>
            new DTOOffertaPromozioneDettaglio { idArticolo = art, CodicePaniere = paniere, DataScadenza = DateTime.MinValue };

        static int CreaPromo(TipoPromo tipo, params DTOOffertaPromozioneDettaglio[] dettagli)
        {
            using (var ctx = new VelroVelModelContext())
            {
                int id = ctx.SetDatiTestataPromo(-1, new DTOOffertaPromozione
                {
                    DescrizionePromo = "test " + tipo, StatoPromo = StatoPromo.Attiva, TipoPromoDiDefault = tipo,
                    GiorniDellaSettimana = Enumerable.Range(0, 7).ToList(), Magazzini = new List<int>(),
                    FiltroFidelity = new List<int>(), FiltroCategorieClienti = new List<int>(),
                    FiltroSettoriClienti = new List<int>(), FiltroListini = new List<int>(), FiltroClienti = new List<int>()
                });
                var factory = DettaglioPromoFactory.Create(ctx, tipo);
                foreach (var d in dettagli)
                {
                    d.idTipoPromo = (int)tipo;
                    factory.SetDettaglioPromo(d, id, null, d.CodicePaniere, true);
                }
                return id;
            }
        }

        static int CreaScontrino(params (int art, double qta, double prezzo)[] righe)
        {
            using (var ctx = new VelroVelModelContext())
            {
                int id = ctx.GetNewId("dbo", "tabTestate", "idTestata");
                ctx.tabTestate.Add(new tabTestate { idTestata = id, Data = DateTime.Today });
                foreach (var r in righe)
                    ctx.tabDettaglio.Add(new tabDettaglio
                    {
                        idDettaglio = ctx.GetNewId("dbo", "tabDettaglio", "idDettaglio"), IdTestata = id, IdCausale = 1,
                        BarCode = "B" + r.art, BarcodePerAnalisiPromo = r.art + ";0;0;0", Prezzo = r.prezzo, Quantita = r.qta,
                        Sconto1 = 0, Sconto2 = 0, Sconto3 = 0, Sconto4 = 0, Aiva = 22, TotaleNettoSconto = r.prezzo * r.qta
                    });
                ctx.SaveChanges();
                return id;
            }
        }

        /// <summary>Applies the loaded promotions; returns "article qty price discount type" per line.</summary>
        List<string> Applica(int idTestata)
        {
            var service = new PromoService(new OptionManagerIdentifier(), null);
            service.LoadData();
            service.ApplicaPromo(idTestata, TipoRigaDocumento.VenditaPuntoCassa, false);
            return Righe(idTestata);
        }

        List<string> Righe(int idTestata)
        {
            using (var ctx = new VelroVelModelContext())
                return ctx.tabDettaglio.Where(x => x.IdTestata == idTestata).ToList()
                    .Select(x => $"{Nome(x.BarCode)} {x.Quantita} {x.Prezzo:0.00} {x.Sconto1} {x.idTipoPromoAttivata}".Trim())
                    .OrderBy(x => x).ToList();
        }

        string Nome(string barcode) => barcode == "B" + A ? "A" : barcode == "B" + B ? "B" : barcode == "B" + C ? "C" : barcode;

        List<string> ConPromo(TipoPromo tipo, (int, double, double)[] righe, params DTOOffertaPromozioneDettaglio[] dettagli)
        {
            int idPromo = CreaPromo(tipo, dettagli);
            try
            {
                return Applica(CreaScontrino(righe));
            }
            finally
            {
                using (var ctx = new VelroVelModelContext())
                    ctx.DeleteTestataPromo(idPromo);
            }
        }

        [Fact]
        public void NxM_ThirdPieceFree()
        {
            var d = Det(A); d.PrendiM = 3; d.PaghiN = 2;
            Assert.Equal(new[] { "A 1 10.00 100 3", "A 2 10.00 0 3", "B 1 5.00 0" },
                ConPromo(TipoPromo.NPerM, new[] { (A, 3.0, 10.0), (B, 1.0, 5.0) }, d));
        }

        [Fact]
        public void MixMatch_CheapestOfTheBasketFree()
        {
            var a = Det(A, "G"); a.PrendiM = 3; a.PaghiN = 2;
            var c = Det(C, "G"); c.PrendiM = 3; c.PaghiN = 2;
            Assert.Equal(new[] { "A 2 10.00 0 7", "B 1 5.00 0", "C 1 4.00 100 7" },
                ConPromo(TipoPromo.MixMatch, new[] { (A, 2.0, 10.0), (B, 1.0, 5.0), (C, 1.0, 4.0) }, a, c));
        }

        [Fact]
        public void ScontoPercentuale()
        {
            var d = Det(A); d.ScontoPercentuale = 20;
            Assert.Equal(new[] { "A 2 10.00 20 2", "B 1 5.00 0" },
                ConPromo(TipoPromo.ScontoPercentuale, new[] { (A, 2.0, 10.0), (B, 1.0, 5.0) }, d));
        }

        [Fact]
        public void TaglioPrezzo_ImposedPrice()
        {
            var d = Det(A); d.PrezzoImposto = 7;
            Assert.Equal(new[] { "A 2 7.00 0 1", "B 1 5.00 0" },
                ConPromo(TipoPromo.TaglioPrezzo, new[] { (A, 2.0, 10.0), (B, 1.0, 5.0) }, d));
        }

        [Fact]
        public void QPiu_GroupPriceOnFullGroups()
        {
            var d = Det(A); d.PrendiM = 3; d.PrezzoImposto = 24;
            Assert.Equal(new[] { "A 1 10.00 0", "A 3 8.00 0 5", "B 1 5.00 0" },
                ConPromo(TipoPromo.QPiu, new[] { (A, 4.0, 10.0), (B, 1.0, 5.0) }, d));
        }

        [Fact]
        public void UnoXP_BasketPrice()
        {
            var d = Det(A, "P"); d.PrezzoImposto = 6;
            Assert.Equal(new[] { "A 2 6.00 0 6", "B 1 5.00 0" },
                ConPromo(TipoPromo.UnoxP, new[] { (A, 2.0, 10.0), (B, 1.0, 5.0) }, d));
        }

        [Fact]
        public void SuNPezzi_NewPriceUpToTheCap()
        {
            var d = Det(A, "N"); d.PrezzoImposto = 8; d.QuantitaMassima = 3;
            Assert.Equal(new[] { "A 2 10.00 0", "A 3 8.00 0 9", "B 1 5.00 0" },
                ConPromo(TipoPromo.PromoSuNPezzi, new[] { (A, 5.0, 10.0), (B, 1.0, 5.0) }, d));
        }

        [Fact]
        public void QPiuSuNPezzi_NewPriceOnGroupsOfQ()
        {
            var d = Det(A, "Q"); d.PrendiM = 2; d.PrezzoImposto = 6;
            Assert.Equal(new[] { "A 1 10.00 0", "A 2 6.00 0 10", "B 1 5.00 0" },
                ConPromo(TipoPromo.PromoQPiuSuNPezzi, new[] { (A, 3.0, 10.0), (B, 1.0, 5.0) }, d));
        }

        [Fact]
        public void PrendiNScontaX_DiscountOnTheTotal()
        {
            var d = Det(-1); d.PrendiM = 3; d.ScontoPercentuale = 10;
            Assert.Equal(new[] { "9999999999999 1 2.50 0 8", "A 2 10.00 0", "B 1 5.00 0" },
                ConPromo(TipoPromo.PrendiNScontaXPerCento, new[] { (A, 2.0, 10.0), (B, 1.0, 5.0) }, d));
        }

        [Fact]
        public void AScaglioni_HighestTierReached()
        {
            var d = Det(A, "S");
            int idPromo = CreaPromo(TipoPromo.PromoAScaglioni, d);
            try
            {
                using (var ctx = new VelroVelModelContext())
                {
                    foreach (var (da, sconto) in new[] { (2m, 10m), (4m, 25m) })
                        ctx.tabDettaglioScaglioni.Add(new tabDettaglioScaglioni { ID = ctx.GetNewId("due_prm", "tabDettaglioScaglioni", "ID"), IdPromo = idPromo, CodicePaniere = "S", QuantitaDA = da, ScontoPercentuale = sconto, NuovoPrezzo = 0 });
                    ctx.SaveChanges();
                }
                Assert.Equal(new[] { "A 4 10.00 25 11", "B 1 5.00 0" }, Applica(CreaScontrino((A, 4.0, 10.0), (B, 1.0, 5.0))));
            }
            finally
            {
                using (var ctx = new VelroVelModelContext())
                    ctx.DeleteTestataPromo(idPromo);
            }
        }

        [Fact]
        public void MixMatch_RecalculatedOnAChangedReceipt()
        {
            var a = Det(A, "G"); a.PrendiM = 2; a.PaghiN = 1;
            int idPromo = CreaPromo(TipoPromo.MixMatch, a);
            try
            {
                int idTestata = CreaScontrino((A, 1.0, 10.0));
                Assert.Equal(new[] { "A 1 10.00 0" }, Applica(idTestata));
                using (var ctx = new VelroVelModelContext())
                {
                    ctx.tabDettaglio.Single(x => x.IdTestata == idTestata).Quantita = 2;
                    ctx.SaveChanges();
                }
                Assert.Equal(new[] { "A 1 10.00 0 7", "A 1 10.00 100 7" }, Applica(idTestata));
            }
            finally
            {
                using (var ctx = new VelroVelModelContext())
                    ctx.DeleteTestataPromo(idPromo);
            }
        }

        [Fact]
        public void HeaderAndDetail_SavedReadDeleted()
        {
            var service = new OffertaPromozioneDettaglioService(new OptionManagerIdentifier());
            int id = CreaPromo(TipoPromo.ScontoPercentuale);
            var testata = service.GetTestatapromo(id);
            Assert.Equal(StatoPromo.Attiva, testata.StatoPromo);
            Assert.Equal(7, testata.GiorniDellaSettimana.Count);

            var d = Det(A); d.ScontoPercentuale = 15; d.idTipoPromo = (int)TipoPromo.ScontoPercentuale;
            service.SetDettaglioPromo(id, null, d);
            var letto = service.GetDettagli(id).Single();
            Assert.Equal(new object[] { A, 15.0, TipoApplicazionePromo.ArticoloVariante }, new object[] { letto.idArticolo, letto.ScontoPercentuale, letto.TipoApplicazione });

            service.EliminaPromo(id);
            Assert.Null(service.GetTestatapromo(id));
            Assert.Empty(service.GetDettagli(id));
        }

        [Fact]
        public void ExcelRighe_ValidateEInserite()
        {
            var omi = new OptionManagerIdentifier { IdUtente = 9001 };
            using (var ctx = new VelroVelModelContext())
                if (!ctx.tabUtenti.Any(x => x.IDUtente == 9001)) { ctx.tabUtenti.Add(new tabUtenti { IDUtente = 9001, Nome = "catalogo" }); ctx.SaveChanges(); }
            var codice = "PRX" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var articolo = new ArticoloService(omi).InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = codice, Descrizione = "Biscotti", UM = "PZ" });
            var barcodeService = new BarcodeService(omi);
            barcodeService.Insert(new DTOBarcode { IdArticolo = articolo.Id, Barcode = barcodeService.GeneraBarcode(articolo.Id) });
            var service = new OffertaPromozioneDettaglioService(omi);
            int idPromo = service.SetTestataPromo(new DTOOffertaPromozione { DescrizionePromo = "excel", StatoPromo = StatoPromo.Sospesa, TipoPromoDiDefault = TipoPromo.ScontoPercentuale }, -1);

            // The sheet as the program reads it (ExcelService.GetDTOFromFile): header = DTO property names.
            var file = Path.Combine(Path.GetTempPath(), codice + ".xlsx");
            var wb = new XSSFWorkbook();
            var sheet = wb.CreateSheet("Promo");
            string[] colonne = { "TipoPromozione", "CodiceArticolo", "Barcode", "TipoApplicazione", "ScontoPercentuale" };
            var h = sheet.CreateRow(0); for (int j = 0; j < colonne.Length; j++) h.CreateCell(j).SetCellValue(colonne[j]);
            foreach (var (riga, cod) in new[] { (1, codice), (2, codice + "X") })
            {
                var row = sheet.CreateRow(riga);
                row.CreateCell(0).SetCellValue("Sconto Percentuale"); row.CreateCell(1).SetCellValue(cod); row.CreateCell(2).SetCellValue("");
                row.CreateCell(3).SetCellValue("A tutti i barcode per questo articolo"); row.CreateCell(4).SetCellValue(20);
            }
            using (var fs = File.Create(file)) wb.Write(fs);

            var righe = new ExcelService(omi).GetDTOFromFile<DTOOffertaPromozioneExcel>(file, 0);
            var import = new OffertaPromozioneExcel(omi);
            var esiti = import.ValidateAll(righe, idPromo);
            try
            {
                Assert.True(esiti[0].IsImportabile, esiti[0].ErroriDiValidazione?.Message);
                Assert.False(esiti[1].IsImportabile);
                Assert.Equal("Codice Articolo o Barcode devono essere valorizzati", esiti[1].ErroriDiValidazione.Message);
                import.InsertAll(esiti.Where(x => x.IsImportabile).Select(x => x.DettaglioImportabile).ToList(), idPromo);

                using (var ctx = new VelroVelModelContext())
                {
                    var det = ctx.tabDettaglioPromoArticoliScontoPercentuale.Single(x => x.IdPromo == idPromo);
                    Assert.Equal(new object[] { articolo.Id, 20.0 }, new object[] { det.idArticolo, det.scontoPercentuale });
                }
                // The same row again is refused as a detail already in the promotion.
                Assert.False(import.ValidateAll(righe.Take(1).ToList(), idPromo).Single().IsImportabile);
            }
            finally
            {
                service.EliminaPromo(idPromo);
            }
        }

        /// <summary>A restaurant promotion (fidelity discount group) valid today in a time slot starting at the given hour.</summary>
        static int PromoRistorante(DateTime ora, int oraInizio)
        {
            using (var ctx = new VelroVelModelContext())
            {
                int id = ctx.GetNewId("dbo", "PIZ_Promo_Testate", "ID"), idCar = ctx.GetNewId("dbo", "PIZ_Promo_Caratteristiche", "ID"), idGruppo = ctx.GetNewId("dbo", "PIZ_Promo_Gruppi", "ID");
                ctx.PIZ_Promo_Testate.Add(new PIZ_Promo_Testate { ID = id, Descrizione = "promo " + id, Priorita = 1 });
                ctx.PIZ_Promo_Caratteristiche.Add(new PIZ_Promo_Caratteristiche { ID = idCar, idTestata = id, idMagazzino = -1, ValidaDal = ora.Date, ValidaAl = ora.Date, SoloPrimoOrdine = false, SenzaConferma = true, EscludiFeste = false,
                    IsBanco = false, IsDomicilio = false, IsAsporto = false, IsOrdNormale = false, IsOrdWeb = false, IsOrdJustEat = false, Origini = "" });
                ctx.PIZ_Promo_FasceOrarie.Add(new PIZ_Promo_FasceOrarie { ID = ctx.GetNewId("dbo", "PIZ_Promo_FasceOrarie", "ID"), idPromo = id, idCaratteristicaPromo = idCar, Giorno = ((int)ora.DayOfWeek + 6) % 7, OraInizio = ora.Date.AddHours(oraInizio), DurataMinuti = 60 });
                ctx.PIZ_Promo_Gruppi.Add(new PIZ_Promo_Gruppi { ID = idGruppo, idTestata = id, idTipoPromo = 3, Priorita = 1 });
                ctx.PIZ_Promo_Dettagli.Add(new PIZ_Promo_Dettagli { ID = ctx.GetNewId("dbo", "PIZ_Promo_Dettagli", "ID"), idTestata = id, idGruppo = idGruppo, PercentualeSconto = 10, ApplicaSuTotale = true, IncludiConsegna = false });
                ctx.SaveChanges();
                return id;
            }
        }

        [Fact]
        public void Ristorante_PromoNellaFasciaOrariaCaricataEApplicataAllaComanda()
        {
            var ora = DateTime.Now;
            int valida = PromoRistorante(ora, ora.Hour), fuoriFascia = PromoRistorante(ora, (ora.Hour + 2) % 24);
            var comanda = new DTOComanda { TipoComanda = EnumTipoComanda.AlTavolo };
            comanda.DTOComandaDettagli.Add(new DTOComandaDettaglio { Riga = 1, Quantita = 1, DataAgg = ora });
            var service = new VelroVel.Service.Promozione.PromozioneService(new OptionManagerIdentifier());

            var attive = service.CaricaPromozioniAttive(comanda, -1, 1).Where(x => x.ID == valida || x.ID == fuoriFascia).ToList();
            var dettaglio = attive.Single().PromoGruppi.Single().PromoDettagli.Single();
            Assert.Equal(new object[] { valida, 10m, true }, new object[] { attive[0].ID, dettaglio.PercentualeSconto, attive[0].ApplicaSenzaConferma });

            int idComanda = -valida;
            service.SalvaPromoApplicazioni(new List<DTOPromo_Applicazione> { new DTOPromo_Applicazione { idComanda = idComanda, Riga = 1, idPromo = valida, idGruppoPromo = dettaglio.idGruppo.Value, idDettaglioPromo = dettaglio.ID, OperazionePromo = TipoOperazionePromo.ScontoPercentualeRiga, ValorePromo = 10 } });
            using (var ctx = new VelroVelModelContext())
                Assert.Equal(10m, ctx.PIZ_Promo_Applicazioni.Single(x => x.idComanda == idComanda).ValorePromo);
            service.CancellaPromoApplicazioni(idComanda, 0);
            using (var ctx = new VelroVelModelContext())
                Assert.False(ctx.PIZ_Promo_Applicazioni.Any(x => x.idComanda == idComanda));
        }
    }
}
