/*
 * Mirrors tabDettaglioPromoArticoliPrezzoImposto to the front end like the other promo tables and,
 * when the reorder-creation settings allow it, turns each imposed-price promo row into a
 * back-office reorder price. For each promo row, the untouched tabPrezziRiordino rows it matches,
 * by barcode or else by article and three variants, are all marked deleted. They are replaced by
 * one new row copied from the first match, which carries the offer price and zero discounts. All
 * changes are staged in the context and written by one final SaveChanges.
 */
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VelroVel.MotorePromo.SyncTables
{
    public class SynctabDettaglioPromoArticoliPrezzoImposto : BasePromoSync<tabDettaglioPromoArticoliPrezzoImposto>
    {
        public override IEnumerable<tabDettaglioPromoArticoliPrezzoImposto> getDati(VelroVelModelContext Context, int filtrolistino)
        {
            return Context.tabDettaglioPromoArticoliPrezzoImposto;
        }
        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoArticoliPrezzoImposto> Dati)
        {
            Context.tabDettaglioPromoArticoliPrezzoImposto.RemoveRange(Context.tabDettaglioPromoArticoliPrezzoImposto);
            Context.tabDettaglioPromoArticoliPrezzoImposto.AddRange(Dati);
            Context.SaveChanges();
        }

        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {
            // Stops unless tabImpostazioni holds OptCreazAutOrd_ApplicaPromo with Valore "1". The
            // description is compared in lower case, so any casing of the key matches.
            if ((from x in ctx.tabImpostazioni where x.descrizione.ToLower() == "OptCreazAutOrd_ApplicaPromo".ToLower() && x.Valore == "1" select x.Valore).FirstOrDefault() == null) return; //Promo non attiva qui

            int IdListino;
            // A missing or non-numeric OpzCreazAutOrd_IdListino also ends the method with nothing
            // changed. The parsed value is only passed on to getDati, which ignores it here.
            if (!int.TryParse((from x in ctx.tabImpostazioni where x.descrizione.ToLower() == "OpzCreazAutOrd_IdListino".ToLower() select x.Valore).FirstOrDefault(), out IdListino)) return;

            // Every promo row in the back-office table is visited; a row that matches no reorder
            // price is skipped without any change.
            foreach (var Riga in getDati(ctx, IdListino))
            {
                if (string.IsNullOrEmpty(Riga.Barcode))
                {
                    // Without a barcode, the row is matched on article and the three variants,
                    // read with .Value, so those ids must be set. Requiring both Attivo flags to
                    // be false skips rows that already carry a promo, so a rerun does not match
                    // the row this method added.
                    var query = from x in ctx.tabPrezziRiordino
                                where
                                  x.idArticolo == Riga.idArticolo.Value && x.idVariante1 == Riga.idVariante1.Value && x.idVariante2 == Riga.idVariante2.Value && x.idVariante3 == Riga.idVariante3.Value && x.AttivoTaglioPrezzo == false && x.AttivoSconto == false
                                select x;

                    if (query.Any())
                    {
                        // The first match serves as the template; any further matches are dropped,
                        // so several base rows collapse into one.
                        var tr = query.FirstOrDefault();
                        var newTr =
                        new tabPrezziRiordino()
                        {
                            idArticolo = tr.idArticolo,
                            idVariante1 = tr.idVariante1,
                            idVariante2 = tr.idVariante2,
                            idVariante3 = tr.idVariante3,
                            Imponibile = tr.Imponibile,
                            PrezzoVendita = tr.PrezzoVendita,
                            Sconto1 = tr.Sconto1,
                            Sconto2 = tr.Sconto2,
                            Sconto3 = tr.Sconto3,
                            Sconto4 = tr.Sconto4,
                            CsvArticolo = "",
                            AttivoTaglioPrezzo = false,
                            AttivoSconto = false,
                            Barcode = tr.Barcode,
                            DataCreazione = tr.DataCreazione
                        };
                        // Only marked deleted here; the delete and the insert below are sent
                        // together at the final SaveChanges.
                        foreach (var item in query)
                        {
                            ctx.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                        }
                        // Example: a base row with PrezzoVendita 10 and Sconto1 5 and a promo
                        // PrezzoOfferta of 7.50 yield a row with PrezzoVendita 7.50, all four
                        // discounts at 0, AttivoTaglioPrezzo true and an empty barcode.
                        newTr.Barcode = "";
                        newTr.Sconto1 = 0;
                        newTr.Sconto2 = 0;
                        newTr.Sconto3 = 0;
                        newTr.Sconto4 = 0;
                        newTr.AttivoTaglioPrezzo = true;
                        newTr.PrezzoVendita = (decimal)Riga.PrezzoOfferta;
                        ctx.Entry(newTr).State = System.Data.Entity.EntityState.Added;
                    }
                }
                else
                {
                    // With a barcode, only the barcode and the two Attivo flags decide the match;
                    // article and variant ids are not read.
                    var query = from x in ctx.tabPrezziRiordino
                                where
                                x.Barcode == Riga.Barcode && x.AttivoTaglioPrezzo == false && x.AttivoSconto == false
                                select x;
                    if (query.Any())
                    {
                        var tr = query.FirstOrDefault();
                        var newTr = new tabPrezziRiordino()
                        {
                            idArticolo = tr.idArticolo,
                            idVariante1 = tr.idVariante1,
                            idVariante2 = tr.idVariante2,
                            idVariante3 = tr.idVariante3,
                            Imponibile = tr.Imponibile,
                            PrezzoVendita = tr.PrezzoVendita,
                            Sconto1 = tr.Sconto1,
                            Sconto2 = tr.Sconto2,
                            Sconto3 = tr.Sconto3,
                            Sconto4 = tr.Sconto4,
                            CsvArticolo = "",
                            AttivoTaglioPrezzo = false,
                            AttivoSconto = false,
                            Barcode = tr.Barcode,
                            DataCreazione = tr.DataCreazione
                        };
                        foreach (var item in query)
                        {
                            ctx.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                        }
                        // The same rewrite as in the barcode-less branch, except that the barcode
                        // copied from the first match is kept.
                        newTr.Sconto1 = 0;
                        newTr.Sconto2 = 0;
                        newTr.Sconto3 = 0;
                        newTr.Sconto4 = 0;
                        newTr.AttivoTaglioPrezzo = true;
                        newTr.PrezzoVendita = (decimal)Riga.PrezzoOfferta;
                        ctx.Entry(newTr).State = System.Data.Entity.EntityState.Added;

                    }
                }
            }
            // A single save for the whole loop, so every delete and insert staged above is written
            // together.
            ctx.SaveChanges();

        }
    }
}
