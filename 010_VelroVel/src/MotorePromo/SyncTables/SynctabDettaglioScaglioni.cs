/*
 * Replaces the whole tabDettaglioScaglioni table in the target context with every row read from
 * the source.
 */
using VelroVel.ORM;
using System.Collections.Generic;

namespace VelroVel.MotorePromo.SyncTables
{
    public class SynctabDettaglioScaglioni : BasePromoSync<tabDettaglioScaglioni>
    {
        public override IEnumerable<tabDettaglioScaglioni> getDati(VelroVelModelContext Context, int filtolistino)
        {
            // The set itself is returned, so its rows are queried and tracked by this context only
            // when the caller enumerates them.
            return Context.tabDettaglioScaglioni;
        }

        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioScaglioni> Dati)
        {
            Context.tabDettaglioScaglioni.RemoveRange(Context.tabDettaglioScaglioni);
            Context.tabDettaglioScaglioni.AddRange(Dati);
            Context.SaveChanges();
        }

        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {

        }
    }
}
