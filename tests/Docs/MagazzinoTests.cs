using System;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service;
using Xunit;

namespace VelroVel.Tests.Docs
{
    /// <summary>
    /// The stock count of a warehouse (InventarioService) against the MariaDB stand-in.
    /// </summary>
    public class MagazzinoTests
    {
        private const int IdUtenteTest = 9062;
        private readonly OptionManagerIdentifier _omi = new OptionManagerIdentifier { IdUtente = IdUtenteTest };
        private static string Unico(string p) => p + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// The stock adjustment, GiacenzaService.RettificaGiacenze, prices each line through
        /// PrezzoAcquistoRetailService.CalcolaPrezzoAcquisto -> RegolaPrezzoAcquistoService.GetRegolaPrezzo,
        /// which opens a SqlConnection: SQL Server only, not run here. The inventory count runs: parcels
        /// counted in a warehouse add up per barcode, next to the stock recorded for it.
        /// </summary>
        [Fact]
        public void InventarioDaColli()
        {
            string b1 = Unico("B"), b2 = Unico("B");
            int idMagazzino;
            using (var ctx = new VelroVelModelContext())
            {
                if (!ctx.tabUtenti.Any(x => x.IDUtente == IdUtenteTest))
                    ctx.tabUtenti.Add(new tabUtenti { IDUtente = IdUtenteTest, Nome = "magazzino" });
                idMagazzino = ctx.GetNewId("dbo", "tabMagazzini", "IdMagazzino");
                ctx.tabMagazzini.Add(new tabMagazzini { IdMagazzino = idMagazzino, Magazzino = "Mag " + idMagazzino });
                ctx.SaveChanges();
            }
            int[] articoli = new[] { b1, b2 }.Select(b =>
            {
                var articolo = new ArticoloService(_omi).InsertorUpdateByCodiceArticolo(new ArticoloImport { Codice = Unico("A"), Descrizione = "Articolo " + b, UM = "PZ" });
                new BarcodeService(_omi).Insert(new DTOBarcode { IdArticolo = articolo.Id, Barcode = b });
                return articolo.Id;
            }).ToArray();
            using (var ctx = new VelroVelModelContext())
            {
                ctx.tabGiacenze.Add(new tabGiacenze { IdGiacenza = ctx.GetNewId("dbo", "tabGiacenze", "IdGiacenza"), IdMagazzino = idMagazzino, IdArticolo = articoli[0], Barcode = b1, Giacenza = 10, Disponibile = 10 });
                ctx.SaveChanges();
            }

            var inventario = new InventarioService(_omi);
            DTOCollo Collo(params (string barcode, double qta)[] righe) => new DTOCollo
            {
                IdMagazzinoPartenza = idMagazzino,
                DTOColloDettagli = righe.Select(r => new DTOColloDettaglio { Barcode = r.barcode, Quantita = r.qta }).ToList()
            };
            inventario.InsertOrUpdateDaCollo(Collo((b1, 4), (b2, 4)));
            inventario.InsertOrUpdateDaCollo(Collo((b1, 3)));

            using (var ctx = new VelroVelModelContext())
            {
                var righe = ctx.tabInventario.Where(x => x.idMagazzino == idMagazzino).OrderBy(x => x.Barcode == b1 ? 0 : 1).ToList();
                Assert.Equal(new[] { (b1, articoli[0], (decimal?)7, (decimal?)10), (b2, articoli[1], 4, null) },
                    righe.Select(x => (x.Barcode, x.idArticolo ?? 0, x.QtaInventario, x.QtaMacchina)));
                Assert.All(righe, x => Assert.Equal("Mag " + idMagazzino, x.Magazzino));
            }
        }
    }
}
