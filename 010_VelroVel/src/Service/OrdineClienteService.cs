/*
 * Matches scanned barcodes against open lines of the selected customer orders and records picking
 * quantities for them. An OR filter over the selected order ids is passed to GestisciRigheDaApp
 * and to the per-barcode line query, and barcodes are first preprocessed into acquirable entries
 * with quantities. For each entry a fresh context resolves the scanned product and loads the
 * still-open lines. The scanned quantity is then spread over lines whose own barcode resolves to
 * the same product, with one picking record inserted per line through the picking service. With
 * the right permission any leftover goes entirely to the first matching line, and the reloaded
 * order lines are returned with the preprocess result.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using CsvHelper;
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.LogNet;
using VelroVel.ORM;
using VelroVel.Service.OrdineCliente;
using LinqKit;

namespace VelroVel.Service
{
    public partial class OrdineClienteService : BaseService<DTOOrdineCliente, tabTestateOrdiniCliente, OrdineCliente.OrdineClienteContext>, IOrdineClienteService, IDocument
    {
        public DTOValidaBarcodePickingResponse ValidaBarcodePicking(DTOValidaBarcodePicking dtoValidaBarcodePicking)
        {
            // The filter is built with LinqKit so it can be passed into the line query as an
            // expression.
            var expr = PredicateBuilder.New<tabDettaglioOrdiniCliente>();

            // Each selected order key is OR-ed in, so the filter keeps detail rows of any selected
            // order.
            expr = dtoValidaBarcodePicking.ChiaviOrdiniClientiSelezionati.Aggregate(expr, (current, key) => current.Or(x => x.idOrdine == key));

            // Runs with the request and the order filter before any barcode is preprocessed.
            GestisciRigheDaApp(dtoValidaBarcodePicking, expr);

            var resp = new DTOValidaBarcodePickingResponse();
            var sottoStrutturaBarcodeGestione = new Documento.BarcodeProcessor.StruttureAcquisizioneBarcodeService(OptionManagerIdentifier);
            var listaAcquisibili = sottoStrutturaBarcodeGestione.Preprocess(dtoValidaBarcodePicking?.DTOValidaBarcode?.ListaBarcodeDaValidare.ToList(), TipoRigaDocumento.MovimentoMagazzinoScarico, -1, dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente); //non importa il documento visto che non stiamo creando righe documento

            resp.DtoListaAcquisibili = listaAcquisibili;

            // With nothing acquirable the response carries only the preprocess result and no
            // picking is written.
            if (!resp.DtoListaAcquisibili.Acquisibili.Any())
            {
                return resp;
            }

            if (dtoValidaBarcodePicking?.ChiaviOrdiniClientiSelezionati == null)
            {
                return resp;
            }

            // A new context per acquirable barcode means the open lines and their picking sums are
            // queried again for each barcode rather than reused.
            foreach (var dtoBarcodeQta in listaAcquisibili.Acquisibili)
            {
                using (var context = GetVelroVelModelContext())
                {
                    // AsEnumerable moves the projection into memory, because ValorizzaDTOProdotto
                    // is a service call that cannot run in the database; only the first barcode
                    // row found is used.
                    var prodotto = context.tabBarcode.Where(x => x.BarCode == dtoBarcodeQta.Barcode).AsEnumerable()
                                                                .Select(x => new DTOProdottoEvasione { DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto) }).FirstOrDefault();

                    var ordineClienteDettagliDaEvadere = GetRigheOrdine(expr, context);

                    // Called with the scanned product and the candidate rows before they are
                    // filtered for open quantity.
                    _ordineClienteDettaglioPickingService.RemoveNotEvaseByDtoProdotto(prodotto.DtoProdotto, ordineClienteDettagliDaEvadere.Select(x => x.TabDettaglioOrdiniCliente).ToList());

                    // Keeps lines whose picking total, ignoring records in Stato 2, is below the
                    // ordered Quantita; DefaultIfEmpty with the nullable cast makes a line with no
                    // picking sum to 0. Example: Quantita 10 with pickings of 4 and 6 is dropped,
                    // but if the 6 is in Stato 2 the sum is 4 and the line stays. Lines are then
                    // served by earliest delivery date, then earliest order date, then highest
                    // price.
                    var righeDaEvadereCollegateAlBarcode = ordineClienteDettagliDaEvadere
                                                            .Where(x => context.tabDettaglioOrdiniClientePicking.Where(y => y.IdOrdine == x.TabDettaglioOrdiniCliente.idOrdine && y.IdRigaOrdine == x.TabDettaglioOrdiniCliente.idRiga && y.Stato != 2).DefaultIfEmpty().Sum(y => (decimal?)y.QtaPicking ?? 0) < x.TabDettaglioOrdiniCliente.Quantita)
                                                            .OrderBy(x => x.TabTestateOrdiniCliente.DataConsegna)
                                                            .ThenBy(x => x.TabTestateOrdiniCliente.Data)
                                                            .ThenByDescending(x => x.TabDettaglioOrdiniCliente.Prezzo).ToList();

                    if (righeDaEvadereCollegateAlBarcode != null)
                    {
                        // Quantity of this scan still to be placed; each matching line lowers it.
                        decimal totaleRestanteBarcode = Convert.ToDecimal(dtoBarcodeQta.Quantita);
                        foreach (TestataDettaglioOrdine riga in righeDaEvadereCollegateAlBarcode)
                        {
                            if (riga?.TabDettaglioOrdiniCliente != null)
                            {
                                if (totaleRestanteBarcode <= 0)
                                {
                                    break;
                                }

                                // The line's own barcode is resolved to a product, so lines
                                // ordered under another barcode of the same product also match the
                                // scan.
                                var prodottoRiga = context.tabBarcode.Where(x => x.BarCode == riga.TabDettaglioOrdiniCliente.Barcode).AsEnumerable()
                                                                    .Select(x => new DTOProdottoEvasione { DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto) }).FirstOrDefault();

                                // Only lines whose product equals the scanned one by
                                // DtoProdottoComparer take quantity; lines of other products are
                                // skipped.
                                if (prodottoRiga != null && DTOProdotto.DtoProdottoComparer != null && DTOProdotto.DtoProdottoComparer.Equals(prodottoRiga.DtoProdotto, prodotto.DtoProdotto))
                                {
                                    // Open quantity is ordered minus delivered, and the line's
                                    // existing picking is then subtracted. Example: Quantita 10,
                                    // Consegnato 3 and picking 2 give 5; a scan of 8 picks 5 here
                                    // and leaves 3 for the next line, while a scan of 4 picks all
                                    // 4 and the loop stops at the next line.
                                    decimal quantitaDaEvadereDiRiga = (riga.TabDettaglioOrdiniCliente.Quantita ?? 0) - Convert.ToDecimal(riga.TabDettaglioOrdiniCliente.Consegnato ?? 0);
                                    var totaleRestanteCollegatoARiga = _ordineClienteDettaglioPickingService.GetTotalePickingByDettagloOrdine(riga.TabDettaglioOrdiniCliente.idOrdine, riga.TabDettaglioOrdiniCliente.idRiga);
                                    var quantitaDaEvadereDiRigaDecurtataCollegata = quantitaDaEvadereDiRiga - totaleRestanteCollegatoARiga;
                                    var quantitaPickingDiRiga = quantitaDaEvadereDiRigaDecurtataCollegata;
                                    if (totaleRestanteBarcode < quantitaDaEvadereDiRigaDecurtataCollegata)
                                    {
                                        quantitaPickingDiRiga = totaleRestanteBarcode;
                                    }

                                    totaleRestanteBarcode -= quantitaPickingDiRiga;

                                    // Barcode is the scanned code and BarcodeDiPartenza the line's
                                    // own, so a record shows when another barcode filled the line;
                                    // QtaDaEvadereDiPartenza keeps the open quantity before
                                    // picking was subtracted.
                                    var dtoOrdineClienteDettaglioPicking = new DTOOrdineClienteDettaglioPicking()
                                    {
                                        IdOrdine = riga.TabDettaglioOrdiniCliente.idOrdine,
                                        IdRigaOrdine = riga.TabDettaglioOrdiniCliente.idRiga,
                                        Barcode = dtoBarcodeQta.Barcode,
                                        BarcodeDiPartenza = riga.TabDettaglioOrdiniCliente.Barcode,
                                        QtaDaEvadereDiPartenza = quantitaDaEvadereDiRiga,
                                        QtaPicking = quantitaPickingDiRiga,
                                        DataCreaz = DateTime.Now
                                    };

                                    _ordineClienteDettaglioPickingService.Insert(dtoOrdineClienteDettaglioPicking);

                                    var ordClientiDettService = new OrdineClienteDettaglioService(OptionManagerIdentifier, new OrdineCliente.OrdineClienteDettaglioContext() { IsSommaPicking = true, IsLoadUbicazioni = true }); // per sommare la quantità di evasione per la fattura accompagnatoria;
                                    // The line is reloaded after the insert and the new record is
                                    // appended to its picking list; a line served by several scans
                                    // is added to the response once per scan.
                                    var ordineClienteDettaglio =
                                        ordClientiDettService.GetByCondition(x => x.idOrdine == riga.TabDettaglioOrdiniCliente.idOrdine && x.idRiga == riga.TabDettaglioOrdiniCliente.idRiga).FirstOrDefault();
                                    ordineClienteDettaglio.DTOOrdineClienteDettagliPicking.Add(dtoOrdineClienteDettaglioPicking);
                                    resp.DTOOrdineClienteDettagli.Add(ordineClienteDettaglio);
                                }
                            }
                        }

                        // Runs only after all matching lines had their share and some scanned
                        // quantity is still left, and only for users with
                        // ConsentiPickingArticoloErrato.
                        if (_permessoService.PossiedePermesso(dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente, PermessiUtente.kOverloadPickingOrdineCliente) && totaleRestanteBarcode > 0)
                        {
                            // This is the same line list, filtered before this scan's records were
                            // inserted, so the first matching line can be one the first pass has
                            // just filled, which is then picked beyond its quantity.
                            foreach (TestataDettaglioOrdine riga in righeDaEvadereCollegateAlBarcode)
                            {
                                if (riga?.TabDettaglioOrdiniCliente != null)
                                {
                                    IEnumerable<tabBarcode> prodottoRigaQuery = context.tabBarcode.Where(x => x.BarCode == riga.TabDettaglioOrdiniCliente.Barcode).AsEnumerable();
                                    // Checks that the line's barcode exists before projecting it,
                                    // so prodottoRiga is not null below.
                                    if (prodottoRigaQuery.FirstOrDefault() != null)
                                    {
                                        DTOProdottoEvasione prodottoRiga = prodottoRigaQuery.Select(x => new DTOProdottoEvasione
                                        {
                                            DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto)
                                        }).FirstOrDefault();

                                        if (DTOProdotto.DtoProdottoComparer != null && DTOProdotto.DtoProdottoComparer.Equals(prodottoRiga.DtoProdotto, prodotto.DtoProdotto))
                                        {
                                            // The whole leftover goes to this single line, with
                                            // the full ordered Quantita as the starting quantity.
                                            // Example: a scan of 8 against one matching line open
                                            // for 5 leaves 3, and a second record of 3 is written
                                            // on that same line.
                                            DTOOrdineClienteDettaglioPicking dtoOrdineClienteDettaglioPicking = new DTOOrdineClienteDettaglioPicking()
                                            {
                                                IdOrdine = riga.TabDettaglioOrdiniCliente.idOrdine,
                                                IdRigaOrdine = riga.TabDettaglioOrdiniCliente.idRiga,
                                                Barcode = dtoBarcodeQta.Barcode,
                                                BarcodeDiPartenza = riga.TabDettaglioOrdiniCliente.Barcode,
                                                QtaDaEvadereDiPartenza = riga.TabDettaglioOrdiniCliente.Quantita ?? 0M,
                                                QtaPicking = totaleRestanteBarcode,
                                                DataCreaz = DateTime.Now
                                            };

                                            _ordineClienteDettaglioPickingService.Insert(dtoOrdineClienteDettaglioPicking);

                                            // Reloaded without IsSommaPicking, and the new record
                                            // is not appended here; the response entry is whatever
                                            // the reload returns.
                                            var ordClientiDettService = new OrdineClienteDettaglioService(OptionManagerIdentifier, new OrdineCliente.OrdineClienteDettaglioContext() { IsLoadUbicazioni = true });
                                            var ordineClienteDettaglio = ordClientiDettService.GetByCondition(x => x.idOrdine == riga.TabDettaglioOrdiniCliente.idOrdine && x.idRiga == riga.TabDettaglioOrdiniCliente.idRiga).FirstOrDefault();
                                            // Replaces the response entry for the same order and
                                            // line from the first pass with the fresh load.
                                            var vecchioDettaglioOrdine = resp.DTOOrdineClienteDettagli.FirstOrDefault(x => x.IdDTOOrdineCliente == riga.TabDettaglioOrdiniCliente.idOrdine && x.IdRiga == riga.TabDettaglioOrdiniCliente.idRiga);
                                            resp.DTOOrdineClienteDettagli.Remove(vecchioDettaglioOrdine);
                                            resp.DTOOrdineClienteDettagli.Add(ordineClienteDettaglio);
                                            // Only one line takes the leftover.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Holds the preprocess result and the order lines touched by every scan.
            return resp;
        }
    }
}
