/*
 * Replaces, in the target context, only the tabDettaglioScaglioni rows linked to a
 * tabDettaglioPromoScaglioni entry through IdPromo and CodicePaniere, and reads that same subset
 * from the source context.
 */
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.MotorePromo.SyncTables
{
    public class SyncScaglioniPromoAScaglioni : BasePromoSync<tabDettaglioScaglioni>
    {
        public override IEnumerable<tabDettaglioScaglioni> getDati(VelroVelModelContext Context, int filtolistino)
        {
            // A row is kept when some tabDettaglioPromoScaglioni row shares both its IdPromo and
            // CodicePaniere; ToList runs the query at once.
            return Context.tabDettaglioScaglioni.Where(sca => Context.tabDettaglioPromoScaglioni.Any(x => sca.IdPromo == x.IdPromo && x.CodicePaniere == sca.CodicePaniere)).ToList();
        }

        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioScaglioni> Dati)
        {
            Context.tabDettaglioScaglioni.RemoveRange(Context.tabDettaglioScaglioni.Where(sca => Context.tabDettaglioPromoScaglioni.Any(x => sca.IdPromo == x.IdPromo && x.CodicePaniere == sca.CodicePaniere)));
            foreach (var item in Dati)
            {
                // This check queries the database, where the rows removed above stay until
                // SaveChanges, so an incoming ID equal to any stored one gets a fresh ID.
                if (Context.tabDettaglioScaglioni.Any(x => x.ID == item.ID))
                {
                    item.ID = Context.GetNewId("Due_Prm", "tabDettaglioScaglioni", "ID");
                }
                Context.tabDettaglioScaglioni.Add(item);
            }
            Context.SaveChanges();
        }

        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {

        }
    }
}
