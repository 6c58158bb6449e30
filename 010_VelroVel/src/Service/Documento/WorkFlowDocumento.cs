/*
 * Builds, once and on first use, a lookup table that gives, for each document row type and each
 * barcode type, the ordered list of IOperazioneTrasformazione steps to run on a scanned barcode.
 * SetWorkFlow walks every TipoRigaDocumento value, and getOperazioniTipoBarcode routes each one to
 * one of eight per-type builders. Each builder walks every EnumTipoBarcode value and fills a list
 * from its own shared common-steps list plus steps specific to that barcode type. Every builder
 * adds a key for every barcode value, so a lookup by any declared pair finds a list, though some
 * of those lists are empty. GetMatrix reads the finished table and renders a tab-separated grid
 * showing which step class each document type uses for each operation type.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.Service.Documento;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service.Documento
{
    public static class WorkFlowDocumento
    {
        /// <summary>
        /// Lazy defers SetWorkFlow until the first read of Value. The Lazy&lt;T&gt; constructor
        /// that takes only a factory uses the thread-safe ExecutionAndPublication mode, so the
        /// table is built once even if several threads read it at the same moment. The dictionaries
        /// and lists it returns are mutable and are handed to every caller. A list changed through
        /// one lookup is therefore seen by every later lookup of the same pair.
        /// </summary>
        public static Lazy<Dictionary<TipoRigaDocumento, Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>>> sWorkFlow = new Lazy<Dictionary<TipoRigaDocumento, Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>>>(() => { return SetWorkFlow(); });

        /// <summary>
        /// Returns a dictionary with one entry per TipoRigaDocumento value, added in the order
        /// Enum.GetValues yields them. Dictionary.Add throws ArgumentException if the same key
        /// comes twice, so the build fails rather than silently overwriting an entry.
        /// </summary>
        private static Dictionary<TipoRigaDocumento, Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>> SetWorkFlow()
        {
            Dictionary<TipoRigaDocumento, Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>> workNew = new Dictionary<TipoRigaDocumento, Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>>();
            foreach (TipoRigaDocumento item in Enum.GetValues(typeof(TipoRigaDocumento)).Cast<TipoRigaDocumento>())
            {
                // The builder is called once per document type. Types that share a builder, such
                // as ColloCarico and MovimentoMagazzinoCarico, still get separate dictionaries and step
                // instances.
                workNew.Add(item, getOperazioniTipoBarcode(item));
            }
            return workNew;
        }

        /// <summary>
        /// Picks the builder for one document type. Each call runs the builder afresh, so every
        /// document type gets new dictionaries, lists and step objects, even when it shares a
        /// builder with another type.
        /// </summary>
        private static Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> getOperazioniTipoBarcode(TipoRigaDocumento tipodoc)
        {
            switch (tipodoc)
            {
                case TipoRigaDocumento.ColloCarico:
                case TipoRigaDocumento.MovimentoMagazzinoCarico:
                    return getOperazioniTipoBarcodeColloCarico();
                case TipoRigaDocumento.ColloEtichetta:
                    return getOperazioniTipoBarcodeColloEtichetta();
                case TipoRigaDocumento.MovimentoMagazzinoNeutro:
                    return getOperazioniTipoBarcodeMovimentoNeutro();
                case TipoRigaDocumento.ColloScarico:
                case TipoRigaDocumento.MovimentoMagazzinoScarico:
                    return getOperazioniTipoBarcodeColloScarico();
                case TipoRigaDocumento.ResoPuntoCassa:
                    return getOperazioniTipoBarcodeResoPuntoCassa();
                case TipoRigaDocumento.VenditaPuntoCassa:
                    return getOperazioniTipoBarcodeVenditaPuntoCassa();
                case TipoRigaDocumento.ColloInventario:
                    return getOperazioniTipoBarcodeColloInventario();
                case TipoRigaDocumento.ColloGenerico:
                    return getOperazioniTipoBarcodeColloGenerico();
                // Document types not named above get the unload workflow. A new enum value
                // therefore behaves like ColloScarico until it is given a case.
                default:
                    return getOperazioniTipoBarcodeColloScarico();
            }
        }

        /// <summary>
        /// Inventory workflow. The common list holds a single CaricaDatiArticolo instance, and
        /// AddRange copies references, so every barcode type that falls to the default branch
        /// shares that one step object. Most explicit cases skip CaricaDatiArticolo and put only
        /// their own steps in the list.
        /// </summary>
        private static Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> getOperazioniTipoBarcodeColloInventario()
        {
            Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> newdict = new Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>();
            List<IOperazioneTrasformazione> commonOperazioni = new List<IOperazioneTrasformazione>()
            {
                new CaricaDatiArticolo()
            };

            foreach (EnumTipoBarcode tb in Enum.GetValues(typeof(EnumTipoBarcode)).Cast<EnumTipoBarcode>())
            {
                List<IOperazioneTrasformazione> work = new List<IOperazioneTrasformazione>();
                switch (tb)
                {
                    // Four cases here end with ForzaRicorsione: bcPesoBilancia, bcConfezione,
                    // bcDataScadenza and bcEAN128. In each of them it comes after the step that
                    // reads or transforms the barcode.
                    case EnumTipoBarcode.bcPesoBilancia:
                        work.Add(new CaricaPesoFromBarcodeBilancia()); work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.bcConfezione:
                        work.Add(new CaricaQuantita()); work.Add(new TrasformaBarcodeConfezione()); work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.bcSeriale:
                        work.Add(new SelezioneSerialeCarico());
                        break;
                    // These three barcode types get the same one-step shape. Each still gets its
                    // own new GestisciBarcodeInesistente instance rather than a shared one.
                    case EnumTipoBarcode.BarcodePalletJollyCarico:
                    case EnumTipoBarcode.BarcodeCliente:
                        work.Add(new GestisciBarcodeInesistente());
                        break;
                    case EnumTipoBarcode.bcBarcodeInesistente:
                        work.Add(new GestisciBarcodeInesistente());
                        break;
                    case EnumTipoBarcode.bcDataScadenza:
                        work.Add(new SelezioneScadenzeCarico()); work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.bcEAN128:
                        work.Add(new TrasformaEAN128()); work.Add(new ForzaRicorsione());

                        break;
                    // BarcodeBollaIn gets an empty list. Its key is still added below, so a lookup
                    // succeeds and returns zero steps.
                    case EnumTipoBarcode.BarcodeBollaIn:
                        break;
                    default:
                        work.AddRange(commonOperazioni);
                        break;
                }

                // Exactly one key is added per barcode value. Dictionary.Add would throw if the
                // enum produced a value twice.
                newdict.Add(tb, work);
            }
            return newdict;
        }

        /// <summary>
        /// Generic parcel workflow. It matches the inventory builder except for bcSeriale and
        /// bcDataScadenza, which run the shared CaricaDatiArticolo step before their selection
        /// step.
        /// </summary>
        private static Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> getOperazioniTipoBarcodeColloGenerico()
        {
            Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> newdict = new Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>();
            List<IOperazioneTrasformazione> commonOperazioni = new List<IOperazioneTrasformazione>()
            {
                new CaricaDatiArticolo()
            };

            foreach (EnumTipoBarcode tb in Enum.GetValues(typeof(EnumTipoBarcode)).Cast<EnumTipoBarcode>())
            {
                List<IOperazioneTrasformazione> work = new List<IOperazioneTrasformazione>();
                switch (tb)
                {
                    case EnumTipoBarcode.bcPesoBilancia:
                        work.Add(new CaricaPesoFromBarcodeBilancia()); work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.bcConfezione:
                        work.Add(new CaricaQuantita()); work.Add(new TrasformaBarcodeConfezione()); work.Add(new ForzaRicorsione());
                        break;
                    // For example, bcSeriale here becomes [CaricaDatiArticolo,
                    // SelezioneSerialeCarico], while inventory gets only [SelezioneSerialeCarico].
                    case EnumTipoBarcode.bcSeriale:
                        work.AddRange(commonOperazioni);
                        work.Add(new SelezioneSerialeCarico());
                        break;
                    case EnumTipoBarcode.BarcodePalletJollyCarico:
                    case EnumTipoBarcode.BarcodeCliente:
                        work.Add(new GestisciBarcodeInesistente());
                        break;
                    case EnumTipoBarcode.bcBarcodeInesistente:
                        work.Add(new GestisciBarcodeInesistente());
                        break;
                    // The result is [CaricaDatiArticolo, SelezioneScadenzeCarico,
                    // ForzaRicorsione], three steps against inventory's two.
                    case EnumTipoBarcode.bcDataScadenza:
                        work.AddRange(commonOperazioni);
                        work.Add(new SelezioneScadenzeCarico()); work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.bcEAN128:
                        work.Add(new TrasformaEAN128()); work.Add(new ForzaRicorsione());

                        break;
                    case EnumTipoBarcode.BarcodeBollaIn:
                        break;
                    default:
                        work.AddRange(commonOperazioni);
                        break;
                }

                newdict.Add(tb, work);
            }
            return newdict;
        }

        /// <summary>
        /// Point-of-sale workflow. There is no default branch, so any barcode type without a case
        /// gets only the trailing step added after the switch. The common steps run in this order:
        /// blocked-article check, ownership check, quantity, stock check, then point-of-sale
        /// article data.
        /// </summary>
        private static Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> getOperazioniTipoBarcodeVenditaPuntoCassa()
        {
            Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> newdict = new Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>();
            List<IOperazioneTrasformazione> commonOperazioni = new List<IOperazioneTrasformazione>()
            {
                new ControlloArticoloBloccato(),
                new ControlloOwnerShip(),
                new CaricaQuantita(),
                new ControlloGiacenza(),         
                new CaricaDatiArticoloPuntoCassa()
            };

            foreach (EnumTipoBarcode tb in Enum.GetValues(typeof(EnumTipoBarcode)).Cast<EnumTipoBarcode>())
            {
                List<IOperazioneTrasformazione> work = new List<IOperazioneTrasformazione>();
                switch (tb)
                {
                    case EnumTipoBarcode.bcArticoloAlternativo:
                        work.AddRange(commonOperazioni);
                        work.Add(new RicercaAlternativi());
                        break;
                    case EnumTipoBarcode.bcArticoloRAEE:
                        work.AddRange(commonOperazioni);
                        work.Add(new CaricaArticoloRAEE());
                        break;
                    case EnumTipoBarcode.BarcodeCliente:
                        // ForzaTipoDaFarGestireAlChiamante and ForzaTipoInterazioneUtente take
                        // their TipoOperazione from the object initializer. The same class
                        // therefore stands for different operations depending on the value set
                        // here, and GetMatrix tells them apart by that value.
                        work.Add(new ForzaTipoDaFarGestireAlChiamante() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.CaricaCodiceCliente });
                        work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.bcConfezione:
                        work.Add(new CaricaQuantita());
                        work.Add(new TrasformaBarcodeConfezione());
                        work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.bcDataScadenza:
                        work.AddRange(commonOperazioni);
                        work.Add(new SelezioneScadenzeVendita());
                        break;
                    // For a keyboard-entered barcode the interaction step comes before the common
                    // checks. In the return workflow it comes after them.
                    case EnumTipoBarcode.BarcodeTastiera:
                        work.Add(new ForzaTipoInterazioneUtente() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.CaricaBarcodeTastiera });
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.bcEAN128:
                        work.Add(new TrasformaEAN128());
                        work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.BarcodeJollyCarico:
                        work.Add(new ForzaTipoDaFarGestireAlChiamante() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.AggiungiArticoloJollyCarico });
                        break;
                    case EnumTipoBarcode.bcPesoBilancia:
                        work.Add(new CaricaPesoFromBarcodeBilancia());
                        work.Add(new ForzaRicorsione());
                        break;
                    // The list starts from the five common steps.
                    case EnumTipoBarcode.BarcodeOperazione:
                        work.AddRange(commonOperazioni);
                        // Removes the first step whose TipoOperazione is CaricaDatiArticolo, if
                        // there is one. Remove takes out that exact object. If no step matches,
                        // the list keeps all five steps.
                        IOperazioneTrasformazione oprc = work.FirstOrDefault(x => x.TipoOperazione == EnumTipoOperazioneTrasformazioneBarcode.CaricaDatiArticolo);
                        if (oprc != null)
                        {
                            work.Remove(oprc);
                        }

                        break;
                    case EnumTipoBarcode.BarcodePalletJollyCarico:
                        work.Add(new ForzaTipoDaFarGestireAlChiamante() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.AggiungiArticoloJollyPallet });
                        work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.bcSeriale:
                        work.AddRange(commonOperazioni);
                        work.Add(new SelezioneSerialeVendita());
                        break;
                    case EnumTipoBarcode.bcBarcodeInesistente:
                        // A barcode not found gets a single interaction step before the trailing
                        // one.
                        work.Add(new ForzaTipoInterazioneUtente() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.CaricaNumeroBollaOut });
                        break;
                    case EnumTipoBarcode.bcAcquisibile:
                    case EnumTipoBarcode.BarcodeAsset:
                        work.AddRange(commonOperazioni);
                        break;
                }
                // This step is appended after the switch for every barcode type, so every list in
                // this dictionary ends with it. For example, bcEAN128 gives [TrasformaEAN128,
                // ForzaRicorsione, this step], three steps. BarcodeJollyCarico ends with two
                // ForzaTipoDaFarGestireAlChiamante steps: AggiungiArticoloJollyCarico first, then
                // AggiungiArticoloDaBarcode.
                work.Add(new ForzaTipoDaFarGestireAlChiamante() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.AggiungiArticoloDaBarcode });
                newdict.Add(tb, work);
            }
            return newdict;
        }

        /// <summary>
        /// Point-of-sale return workflow. The common list holds six steps, including the
        /// caller-handled AggiungiArticoloDaBarcode added below it. Every barcode type's list ends
        /// with a ConfermaReso interaction step.
        /// </summary>
        private static Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> getOperazioniTipoBarcodeResoPuntoCassa()
        {
            Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> newdict = new Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>();

            // Unlike the sale workflow, the return workflow loads article data before its stock
            // check and uses the serial-return stock check.
            List<IOperazioneTrasformazione> commonOperazioni = new List<IOperazioneTrasformazione>()  {
                          new ControlloArticoloBloccato(),
                          new ControlloOwnerShip(),
                          new CaricaQuantita(),
                          new CaricaDatiArticoloPuntoCassa(),
                          new ControlloGiacenzaResoSeriale()
            };

            // Because this step goes into the common list, and not after the switch, only the
            // branches that copy the common list get it. For example, bcEAN128 here is
            // [TrasformaEAN128, ForzaRicorsione, ConfermaReso] and has no
            // AggiungiArticoloDaBarcode.
            commonOperazioni.Add(new ForzaTipoDaFarGestireAlChiamante() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.AggiungiArticoloDaBarcode });


            foreach (EnumTipoBarcode tb in Enum.GetValues(typeof(EnumTipoBarcode)).Cast<EnumTipoBarcode>())
            {
                List<IOperazioneTrasformazione> work = new List<IOperazioneTrasformazione>();
                switch (tb)
                {
                    case EnumTipoBarcode.bcArticoloAlternativo:
                        work.AddRange(commonOperazioni);
                        // Alternatives are handled here by a RicercaAlternativi interaction step,
                        // not by the RicercaAlternativi class the sale workflow uses.
                        work.Add(new ForzaTipoInterazioneUtente() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.RicercaAlternativi });
                        break;
                    case EnumTipoBarcode.bcArticoloRAEE:
                        work.AddRange(commonOperazioni);
                        work.Add(new CaricaArticoloRAEE());
                        break;
                    case EnumTipoBarcode.BarcodeCliente:
                        work.Add(new ForzaTipoDaFarGestireAlChiamante() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.CaricaCodiceCliente });
                        work.Add(new ForzaRicorsione());
                        break;
                    // The transform runs before the common steps. The list is
                    // TrasformaBarcodeConfezione, the six common steps, then ConfermaReso: eight
                    // steps.
                    case EnumTipoBarcode.bcConfezione:
                        work.Add(new TrasformaBarcodeConfezione());
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.bcDataScadenza:
                        work.AddRange(commonOperazioni);
                        work.Add(new SelezioneScadenzeCarico());
                        break;
                    case EnumTipoBarcode.BarcodeTastiera:
                        work.AddRange(commonOperazioni);
                        work.Add(new ForzaTipoDaFarGestireAlChiamante() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.CaricaBarcodeTastiera });
                        break;
                    case EnumTipoBarcode.bcEAN128:
                        work.Add(new TrasformaEAN128());
                        work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.BarcodeJollyCarico:
                        work.Add(new ForzaTipoDaFarGestireAlChiamante() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.AggiungiArticoloJollyCarico });
                        break;
                    case EnumTipoBarcode.bcPesoBilancia:
                        work.Add(new CaricaPesoFromBarcodeBilancia());
                        work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.BarcodeOperazione:
                        work.AddRange(commonOperazioni);
                        work.Add(new ForzaTipoInterazioneUtente() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.CaricaBarcodeOperazione });
                        break;
                    // This empty case, the other empty ones and any barcode type with no case all
                    // end up with the single step [ConfermaReso].
                    case EnumTipoBarcode.BarcodeJollyCarrelloCarico:
                        break;
                    case EnumTipoBarcode.BarcodePalletJollyCarico:
                        work.Add(new ForzaTipoDaFarGestireAlChiamante() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.AggiungiArticoloJollyPallet });
                        work.Add(new ForzaRicorsione());
                        break;
                    case EnumTipoBarcode.BarcodeBollaOut:
                    case EnumTipoBarcode.bcBarcodeInesistente:
                        work.Add(new ForzaTipoInterazioneUtente() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.CaricaNumeroBollaOut });
                        break;
                    // This gives the six common steps, then the SelezioneSeriale interaction, then
                    // ConfermaReso: eight steps.
                    case EnumTipoBarcode.bcSeriale:
                        {
                            work.AddRange(commonOperazioni);
                            work.Add(new ForzaTipoInterazioneUtente() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.SelezioneSeriale });
                        }
                        break;
                    case EnumTipoBarcode.BarcodeAsset:
                        break;
                    case EnumTipoBarcode.bcAcquisibile:
                        {
                            work.AddRange(commonOperazioni);
                            break;
                        }
                    case EnumTipoBarcode.BarcodeScadenzaStrumento:
                        break;
                    case EnumTipoBarcode.CodiceDaStampare:
                        break;
                }
                // ConfermaReso is appended for every barcode type, so it is always the last step
                // of a return list.
                work.Add(new ForzaTipoInterazioneUtente() { TipoOperazione = EnumTipoOperazioneTrasformazioneBarcode.ConfermaReso });
                newdict.Add(tb, work);
            }
            return newdict;
        }

        /// <summary>
        /// Unload workflow. It serves ColloScarico, MovimentoMagazzinoScarico and any document type
        /// without its own case. The common steps are article data, blocked check, ownership check,
        /// picking quantity and stock check, in that order.
        /// </summary>
        private static Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> getOperazioniTipoBarcodeColloScarico()
        {
            Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> newdict = new Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>();
            List<IOperazioneTrasformazione> commonOperazioni = new List<IOperazioneTrasformazione>()
            {
                new CaricaDatiArticolo(),
                new ControlloArticoloBloccato(),
                new ControlloOwnerShip(),
                new CaricaQuantitaPicking(),
                new ControlloGiacenza(),
            };

            foreach (EnumTipoBarcode tb in Enum.GetValues(typeof(EnumTipoBarcode)).Cast<EnumTipoBarcode>())
            {
                List<IOperazioneTrasformazione> work = new List<IOperazioneTrasformazione>();
                switch (tb)
                {
                    case EnumTipoBarcode.bcArticoloAlternativo:
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.bcArticoloRAEE:
                        work.AddRange(commonOperazioni);
                        break;
                    // CaricaQuantita and TrasformaBarcodeConfezione come before the five common
                    // steps, giving seven steps.
                    case EnumTipoBarcode.bcConfezione:
                        work.Add(new CaricaQuantita()); work.Add(new TrasformaBarcodeConfezione());
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.bcDataScadenza:
                        work.AddRange(commonOperazioni);
                        work.Add(new SelezioneScadenzeVendita());
                        break;
                    case EnumTipoBarcode.BarcodeTastiera:
                        work.AddRange(commonOperazioni);
                        break;
                    // Moves the first step whose TipoOperazione is CaricaDatiArticolo to the end:
                    // the same object is removed and then appended. If that step is the head of
                    // the five, the order becomes blocked check, ownership check, picking
                    // quantity, stock check, article data. If nothing matches, both checks skip
                    // and the list is unchanged.
                    case EnumTipoBarcode.BarcodeOperazione:
                        work.AddRange(commonOperazioni);
                        IOperazioneTrasformazione opr = work.FirstOrDefault(x => x.TipoOperazione == EnumTipoOperazioneTrasformazioneBarcode.CaricaDatiArticolo);
                        if (opr != null)
                        {
                            work.Remove(opr);
                        }

                        if (opr != null)
                        {
                            work.Add(opr);
                        }

                        break;
                    case EnumTipoBarcode.bcSeriale:
                        work.AddRange(commonOperazioni);
                        work.Add(new SelezioneSerialeVendita());
                        break;
                    case EnumTipoBarcode.bcBarcodeInesistente:
                        // The error step is built with a message that contains a {0} placeholder.
                        // It is the only step for this barcode type.
                        work.Add(new BarcodePreprocessorError("Il Barcode {0} non è stato trovato nell'anagrafica"));
                        break;
                    case EnumTipoBarcode.bcAcquisibile:
                        work.AddRange(commonOperazioni);
                        break;
                    // Barcode types without a case get one error step with a fixed message. A new
                    // EnumTipoBarcode value is therefore refused in the unload workflow until it
                    // is given a case.
                    default:
                        work.Add(new BarcodePreprocessorError("Non è possibile acquisire questo tipo di Barcode"));
                        break;
                }
                newdict.Add(tb, work);
            }
            return newdict;
        }

        /// <summary>
        /// Label workflow. bcBarcodeInesistente is the only barcode type with its own step. Every
        /// other barcode type shares the single CaricaDatiArticolo instance held in the common
        /// list.
        /// </summary>
        private static Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> getOperazioniTipoBarcodeColloEtichetta()
        {
            Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> newdict = new Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>();
            List<IOperazioneTrasformazione> commonOperazioni = new List<IOperazioneTrasformazione>()
            {
                new CaricaDatiArticolo()
            };

            foreach (EnumTipoBarcode item in Enum.GetValues(typeof(EnumTipoBarcode)).Cast<EnumTipoBarcode>())
            {
                List<IOperazioneTrasformazione> work = new List<IOperazioneTrasformazione>();
                if (item == EnumTipoBarcode.bcBarcodeInesistente)
                {
                    work.Add(new GestisciBarcodeInesistente());
                }
                else
                {
                    work.AddRange(commonOperazioni);
                }
                newdict.Add(item, work);
            }
            return newdict;
        }

        /// <summary>
        /// Neutral stock-movement workflow. It has four common steps, and a barcode type without a
        /// case gets an error step.
        /// </summary>
        private static Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> getOperazioniTipoBarcodeMovimentoNeutro()
        {
            List<IOperazioneTrasformazione> commonOperazioni = new List<IOperazioneTrasformazione>()
            {
                new CaricaDatiArticolo(),
                new ControlloArticoloBloccato(),
                new ControlloOwnerShip(),
                new CaricaQuantita(),
            };
            Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> newdict = new Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>();
            foreach (EnumTipoBarcode item in Enum.GetValues(typeof(EnumTipoBarcode)).Cast<EnumTipoBarcode>())
            {
                List<IOperazioneTrasformazione> work = new List<IOperazioneTrasformazione>();
                switch (item)
                {
                    case EnumTipoBarcode.bcDataScadenza:
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.bcArticoloAlternativo:
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.bcArticoloRAEE:
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.bcConfezione:
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.BarcodeTastiera:
                        work.AddRange(commonOperazioni);
                        break;
                    // Drops the step typed CaricaDatiArticolo and then appends a new
                    // CaricaQuantita, so the list can hold two CaricaQuantita instances. For
                    // example, if the head step is removed, the list is [blocked check, ownership
                    // check, CaricaQuantita, CaricaQuantita].
                    case EnumTipoBarcode.BarcodeOperazione:
                        work.AddRange(commonOperazioni);
                        IOperazioneTrasformazione opr = work.FirstOrDefault(x => x.TipoOperazione == EnumTipoOperazioneTrasformazioneBarcode.CaricaDatiArticolo);
                        if (opr != null)
                        {
                            work.Remove(opr);
                        }
                        work.Add(new CaricaQuantita());
                        break;
                    case EnumTipoBarcode.bcSeriale:
                        work.AddRange(commonOperazioni);
                        // Serial numbers here go through SelezioneSerialeStampa. The load
                        // workflows use SelezioneSerialeCarico and the sale workflows use
                        // SelezioneSerialeVendita.
                        work.Add(new SelezioneSerialeStampa());
                        break;
                    case EnumTipoBarcode.bcBarcodeInesistente:
                        work.Add(new BarcodePreprocessorError("Il Barcode {0} non è stato trovato nell'anagrafica"));
                        break;
                    case EnumTipoBarcode.bcAcquisibile:
                        work.AddRange(commonOperazioni);
                        break;
                    default:
                        work.Add(new BarcodePreprocessorError("Non è possibile acquisire questo tipo di Barcode"));
                        break;
                }
                newdict.Add(item, work);
            }
            return newdict;
        }

        /// <summary>
        /// Load workflow. It serves ColloCarico and MovimentoMagazzinoCarico with three common
        /// steps: article data, blocked check and ownership check. A barcode type without a case
        /// gets an error step.
        /// </summary>
        private static Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> getOperazioniTipoBarcodeColloCarico()
        {

            List<IOperazioneTrasformazione> commonOperazioni = new List<IOperazioneTrasformazione>()
            {
                new CaricaDatiArticolo(),
                new ControlloArticoloBloccato(),
                new ControlloOwnerShip()
            };
            Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>> newdict = new Dictionary<EnumTipoBarcode, List<IOperazioneTrasformazione>>();
            foreach (EnumTipoBarcode item in Enum.GetValues(typeof(EnumTipoBarcode)).Cast<EnumTipoBarcode>())
            {
                List<IOperazioneTrasformazione> work = new List<IOperazioneTrasformazione>();
                switch (item)
                {
                    case EnumTipoBarcode.bcDataScadenza:
                        work.AddRange(commonOperazioni);
                        work.Add(new SelezioneScadenzeCarico());
                        break;
                    case EnumTipoBarcode.bcArticoloAlternativo:
                        work.AddRange(commonOperazioni);
                        break;
                    // The RAEE step runs before article data is loaded, unlike the sale and return
                    // workflows, which add it after the common steps.
                    case EnumTipoBarcode.bcArticoloRAEE:
                        work.Add(new CaricaArticoloRAEE());
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.bcConfezione:
                        work.Add(new TrasformaBarcodeConfezione());
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.BarcodeTastiera:
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.BarcodeOperazione:
                        work.AddRange(commonOperazioni);
                        break;
                    // Quantity and serial selection run before the three common steps, giving five
                    // steps, with article data loaded after the serial is chosen.
                    case EnumTipoBarcode.bcSeriale:
                        work.Add(new CaricaQuantita());
                        work.Add(new SelezioneSerialeCarico());
                        work.AddRange(commonOperazioni);
                        break;
                    case EnumTipoBarcode.bcBarcodeInesistente:
                        work.Add(new BarcodePreprocessorError("Il Barcode {0} non è stato trovato nell'anagrafica"));
                        break;
                    case EnumTipoBarcode.bcAcquisibile:
                        work.AddRange(commonOperazioni);
                        break;
                    default:
                        work.Add(new BarcodePreprocessorError("Non è possibile acquisire questo tipo di Barcode"));
                        break;
                }
                newdict.Add(item, work);
            }
            return newdict;
        }

        /// <summary>
        /// Reading sWorkFlow.Value here builds the table if it has not been built yet. The method
        /// first gathers, per document type, one step for each distinct TipoOperazione, and then
        /// renders them as text.
        /// </summary>
        public static string GetMatrix()
        {
            Dictionary<TipoRigaDocumento, List<IOperazioneTrasformazione>> tipidoc = new Dictionary<TipoRigaDocumento, List<IOperazioneTrasformazione>>();
            foreach (TipoRigaDocumento td in Enum.GetValues(typeof(TipoRigaDocumento)).Cast<TipoRigaDocumento>())
            {
                List<IOperazioneTrasformazione> lista = new List<IOperazioneTrasformazione>();
                foreach (EnumTipoBarcode tb in Enum.GetValues(typeof(EnumTipoBarcode)).Cast<EnumTipoBarcode>())
                {
                    // Barcode types are walked in enum order and steps in list order. The first
                    // step seen for a given TipoOperazione wins, so when two classes share an
                    // operation type within a document type, only the earlier one reaches the
                    // grid.
                    foreach (IOperazioneTrasformazione operazione in sWorkFlow.Value[td][tb])
                    {
                        if (!lista.Any(x => x.TipoOperazione == operazione.TipoOperazione))
                        {
                            lista.Add(operazione);
                        }
                    }
                }
                tipidoc.Add(td, lista);
            }

            // The header starts with a tab for the row-label column. Each operation name is
            // followed by a tab, and the row ends with CRLF. Columns follow the enum order of
            // EnumTipoOperazioneTrasformazioneBarcode, which the rows reuse.
            string text = "\t";
            foreach (EnumTipoOperazioneTrasformazioneBarcode tutteop in Enum.GetValues(typeof(EnumTipoOperazioneTrasformazioneBarcode)).Cast<EnumTipoOperazioneTrasformazioneBarcode>())
            {
                text += tutteop.ToString() + "\t";
            }
            text += "\r\n";

            // One row is written per document type.
            foreach (TipoRigaDocumento td in tipidoc.Keys)
            {
                text += td.ToString() + ":" + "\t";
                foreach (EnumTipoOperazioneTrasformazioneBarcode tutteop in Enum.GetValues(typeof(EnumTipoOperazioneTrasformazioneBarcode)).Cast<EnumTipoOperazioneTrasformazioneBarcode>())
                {

                    // Each column shows the concrete class of that document type's step for the
                    // operation, or "--" when no barcode type uses it. Example: with three
                    // operations, a row looks like "ColloCarico:\tX\t--\tY\t".
                    IOperazioneTrasformazione opr = tipidoc[td].FirstOrDefault(x => x.TipoOperazione == tutteop);
                    // GetType().ToString() gives the namespace-qualified class name, so every cell
                    // that has a step holds the full type name.
                    if (opr != null)
                        text += opr.GetType().ToString() + "\t";
                    else
                        text += "--" + "\t";
                }
                text += "\r\n";


            }
            // The text is the header line followed by one line per document type, each ending with
            // CRLF.
            return text;
        }
    }
}
