/*
 * Reads and writes receipt detail rows in tabDettaglio through a VelroVelModelContext opened on
 * GlobalSettings.ConnStringPuntoCassa. GetDettagliPromozionabiliByIdTestata loads the rows of one
 * header that can still receive a promotion into DTOStrutturaAcquisizioneBarcode objects.
 * SetDettaglio copies such an object back onto a row, inserting the row when it is missing.
 * SetDettagliPromo walks a list of promoted objects grouped by idRiferimento and hands each one to
 * SetDettaglio. SetDettaglio either works on a context passed by the caller, leaving saving to the
 * caller, or opens, saves and disposes its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service.Documento
{
    public class DettaglioScontrino : BaseDALService
    {
        public DettaglioScontrino(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        /// <summary>
        /// A row qualifies when its IdTestata matches, its price was not manually changed (null or
        /// false), it has no active promo (null or &lt;= 0) and IdCausale is exactly 1.
        /// </summary>
        public IQueryable<DTOStrutturaAcquisizioneBarcode> GetDettagliPromozionabiliByIdTestata(Int32 idTestata)
        {
            using (VelroVelModelContext Pos = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa))
            {                
                // ToList runs the query before the using block disposes the context, so the
                // returned IQueryable works over an in-memory list. A null IdListino becomes -1
                // and a null DataScadenza becomes DateTime.MinValue.
                return Pos.tabDettaglio.Where(x => x.IdTestata == idTestata && ((!x.priceManuallyChanged.HasValue) || (!x.priceManuallyChanged.Value))
                                                                           && ((!x.idPromoAttivata.HasValue) || (x.idPromoAttivata <= 0))
                                                                           && x.IdCausale.HasValue && x.IdCausale.Value == 1).Select(x => new DTOStrutturaAcquisizioneBarcode
                                                                          {
                                                                              Prezzo = x.Prezzo.Value, Quantita = x.Quantita.Value, idReparto = x.IdReparto.Value, Barcode = x.BarCode,
                                                                              Sconto1 = x.Sconto1.Value, Sconto2 = x.Sconto2.Value, Sconto3 = x.Sconto3.Value, Sconto4 = x.Sconto4.Value,
                                                                              idListino = x.IdListino ?? -1, AliquotaIva = x.Aiva.Value, CodiceIva = x.CodiceIva,
                                                                              Descrizione = x.Descrizione, Imponibile = x.Imponibile.Value, ArticoloDaStampare = !(x.ScontriniNonStampare.HasValue && x.ScontriniNonStampare.Value),
                                                                              DatiPromo = new DTOOffertaPromozioneDettaglio
                                                                              {
                                                                                  DataScadenza = x.DataScadenza.HasValue ? x.DataScadenza.Value : DateTime.MinValue, BarcodePerAnalisiPromo = x.BarcodePerAnalisiPromo, barcode = x.BarCode
                                                                              }, idTestata = x.IdTestata.Value, idDettaglio = x.idDettaglio
                                                                          }).ToList().AsQueryable();
            }
        }

        /// <summary>
        /// The row is looked up by both IdTestata and idDettaglio. When no row matches, a new one
        /// gets its id from GetNewId.
        /// </summary>
        public void SetDettaglio(DTOStrutturaAcquisizioneBarcode det, Boolean saveChanges, VelroVelModelContext Pos = null)
        {
            // Whether Pos was supplied decides who saves and disposes the context (see the block
            // at the end).
            var isParamPos = null != Pos;

            if (!isParamPos)
            {
                Pos     = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa);
            }

            var newDettaglio = Pos.tabDettaglio.FirstOrDefault(x => x.IdTestata == det.idTestata && x.idDettaglio == det.idDettaglio);

            if (null == newDettaglio) {

                newDettaglio               = new tabDettaglio() { IdTestata            = det.idTestata, idDettaglio = Pos.GetNewId("dbo", "tabDettaglio", "idDettaglio") };
                Pos.tabDettaglio.Add(newDettaglio);

            }else {

                // Only for an existing row, the current discounts and price are kept in the
                // PromoEx columns before they are overwritten below.
                newDettaglio.PromoExSconto1          = newDettaglio.Sconto1;
                newDettaglio.PromoExSconto2          = newDettaglio.Sconto2;
                newDettaglio.PromoExSconto3          = newDettaglio.Sconto3;
                newDettaglio.PromoExSconto4          = newDettaglio.Sconto4;
                newDettaglio.PromoExPrezzo           = newDettaglio.Prezzo;
            }
            

            newDettaglio.BarcodePerAnalisiPromo      = det.DatiPromo.BarcodePerAnalisiPromo;
            // idPromo and idTipoPromo are written only when positive, so a value of 0 leaves the
            // stored promo fields unchanged.
            if (det.DatiPromo.idPromo > 0)
            {
                newDettaglio.idPromoAttivata         = det.DatiPromo.idPromo;
            }
            if (det.DatiPromo.idTipoPromo > 0)
            {
                newDettaglio.idTipoPromoAttivata     = det.DatiPromo.idTipoPromo;
            }
            newDettaglio.Prezzo                      = det.Prezzo;
            newDettaglio.Sconto1                     = det.Sconto1;
            newDettaglio.Sconto2                     = det.Sconto2;
            newDettaglio.Sconto3                     = det.Sconto3;
            newDettaglio.Sconto4                     = det.Sconto4;
            newDettaglio.BarCode                     = det.Barcode;
            newDettaglio.Aiva                        = det.AliquotaIva;
            newDettaglio.CodiceArticolo              = det.CodiceArticolo;
            newDettaglio.CodiceIva                   = det.CodiceIva;            
            // The date is written only when it lies less than 50*365 = 18250 days before now, or
            // in the future, since negative differences also pass. DateTime.MinValue, which the
            // read method produces for a null date, is thousands of years back, so the column
            // keeps its value.
            if ((DateTime.Now - det.DatiPromo.DataScadenza).TotalDays < (50 * 365))
            {
                newDettaglio.DataScadenza            = det.DatiPromo.DataScadenza;
            }
            // Forcing IdCausale to 1 keeps the row matching the filter in
            // GetDettagliPromozionabiliByIdTestata.
            newDettaglio.IdCausale                   = 1;
            newDettaglio.Imponibile                  = det.Imponibile;
            newDettaglio.IdListino                   = det.idListino;
            newDettaglio.IdReparto                   = det.idReparto;
            newDettaglio.Descrizione                 = det.Descrizione;
            newDettaglio.ScontriniNonStampare        = !det.ArticoloDaStampare;

            // A context opened here is saved and disposed here. A context passed in is left for
            // its owner to save.
            if(!isParamPos)
            {
                Pos.SaveChanges();
                Pos.Dispose();
            }
        }

        public void SetDettagliPromo(Int32 idTestata, List<DTOStrutturaAcquisizioneBarcode> dettagli)
        {
            using (VelroVelModelContext Pos = GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa))
            {
                // Each pass removes every DTO sharing the first item's idRiferimento, so the loop
                // ends when the list is empty.
                while (dettagli.Any())
                {
                    var dettaglio = dettagli.FirstOrDefault();
                    Int32 oldIdDettaglio = dettaglio.idRiferimento;
                    var dettagliUguali = dettagli.Where(x => x.idRiferimento == oldIdDettaglio).ToList();
                    if (dettagliUguali.Count <= 0) return;

                    var dettaglioBase    = Pos.tabDettaglio.FirstOrDefault(x => x.idDettaglio == oldIdDettaglio);
                    // When no row has the referenced id, the method returns before SaveChanges,
                    // leaving the remaining items unprocessed and earlier changes on Pos unsaved.
                    if (dettaglioBase == null) return;

                    // Example: three DTOs with idRiferimento 7 give two cloning passes, then one
                    // update. Each clone reassigns the loaded entity's idDettaglio to a fresh id,
                    // re-adds it and gives that id to the DTO.
                    while (dettagliUguali.Count > 1)
                    {
                        GlobalSettings.Log.Error("Clonazione riga" + dettaglioBase.idDettaglio);
                        var idNewDettaglio = Pos.GetNewId("dbo", "tabDettaglio", "idDettaglio");
                        dettaglioBase.idDettaglio = idNewDettaglio;
                        Pos.tabDettaglio.Add(dettaglioBase);
                        dettagliUguali[0].idDettaglio = idNewDettaglio;
                        // Without a context argument, SetDettaglio opens, saves and disposes a
                        // context of its own for this call.
                        SetDettaglio(dettagliUguali[0], false);
                        dettagli.Remove(dettagliUguali[0]);
                        dettagliUguali.RemoveAt(0);
                    }

                    GlobalSettings.Log.Error("Aggiornamento riga" + dettagliUguali[0].idDettaglio);
                    // The last DTO of the group goes through the shared Pos, so its save waits for
                    // SaveChanges below.
                    SetDettaglio(dettagliUguali[0], false, Pos);
                    dettagli.Remove(dettagliUguali[0]);
                }
                Pos.SaveChanges();
            }
        }
    }

}
