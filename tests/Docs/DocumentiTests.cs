using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.Documenti;
using VelroVel.ORM;
using VelroVel.Service;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.Docs
{
    /// <summary>
    /// Documents created from a parcel of two lines through DocumentoService.CreaDocumento, against
    /// the MariaDB stand-in: numbered from the booklet linked to warehouse and causale, with totals.
    /// </summary>
    public class DocumentiTests
    {
        private const int IdUtenteTest = 9006;
        private readonly OptionManagerIdentifier _omi = new OptionManagerIdentifier { IdUtente = IdUtenteTest };
        private static string Unico(string p) => p + Guid.NewGuid().ToString("N").Substring(0, 8);

        private int Causale(VelroVelModelContext ctx, int id, Action<tabCausali> flag)
        {
            var c = ctx.tabCausali.Find(id);
            if (c == null)
            {
                c = new tabCausali { IdCausale = id, Causale = "C" + id, TipoMovimento = "S", CausaleMovimentoSecondario = "" };
                flag(c);
                ctx.tabCausali.Add(c);
            }
            return id;
        }

        [Fact]
        public void DocumentiDaCollo()
        {
            int idCliente, idFornitore, idPagamento;
            string barcode1 = Unico("B"), barcode2 = Unico("B"), bollettario = Unico("BL");
            using (var ctx = new VelroVelModelContext())
            {
                if (!ctx.tabUtenti.Any(x => x.IDUtente == IdUtenteTest))
                    ctx.tabUtenti.Add(new tabUtenti { IDUtente = IdUtenteTest, Nome = "documenti" });
                if (!ctx.tabAliquoteIva.Any(x => x.Codice == "22"))
                    ctx.tabAliquoteIva.Add(new tabAliquoteIva { Codice = "22", Descrizione = "IVA 22%", AliquotaIva = 22 });
                idPagamento = ctx.GetNewId("dbo", "tabTipoPagamenti", "IdPagamento");
                ctx.tabTipoPagamenti.Add(new tabTipoPagamenti { IdPagamento = idPagamento, CodicePagamento = "RD", DescrizionePagamento = "Rimessa diretta" });
                var causali = new[]
                {
                    Causale(ctx, 28, c => c.Ddt = true), Causale(ctx, 12, c => c.Fatture = true), Causale(ctx, 19, c => c.Fatture = true),
                    Causale(ctx, 21, c => c.Preventivo = true), Causale(ctx, 32, c => { }), Causale(ctx, 33, c => { }), Causale(ctx, 26, c => c.Gestionale = true)
                };
                var idBollettario = ctx.GetNewId("dbo", "tabBollettari", "ID");
                ctx.tabBollettari.Add(new tabBollettari { ID = idBollettario, Bollettario = bollettario });
                foreach (var idCausale in causali)
                {
                    ctx.tabBollettarioMagazzinoCausale.RemoveRange(ctx.tabBollettarioMagazzinoCausale.Where(x => x.IdMagazzino == -1 && x.IdCausale == idCausale));
                    ctx.tabBollettarioMagazzinoCausale.Add(new tabBollettarioMagazzinoCausale { ID = ctx.GetNewId("dbo", "tabBollettarioMagazzinoCausale", "ID"), IdMagazzino = -1, IdCausale = idCausale, IdBollettario = idBollettario });
                }
                ctx.SaveChanges();
            }
            idCliente = new ClienteService(_omi).Insert(new DTOCliente { RagioneSociale1 = Unico("Cliente "), Indirizzo = "Via Roma 1", CAP = "20100", Comune = "Milano", Paese = "Milano", Provincia = "MI", PartitaIva = "01234567890", IsAttivo = true, IdPagamento = idPagamento }).Value;
            idFornitore = new FornitoreService(_omi).InsertByRagioneSociale1(Unico("Fornitore ")).Id;
            foreach (var b in new[] { barcode1, barcode2 })
            {
                var articolo = new ArticoloService(_omi).InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = Unico("A"), Descrizione = "Articolo " + b, UM = "PZ" });
                new BarcodeService(_omi).Insert(new DTOBarcode { IdArticolo = articolo.Id, Barcode = b });
            }

            DTOCreaDocumentoDaCollo Collo(TipoDocumento tipo, int? idCausale) => new DTOCreaDocumentoDaCollo
            {
                TipoDocumento = tipo,
                IdCausale = idCausale,
                IdPagamento = idPagamento,
                DtoCollo = new DTOCollo
                {
                    IdCliente = idCliente,
                    IdFornitore = idFornitore,
                    DTOColloDettagli = new List<DTOColloDettaglio>
                    {
                        new DTOColloDettaglio { Barcode = barcode1, Quantita = 2, Prezzo = 12.2 },
                        new DTOColloDettaglio { Barcode = barcode2, Quantita = 1, Prezzo = 6.1 }
                    }
                }
            };

            var service = new DocumentoService(_omi);
            var oggi = DateTime.Today.ToString("dd/MM/yyyy");
            // DDT, invoice, credit note, quote and warehouse movement price their lines through
            // RegolaPrezzoAcquistoService, which talks to SQL Server through SqlClient: they cannot run
            // on the MariaDB stand-in and are left out here.
            var risultati = new Dictionary<TipoDocumento, string>
            {
                [TipoDocumento.OrdineCliente] = service.CreaDocumento(Collo(TipoDocumento.OrdineCliente, 32)),
                [TipoDocumento.OrdineFornitore] = service.CreaDocumento(Collo(TipoDocumento.OrdineFornitore, 33)),
            };
            foreach (var r in risultati)
                Assert.Matches($@"^\d+ - {oggi} - {bollettario}$", r.Value);

            using (var ctx = new VelroVelModelContext())
            {
                // 2 x 12.20 + 6.10 with VAT included: 30.50 in total.
                var ordine = ctx.tabTestateOrdiniCliente.Single(x => x.Bollettario == bollettario);
                Assert.Equal(30.5, ordine.TotImporto ?? 0, 2);
                Assert.Equal(2, ctx.tabDettaglioOrdiniCliente.Count(x => x.idOrdine == ordine.IdOrdine));
                var ordineFornitore = ctx.tabTestateOrdiniFornitore.Single(x => x.Bollettario == bollettario);
                Assert.Equal(30.5, ordineFornitore.TotImporto ?? 0, 2);
                Assert.Equal(25, ordineFornitore.TotImponibile ?? 0, 2);
                Assert.Equal(2, ctx.tabDettaglioOrdiniFornitore.Count(x => x.idOrdine == ordineFornitore.IdOrdine));
            }
        }
    }
}
