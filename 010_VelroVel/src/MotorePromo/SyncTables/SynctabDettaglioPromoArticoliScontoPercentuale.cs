/*
 * Mirrors tabDettaglioPromoArticoliScontoPercentuale to the front end and, when the
 * reorder-creation settings allow it, applies each percentage-discount promo to back-office
 * reorder prices. Gating and matching follow the imposed-price sync: the settings are checked
 * first, then untouched tabPrezziRiordino rows are found by barcode or by article and variants.
 * Instead of setting a new price, the promo percentage goes into Sconto1 with AttivoSconto set,
 * and the sale price of the first match is kept. Changes are staged and saved once at the end.
 */
using VelroVel.ORM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VelroVel.MotorePromo.SyncTables
{   /// <summary>
    /// Sincronizza la tabella tabDettaglioPromoArticoliScontoPercentuale
    /// </summary>
    public class SynctabDettaglioPromoArticoliScontoPercentuale : BasePromoSync<tabDettaglioPromoArticoliScontoPercentuale>
    {
        public override IEnumerable<tabDettaglioPromoArticoliScontoPercentuale> getDati(VelroVelModelContext Context, int filtolistino)
        {
            return Context.tabDettaglioPromoArticoliScontoPercentuale;
        }
        public override void setDati(VelroVelModelContext Context, IEnumerable<tabDettaglioPromoArticoliScontoPercentuale> Dati)
        {
            Context.tabDettaglioPromoArticoliScontoPercentuale.RemoveRange(Context.tabDettaglioPromoArticoliScontoPercentuale);
            Context.tabDettaglioPromoArticoliScontoPercentuale.AddRange(Dati);
            Context.SaveChanges();
        }

        public override void SetPrezziRiordino(VelroVelModelContext ctx)
        {
            // Returns at once unless OptCreazAutOrd_ApplicaPromo is "1"; the description match
            // ignores case.
            if ((from x in ctx.tabImpostazioni where x.descrizione.ToLower() == "OptCreazAutOrd_ApplicaPromo".ToLower() && x.Valore=="1" select x.Valore).FirstOrDefault() == null) return; //Promo non attiva qui

            int IdListino;
            // Without a numeric OpzCreazAutOrd_IdListino nothing is changed; the value reaches
            // getDati, which does not use it.
            if (!int.TryParse((from x in ctx.tabImpostazioni where x.descrizione.ToLower() == "OpzCreazAutOrd_IdListino".ToLower() select x.Valore).FirstOrDefault(), out IdListino)) return;

            foreach(var Riga in getDati(ctx, IdListino))
            {
                if(string.IsNullOrEmpty(Riga.Barcode))
                {
                    // Article and variant ids are read with .Value, so they must be set on
                    // barcode-less rows. Only rows with both Attivo flags false are candidates, so
                    // a row already discounted here is not matched again.
                    var query = from x in ctx.tabPrezziRiordino where
                                      x.idArticolo == Riga.idArticolo.Value && x.idVariante1 == Riga.idVariante1.Value && x.idVariante2 == Riga.idVariante2.Value && x.idVariante3 == Riga.idVariante3.Value && x.AttivoTaglioPrezzo == false && x.AttivoSconto == false
                                      select x;

                    if (query.Any())
                    {
                        var tr = query.FirstOrDefault();
                        var newTr=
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
                            Barcode = tr.Barcode
                        };
                        // All matches are marked deleted; the first one has already been copied
                        // into newTr.
                        foreach(var item in query)
                        {
                            ctx.Entry(item).State = EntityState.Deleted;
                        }
                        // Example: a first match with PrezzoVendita 10 and Sconto1 5 and a promo
                        // scontoPercentuale of 15 give a row priced 10 with Sconto1 15, the other
                        // discounts at 0, AttivoSconto true and an empty barcode.
                        newTr.Barcode = "";
                        newTr.Sconto1 = (decimal)Riga.scontoPercentuale;
                        newTr.Sconto2 = 0;
                        newTr.Sconto3 = 0;
                        newTr.Sconto4 = 0;
                        newTr.AttivoSconto = true;
                        ctx.Entry(newTr).State = EntityState.Added;

                    }
                }
                else
                {
                    // Rows with a barcode match on the barcode and the two Attivo flags only.
                    var query = from x in ctx.tabPrezziRiordino where
                                x.Barcode == Riga.Barcode && x.AttivoTaglioPrezzo == false && x.AttivoSconto==false
                                select x;
                    var tr = query.FirstOrDefault();
                    if(tr!=null)
                    {
                        // No copy is built here. Every match, the first included, is marked
                        // deleted; then the first match gets the promo discount and is set to
                        // Added, keeping its own barcode and other fields.
                        foreach(var item in query)
                        {
                            ctx.Entry(item).State = EntityState.Deleted;
                        }
                        tr.Sconto1 = (decimal)Riga.scontoPercentuale;
                        tr.Sconto2 = 0;
                        tr.Sconto3 = 0;
                        tr.Sconto4 = 0;
                        tr.AttivoSconto = true;
                        ctx.Entry(tr).State = EntityState.Added;
                    }
                }
            }
            // Writes all deletes and additions staged in the loop in one save.
            ctx.SaveChanges();
        }

    }
}
