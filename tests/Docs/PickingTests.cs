using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using VelroVel.ORM;
using VelroVel.Service;
using Xunit;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Tests.Docs
{
    /// <summary>
    /// Barcode picking against the MariaDB stand-in: a supplier order line scanned and received into a
    /// warehouse movement; a customer order line picked by a scan, an unknown barcode refused.
    /// </summary>
    public class PickingTests
    {
        // A user of a group without permissions (the permission check reads the user's group).
        private static readonly int IdUtenteTest = 0x10000000 | (Guid.NewGuid().GetHashCode() & 0x0FFFFFFF);
        private readonly OptionManagerIdentifier _omi = new OptionManagerIdentifier { IdUtente = IdUtenteTest };
        private static string Unico(string p) => p + Guid.NewGuid().ToString("N").Substring(0, 8);

        private (int idArticolo, string barcode) Articolo()
        {
            using (var ctx = new VelroVelModelContext())
                if (!ctx.tabUtenti.Any(x => x.IDUtente == IdUtenteTest))
                {
                    ctx.tabGruppi.Add(new tabGruppi { idGruppo = IdUtenteTest, NomeGruppo = "picking" });
                    ctx.tabUtenti.Add(new tabUtenti { IDUtente = IdUtenteTest, Nome = "picking", Gruppo = IdUtenteTest });
                    ctx.SaveChanges();
                }
            var barcode = Unico("P");
            var articolo = new ArticoloService(_omi).InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = Unico("A"), Descrizione = "Articolo " + barcode, UM = "PZ" });
            new BarcodeService(_omi).Insert(new DTOBarcode { IdArticolo = articolo.Id, Barcode = barcode });
            return (articolo.Id, barcode);
        }

        private DTOValidaBarcodePicking Scansione(string barcode, double quantita) => new DTOValidaBarcodePicking
        {
            DTOValidaBarcode = new DTOValidaBarcode { IdUtente = IdUtenteTest, ListaBarcodeDaValidare = new List<DTOBarcodeAcquisibile> { new DTOBarcodeAcquisibile { Barcode = barcode, Quantita = quantita } } }
        };

        [Fact]
        public void OrdineFornitoreRicevutoDaPicking()
        {
            var (idArticolo, barcode) = Articolo();
            var idFornitore = new FornitoreService(_omi).InsertByRagioneSociale1(Unico("Fornitore ")).Id;
            string bollettario = Unico("BP");
            const int idCausale = 9;
            using (var ctx = new VelroVelModelContext())
            {
                if (ctx.tabCausali.Find(idCausale) == null)
                    ctx.tabCausali.Add(new tabCausali { IdCausale = idCausale, Causale = "C" + idCausale, TipoMovimento = "C", Gestionale = true, CausaleMovimentoSecondario = "" });
                var idBollettario = ctx.GetNewId("dbo", "tabBollettari", "ID");
                ctx.tabBollettari.Add(new tabBollettari { ID = idBollettario, Bollettario = bollettario });
                ctx.tabBollettarioMagazzinoCausale.RemoveRange(ctx.tabBollettarioMagazzinoCausale.Where(x => x.IdMagazzino == -1 && x.IdCausale == idCausale));
                ctx.tabBollettarioMagazzinoCausale.Add(new tabBollettarioMagazzinoCausale { ID = ctx.GetNewId("dbo", "tabBollettarioMagazzinoCausale", "ID"), IdMagazzino = -1, IdCausale = idCausale, IdBollettario = idBollettario });
                ctx.SaveChanges();
            }

            // An order line of 3 of which 1 has already arrived: 2 are still open.
            var service = new OrdineFornitoreService(_omi);
            var idOrdine = service.Insert(new DTOOrdineFornitore
            {
                Data = DateTime.Today,
                IdFornitore = idFornitore,
                IdMagazzino = -1,
                DTOOrdineFornitoreDettagli = new List<DTOOrdineFornitoreDettaglio>
                {
                    new DTOOrdineFornitoreDettaglio { Barcode = barcode, IdArticolo = idArticolo, DescrizioneArticolo = "Articolo", UM = "PZ", AliquotaIva = 22, CodiceIva = "22", Quantita = 3, Quantita2 = 3, Arrivato = 1, Evasa = "N", Riga = 5 }
                }
            }).Value;

            // A scan of 3 picks only the 2 still open (no over-picking permission).
            var scansione = Scansione(barcode, 3);
            scansione.ChiaviOrdiniFornitoriSelezionati.Add(idOrdine);
            service.ValidaBarcodePicking(scansione);
            using (var ctx = new VelroVelModelContext())
            {
                var picking = ctx.tabDettaglioOrdiniFornitorePicking.Single(x => x.IdOrdine == idOrdine);
                Assert.Equal(2, picking.QtaPicking);
                Assert.Equal(2, picking.QtaDaEvadereDiPartenza);
            }

            var risposta = service.OrdineFornitoreEvasioneDaPicking(new DTOEvadiBarcodePicking { TipoDocumento = TipoDocumento.MovimentoMagazzino, IdUtente = IdUtenteTest, IdCausale = idCausale, ChiaviOrdiniSelezionati = { idOrdine } });

            var documento = Assert.Single(risposta);
            Assert.Equal(bollettario, documento.Bollettario);
            using (var ctx = new VelroVelModelContext())
            {
                var movimento = ctx.tabTestateMagazzino.Single(x => x.IdTestata == documento.IdDocumento);
                Assert.Equal(idCausale, movimento.IdCausale);
                Assert.Equal(idFornitore, movimento.IdCliente);
                var riga = ctx.tabDettaglioMagazzino.Single(x => x.IdTestata == documento.IdDocumento && x.Barcode == barcode);
                Assert.Equal(2, riga.Quantita);
                var rigaOrdine = ctx.tabDettaglioOrdiniFornitore.Single(x => x.idOrdine == idOrdine);
                Assert.Equal(3, rigaOrdine.Arrivato);
                Assert.Equal("S", rigaOrdine.Evasa);
                Assert.Equal("S", ctx.tabTestateOrdiniFornitore.Single(x => x.IdOrdine == idOrdine).Stato);
                Assert.Equal(2, ctx.tabDettaglioOrdiniFornitorePicking.Single(x => x.IdOrdine == idOrdine).Stato);
            }
        }

        [Fact]
        public void OrdineClientePickingBarcodeNotoEIgnoto()
        {
            var (idArticolo, barcode) = Articolo();
            var idCliente = new ClienteService(_omi).Insert(new DTOCliente { RagioneSociale1 = Unico("Cliente "), IsAttivo = true }).Value;
            var service = new OrdineClienteService(_omi);
            var idOrdine = service.Insert(new DTOOrdineCliente
            {
                Data = DateTime.Today,
                IdCliente = idCliente,
                DTOOrdineClienteDettagli = new List<DTOOrdineClienteDettaglio>
                {
                    new DTOOrdineClienteDettaglio { Barcode = barcode, IdArticolo = idArticolo, DescrizioneArticolo = "Articolo", UM = "PZ", Quantita = 5, Quantita2 = 5, Riga = 5 }
                }
            }).Value;

            var scansione = Scansione(barcode, 2);
            scansione.ChiaviOrdiniClientiSelezionati.Add(idOrdine);
            var risposta = service.ValidaBarcodePicking(scansione);
            Assert.Single(risposta.DTOOrdineClienteDettagli);
            using (var ctx = new VelroVelModelContext())
                Assert.Equal(2, ctx.tabDettaglioOrdiniClientePicking.Single(x => x.IdOrdine == idOrdine).QtaPicking);

            // The scan carries an empty description: with none (null) storing the refused line throws a
            // NullReferenceException in StruttureAcquisizioneBarcodeService.FillDBfromDTO.
            var ignoto = Unico("X");
            var sconosciuta = Scansione(ignoto, 1);
            sconosciuta.DTOValidaBarcode.ListaBarcodeDaValidare[0].Descrizione = "";
            sconosciuta.ChiaviOrdiniClientiSelezionati.Add(idOrdine);
            risposta = service.ValidaBarcodePicking(sconosciuta);
            Assert.Empty(risposta.DtoListaAcquisibili.Acquisibili);
            Assert.Contains(ignoto, Assert.Single(risposta.DtoListaAcquisibili.InErrore).UserMessage);
            using (var ctx = new VelroVelModelContext())
                Assert.Equal(2, ctx.tabDettaglioOrdiniClientePicking.Where(x => x.IdOrdine == idOrdine).Sum(x => x.QtaPicking));
        }
    }
}
