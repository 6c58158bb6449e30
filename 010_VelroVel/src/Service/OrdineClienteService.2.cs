/*
 * Matches scanned barcodes against the open lines of the selected customer orders and records a
 * picking entry for each quantity it can assign. Each acquirable barcode is resolved to a product
 * and then spread across that product's order lines, earliest delivery first, up to what each line
 * still has to ship. A user with the variable-barcode permission can put any quantity left over
 * onto the first matching line, even past its residual. The picking records are written through
 * the picking service, and the response gets reloaded copies of the lines that were touched.
 */
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using VelroVel.DTO.EnumeratoriDTO;
using VelroVel.Service.Documento;
using VelroVel.Service.Documento.BarcodeProcessor;
using VelroVel.Service.Documento.Common;
using VelroVel.Service.Documento.Output.CRViewer;
using VelroVel.Service.Documento.Pagamento;
using VelroVel.Service.Documento.Tessere;
using VelroVel.Service.FilterClasses;
using VelroVel.Service.OrdineCliente.GestioneSpedizione;
using VelroVel.Service.OrdineCliente.Pagamento;
using VelroVel.Service.Stampa.Output;
using VelroVel.Service.Stampa.Output.Filtri;
using VelroVel.Service.Stampa.Output.Filtri.Criteri;
using VelroVel.Service.Systems;
using VelroVel.Service.Utility;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using log4net;
using LinqKit;
using VelroVel.DTO.Prodotto;
using System.Linq.Expressions;
using System.Security.Cryptography;
using Microsoft.VisualBasic.FileIO;
using VelroVel.Service.Riepiloghi;
using VelroVel.ORM;
using VelroVel.Service.PrezzoAvanzato;
using VelroVel.Service.Rappresentate;
using VelroVel.Service.Commercialista;
using VelroVel.DTO.Cliente;
using System.Security.Policy;
using System.Net.Security;
using VelroVel.Service.Documento.Origine;
using VelroVel.Service.Interfacce;
using VelroVel.LogNet;
using System.Xml.Serialization;
using VelroVel.Service.Ddt;
using RestSharp;
using Newtonsoft.Json;
using VelroVel.Service.Associazioni;
using System.Data.Entity;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using VelroVel.Service.Cliente;
using EntityState = VelroVel.DTO.EnumeratoriDTO.EntityState;
using VelroVel.Service.Prodotto;
using VelroVel.Service.LAC.Partner;
using static VelroVel.Service.BaseService;
using VelroVel.Service.User;
using VelroVel.Service.OrdineCliente.OrdineClienteDettaglio.GestioneRigaOrdine;
using VelroVel.Service.OrdineCliente.Pickinglist;
using static VelroVel.Service.OrdineCliente.OrdineCliente.OrdineClienteContext;

