using System;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using Xunit;

namespace VelroVel.Tests.ORM
{
    /// <summary>Needs the MariaDB stand-in: 008_VelroVelORM/db/mariadb.sh start.</summary>
    public class OrmTests
    {
        public OrmTests() { GlobalSettings.ConnStringBackoffice = null; }

        [Fact]
        public void GetNewIdTwiceBeforeSaveChangesGivesDifferentIds()
        {
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                var a = ctx.GetNewId("dbo", "tabMagazzini", "IdMagazzino");
                var b = ctx.GetNewId("dbo", "tabMagazzini", "IdMagazzino");
                Assert.True(a > 0);
                Assert.NotEqual(a, b);
            }
        }

        [Fact]
        public void ProceduresReachedThroughFunctionImports()
        {
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                var index = new System.Data.Entity.Core.Objects.ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                ctx.Inserisci_Messaggio_PuntoTavoli(7, "STAMPA", "cassa", 0, 0, 0, 1, "m1", "m2", 1, 2, "127.0.0.1", "Cucina", 3, "testo", index);
                var id = (int)index.Value;
                Assert.Equal("Cucina", ctx.PIZ_Messaggi.Single(x => x.id == id).nomiStampanti);

                var errore = new System.Data.Entity.Core.Objects.ObjectParameter("errore", typeof(string));
                ctx.SetStatoTavolo(-12345, 1, errore);
                Assert.NotEqual("", errore.Value);
            }
        }

        [Fact]
        public void EntityWrittenIsReadBack()
        {
            int id;
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                id = ctx.GetNewId("dbo", "tabMagazzini", "IdMagazzino");
                ctx.tabMagazzini.Add(new tabMagazzini { IdMagazzino = id, Magazzino = "Negozio è più bello", codice = "M" + id });
                ctx.SaveChanges();
            }
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
                Assert.Equal("Negozio è più bello", ctx.tabMagazzini.Single(x => x.IdMagazzino == id).Magazzino);
        }

        [Fact]
        public void ValidatorsAcceptExistingRowsAndMinusOneOnly()
        {
            int idMagazzino, idCliente, idFornitore;
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                idMagazzino = ctx.GetNewId("dbo", "tabMagazzini", "IdMagazzino");
                ctx.tabMagazzini.Add(new tabMagazzini { IdMagazzino = idMagazzino, Magazzino = "Sede" });
                idCliente = ctx.GetNewId("dbo", "tabClienti", "IdCLiente");
                ctx.tabClienti.Add(new tabClienti { IdCLiente = idCliente, RagioneSociale1 = "Cliente", Cliente = true });
                idFornitore = ctx.GetNewId("dbo", "tabClienti", "IdCLiente");
                ctx.tabClienti.Add(new tabClienti { IdCLiente = idFornitore, RagioneSociale1 = "Fornitore", Fornitore = true });
                ctx.SaveChanges();
            }
            var magazzino = new ValidatoreMagazzino();
            var cliente = new ValidatoreCliente();
            var fornitore = new ValidatoreFornitore();

            Assert.True(magazzino.IsValid(idMagazzino));
            Assert.False(magazzino.IsValid(idFornitore + 1000));
            Assert.True(magazzino.IsValid(-1));
            Assert.False(magazzino.IsValid(null));

            Assert.True(cliente.IsValid(idCliente));
            Assert.False(cliente.IsValid(idFornitore));   // the row exists but is not a customer
            Assert.True(cliente.IsValid(-1));

            Assert.True(fornitore.IsValid(idFornitore));
            Assert.False(fornitore.IsValid(idCliente));
            Assert.True(fornitore.IsValid(-1));
        }

        [Fact]
        public void ContainsOfAVariableFindsTheRow()
        {
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                var id = ctx.GetNewId("dbo", "tabMagazzini", "IdMagazzino");
                ctx.tabMagazzini.Add(new tabMagazzini { IdMagazzino = id, Magazzino = "Deposito " + id + " nord" });
                ctx.SaveChanges();
                var parte = " " + id + " ";
                Assert.Equal(id, ctx.tabMagazzini.Single(x => x.Magazzino.Contains(parte)).IdMagazzino);
            }
        }

        [Fact]
        public void PromoDetailTableHoldsTwoRowsOfOnePromo()
        {
            int idPromo;
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
            {
                idPromo = ctx.GetNewId("dbo", "tabTestatePromo", "IdPromo");
                foreach (var hash in new[] { "1", "2" })
                    ctx.tabDettaglioPromoArticoliNXM.Add(new tabDettaglioPromoArticoliNXM { IdPromo = idPromo, primaryHash = hash, PrendiN = 3, PaghiM = 2 });
                ctx.SaveChanges();
            }
            using (var ctx = GlobalSettings.GetVelroVelModelContext())
                Assert.Equal(2, ctx.tabDettaglioPromoArticoliNXM.Count(x => x.IdPromo == idPromo));
        }
    }
}
