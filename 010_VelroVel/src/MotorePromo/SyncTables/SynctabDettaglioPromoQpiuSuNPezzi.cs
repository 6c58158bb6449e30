/*
 * Moves tabDettaglioPromoQpiuNPezzi rows, together with their parent
 * tabDettaglioPromoNPezziQuantita records, from one context to another. getDati returns every row
 * detached, with its parent still attached to it. setDati clears the target rows and their
 * parents, then stores one parent per IdPromo and codicePaniere pair. It then saves each row under
 * the stored parent with the same keys.
 */
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.MotorePromo.SyncTables
{
    public class SynctabDettaglioPromoQpiuSuNPezzi : BasePromoSync<tabDettaglioPromoQpiuNPezzi>
    {
        public override IEnumerable<tabDettaglioPromoQpiuNPezzi> getDati(VelroVelModelContext Context, int filtolistino)
        {
            List<tabDettaglioPromoQpiuNPezzi> res = Context.tabDettaglioPromoQpiuNPezzi.ToList();
            foreach (var item in res)
            {
                tabDettaglioPromoNPezziQuantita nPezziQuantita = item.tabDettaglioPromoNPezziQuantita;
                // The parent is captured before detaching and restored after, so the returned
                // untracked rows still reach their parent.
                if (item.tabDettaglioPromoNPezziQuantita != null) { Context.Entry(item.tabDettaglioPromoNPezziQuantita).State = System.Data.Entity.EntityState.Detached; }
                Context.Entry(item).State = System.Data.Entity.EntityState.Detached;
                item.tabDettaglioPromoNPezziQuantita = nPezziQuantita;
            }
            return res;
        }

        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoQpiuNPezzi> Dati)
        {
            Context.tabDettaglioPromoNPezziQuantita.RemoveRange(Context.tabDettaglioPromoNPezziQuantita.Where(x => x.tabDettaglioPromoQpiuNPezzi.Any()));
            Context.tabDettaglioPromoQpiuNPezzi.RemoveRange(Context.tabDettaglioPromoQpiuNPezzi);
            // Each item needs a non-null parent or its IdPromo read throws; items whose parents
            // share a key, such as (3,C) twice, yield one added parent.
            foreach (var item in Dati.Select(x => x.tabDettaglioPromoNPezziQuantita).GroupBy(p => new { p.IdPromo, p.codicePaniere }).Select(g => g.First()))
            {
                Context.tabDettaglioPromoNPezziQuantita.Add(item);
            }
            Context.SaveChanges();
            foreach (var item in Dati)
            {
                // The reference is cleared so the item's own parent copy is not inserted again;
                // the item joins the parent found in the database, or is skipped if none matches.
                item.tabDettaglioPromoNPezziQuantita = null;
                tabDettaglioPromoNPezziQuantita dettaglioPromoNPezziQuantita = Context.tabDettaglioPromoNPezziQuantita.FirstOrDefault(x => x.IdPromo == item.IdPromo && x.codicePaniere == item.CodicePaniere);
                if (dettaglioPromoNPezziQuantita != null)
                {
                    dettaglioPromoNPezziQuantita.tabDettaglioPromoQpiuNPezzi.Add(item);
                }
            }
            Context.SaveChanges();
        }

        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {

        }
    }
}
