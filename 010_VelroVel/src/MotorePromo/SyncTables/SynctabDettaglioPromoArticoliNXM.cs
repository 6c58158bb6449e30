/*
 * Mirrors tabDettaglioPromoArticoliNXM from back office to front end by wholesale replacement of
 * the front-end rows, with no reorder-price step.
 */
using VelroVel.ORM;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;

namespace VelroVel.MotorePromo.SyncTables
{   /// <summary>
    /// Sincronizza la tabella tabDettaglioPromoArticoliNXM
    /// </summary>
    public class SynctabDettaglioPromoArticoliNXM : BasePromoSync<tabDettaglioPromoArticoliNXM>
    {
        public override IEnumerable<tabDettaglioPromoArticoliNXM> getDati(VelroVelModelContext Context, int filtrolistino)
        {
            // The listino argument is not used; the full table is returned.
            return Context.tabDettaglioPromoArticoliNXM;
        }
        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoArticoliNXM> Dati)
        {
            Context.tabDettaglioPromoArticoliNXM.RemoveRange(Context.tabDettaglioPromoArticoliNXM);
            Context.tabDettaglioPromoArticoliNXM.AddRange(Dati);
            Context.SaveChanges();
        }

        /// <summary>
        /// Left empty, so NXM promos leave tabPrezziRiordino unchanged.
        /// </summary>
        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {
         }
    }
}
