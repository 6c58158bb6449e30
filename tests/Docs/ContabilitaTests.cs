using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.PrimaNota;
using VelroVel.ORM;
using VelroVel.Service;
using Xunit;

namespace VelroVel.Tests.Docs
{
    /// <summary>
    /// An invoice posted into the journal (FatturaService.ContabilizzaInPrimaNota) and the payment of
    /// one of its due dates (RegistraPagamentoInPrimaNota), against the MariaDB stand-in.
    /// </summary>
    public class ContabilitaTests
    {
        private const int IdUtenteTest = 9061;
        private readonly OptionManagerIdentifier _omi = new OptionManagerIdentifier { IdUtente = IdUtenteTest };
        // Causali made here stay above the fixed ids that the code and other tests use (causale 19 is
        // the credit note, causale contabile 1 the one of received invoices).
        private const int IdAlto = 9600;

        // An accounting causale in a register of its own, with one account row per
        // (account, imputazione: 1 total, 2 taxable, 3 VAT; side: -1 debit, 1 credit).
        private static int CausaleContabile(VelroVelModelContext ctx, string descrizione, params (int conto, int imputazione, int segno)[] conti)
        {
            var id = IdAlto + ctx.GetNewId("dbo", "tabCausaliContabili", "ID");
            ctx.tabCausaliContabili.Add(new tabCausaliContabili { ID = id, Descrizione = descrizione, idRegistroContabile = 900000 + id });
            foreach (var c in conti)
                ctx.tabCausaliContabili_Conti.Add(new tabCausaliContabili_Conti { ID = ctx.GetNewId("dbo", "tabCausaliContabili_Conti", "ID"), IdCausaleContabile = id, idConto = c.conto, IdImputazione = c.imputazione, TipoMovimento = c.segno });
            return id;
        }

        private static int Conto(VelroVelModelContext ctx, string chiave2, string nome)
        {
            var id = ctx.GetNewId("dbo", "tabConti", "ID");
            ctx.tabConti.Add(new tabConti { ID = id, Chiave1 = chiave2.Substring(0, 2), Chiave2 = chiave2, Chiave3 = "0001", Conto = nome });
            return id;
        }

