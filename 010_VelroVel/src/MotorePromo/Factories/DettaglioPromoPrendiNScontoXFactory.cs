/*
 * Handles the detail rows of a take-N-get-X-percent-off promotion in
 * tabDettaglioPromoArticoliPrendiNScontoX, keyed by promotion id and primaryHash. It follows the
 * same pattern as the other detail factories: lookups and listings map rows through the private
 * GetDettaglio overload. The upsert and the bulk delete only change entity states. Only
 * DeleteDettaglioPromo can call SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using VelroVel.DTO;
using VelroVel.ORM;
namespace VelroVel.MotorePromo.Factories {
	public class DettaglioPromoPrendiNScontoXFactory : DettaglioPromoFactory {

		public DettaglioPromoPrendiNScontoXFactory(VelroVelModelContext context) : base(context) { }

        /// <summary>
        /// Only the promotion id, discount, N quantity, hash and maximum quantity are read from the
        /// row. The stored barcode, article, variants and expiry are not read back; the DTO gets
        /// -1, an empty string and DateTime.MinValue instead. idTipoPromo is fixed at 8.
        /// </summary>
        private DTOOffertaPromozioneDettaglio GetDettaglio(tabDettaglioPromoArticoliPrendiNScontoX x) {
            return new DTOOffertaPromozioneDettaglio() {
                idArticolo = -1,
                idVariante1 = -1,
                idVariante2 = -1,
                idVariante3 = -1,
                DataScadenza = DateTime.MinValue,
                barcode = "",
                idPromo=x.IdPromo,
                ScontoPercentuale =Math.Round( (double)x.ScontoX,2),
                PrendiM=(double)x.PrendiN,
                primaryHash = x.primaryHash,
                idTipoPromo = 8,
				QuantitaMassima = (double)x.QuantitaMassima
			};
        }

		public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata,string idDettaglio) {
			var dett = Context.tabDettaglioPromoArticoliPrendiNScontoX.FirstOrDefault(x => x.primaryHash == idDettaglio && x.IdPromo==idtestata);
			if (dett == null)
				return null;
			return GetDettaglio(dett);
		}

		/// <summary>
		/// Upserts by promotion and hash. A new row gets a key from newId(), which is echoed into
		/// dati. DataAgg is stamped with the current time on both insert and update.
		/// </summary>
		protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio,string codicepaniere) {
            var db = Context.tabDettaglioPromoArticoliPrendiNScontoX.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
            if (db == null) {
              
                db = new tabDettaglioPromoArticoliPrendiNScontoX();
                db.primaryHash = newId();
                dati.primaryHash = db.primaryHash;
                Context.Entry(db).State = EntityState.Added;
            }
            else
                Context.Entry(db).State = EntityState.Modified;
            db.DataAgg = DateTime.Now;
            db.Barcode = string.IsNullOrEmpty(dati.barcode) ? null : dati.barcode;
            db.idArticolo = dati.idArticolo;
            // Dates 18250 or more days before now, such as DateTime.MinValue, are stored as null.
            db.DataScadenza = ((DateTime.Now - dati.DataScadenza).TotalDays < 18250) ? (DateTime?)dati.DataScadenza : null;
            db.IdPromo = idTestata;
            db.idVariante1 = dati.idVariante1;
            db.idVariante2 = dati.idVariante2;
            db.idVariante3 = dati.idVariante3;
			db.QuantitaMassima = dati.QuantitaMassima;
			db.PrendiN = (int)dati.PrendiM;
            // The int casts truncate: a 12.75 percent discount is stored as 12 and read back as
            // 12.
            db.ScontoX = (int)dati.ScontoPercentuale;
		}

		public override IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicePaniere) {
			var ps = Context.tabDettaglioPromoArticoliPrendiNScontoX.Where(x=>x.IdPromo==idTestata);
			foreach(var p in ps) {
				yield return GetDettaglio(p);
			}
		}

		public override IEnumerable<string> GetPanieri(int idTestata) {
			return null;
		}

		/// <summary>
		/// Returns whether a row was found. With save set, SaveChanges commits everything pending
		/// in the context.
		/// </summary>
		public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save) {
			var db = Context.tabDettaglioPromoArticoliPrendiNScontoX.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
			if (db != null) {
				Context.Entry(db).State = EntityState.Deleted;
				if (save)
					Context.SaveChanges();
				return true;
			}
			return false;
		}

		/// <summary>
		/// TipoApplicazione is not consulted. A row matches on an equal barcode alone, or on an
		/// equal article and three variants together with an N within 0.01 of PrendiM. A PrendiM of
		/// 0 accepts any N; for example, dati with PrendiM 0 matches rows with PrendiN 2 and 5
		/// alike. Results stream lazily.
		/// </summary>
		public override IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata) {
			var a = Context.tabDettaglioPromoArticoliPrendiNScontoX.Where(x=>x.IdPromo==idTestata &&
			(x.Barcode==dati.barcode || (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3 && (Math.Abs(x.PrendiN-dati.PrendiM)<0.01 || dati.PrendiM==0)))
			);
			
			foreach (var armatch in a) {
				yield return GetDettaglio(armatch);
			}
		}

		/// <summary>
		/// Marks every row of the promotion as deleted without saving.
		/// </summary>
		public override void DeleteDettagliPromo(int idTestata) {
			foreach (var item in Context.tabDettaglioPromoArticoliPrendiNScontoX.Where(x => x.IdPromo == idTestata)) {
				Context.Entry(item).State = EntityState.Deleted;
			}
		}
	}
}
