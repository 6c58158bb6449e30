/*
 * Handles the detail rows of a promotion that sells a group of Q items at an imposed price, stored
 * in tabDettaglioPromoArticoliQPiu and keyed by promotion id and primaryHash. getDettaglio turns a
 * row into the shared DTO and InternalSetDettaglioPromo does the reverse, so the field pairs
 * PrendiQ/PrendiM and PrezzoGruppoQ/PrezzoImposto must stay aligned. GetMatches picks its filter
 * from the DTO's TipoApplicazione. Upserts and bulk deletes only mark states in the context; only
 * DeleteDettaglioPromo may save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity;


namespace VelroVel.MotorePromo.Factories {
	public class DettaglioPromoQPiuFactory : DettaglioPromoFactory {
		public DettaglioPromoQPiuFactory(VelroVelModelContext context) : base(context) { }
        /// <summary>
        /// Null ids map to -1, and a null date or one not after 1 January 1950 maps to
        /// DateTime.MinValue. The group price is rounded to two decimals, so a stored 3.456 reads
        /// as 3.46. idTipoPromo is fixed at 5.
        /// </summary>
        private DTOOffertaPromozioneDettaglio getDettaglio(tabDettaglioPromoArticoliQPiu x) {
            return new DTOOffertaPromozioneDettaglio() {
                idArticolo = x.idArticolo ?? -1,
                idVariante1 = x.idVariante1 ?? -1,
                idVariante2 = x.idVariante2 ?? -1,
                idVariante3 = x.idVariante3 ?? -1,
                DataScadenza = (x.DataScadenza > DateTime.Parse("1/1/1950")) ? x.DataScadenza.Value : DateTime.MinValue,
                barcode = x.Barcode,
                PrendiM = (double)x.PrendiQ,
                PrezzoImposto = Math.Round((double)x.PrezzoGruppoQ, 2),
                primaryHash = x.primaryHash,
                idTipoPromo = 5,
				QuantitaMassima = (double)x.QuantitaMassima,
                idPromo= x.IdPromo
            };
        }
		public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata,string idDettaglio) {
            // Returns null unless both the promotion id and the hash match a row.
            var dett = Context.tabDettaglioPromoArticoliQPiu.FirstOrDefault(x => x.IdPromo == idtestata && x.primaryHash == idDettaglio);
            if (dett == null)
                return null;
            return getDettaglio(dett);
        }

		/// <summary>
		/// Upserts one row. A new key from newId() is echoed into dati, and DataAgg records the
		/// time of this call. Nothing is saved here.
		/// </summary>
		protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio,string codicepaniere) {
			var db = Context.tabDettaglioPromoArticoliQPiu.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
			if (db == null) {
                
				db = new tabDettaglioPromoArticoliQPiu();
				db.primaryHash = newId();
				dati.primaryHash = db.primaryHash;
				Context.Entry(db).State = EntityState.Added;
			}
			else
				Context.Entry(db).State = EntityState.Modified;
			db.DataAgg = DateTime.Now;
			db.Barcode = string.IsNullOrEmpty(dati.barcode) ? null : dati.barcode;			
			db.idArticolo = dati.idArticolo;
			// Example: DateTime.MinValue is more than 18250 days before now, so it is stored as
			// null and later read back as MinValue.
			db.DataScadenza = ((DateTime.Now - dati.DataScadenza).TotalDays < 18250) ? (DateTime?)dati.DataScadenza : null;
			db.IdPromo = idTestata;
			db.idVariante1 = dati.idVariante1;
			db.idVariante2 = dati.idVariante2;
			db.idVariante3 = dati.idVariante3;
			db.QuantitaMassima = dati.QuantitaMassima;
			// PrendiM is truncated to int, so 3.8 becomes 3. PrezzoImposto is stored unrounded.
			db.PrendiQ = (int)dati.PrendiM;
			db.PrezzoGruppoQ = dati.PrezzoImposto;
		}

		/// <summary>
		/// Lazy: the query runs during enumeration, so the context must still be open then.
		/// </summary>
		public override IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicePaniere) {
			var ps = Context.tabDettaglioPromoArticoliQPiu.Where(x=>x.IdPromo==idTestata);
			foreach(var p in ps) {
				yield return getDettaglio(p);
			}
		}

		public override IEnumerable<string> GetPanieri(int idTestata) {
			return null;
		}

		/// <summary>
		/// Returns true if the row was found and marked deleted. With save set, SaveChanges also
		/// commits any other pending changes in the context.
		/// </summary>
		public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save) {
			var db = Context.tabDettaglioPromoArticoliQPiu.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
			if (db != null) {
				Context.Entry(db).State = EntityState.Deleted;
				if (save)
					Context.SaveChanges();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unlike the N-for-M factory, no case compares the quantity. Rows with a null article or
		/// variant never match, and any other application type throws.
		/// </summary>
		public override IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata) {
			IEnumerable<tabDettaglioPromoArticoliQPiu> matches;
			switch (dati.TipoApplicazione) {
				case EnumeratoriDTO.TipoApplicazionePromo.Barcode:
					// A row matches if its barcode equals dati's or is empty, the article and
					// variants are equal, and either the dates are equal or the row has no date
					// while dati's is before DateZero.
					matches = Context.tabDettaglioPromoArticoliQPiu.Where(x => x.IdPromo==idTestata && (
                        (x.Barcode == dati.barcode || string.IsNullOrEmpty(x.Barcode)) && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3) &&
                            ((!x.DataScadenza.HasValue && dati.DataScadenza < DateZero) || x.DataScadenza.Value == dati.DataScadenza) 
						)
						);
					break;
				case EnumeratoriDTO.TipoApplicazionePromo.ArticoloScadenza:
					// Barcode is ignored here. A row without a date matches any dati expiry, and a
					// dated row must match it exactly.
					matches = Context.tabDettaglioPromoArticoliQPiu.Where(x => x.IdPromo == idTestata &&
					((x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3) &&
					((x.DataScadenza.HasValue && x.DataScadenza.Value == dati.DataScadenza)|| !x.DataScadenza.HasValue || x.DataScadenza.Value < DateZero)
					)
					);
					
					break;
				case EnumeratoriDTO.TipoApplicazionePromo.ArticoloVariante:
					// Matches on the article and the three variants only, whatever the barcode or
					// date.
					matches = Context.tabDettaglioPromoArticoliQPiu.Where(x => x.IdPromo == idTestata &&
					((x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3) 
					)
					);
					break;
				default:
					throw new NotImplementedException("Va implementato il filtro per tipo di applicazione");
			}
			// matches is typed as IEnumerable, so the mapping runs in memory after the database
			// filter has been applied.
			return matches.Select(getDettaglio);
		}

		/// <summary>
		/// Marks every row of the promotion as deleted. The removal takes effect only when the
		/// caller saves the context.
		/// </summary>
		public override void DeleteDettagliPromo(int idTestata) {
			foreach (var item in Context.tabDettaglioPromoArticoliQPiu.Where(x => x.IdPromo == idTestata)) {
				Context.Entry(item).State = EntityState.Deleted;
			}
		}
	}
}
