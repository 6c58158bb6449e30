/*
 * Copies promotion tables between databases: getDati reads every row and setDati replaces the
 * whole target table with the incoming rows. Only the header sync does extra work in
 * SetPrezziRiordino, rebuilding the reorder-price table from sale prices when the settings allow
 * it. The nested classes apply the same replace-all pattern to promotion types, warehouses and
 * application filters.
 */
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.MotorePromo.SyncTables
{
    public class SyncTestatePromo : BasePromoSync<tabTestatePromo>
    {
        /// <summary>
        /// Joins barcodes to the sale prices of one price list ({0}) and fills the remaining
        /// columns with constants. "select *" relies on the CTE columns being in the same order as
        /// the insert column list.
        /// </summary>
        const string BulkInsert = @"
;With barcodes as
(
	select tabbarcode.barcode
	,tabbarcode.idarticolo
	
	,tabbarcode.idVariante1
	,tabbarcode.idVariante2
	,tabbarcode.idVariante3
	,tabprezziVendita.imponibile
	,tabprezziVendita.PrezzoVendita
	,tabPrezziVendita.Sconto1
	,tabPrezziVendita.Sconto2
	,tabPrezziVendita.Sconto3
	,tabPrezziVendita.Sconto4
	,'' as csv
	,getdate() as data
	,0 as tp
	,0 as sc
	from tabBarcode inner join tabPrezzivendita on
	tabbarcode.idarticolo = tabPrezziVendita.idArticolo
	and tabbarcode.idVariante1 = tabPrezziVendita.idVariante1
		and tabbarcode.idVariante2 = tabPrezziVendita.idVariante2
			and tabbarcode.idVariante3 = tabPrezziVendita.idVariante3
Where tabPrezziVendita.idListino = {0}
)

insert into tabprezziRiordino(barcode,idarticolo,idvariante1,idvariante2,idvariante3,imponibile,prezzovendita,sconto1,sconto2,sconto3,sconto4,csvArticolo,Datacreazione,attivotaglioprezzo,attivosconto)
	select * from barcodes";
        public override IEnumerable<tabTestatePromo> getDati(VelroVelModelContext Context, int filtrolistino)
        {
            // ToList loads every header row at once, with no filter by price list.
            return Context.tabTestatePromo.ToList();
        }

        public override void setDati(VelroVelModelContext Context, IEnumerable<tabTestatePromo> Dati)
        {
            // Deletions are saved before the new rows are added, so the table is empty before rows
            // that may have the same keys are inserted.
            Context.tabTestatePromo.RemoveRange(Context.tabTestatePromo);
            Context.SaveChanges();
            foreach (var item in Dati.ToList())
            {
                Context.tabTestatePromo.Add(item);
            }
            Context.SaveChanges();
        }

        /// <summary>
        /// Runs only if OptCreazAutOrd_ApplicaPromo is "1" and both the warehouse and price-list
        /// settings parse as integers. Setting names are compared in lower case, and any failed
        /// check returns before the table is touched.
        /// </summary>
        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {
            //verifico impostazioni
            if (string.IsNullOrEmpty(ctx.tabImpostazioni.Where(x => x.descrizione.ToLower() == "OptCreazAutOrd_ApplicaPromo".ToLower()
            && x.Valore == "1").Select(x => x.Valore).FirstOrDefault()))
            {
                return;
            }

            int idMagazzinoRif;
            if(!int.TryParse(ctx.tabImpostazioni.Where(x=>x.descrizione.ToLower() == "idMagazzinoCorrente".ToLower()).Select(x=>x.Valore).FirstOrDefault(), out idMagazzinoRif))
            {
                return;
            }

            int idListinoPrezziRif;
            if (!int.TryParse(ctx.tabImpostazioni.Where(x => x.descrizione.ToLower() == "OpzCreazAutOrd_IdListino".ToLower()).Select(x => x.Valore).FirstOrDefault(), out idListinoPrezziRif))
            {
                return;
            }

            // The table is truncated first, so after the insert it holds only the rows for the
            // configured price list.
            ctx.Database.ExecuteSqlCommand("Truncate table dbo.tabPrezziRiordino");
            // The price list is an int, so the formatted SQL holds only its digits.
            ctx.Database.ExecuteSqlCommand(string.Format(BulkInsert, idListinoPrezziRif));
        }



        /// <summary>
        /// The removal and the additions go through a single SaveChanges.
        /// </summary>
        public class SyncPromoTipo : BasePromoSync<tabDettaglioPromoTipo>
        {
            public override IEnumerable<tabDettaglioPromoTipo> getDati(VelroVelModelContext Context, int filtrolistino)
            {
                // Returns the set as a query, not a materialized list.
                return Context.tabDettaglioPromoTipo;
            }

            public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoTipo> Dati)
            {
                Context.tabDettaglioPromoTipo.RemoveRange(Context.tabDettaglioPromoTipo);
                Context.tabDettaglioPromoTipo.AddRange(Dati);
                Context.SaveChanges();
            }

            public override void SetPrezziRiordino(VelroVelModelContext ctx)
            {
                
            }
        }

        public class SyncPromoMagazzini : BasePromoSync<tabDettaglioPromoMagazzini>
        {
            public override IEnumerable<tabDettaglioPromoMagazzini> getDati(VelroVelModelContext Context, int filtrolistino)
            {
                return Context.tabDettaglioPromoMagazzini;
            }

            public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoMagazzini> Dati)
            {
                // Each incoming row is copied into a new entity with only ID, IdMagazzino and
                // IdPromo, then marked Added.
                Context.tabDettaglioPromoMagazzini.RemoveRange(Context.tabDettaglioPromoMagazzini);
                foreach (var ins in Dati)
                {
                    var obj = new tabDettaglioPromoMagazzini();
                    obj.ID = ins.ID;
                    obj.IdMagazzino = ins.IdMagazzino;
                    obj.IdPromo = ins.IdPromo;
                    Context.Entry(obj).State = System.Data.Entity.EntityState.Added;
                }
                Context.SaveChanges();
            }

            public override void SetPrezziRiordino(VelroVelModelContext ctx)
            {
                
            }
        }

        public class SyncPromoFiltri:BasePromoSync<tabPromoApplicazione>
        {

            public override IEnumerable<tabPromoApplicazione> getDati(VelroVelModelContext Context, int filtrolistino)
            {
                // Like the other nested syncs, this returns the whole table as a query.
                return Context.tabPromoApplicazione;
            }

            public override void setDati(VelroVelModelContext Context, IEnumerable<tabPromoApplicazione> Dati)
            {
                Context.tabPromoApplicazione.RemoveRange(Context.tabPromoApplicazione);
                Context.tabPromoApplicazione.AddRange(Dati);
                Context.SaveChanges();
            }

            public override void SetPrezziRiordino(VelroVelModelContext ctx)
            {
                
            }
        }

    }

}
