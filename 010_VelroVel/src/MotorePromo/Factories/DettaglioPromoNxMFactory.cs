/*
 * Reads, writes, deletes and searches the detail rows of one promotion kind in
 * tabDettaglioPromoArticoliNXM, each row keyed by promotion id plus a string primaryHash. Every
 * read passes a row through internalGetDettaglio to build the shared DTO, and
 * InternalSetDettaglioPromo maps the DTO back onto a row, so the two mappings must stay in step.
 * Writes and bulk deletes only mark entity states in the shared context. SaveChanges is called
 * here only by DeleteDettaglioPromo, and only when asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.SqlClient;
using System.Data.Entity;
using VelroVel.MotorePromo.Factories;

namespace VelroVel.MotorePromo.Factories {
	public class DettaglioPromoNxMFactory : DettaglioPromoFactory {

		public DettaglioPromoNxMFactory(VelroVelModelContext context)
            : base(context) {
        }

        /// <summary>
        /// Null ids become -1. A null date, or one not after 1 January 1950, becomes
        /// DateTime.MinValue, because a lifted comparison with null is false. The DTO's PrendiM
        /// comes from column PrendiN and PaghiN from PaghiM. The setter writes them back the same
        /// crosswise way, so a save followed by a read returns the same values. idTipoPromo is
        /// fixed at 3 for every row from this table.
        /// </summary>
        private DTOOffertaPromozioneDettaglio internalGetDettaglio(tabDettaglioPromoArticoliNXM x) {
            return new DTOOffertaPromozioneDettaglio() {
                idArticolo = x.idArticolo ?? -1,
                idVariante1 = x.idVariante1 ?? -1,
                idVariante2 = x.idVariante2 ?? -1,
                idVariante3 = x.idVariante3 ?? -1,
                DataScadenza = (x.DataScadenza > DateTime.Parse("1/1/1950")) ? x.DataScadenza.Value : DateTime.MinValue,
                barcode = x.Barcode,
                PrendiM = (double)x.PrendiN,
                PaghiN = (double)x.PaghiM,
                primaryHash = x.primaryHash,
				idTipoPromo = 3,
                QuantitaMassima = (double)x.QuantitaMassima,
                idPromo = x.IdPromo
            };
        }

        public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata,string idDettaglio) {
			// Both the promotion id and the hash must match, so a hash that belongs to another
			// promotion yields null.
			var dett = Context.tabDettaglioPromoArticoliNXM.FirstOrDefault(x => x.IdPromo ==idtestata && x.primaryHash == idDettaglio);
			if (dett == null)
				return null;
			return internalGetDettaglio(dett);
		}

		

		/// <summary>
		/// Upserts one row: it is found by promotion and hash, or created with a fresh key. Changes
		/// are only tracked in the context, and nothing here saves them.
		/// </summary>
		protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio,string codicepaniere) {			
			var db = Context.tabDettaglioPromoArticoliNXM.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio); 
			if (db == null) {
				db = new tabDettaglioPromoArticoliNXM();
				// The new key is copied into dati so the caller can tell which row was inserted.
				db.primaryHash = newId();
				dati.primaryHash = db.primaryHash;
				Context.Entry(db).State = EntityState.Added;
			}
			else
				Context.Entry(db).State = EntityState.Modified;
			db.Barcode = string.IsNullOrEmpty(dati.barcode) ? null : dati.barcode;
			db.idArticolo = dati.idArticolo;
			// Example: DateTime.MinValue lies far more than 18250 days before now, so it is stored
			// as null, and the reader turns that back into MinValue. Future dates give negative
			// days and are stored as given.
			db.DataScadenza = ((DateTime.Now - dati.DataScadenza).TotalDays < 18250) ? (DateTime?)dati.DataScadenza : null;
			db.IdPromo = idTestata;
			db.idVariante1 = dati.idVariante1;
			db.idVariante2 = dati.idVariante2;
			db.idVariante3 = dati.idVariante3;
			db.QuantitaMassima = dati.QuantitaMassima;
			// The casts truncate: a PaghiN of 2.9 is stored as 2.
			db.PaghiM = (int)dati.PaghiN;
			db.PrendiN = (int)dati.PrendiM;
		}

		public override  IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata,string codicePaniere) {
			// Deferred: the query runs only when the caller enumerates, and it needs the context
			// to still be alive at that point.
			var ps = Context.tabDettaglioPromoArticoliNXM.Where(x=>x.IdPromo==idTestata);
			
			foreach(var p in ps) {
				yield return internalGetDettaglio(p);
			}
		}

		public override IEnumerable<string> GetPanieri(int idTestata) {
			return null;
		}

		/// <summary>
		/// Returns true if the row existed and was marked deleted. With save set, SaveChanges
		/// commits every pending change in the context, not just this deletion.
		/// </summary>
		public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save) {
			var db = Context.tabDettaglioPromoArticoliNXM.FirstOrDefault(x=>x.IdPromo==idTestata && x.primaryHash==idDettaglio);
			if (db != null) {
				Context.Entry(db).State = EntityState.Deleted;
				if (save)
					Context.SaveChanges();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Finds rows of the promotion that match dati under the rule chosen by TipoApplicazione.
		/// Rows with a null article or variant never match, because every case requires those
		/// columns to have values.
		/// </summary>
		public override IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata) {
			IEnumerable<tabDettaglioPromoArticoliNXM> matches;
			switch (dati.TipoApplicazione) {
				case EnumeratoriDTO.TipoApplicazionePromo.Barcode:
					// A row matches if its barcode equals dati's or is empty, its date equals
					// dati's (or it has none and dati's date is before DateZero), the article and
					// the three variants are equal, and PrendiN is within 0.01 of PrendiM.
					matches = Context.tabDettaglioPromoArticoliNXM.Where(x=>x.IdPromo==idTestata && 
					(
					(x.Barcode== dati.barcode || string.IsNullOrEmpty(x.Barcode)) &&
					( (!x.DataScadenza.HasValue && dati.DataScadenza<DateZero) || x.DataScadenza.Value == dati.DataScadenza) &&
					(x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3) &&
					Math.Abs(x.PrendiN - dati.PrendiM) < 0.01
					)
					);
					break;
				case EnumeratoriDTO.TipoApplicazionePromo.ArticoloScadenza:
					// Barcode is ignored here. A row with no date matches any dati date, while a
					// row with a date must equal dati's date exactly.
					matches = Context.tabDettaglioPromoArticoliNXM.Where(x => x.IdPromo==idTestata &&
					(
					(x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3) && 
					((x.DataScadenza.HasValue && x.DataScadenza.Value == dati.DataScadenza) || !x.DataScadenza.HasValue || x.DataScadenza.Value < DateZero ) &&
					Math.Abs(x.PrendiN - dati.PrendiM) < 0.01
					)
					);
					break;
				case EnumeratoriDTO.TipoApplicazionePromo.ArticoloVariante:
					// Only the article, the three variants and the N quantity are compared.
					// Barcode and expiry date are ignored.
					matches = Context.tabDettaglioPromoArticoliNXM.Where(x=>x.IdPromo==idTestata &&
					(
					x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3) && 		
					Math.Abs(x.PrendiN - dati.PrendiM) < 0.01
					);
					
					break;
				default:
					throw new NotImplementedException("Va implementato il filtro per tipo di applicazione");
			}
			// Because matches is typed as IEnumerable, this Select runs in memory on the rows
			// already filtered by the database, so the private mapper is never translated to SQL.
			return matches.Select(internalGetDettaglio);
		}

		/// <summary>
		/// Only marks the rows as deleted. They disappear when the caller later saves the context.
		/// </summary>
		public override void DeleteDettagliPromo(int idTestata) {
			foreach (var item in Context.tabDettaglioPromoArticoliNXM.Where(x => x.IdPromo == idTestata)) {
				Context.Entry(item).State = EntityState.Deleted;
			}
		}
	}
}
