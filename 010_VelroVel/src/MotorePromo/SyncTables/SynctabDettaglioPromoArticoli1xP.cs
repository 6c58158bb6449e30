/*
 * Mirrors tabDettaglioPromoArticoli1xP: the back-office rows are read whole, and the front-end
 * table is emptied and refilled with them in one save. This promo type changes no reorder price.
 */
using VelroVel.ORM;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;

namespace VelroVel.MotorePromo.SyncTables
{   /// <summary>
    /// Sincronizza la tabella tabDettaglioPromoArticoli1xP
    /// </summary>
    public class SynctabDettaglioPromoArticoli1xP : BasePromoSync<tabDettaglioPromoArticoli1xP>
    {
        public override IEnumerable<tabDettaglioPromoArticoli1xP> getDati(VelroVelModelContext Context, int filtrolistino)
        {
            // The listino argument is ignored; every row in the table is returned.
            return Context.tabDettaglioPromoArticoli1xP;
        }
        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoArticoli1xP> Dati)
        {
            Context.tabDettaglioPromoArticoli1xP.RemoveRange(Context.tabDettaglioPromoArticoli1xP);
            Context.tabDettaglioPromoArticoli1xP.AddRange(Dati);
            Context.SaveChanges();
        }

        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {
        }
    }
}
