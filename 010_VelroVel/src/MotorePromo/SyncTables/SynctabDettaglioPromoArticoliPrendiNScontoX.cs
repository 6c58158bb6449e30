/*
 * Mirrors tabDettaglioPromoArticoliPrendiNScontoX: all back-office rows replace all front-end rows
 * in one save, and no reorder price is adjusted.
 */
namespace VelroVel.MotorePromo.SyncTables
{
    using VelroVel.ORM;
    using System.Collections.Generic;

    /// <summary>
    /// Sincronizza la tabella tabDettaglioPromoArticoliPrendiNScontoX
    /// </summary>
    public class SynctabDettaglioPromoArticoliPrendiNScontoX : BasePromoSync<tabDettaglioPromoArticoliPrendiNScontoX>
    {
        public override IEnumerable<tabDettaglioPromoArticoliPrendiNScontoX> getDati(VelroVelModelContext Context, int filtrolistino)
        {
            // The listino argument plays no part; every row is returned.
            return Context.tabDettaglioPromoArticoliPrendiNScontoX;
             
        }
        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoArticoliPrendiNScontoX> Dati)
        {
             // Existing front-end rows are marked deleted before the copies are added, so both
             // changes are written by the same SaveChanges.
             Context.tabDettaglioPromoArticoliPrendiNScontoX.RemoveRange(Context.tabDettaglioPromoArticoliPrendiNScontoX);
            Context.tabDettaglioPromoArticoliPrendiNScontoX.AddRange(Dati);
            Context.SaveChanges();
        }

        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {

        }
    }
    
}
