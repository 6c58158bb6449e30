/*
 * Mirrors tabDettaglioPromoArticoliMixMatch by reading every back-office row and replacing the
 * whole front-end table with them. Reorder prices are left alone.
 */
using VelroVel.ORM;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;

namespace VelroVel.MotorePromo.SyncTables
{   /// <summary>
    /// Sincronizza la tabella tabDettaglioPromoArticoliMixMatch
    /// </summary>
    public class SynctabDettaglioPromoArticoliMixMatch : BasePromoSync<tabDettaglioPromoArticoliMixMatch>
    {
        public override IEnumerable<tabDettaglioPromoArticoliMixMatch> getDati(VelroVelModelContext Context, int filtrolistino)
        {
            return Context.tabDettaglioPromoArticoliMixMatch;
        }
        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoArticoliMixMatch> Dati)
        {
            // RemoveRange marks every current front-end row deleted, and AddRange marks the copied
            // rows added. Both go out in the single SaveChanges below.
            Context.tabDettaglioPromoArticoliMixMatch.RemoveRange(Context.tabDettaglioPromoArticoliMixMatch);
            Context.tabDettaglioPromoArticoliMixMatch.AddRange(Dati);
            Context.SaveChanges();
        }

        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {
        }
    }
}