        [Fact]
        public void FatturaContabilizzata_PoiPagataLaSecondaScadenza()
        {
            int idCliente, idPagamento, idCausale, idFattCliente, idIncasso, idContoClienti;
            using (var ctx = new VelroVelModelContext())
            {
                if (!ctx.tabUtenti.Any(x => x.IDUtente == IdUtenteTest))
                    ctx.tabUtenti.Add(new tabUtenti { IDUtente = IdUtenteTest, Nome = "contabilita" });
                idCliente = ctx.GetNewId("dbo", "tabClienti", "IdCLiente");
                ctx.tabClienti.Add(new tabClienti { IdCLiente = idCliente, RagioneSociale1 = "Cliente " + idCliente });
                // Two instalments: half at 30 days, half at 60.
                idPagamento = ctx.GetNewId("dbo", "tabTipoPagamenti", "IdPagamento");
                ctx.tabTipoPagamenti.Add(new tabTipoPagamenti { IdPagamento = idPagamento, CodicePagamento = "RB", DescrizionePagamento = "30-60", ModPag_dsc1 = 30, ModPag_psc1 = 50, ModPag_dsc2 = 60, ModPag_psc2 = 50 });
                idCausale = IdAlto + ctx.GetNewId("dbo", "tabCausali", "IdCausale");
                ctx.tabCausali.Add(new tabCausali { IdCausale = idCausale, Causale = "F" + idCausale, TipoMovimento = "S", CausaleMovimentoSecondario = "", Fatture = true });
                idContoClienti = Conto(ctx, "1200", "Clienti");
                int ricavi = Conto(ctx, "4000", "Ricavi"), iva = Conto(ctx, "2600", "Erario c/IVA"), cassa = Conto(ctx, "1000", "Cassa");
                idFattCliente = CausaleContabile(ctx, "FATTURA VENDITA", (idContoClienti, 1, -1), (ricavi, 2, 1), (iva, 3, 1));
                idIncasso = CausaleContabile(ctx, "INCASSO", (cassa, 1, -1), (idContoClienti, 1, 1));
                ctx.SaveChanges();
            }
            var perUtente = new OptionManagerIdentifier { IdUtente = IdUtenteTest };
            var opzioni = new OptionManagerService(_omi);
            opzioni.CausCont_FattCliente.SetDbValue(idFattCliente, perUtente);
            opzioni.IdContoMastroClienti.SetDbValue(idContoClienti, perUtente);

            // FatturaService.Insert recomputes the totals with GroupBy on a constant, which
            // MySql.Data.Entity 6.9.5 writes as "GROUP BY 1" and MariaDB refuses: the invoice (100
            // taxable, 22 VAT, 122 in total) is written here, with its VAT summary (which no service
            // writes), and its due dates come from ScadenzaPagamentoService as Insert would give them.
            int idFattura;
            using (var ctx = new VelroVelModelContext())
            {
                idFattura = ctx.GetNewId("dbo", "tabTestateFatture", "IdTestata");
                ctx.tabTestateFatture.Add(new tabTestateFatture { IdTestata = idFattura, IdCausale = idCausale, IdCliente = idCliente, IdPagamento = idPagamento, NumeroDocumento = 7, DataDocumento = DateTime.Today, RagioneSociale1 = "Cliente " + idCliente, TotImponibile = 100, TotIva = 22, TotIvato = 122 });
                ctx.tabRiepilogoAliquoteFattura.Add(new tabRiepilogoAliquoteFattura { idTestata = idFattura, CodiceIva = "22", AliquotaIva = 22, TotImponibile = 100, TotIva = 22, TotImporto = 122 });
                ctx.SaveChanges();
            }
            var scadenzaService = new ScadenzaPagamentoService(_omi);
            scadenzaService.UpdateScadenzePagamento(scadenzaService.GetByDTOScadenzaPagamentoPerTipoDocumento(new DTOScadenzaPagamentoPerTipoDocumento
            {
                IdTestata = idFattura, IdTipoPagamento = idPagamento, TotaleImporto = 122, DataDecorrenzaPagamento = DateTime.Today,
                TipoDocumentoScadenze = EnumeratoriDTO.EnumTipoDocumentoScadenze.TipoDocumentoScadenze_FatturaVendita
            }), idFattura);

            var fatture = new FatturaService(_omi);
            var postate = fatture.ContabilizzaInPrimaNota(new DTOContabilizzaInPrimaNota { ListaIdDocumenti = { idFattura } });
            // Posted once: a second call skips the invoice.
            Assert.Empty(fatture.ContabilizzaInPrimaNota(new DTOContabilizzaInPrimaNota { ListaIdDocumenti = { idFattura } }));

            List<tabScadenzePagamenti> scadenze;
            using (var ctx = new VelroVelModelContext())
            {
                var idPrimaNota = postate.Single().IdPrimaNota;
                var testata = ctx.tabPrimaNota_Intestazione.Single(x => x.ID == idPrimaNota);
                Assert.Equal(idFattura, testata.idTestataFattura);
                Assert.Equal(122, testata.TotaleImporto ?? 0, 2);
                Assert.Equal(1, testata.Protocollo);
                var importo = ctx.tabPrimaNota_Importi.Single(x => x.idPrimaNota == idPrimaNota);
                Assert.Equal(("22", 100d, 22d, 122d), (importo.CodiceIva, importo.Imponibile ?? 0, importo.Iva ?? 0, importo.Importo ?? 0));
                var conti = ctx.tabPrimaNota_Conti.Where(x => x.idPrimaNota == idPrimaNota).OrderBy(x => x.Riga).ToList()
                    .Select(x => (x.Conto + "/" + x.SottoConto, x.DareAvere, x.Importo)).ToList();
                var cliente = idCliente.ToString().PadLeft(8, '0');
                Assert.Equal(new[] { (cliente.Substring(0, 4) + "/" + cliente.Substring(4), "D", (double?)122), ("4000/0001", "A", 100), ("2600/0001", "A", 22) }, conti);
                Assert.True(ctx.tabTestateFatture.Single(x => x.IdTestata == idFattura).Contabilizzato == true);
                scadenze = ctx.tabScadenzePagamenti.Where(x => x.IdTestata == idFattura).OrderBy(x => x.DataPagamento).ToList();
                Assert.Equal(new[] { 61m, 61m }, scadenze.Select(x => x.ImportoPagamento));
                Assert.All(scadenze, x => Assert.Equal(idPrimaNota, x.IdPrimaNota));
            }

            // The second instalment is paid: that one is settled, the first stays open.
            var pagate = fatture.RegistraPagamentoInPrimaNota(new[] { new DTORegistraInPrimaNota { IdCliente = idCliente, IdCausaleContabile = idIncasso, IdScadenze = { scadenze[1].ID } } });
            using (var ctx = new VelroVelModelContext())
            {
                var idPagamentoPN = pagate.Single().IdPrimaNota;
                Assert.Equal(idFattura, pagate.Single().IdDocumento);
                var testata = ctx.tabPrimaNota_Intestazione.Single(x => x.ID == idPagamentoPN);
                Assert.Equal((-1, 61d, 1), (testata.idTestataFattura ?? 0, testata.TotaleImporto ?? 0, testata.Protocollo ?? 0));
                Assert.Equal(new[] { ("D", (double?)61), ("A", 61) }, ctx.tabPrimaNota_Conti.Where(x => x.idPrimaNota == idPagamentoPN).OrderBy(x => x.Riga).ToList().Select(x => (x.DareAvere, x.Importo)));
                var saldate = ctx.tabScadenzePagamenti.Where(x => x.IdTestata == idFattura).OrderBy(x => x.DataPagamento).Select(x => x.SaldatoPagamento).ToList();
                Assert.Equal(new[] { false, true }, saldate);
            }
        }
    }
}
