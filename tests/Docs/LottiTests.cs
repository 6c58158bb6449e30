using System;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service;
using Xunit;

namespace VelroVel.Tests.Docs
{
    public class LottiTests
    {
        [Fact]
        public void PesateDelLottoTerminate()
        {
            int id;
            using (var ctx = new VelroVelModelContext())
            {
                id = ctx.GetNewId("dbo", "tabTestateLotto", "ID");
                ctx.tabTestateLotto.Add(new tabTestateLotto { ID = id, CodiceLotto = "L" + id, DataCreazione = DateTime.Now, Attivo = true });
                ctx.SaveChanges();
            }

            new TrasformazioneLotti(new OptionManagerIdentifier()).TerminatePesate(id);

            using (var ctx = new VelroVelModelContext())
                Assert.True(ctx.tabTestateLotto.Single(x => x.ID == id).IsPesateCompletate);
        }
    }
}