namespace VelroVel.Service
{
    public partial class OrdineClienteService : BaseService<DTOOrdineCliente, tabTestateOrdiniCliente, OrdineCliente.OrdineClienteContext>, IOrdineClienteService
    {
        #region Metodi di interfaccia
        /// <summary>
        /// The response always carries the preprocessed barcode list, and it carries order lines
        /// only for barcodes that could be assigned.
        /// </summary>
        public DTOValidaBarcodePickingResponse ValidaBarcodePicking(DTOValidaBarcodePicking dtoValidaBarcodePicking)
        {
            ExpressionStarter<tabDettaglioOrdiniCliente> condizione = PredicateBuilder.New<tabDettaglioOrdiniCliente>();
            // Each selected order key adds an OR term on idOrdine, so the predicate selects detail
            // lines belonging to any of the chosen orders.
            condizione = dtoValidaBarcodePicking.ChiaviOrdiniClientiSelezionati.Aggregate(condizione, (current, key) => current.Or(x => x.idOrdine == key));
            GestisciRigheDaApp(dtoValidaBarcodePicking, condizione);

            DTOValidaBarcodePickingResponse ret = new DTOValidaBarcodePickingResponse();

            StruttureAcquisizioneBarcodeService strutturaAcquisizioneBarcodeService = new StruttureAcquisizioneBarcodeService(OptionManagerIdentifier);
            // The barcodes are preprocessed as order-header rows, with -1 passed for the numeric
            // identifiers other than the user.
            DTOListaAcquisibili listaAcquisibili = strutturaAcquisizioneBarcodeService.Preprocess(dtoValidaBarcodePicking?.DTOValidaBarcode?.ListaBarcodeDaValidare?.ToList(), TipoRigaDocumento.OrdineClienteTestata, -1, dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente, -1, -1);

            ret.DtoListaAcquisibili = listaAcquisibili;
            
            // With nothing acquirable there is nothing to pick, so only the preprocessing result
            // is returned.
            if(!ret.DtoListaAcquisibili.Acquisibili.Any())
                return ret;

            if (dtoValidaBarcodePicking?.ChiaviOrdiniClientiSelezionati == null)
                return ret;

            foreach (DTOBarcodeAcquisibile dtoBarcodeQta in listaAcquisibili.Acquisibili)
            {
                // Each barcode opens its own model context, which the row lookups and the
                // picking-sum subquery below share.
                using (var context = GetVelroVelModelContext())
                {
                    // Resolves the scanned barcode to a product, with variants, expiry and lot.
                    // This product is compared against every order line's product further down.
                    DTOProdottoEvasione dtoProdottoEvasione = context.tabBarcode.Where(x => x.BarCode == dtoBarcodeQta.Barcode).AsEnumerable().Select(x => new DTOProdottoEvasione()
                    {
                        DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto)
                    }).FirstOrDefault();

                    IQueryable<TestataDettaglioOrdine> righeOrdine = GetRigheOrdine(condizione, context);

                    // Receives the scanned product together with the detail lines that the order
                    // predicate selects.
                    _ordineClienteDettaglioPickingService.RemoveNotEvaseByDtoProdotto(dtoProdottoEvasione.DtoProdotto, righeOrdine.Select(x => x.TabDettaglioOrdiniCliente).ToList());

                    IQueryable<TestataDettaglioOrdine> righeOrdinePerQtaDisponibili = righeOrdine;
                    // Keeps a line only while its picking quantity, summed over records whose
                    // Stato is not 2, is below the ordered quantity. The ordering decides who is
                    // served first: earliest delivery date, then earliest order date, then highest
                    // price.
                    List<TestataDettaglioOrdine> righeOrdineFiltrate = righeOrdinePerQtaDisponibili.Where(x => context.tabDettaglioOrdiniClientePicking.Where(y => y.IdOrdine == x.TabDettaglioOrdiniCliente.idOrdine
                                                                                                                                                             && y.IdRigaOrdine == x.TabDettaglioOrdiniCliente.idRiga
                                                                                                                                                             && y.Stato != 2).DefaultIfEmpty().Sum(y => (decimal?)y.QtaPicking ?? 0) < x.TabDettaglioOrdiniCliente.Quantita).OrderBy("TabTestateOrdiniCliente.DataConsegna ASC, TabTestateOrdiniCliente.Data ASC, TabDettaglioOrdiniCliente.Prezzo DESC")
                                                                                                                                                             .ToList();
                    if (righeOrdineFiltrate is null)
                        continue;

                    // This running balance is what remains of the scanned quantity to hand out to
                    // the lines.
                    decimal qtaBarcode = Convert.ToDecimal(dtoBarcodeQta.Quantita);
                    foreach (TestataDettaglioOrdine riga in righeOrdineFiltrate)
                    {
                        if (riga?.TabDettaglioOrdiniCliente == null)
                            continue;

                        // Once the scanned quantity is fully assigned, the remaining lines are
                        // left alone.
                        if (qtaBarcode <= 0)
                            break;

                        // Resolves the product behind the line's own barcode. A line whose barcode
                        // is not in tabBarcode yields null and is skipped by the check below.
                        DTOProdottoEvasione dtoProdottoEvasioneDaRiga = context.tabBarcode.Where(x => x.BarCode == riga.TabDettaglioOrdiniCliente.Barcode).AsEnumerable().Select(x => new DTOProdottoEvasione()
                        {
                            DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto)
                        }).FirstOrDefault();

                        if (dtoProdottoEvasioneDaRiga != null
                            && DTOProdotto.DtoProdottoComparer != null
                            && DTOProdotto.DtoProdottoComparer.Equals(dtoProdottoEvasioneDaRiga.DtoProdotto, dtoProdottoEvasione.DtoProdotto))
                        {
                            // Starts from what the line still has to ship: ordered minus
                            // delivered, each treated as 0 when null.
                            decimal qtaOrdineDaEvadere = (riga.TabDettaglioOrdiniCliente.Quantita ?? 0) - Convert.ToDecimal(riga.TabDettaglioOrdiniCliente.Consegnato ?? 0);
                            decimal pickingPresenti = _ordineClienteDettaglioPickingService.GetTotalePickingByDettagloOrdine(riga.TabDettaglioOrdiniCliente.idOrdine, riga.TabDettaglioOrdiniCliente.idRiga);
                            // Subtracts the picking already recorded for the line. For example,
                            // ordered 10, delivered 3 and picked 2 leaves a residual of 5.
                            decimal qtaResiduaRiga = qtaOrdineDaEvadere - pickingPresenti;
                            // The line takes the smaller of its residual and the scanned balance.
                            // With a residual of 5 and 8 scanned, it picks 5 and 3 carry over to
                            // the next line.
                            decimal qtaPicking = qtaResiduaRiga;
                            if (qtaBarcode < qtaResiduaRiga)
                                qtaPicking = qtaBarcode;

                            qtaBarcode = qtaBarcode - qtaPicking;
                            DTOOrdineClienteDettaglioPicking dtoOrdineClienteDettaglioPicking = new DTOOrdineClienteDettaglioPicking
                            {
                                IdOrdine = riga.TabDettaglioOrdiniCliente.idOrdine,
                                IdRigaOrdine = riga.TabDettaglioOrdiniCliente.idRiga,

                                Barcode = dtoBarcodeQta.Barcode,
                                BarcodeDiPartenza = riga.TabDettaglioOrdiniCliente.Barcode,

                                QtaDaEvadereDiPartenza = qtaOrdineDaEvadere,
                                QtaPicking = qtaPicking,

                                DataCreaz = DateTime.Now
                            };
                            // QtaDaEvadereDiPartenza stores what the line still had to ship before
                            // any picking, not the residual after earlier pickings.
                            _ordineClienteDettaglioPickingService.Insert(dtoOrdineClienteDettaglioPicking);

                            // The line is reloaded with picking totals and locations so that the
                            // caller receives up-to-date figures.
                            OrdineClienteDettaglioService ordineClienteDettaglioService = new OrdineClienteDettaglioService(this.OptionManagerIdentifier, new OrdineCliente.OrdineClienteDettaglioContext() { IsSommaPicking = true, IsLoadUbicazioni = true });
                            var riga1 = ordineClienteDettaglioService.GetByCondition(x => x.idOrdine == riga.TabDettaglioOrdiniCliente.idOrdine
                                                                                && x.idRiga == riga.TabDettaglioOrdiniCliente.idRiga).FirstOrDefault();

                            // The new record is appended to the reloaded line's picking list
                            // before the line is added to the response.
                            riga1.DTOOrdineClienteDettagliPicking.Add(dtoOrdineClienteDettaglioPicking);
                            ret.DTOOrdineClienteDettagli.Add(riga1);
                        }
                    }

                    //Se non ho completato la qta, assegno il residuo alla prima riga corrispondente
                    if (!_permessoService.PossiedePermesso(dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente, PermessiUtente.BarcodeVariabilePickingList))
                        continue;
                    // Overflow handling applies only when part of the scanned quantity could not
                    // be placed within the residuals.
                    if (qtaBarcode <= 0)
                        continue;
                    // Scans the same filtered list again and places the whole leftover on the
                    // first line whose product matches.
                    foreach (TestataDettaglioOrdine riga in righeOrdineFiltrate)
                    {
                        if (riga?.TabDettaglioOrdiniCliente == null)
                            continue;

                        // Lines whose barcode is unknown are skipped here before the product is
                        // built, so the comparison never sees a null product.
                        IEnumerable<tabBarcode> barcodeRiga = context.tabBarcode.Where(x => x.BarCode == riga.TabDettaglioOrdiniCliente.Barcode).AsEnumerable();
                        if (barcodeRiga.FirstOrDefault() == null)
                            continue;

                        DTOProdottoEvasione dtoProdottoEvasioneDaRiga = barcodeRiga.Select(x => new DTOProdottoEvasione()
                        {
                            DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto)
                        }).FirstOrDefault();

                        if (DTOProdotto.DtoProdottoComparer == null
                            || !DTOProdotto.DtoProdottoComparer.Equals(dtoProdottoEvasioneDaRiga.DtoProdotto, dtoProdottoEvasione.DtoProdotto))
                            continue;

                        // Unlike the first pass, this record books the full leftover and uses the
                        // line's whole ordered quantity as the starting figure.
                        DTOOrdineClienteDettaglioPicking dtoOrdineClienteDettaglioPicking = new DTOOrdineClienteDettaglioPicking
                        {
                            IdOrdine = riga.TabDettaglioOrdiniCliente.idOrdine,
                            IdRigaOrdine = riga.TabDettaglioOrdiniCliente.idRiga,
                            Barcode = dtoBarcodeQta.Barcode,
                            BarcodeDiPartenza = riga.TabDettaglioOrdiniCliente.Barcode,
                            QtaDaEvadereDiPartenza = riga.TabDettaglioOrdiniCliente.Quantita ?? 0,
                            QtaPicking = qtaBarcode,
                            DataCreaz = DateTime.Now
                        };
                        _ordineClienteDettaglioPickingService.Insert(dtoOrdineClienteDettaglioPicking);

                        // This reload asks only for locations, not for picking totals.
                        OrdineClienteDettaglioService ordineClienteDettaglioService = new OrdineClienteDettaglioService(this.OptionManagerIdentifier, new OrdineCliente.OrdineClienteDettaglioContext() { IsLoadUbicazioni = true });
                        var riga1 = ordineClienteDettaglioService.GetByCondition(x => x.idOrdine == riga.TabDettaglioOrdiniCliente.idOrdine
                                                                            && x.idRiga == riga.TabDettaglioOrdiniCliente.idRiga).FirstOrDefault();
                        // Any entry for this line that the first pass added is replaced by the
                        // fresh reload, so the line appears in the response only once with its
                        // latest state.
                        var riga2 = ret.DTOOrdineClienteDettagli.FirstOrDefault(x => x.IdDTOOrdineCliente == riga.TabDettaglioOrdiniCliente.idOrdine && x.IdRiga == riga.TabDettaglioOrdiniCliente.idRiga);
                        ret.DTOOrdineClienteDettagli.Remove(riga2);
                        ret.DTOOrdineClienteDettagli.Add(riga1);
                        // Only one line receives the leftover; processing then moves on to the
                        // next scanned barcode.
                        break;
                    }
                }
            }
            
            // The same order line can appear more than once in the response when several scanned
            // barcodes were assigned to it.
            return ret;
        }
        #endregion
    }
}
