using System;
using System.IO;
using System.Linq;
using LanraTec;
using VelroVel.ORM;
using Xunit;

namespace VelroVel.Tests.Model004
{
    /// <summary>J6: a received invoice imported into the journal (prima nota). Needs the MariaDB stand-in: 008_VelroVelORM/db/mariadb.sh start.</summary>
    public class ImportFatturePassiveTests
    {
        // empty: VelroVelModelContext.Create falls back to the connection "VelroVelModelContext" of App.config (MariaDB)
        const string Conn = "";

        static void Seed()
        {
            using (var c = VelroVelModelContext.Create(Conn))
            {
                if (!c.tabImpostazioni.Any(a => a.descrizione == "BollettarioPredefinito"))
                    c.tabImpostazioni.Add(new tabImpostazioni { idImpostazione = 9400, descrizione = "BollettarioPredefinito", Valore = "A" });
                if (!c.tabAliquoteIva.Any(a => a.Codice == "22"))
                    c.tabAliquoteIva.Add(new tabAliquoteIva { Codice = "22", Descrizione = "IVA 22%", AliquotaIva = 22 });
                if (!c.tabCausaliContabili_Conti.Any(a => a.IdCausaleContabile == 1))
                {
                    c.tabConti.Add(new tabConti { ID = 9401, Conto = "*FORNITORI", Chiave1 = "40" });
                    c.tabConti.Add(new tabConti { ID = 9402, Conto = "ACQUISTI MERCI", Chiave1 = "60", Chiave2 = "01", Chiave3 = "001" });
                    c.tabConti.Add(new tabConti { ID = 9403, Conto = "IVA SU ACQUISTI", Chiave1 = "25", Chiave2 = "01", Chiave3 = "001" });
                    c.tabCausaliContabili_Conti.Add(new tabCausaliContabili_Conti { ID = 9401, IdCausaleContabile = 1, IdImputazione = 1, idConto = 9401, TipoMovimento = 2 });
                    c.tabCausaliContabili_Conti.Add(new tabCausaliContabili_Conti { ID = 9402, IdCausaleContabile = 1, IdImputazione = 2, idConto = 9402, TipoMovimento = 1 });
                    c.tabCausaliContabili_Conti.Add(new tabCausaliContabili_Conti { ID = 9403, IdCausaleContabile = 1, IdImputazione = 3, idConto = 9403, TipoMovimento = 1 });
                }
                if (!c.tabTipologiaPagamenti.Any(a => a.modalitaPagamentoSDI == "MP05"))
                    c.tabTipologiaPagamenti.Add(new tabTipologiaPagamenti { ID = 9405, Descrizione = "BONIFICO", modalitaPagamentoSDI = "MP05" });
                c.SaveChanges();
            }
        }

        // J6 draws two counters of the same year (PN_Numeraz, REGC_2) in one SaveChanges: 008's code-first model
        // keys tabProgressivi on AnnoProgressivo alone, so MariaDB refuses the second ("Duplicate entry").
        [Fact]
        public void Fattura_ricevuta_importata_in_prima_nota()
        {
            Seed();
            string piva = DateTime.Now.Ticks.ToString().Substring(7);
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fae-" + Guid.NewGuid().ToString("N"))).FullName;
            string file = Path.Combine(dir, "IT" + piva + "_0000A.xml");
            File.WriteAllBytes(file, FatturaPATests.Scrivi(FatturaPATests.NuovaFattura(piva)));

            string res = null, inner = null;
            Assert.True(GuiDriver.Run(() => new ComInterface().ImportFatturePassive(Conn, dir, out res, out inner)), res + " " + inner);

            Assert.False(File.Exists(file));
            Assert.True(File.Exists(Path.Combine(dir, "Imported", Path.GetFileName(file))));
            using (var c = VelroVelModelContext.Create(Conn))
            {
                var fornitore = c.tabClienti.Single(x => x.PartitaIva == piva);
                Assert.True(fornitore.Fornitore);
                Assert.Equal("FORNITORE SRL", fornitore.RagioneSociale1);
                var testata = c.tabPrimaNota_Intestazione.Single(x => x.idCliente == fornitore.IdCLiente);
                Assert.Equal(1, testata.idCausaleContabile);
                Assert.Equal("A/42", testata.NumeroDocumento);
                Assert.Equal(new DateTime(2026, 3, 15), testata.DataDocumento);
                Assert.Equal(122, testata.TotaleImporto);
                var iva = c.tabPrimaNota_Importi.Single(x => x.idPrimaNota == testata.ID);
                Assert.Equal("22", iva.CodiceIva);
                Assert.Equal(100, iva.Imponibile);
                Assert.Equal(22, iva.Iva);
                var conti = c.tabPrimaNota_Conti.Where(x => x.idPrimaNota == testata.ID).OrderBy(x => x.Riga).ToList();
                Assert.Equal(new double?[] { 122, 100, 22 }, conti.Select(x => x.Importo));
                Assert.Equal(new[] { "A", "D", "D" }, conti.Select(x => x.DareAvere));
                Assert.Equal(fornitore.IdCLiente.ToString().PadLeft(8, '0'), conti[0].Conto + conti[0].SottoConto);
                var scadenza = c.tabScadenzePagamenti.Single(x => x.IdPrimaNota == testata.ID);
                Assert.Equal(122m, scadenza.ImportoPagamento);
                Assert.Equal(new DateTime(2026, 4, 30), scadenza.DataPagamento);
                Assert.Equal(c.tabTipologiaPagamenti.First(x => x.modalitaPagamentoSDI == "MP05").ID, scadenza.idTipologiaPagamento);
            }

            // the same invoice imported again is recognised and not booked twice
            new EvleRel.ImportXMLOnPrimaNota(Conn).LoadDirectory(Path.Combine(dir, "Imported"));
            using (var c = VelroVelModelContext.Create(Conn))
            {
                var id = c.tabClienti.Single(x => x.PartitaIva == piva).IdCLiente;
                Assert.Equal(1, c.tabPrimaNota_Intestazione.Count(x => x.idCliente == id));
            }
            Directory.Delete(dir, true);
        }
    }
}
