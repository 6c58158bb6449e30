using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.Service.Tessera;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.Resto
{
    /// <summary>
    /// Orders, tables and devices of the restaurant against the MariaDB stand-in (connection string
    /// VelroVelModelContext of the tests' App.config) and the PrinterServer stand-in, which a
    /// background loop of each test runs over the PIZ_Messaggi queue. Every test makes its own room.
    /// </summary>
    public class RestoTests : IDisposable
    {
        private readonly OptionManagerIdentifier _omi = new OptionManagerIdentifier();
        private readonly string _spool = Path.Combine(Path.GetTempPath(), "resto-spool-" + Guid.NewGuid().ToString("N"));
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();
        private readonly Task _printerServer;

        public RestoTests()
        {
            using (var context = GlobalSettings.GetVelroVelModelContext())
                context.Database.Initialize(false);
            _printerServer = Task.Run(() =>
            {
                while (!_stop.IsCancellationRequested)
                {
                    using (var context = GlobalSettings.GetVelroVelModelContext())
                        PrinterServer.Program.ElaboraCoda(context, _spool);
                    Thread.Sleep(100);
                }
            });
        }

        public void Dispose()
        {
            _stop.Cancel();
            _printerServer.Wait();
        }

        /// <summary>A room with two free tables; returns their ids.</summary>
        private static int[] SalaConDueTavoli()
        {
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                int idSala = ctx.GetNewId("dbo", "PIZ_tabSale", "idSala");
                ctx.PIZ_tabSale.Add(new PIZ_tabSale { idSala = idSala, descrizioneSala = "Sala " + idSala, idListino = 1 });
                var tavoli = new int[2];
                for (int i = 0; i < 2; i++)
                {
                    tavoli[i] = ctx.GetNewId("dbo", "PIZ_tabTavoli", "idTavolo");
                    ctx.PIZ_tabTavoli.Add(new PIZ_tabTavoli { idTavolo = tavoli[i], idSala = idSala, descrizioneTavolo = "T" + (i + 1), stato = (int)EnumStatoTavolo.Stato_libero, maxCoperti = 4 });
                }
                ctx.SaveChanges();
                return tavoli;
            }
        }

        private static DTOComandaDettaglio Riga(int riga, int idPietanza, string descrizione, decimal prezzo)
        {
            var dettaglio = new DTOComandaDettaglio { Riga = riga, Quantita = 1, IdListino = EnumGruppoPrezzi.Prezzo1, TipoComposizione = EnumTipoComposizione.Normale, TipoFormato = EnumTipoFormato.Normale, TipoTurno = EnumTipoTurno.Turno1 };
            dettaglio.DTOComandaDettaglioPorzioni.Add(new DTOComandaDettaglioPorzione { NumeroRiga = riga, IdPietanza = idPietanza, Descrizione = descrizione, Prezzo = prezzo });
            return dettaglio;
        }

        [Fact]
        public void ComandaDiDuePietanzeConVariazioneSalvataRilettaEStampata()
        {
            var tavoli = SalaConDueTavoli();
            var comanda = new DTOComanda { TipoComanda = EnumTipoComanda.AlTavolo, Tavolo = new TavoloService(_omi).GetById(tavoli[0]) };
            comanda.DTOComandaDettagli.Add(Riga(1, 101, "Margherita", 6m));
            comanda.DTOComandaDettagli.Add(Riga(2, 102, "Diavola", 7.5m));
            comanda.DTOComandaDettagli.Last().DTOComandaDettaglioPorzioni.Single().DTOComandaDettaglioPorzioneVariazioni.Add(
                new DTOComandaDettaglioPorzioneVariazione { NumeroRiga = 3, IdVariazione = 201, TipoVariazione = EnumTipoVariazione.Aggiunta, Descrizione = "+ Bufala", Prezzo = 1.5m });

            var service = new ComandaService(_omi);
            var salvata = service.ComandaOnline(comanda, 1);
            var riletta = service.GetByIdTavolo(tavoli[0]);

            Assert.Equal(salvata.Id, riletta.Id);
            Assert.Equal(new[] { "Margherita", "Diavola" }, riletta.DTOComandaDettagli.OrderBy(x => x.Riga).Select(x => x.DTOComandaDettaglioPorzioni.Single().Descrizione));
            var variazione = riletta.DTOComandaDettagli.Single(x => x.Riga == 2).DTOComandaDettaglioPorzioni.Single().DTOComandaDettaglioPorzioneVariazioni.Single();
            Assert.Equal("+ Bufala", variazione.Descrizione);
            Assert.Equal(EnumTipoVariazione.Aggiunta, variazione.TipoVariazione);

            // the bill, paid in cash: the order and the document are printed through the PrinterServer
            var conto = new DTOStampaConto { DTOComandaDettagli = riletta.DTOComandaDettagli, DTOModalitaChiusuraConto = new DTOModalitaChiusuraConto { Id = EnumFormaDiChiusuraConto.Scontrino } };
            conto.DTOModalitaPagamenti.Add(new DTOModalitaPagamento { Importo = 15m, IdFormaDiPagamento = EnumFormaDiPagamento.Contanti });
            new ContoService(_omi).StampaConto(tavoli[0], conto, 1);
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                var messaggi = ctx.PIZ_Messaggi.Where(x => x.idComanda == salvata.Id).ToList();
                Assert.Contains(messaggi, x => x.tipoMessaggio == EnumMessaggiPS.SETPRICE.ToString());
                var documento = messaggi.Single(x => x.tipoMessaggio == EnumMessaggiPS.PRINTDOC.ToString());
                Assert.Contains("<1::1><2::1>;15||||||Contanti;", documento.Messaggio1 + documento.Messaggio2 + documento.testoMessaggio);
                Assert.All(messaggi, x => Assert.Equal("1", x.MessaggioElaborato));
            }
            Assert.Contains(Directory.GetFiles(_spool), f => File.ReadAllText(f).Contains("Diavola"));
        }

        [Fact]
        public void TavoliUnitiSeparatiEComandaSpostata()
        {
            var tavoli = SalaConDueTavoli();
            var service = new TavoloService(_omi);

            service.UnisciTavoli(1, tavoli[0], tavoli[1]);
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                var messaggio = ctx.PIZ_Messaggi.OrderByDescending(x => x.id).First(x => x.tipoMessaggio == "UTAV");
                Assert.Equal("UTAV:" + tavoli[1] + ":" + tavoli[0], messaggio.Messaggio1);
                Assert.Equal("1", messaggio.MessaggioElaborato);
            }

            // a table that is not joined cannot be split
            Assert.Throws<FwkException>(() => service.SeparaTavoli(tavoli[1], 1));

            // the PrinterServer records the join on the table; then the split is queued
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                int unito = tavoli[0];
                ctx.PIZ_tabTavoli.Single(x => x.idTavolo == unito).tavoliUniti = "T2";
                ctx.SaveChanges();
            }
            service.SeparaTavoli(tavoli[0], 1);
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
                Assert.Equal("STAV:" + tavoli[0] + ":-1", ctx.PIZ_Messaggi.OrderByDescending(x => x.id).First(x => x.tipoMessaggio == "STAV").Messaggio1);

            // an order moved to the other table: the move is queued and the table opens
            service.SpostaComanda(tavoli[0], tavoli[1], 1);
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                Assert.Equal("MOVECOM:" + tavoli[1] + ":" + tavoli[0], ctx.PIZ_Messaggi.OrderByDescending(x => x.id).First(x => x.tipoMessaggio == "MOVECOM").Messaggio1);
                int destinazione = tavoli[1];
                Assert.NotNull(ctx.PIZ_tabTavoli.Single(x => x.idTavolo == destinazione).tempoApertura);
            }
        }

        [Fact]
        public void PrenotazioneDiGruppoUtilizzataEStatoDeiTavoli()
        {
            var tavoli = SalaConDueTavoli();
            int[] ids = new int[3];
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                for (int i = 0; i < 3; i++)
                {
                    ids[i] = ctx.GetNewId("dbo", "PIZ_tabPrenotazioni", "idPrenotazione");
                    ctx.PIZ_tabPrenotazioni.Add(new PIZ_tabPrenotazioni { idPrenotazione = ids[i], idTavolo = tavoli[0], nominativo = "Rossi", idStato = 1, dataNotifica = DateTime.Now.AddHours(2) });
                }
                foreach (var p in ctx.PIZ_tabPrenotazioni.Local) { p.idPrenotazioneMaster = ids[0]; p.numeroCoperti = 7; }
                int occupato = tavoli[1];
                ctx.PIZ_tabTavoli.Single(x => x.idTavolo == occupato).stato = (int)EnumStatoTavolo.Stato_occupato;
                ctx.SaveChanges();
            }

            new PrenotazioneService(_omi).UtilizzaPrenotazione(ids[1]);

            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                var prenotazioni = ctx.PIZ_tabPrenotazioni.Where(x => ids.Contains(x.idPrenotazione)).OrderBy(x => x.idPrenotazione).ToList();
                // the group is split: 7 covers become 2, 2, 3; only the used booking is stamped
                Assert.Equal(new int?[] { 2, 2, 3 }, prenotazioni.Select(x => x.numeroCoperti));
                Assert.Equal(ids.Select(x => (int?)x), prenotazioni.Select(x => x.idPrenotazioneMaster));
                Assert.Equal(new int?[] { 1, 2, 1 }, prenotazioni.Select(x => x.idStato));
                Assert.NotNull(prenotazioni[1].DataOraUtilizzo);
            }

            var stato = new StatoGeneraleAppService(_omi).GetStatoGeneraleApp(true, false, false, false);
            var statoTavoli = stato.StatoTavoli.Where(x => tavoli.Contains(x.IdTavolo)).OrderBy(x => x.IdTavolo).ToList();
            Assert.Equal(EnumStatoTavolo.Stato_libero, statoTavoli[0].StatoTavolo);
            Assert.Equal(EnumStatoTavolo.Stato_occupato, statoTavoli[1].StatoTavolo);
            Assert.Equal("Rossi", statoTavoli[0].Prenotazione.Nominativo);
        }

        [Fact]
        public void TipologiaConsegnaValidataPerOrdineMinimoEFasciaOraria()
        {
            int idMagazzino = new OptionManagerService(_omi).IdMagazzinoCorrente.OptionValue;
            Func<decimal, int, DTOTipologiaConsegna> tipologia = (minimo, durata) =>
            {
                return new DTOTipologiaConsegna
                {
                    Descrizione = "Domicilio zona 5",
                    Zone = new List<DTOTipologiaConsegnaZone> { new DTOTipologiaConsegnaZone { IdZona = 5, OrdineMinimo = minimo } },
                    Attive = new List<DTOTipologiaConsegnaAttiva> { new DTOTipologiaConsegnaAttiva { IdMagazzino = idMagazzino, GiorniAttivi = "1111111", OraInizio = DateTime.Today, DurataAttivazione = durata } }
                };
            };
            var comanda = new DTOComanda { TipoComanda = EnumTipoComanda.Asporto, DatiAsporto = new DTOAsporto { TipoConsegna = EnumTipoConsegna.Domicilio, IdZona = 5 } };
            comanda.DTOComandaDettagli.Add(new DTOComandaDettaglio { Totale = 15m });
            var service = new TipologiaConsegnaService(_omi);

            service.ValidazioneTipologiaConsegna(comanda, tipologia(10m, 24 * 60 - 1));
            Assert.Equal(-157, Assert.Throws<FwkException>(() => service.ValidazioneTipologiaConsegna(comanda, tipologia(20m, 24 * 60 - 1))).ErrorNumber);
            Assert.Equal(-159, Assert.Throws<FwkException>(() => service.ValidazioneTipologiaConsegna(comanda, tipologia(10m, 0))).ErrorNumber);
        }

        [Fact]
        public void ChiamataCameriereLettaESegnata()
        {
            int idUtente = new Random().Next(100000, int.MaxValue);
            var service = new ChiamataCameriereService(_omi);
            int id = service.Insert(new DTOChiamataCameriere { IdUtente = idUtente, TitoloMessaggio = "Tavolo 4", SottotitoloMessaggio = "Il conto" }).Value;

            Assert.Equal("Il conto", service.GetByUtente(idUtente).Single(x => x.Id == id).SottotitoloMessaggio);
            service.setChiamataCameriereLetta(id);
            Assert.Empty(service.GetByUtente(idUtente));
        }

        [Fact]
        public void MovimentoDiCassettoConContaMonete()
        {
            var service = new MovimentiCassettoService(_omi);
            var movimento = new DTOMovimentoCassetto { ImportoIncassato = 12.5, Coefficiente = 1, Valuta = "EUR", Cambio = 1, IdCausaleContabile = 1, NoteMovimento = "Fondo cassa" };
            movimento.DtoContaMoneteMovimento = new List<DTOContaMoneteMovimento> { new DTOContaMoneteMovimento { Taglio = 10, Quantita = 1 }, new DTOContaMoneteMovimento { Taglio = 0.5, Quantita = 5 } };
            int id = service.Insert(movimento).Value;

            var letto = service.GetById(id);
            Assert.Equal(12.5, letto.ImportoIncassato);
            Assert.Equal(12.5, letto.DtoContaMoneteMovimento.Sum(x => x.Taglio * x.Quantita));

            // an update replaces the count of the movement
            letto.DtoContaMoneteMovimento = new List<DTOContaMoneteMovimento> { new DTOContaMoneteMovimento { Taglio = 2, Quantita = 6 } };
            service.Update(letto);
            Assert.Equal(new[] { 2.0 }, service.GetById(id).DtoContaMoneteMovimento.Select(x => x.Taglio));
        }

        [Fact]
        public void TesseraFedeltaConTransazione()
        {
            int idModello, idTipo;
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                // the service inserts no model (NotSupported): the row is written through its mapping
                var modello = new tabFidelity_ModelloTessera();
                new ModelloTesseraService(_omi).FillDBfromDTO(new DTOModelloTessera { Id = idModello = ctx.GetNewId("dbo", "tabFidelity_ModelloTessera", "ID"), Descrizione = "Punti", Tipologia = EnumTesseraTipologia.Punti, ModoScadenza = EnumTesseraModoScadenza.DopoTotGiorni, ValidaPerTotGiorni = 365 }, modello);
                ctx.tabFidelity_ModelloTessera.Add(modello);
                idTipo = ctx.GetNewId("dbo", "tabFidelity_TipoTransazione", "ID");
                ctx.tabFidelity_TipoTransazione.Add(new tabFidelity_TipoTransazione { ID = idTipo, Descrizione = "Accumulo", FlagCoefficiente = 1 });
                ctx.SaveChanges();
            }
            string codice = "FID" + Guid.NewGuid().ToString("N").Substring(0, 10);
            int idTessera = new TesseraService(_omi).Insert(new DTOTessera { IdModelloTessera = idModello, IdCliente = 1, CodiceTessera = codice, IsAttiva = true, AttivaDal = DateTime.Today, DisattivaDal = DateTime.Today.AddYears(1) }).Value;

            var transazioni = new TransazioneTesseraService(_omi);
            transazioni.Insert(new DTOTransazioneTessera { IdTessera = idTessera, IdTipoTransazione = idTipo, DataTransazione = DateTime.Now, ImportoTransazione = 25m, MovimentoCard = 25m, DescrizioneMovimentoCard = "Spesa", DocumentoTipo = EnumFormaDiChiusuraConto.Ricevuta });

            var letta = transazioni.GetByCodiceTessera(codice).Single();
            Assert.Equal(25m, letta.MovimentoCard);
            Assert.Equal(EnumFormaDiChiusuraConto.Ricevuta, letta.DocumentoTipo);
            Assert.Equal(25m, new TesseraService(_omi).GetByCodice(codice).Saldo_Tessera);
        }

        [Fact]
        public void DatiInizialiDellApp()
        {
            var tavoli = SalaConDueTavoli();
            var info = new InformazioniInizialiAppService(_omi).GetInformazioniInizialiApp("app-test");

            var sala = info.Sale.Single(x => x.Tavoli.Any(t => t.Id == tavoli[0]));
            Assert.Equal(new[] { "T1", "T2" }, sala.Tavoli.OrderBy(x => x.Id).Select(x => x.Descrizione));
            Assert.Contains(info.Configurazione, x => x.Chiave == "GestioneMarciaTurni" && (x.Valore == "1" || x.Valore == "0"));
            Assert.NotEmpty(info.FormatiPietanza);
        }

        [Fact]
        public void QrCodeStampatoComeEscPosSuUnaStampanteTcp()
        {
            var cartella = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "resto-qr-" + Guid.NewGuid().ToString("N"))).FullName;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int porta = ((IPEndPoint)listener.LocalEndpoint).Port;
            var ricevuti = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                using (var buffer = new MemoryStream())
                {
                    stream.CopyTo(buffer);
                    return buffer.ToArray();
                }
            });

            var service = new QrCodeService(_omi);
            Assert.True(service.GenerateQRCode("https://example.org/tavolo/7", cartella, "qr", QrCodeSupportedImageFormat.Bmp), service.OutErrorDescription);
            Assert.True(service.PrintOnEscPosFromBmp(Path.Combine(cartella, "qr.Bmp"), "127.0.0.1", porta), service.OutErrorDescription);
            var bytes = ricevuti.Result;
            listener.Stop();

            Assert.Equal(new byte[] { 0x1B, 0x40 }, bytes.Take(2));
            Assert.True(bytes.Length > 1000);
            Assert.Contains(Enumerable.Range(0, bytes.Length - 2), i => bytes[i] == 0x1B && bytes[i + 1] == (byte)'*' && bytes[i + 2] == 33);
        }
    }
}
