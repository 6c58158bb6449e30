using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.Service.Exceptions;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.Service
{
    /// <summary>
    /// The shared base, options, users, messages, licence and the PrinterServer queue of 010,
    /// against the database stand-in (connection string VelroVelModelContext of the tests' config).
    /// </summary>
    public class CoreServiceTests
    {
        private static readonly int Seme = Environment.TickCount & 0xFFFFF;

        private class ServizioDiProva : BaseDALService
        {
            public void Valida(object dto) => AnnotationValidation(dto);
        }

        private static OptionManagerIdentifier Omi(int? magazzino, int? cassa, int? utente) =>
            new OptionManagerIdentifier { IdMagazzino = magazzino, IdCassa = cassa, IdUtente = utente };

        [Fact]
        public void Option_PiuSpecificaVince_PoiImpostazioni_PoiDefault_ESetDbValueRileggibile()
        {
            string chiave = "TestOpz" + Seme, chiaveGlobale = "TestImp" + Seme;
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                void Riga(int? m, int? c, int? u, string v) => ctx.tabOpzioni.Add(new tabOpzioni
                { ID = ctx.GetNewId("dbo", "tabOpzioni", "ID"), ChiaveOpzione = chiave, idMagazzino = m, idCassa = c, idUtente = u, ValoreOpzione = v });
                Riga(1, null, null, "2");
                Riga(1, 1, null, "4");
                Riga(1, 1, 1, "8");
                ctx.tabImpostazioni.Add(new tabImpostazioni { idImpostazione = (ctx.tabImpostazioni.Max(x => (int?)x.idImpostazione) ?? 0) + 1, descrizione = chiaveGlobale, Valore = "5" });
                ctx.SaveChanges();
            }

            Assert.Equal(8, new Option<int>(Omi(1, 1, 1), chiave, 0).OptionValue);
            Assert.Equal(4, new Option<int>(Omi(1, 1, 2), chiave, 0).OptionValue);
            Assert.Equal(2, new Option<int>(Omi(1, 2, 2), chiave, 0).OptionValue);
            Assert.Equal(5, new Option<int>(Omi(1, 1, 1), chiaveGlobale, 0).OptionValue);
            Assert.Equal(-3, new Option<int>(Omi(1, 1, 1), "TestNessuna" + Seme, -3).OptionValue);

            var opzione = new Option<int>(Omi(1, 1, 1), chiaveGlobale, 0);
            opzione.SetDbValue(7);
            Assert.Equal(7, new Option<int>(Omi(1, 1, 1), chiaveGlobale, 0).OptionValue);
            Assert.Equal(7, new Option<int>(chiaveGlobale, 0).OptionValue);
        }

        [Fact]
        public void AnnotationValidation_RifiutaCampoObbligatorioVuotoNominandolo()
        {
            var valido = new DTOAggiornaGiacenza { IdMagazzino = 1, IdArticolo = 1, Barcode = "800", Giacenza = 1 };
            new ServizioDiProva().Valida(new List<DTOAggiornaGiacenza> { valido });

            var ex = Assert.Throws<ValidationInServiceException>(() =>
                new ServizioDiProva().Valida(new List<DTOAggiornaGiacenza> { valido, new DTOAggiornaGiacenza { IdMagazzino = 1, IdArticolo = 1, Barcode = "" } }));
            Assert.Contains("Barcode", ex.Message);
        }

        [Fact]
        public void PossiedePermesso_ConcessoERifiutato()
        {
            int idGruppo = Seme, idUtente = Seme;
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                var gruppo = ctx.tabGruppi.Add(new tabGruppi { idGruppo = idGruppo, NomeGruppo = "Prova" });
                ctx.tabUtenti.Add(new tabUtenti { IDUtente = idUtente, Nome = "prova" + Seme, Gruppo = idGruppo, tabGruppi = gruppo });
                ctx.tabPermessi.Add(new tabPermessi { IDGruppo = idGruppo, CodiceOperazione = (int)PermessiUtente.kPermAziendaModifica, Abilita = true });
                ctx.tabPermessi.Add(new tabPermessi { IDGruppo = idGruppo, CodiceOperazione = (int)PermessiUtente.kPermAziendaElimina, Abilita = false });
                ctx.SaveChanges();
            }
            var servizio = new PermessoService(Omi(1, 1, idUtente));

            Assert.True(servizio.PossiedePermesso(idUtente, PermessiUtente.kPermAziendaModifica));
            Assert.False(servizio.PossiedePermesso(idUtente, PermessiUtente.kPermAziendaElimina));
            Assert.False(servizio.PossiedePermesso(idUtente, PermessiUtente.kPermAziendaAccediFrontEnd));
        }

        [Fact]
        public void Messaggio_ConDettaglioEAllegato_SalvatoERiletto()
        {
            var servizio = new MessaggioService(Omi(1, 1, 1));
            var id = servizio.Insert(new DTOMessaggi
            {
                idMessaggio = -1,
                DataOraSped = new DateTime(2026, 1, 2, 10, 30, 0),
                NumeroCellulare = "3331234567",
                Dettagli = new DTODettaglioMessaggi { Oggetto = "Ordine", TestoMessaggio = "Pronto" },
                Allegati = new List<DTOAllegatiMessaggi> { new DTOAllegatiMessaggi { idAllegato = -1, PathAllegato = "doc.pdf" } }
            });

            var letto = servizio.GetById(id.Value);
            Assert.Equal("3331234567", letto.NumeroCellulare);
            Assert.Equal(new DateTime(2026, 1, 2, 10, 30, 0), letto.DataOraSped);
            Assert.Equal("Pronto", letto.Dettagli.TestoMessaggio);
            Assert.Equal("doc.pdf", Assert.Single(letto.Allegati).PathAllegato);
        }

        [Fact]
        public void LicenzaGetAll_RifiutaSenzaRigaDiLicenzaCorrispondente()
        {
            var ex = Assert.Throws<FwkException>(() => new LicenzaService(Omi(1, 1, 1)).GetAll());
            Assert.Equal(-25, ex.ErrorNumber);
        }

        [Fact]
        public void MessaggioElaborato_SoloDopoIlPrinterServer()
        {
            int idMessaggio;
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                var creato = new ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                ctx.Inserisci_Messaggio_PuntoTavoli(-1, "CalcolaPrezzi", "mobile", 0, 0, 0, 0, "prova", "", 1, null, "", "", 1, "", creato);
                idMessaggio = (int)creato.Value;
            }
            var comuni = new CommonServices(Omi(1, 1, 1));
            Assert.False(comuni.IsMessaggioElaboratoDaPrinterServer(idMessaggio));

            var cartella = Path.Combine(Path.GetTempPath(), "spool" + Seme);
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
                PrinterServer.Program.ElaboraCoda(ctx, cartella);

            Assert.True(comuni.IsMessaggioElaboratoDaPrinterServer(idMessaggio));
            Assert.Contains(Directory.GetFiles(cartella), f => Path.GetFileName(f).StartsWith(idMessaggio + "_"));
        }
    }
}
