/*
 * Mirrors tabDettaglioPromoArticoliQPiu: every back-office row is copied over the front-end table
 * in one save, and reorder prices stay as they are.
 */
using VelroVel.ORM;
using System.Collections.Generic;

namespace VelroVel.MotorePromo.SyncTables
{   /// <summary>
    /// Sincronizza la tabella tabDettaglioPromoArticoliQPiu
    /// </summary>
    public class SyncTabdettaglioPromoArticoliQPiu : BasePromoSync<tabDettaglioPromoArticoliQPiu>
    {
        public override IEnumerable<tabDettaglioPromoArticoliQPiu> getDati(VelroVelModelContext Context, int filtrolistino)
        {
            return Context.tabDettaglioPromoArticoliQPiu;
        }
        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoArticoliQPiu> Dati)
        {
            // Clearing the front-end set first means rows deleted in the back office also
            // disappear from the front end.
            Context.tabDettaglioPromoArticoliQPiu.RemoveRange(Context.tabDettaglioPromoArticoliQPiu);
            Context.tabDettaglioPromoArticoliQPiu.AddRange(Dati);
            Context.SaveChanges();
        }

        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {
            
        }
    }
}
