/*
 * Turns a list of incoming documents into new outgoing documents. The subclass supplies the
 * grouping, field mapping, quantity and id accessors, and storage. ProceduraTrasformazione groups
 * the incoming headers and creates and inserts one outgoing header per group. It then walks each
 * incoming header's detail rows: for each row, TrasformaRigaDaEvadere plans how the quantity
 * splits into outgoing rows and incoming-row changes, and EvasioneRigaDoc carries out that plan
 * through the abstract insert and update methods. Events mark the start and end of the run, each
 * header and row processed, and each document and row created. DettaglioEvaso and
 * QuantitaDettaglio carry the plan between the two steps.
 */
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    using DTO;
    /// <summary>
    /// Service di base per le trasformazioni di documenti.
    /// </summary>
    /// <typeparam name="TTipoDtoDiPartenza">Testata del doc in ingresso</typeparam>
    /// <typeparam name="TTipoDettaglioDiPartenza">Dettaglio doc in ingresso</typeparam>
    /// <typeparam name="TTipoDtoInUscita">Testata doc trasformato</typeparam>
    /// <typeparam name="TTipoDettaglioInUscita">Dettaglio doc trasformato</typeparam>
    public abstract class BaseDocTransformService<TTipoDtoDiPartenza, TTipoDettaglioDiPartenza, TTipoDtoInUscita, TTipoDettaglioInUscita> : BaseDALService, ITrasformazioneDoc<TTipoDtoDiPartenza, TTipoDettaglioDiPartenza, TTipoDtoInUscita, TTipoDettaglioInUscita>
                                                                                                           where TTipoDtoDiPartenza : class, new()
                                                                                                           where TTipoDettaglioDiPartenza : class, new()
                                                                                                           where TTipoDtoInUscita : class, new()
                                                                                                           where TTipoDettaglioInUscita : class, new()
    {
        #region Eventi
        /// <summary>
        /// Raised for each incoming header before its reference row and details are processed; like
        /// every event here, it is invoked through an On method only when it has subscribers.
        /// </summary>
        public event DelTrasformazioneTestata<TTipoDtoDiPartenza> InizioTrasformazioneTestata;
        public event DelTrasformazioneDettaglio<TTipoDettaglioDiPartenza> InizioTrasformazioneDettaglio;
        public event DelTrasformatoDettaglio<TTipoDettaglioInUscita> CreataRigaTrasformata;
        /// <summary>
        /// Raised after the outgoing header is filled but before it is inserted, so a handler
        /// receives the same object that InserisciTestataCreata then stores.
        /// </summary>
        public event DelCreatoDocumento<TTipoDtoInUscita> CreatoDocumentoTrasformato;
        public event DelegateOperationStart Start;
        public event DelegateOperationEnd End;
        public event DelErroreTrasformazione<TTipoDtoDiPartenza, TTipoDettaglioDiPartenza> Errore;
        #endregion    

        #region Funzioni Astratte

        /// <summary>
        /// Servizio di riferimento per la gestione delle testate dei documenti in uscita.
        /// </summary>
        protected abstract IService<TTipoDtoInUscita> ServizioTestateOut { get; set; }
        /// <summary>
        /// Funzione che in base ad una lista in ingresso, estrae dalla lista le testate distinte.
        /// </summary>
        /// <param name="listaIn">Lista in ingresso da dividere in base alla testata di appartenenza.</param>
        /// <returns>Lista di testate e documenti riferimento.</returns>
        protected abstract List<ITestateRaggruppate<TTipoDtoDiPartenza>> GetTestateRaggruppate(List<TTipoDtoDiPartenza> listaIn);

        /// <summary>
        /// Funzione che valorizza un documento in base alle informazioni comuni
        /// </summary>
        /// <param name="source">Documento di partenza</param>
        /// <param name="destination">Documento da creare.</param>
        protected abstract void FillDettaglioDaCreare(TTipoDettaglioDiPartenza source, TTipoDettaglioInUscita destination, decimal quantitaDaEvadere,  ITestateRaggruppate<TTipoDtoDiPartenza> testataRiferimento);
        
        /// <summary>
        /// Estrae la quantita da trasformare dalla riga in input.
        /// </summary>
        /// <param name="source">Riga di partenza.</param>
        protected abstract decimal GetQuantitaDaTrasformare(TTipoDettaglioDiPartenza source);
        /// <summary>
        /// Accessor pairs the base class uses to read and write quantities and ids on both row
        /// types; the transformation loop rereads the quantity to transform through
        /// GetQuantitaDaTrasformare after every pass.
        /// </summary>
        protected abstract void SetQuantitaDaTrasformare(TTipoDettaglioDiPartenza source, decimal quantita);
        protected abstract int GetIdDettaglio(TTipoDettaglioDiPartenza source);
        protected abstract void SetIdDettaglio(TTipoDettaglioDiPartenza source, int idDettaglio);
        protected abstract decimal GetQuantitaTotale(TTipoDettaglioDiPartenza source);
        /// <summary>
        /// On incoming rows this setter is used on the JSonClone copy before it is inserted, giving
        /// the copy the planned total.
        /// </summary>
        protected abstract void SetQuantitaTotale(TTipoDettaglioDiPartenza source, decimal quantita);
        protected abstract int GetIdDettaglio(TTipoDettaglioInUscita source);
        protected abstract void SetIdDettaglio(TTipoDettaglioInUscita source, int idDettaglio);
        protected abstract decimal GetQuantitaTotale(TTipoDettaglioInUscita source);
        protected abstract void SetQuantitaTotale(TTipoDettaglioInUscita source, decimal quantita);

        /// <summary>
        /// Storage hooks called by EvasioneRigaDoc: the outgoing insert once per planned outgoing
        /// row, the incoming insert for each entry flagged to add, and the incoming update with the
        /// original row for every other entry.
        /// </summary>
        protected abstract void InserisciDettaglioUscita(TTipoDettaglioInUscita datoin);
        protected abstract void InserisciDettaglioInIngresso(TTipoDettaglioDiPartenza datoin, decimal QtaTrasformata, decimal QtaTotale);
        protected abstract void AggiornaDettaglioInIngresso(TTipoDettaglioDiPartenza datoin, decimal QtaTrasformata, decimal QtaTotale);

        /// <summary>
        /// Called once per incoming header; the returned rows are processed in list order.
        /// </summary>
        protected abstract List<TTipoDettaglioDiPartenza> GetDettagliDaTrasformare(TTipoDtoDiPartenza datoin);
        #endregion


        /// <summary>
        /// Funzione che in base ad informazioni relative alla quantità evasa ed alla quantità ordinata, determina le righe di
        /// dettaglio da trasformare, restituendo in output quali sono le righe da aggiornare e quali sono le righe da duplicare.
        /// </summary>
        /// <param name="datoin">Riga di partenza</param>
        /// <param name="quantitaDaTrasformare">Quantità da trasformare</param>
        public IDettaglioEvaso TrasformaRigaDaEvadere(TTipoDettaglioDiPartenza datoin, decimal quantitaDaTrasformare, bool AggiungirigheNelDocumentoInIngresso)
        {
            // Builds a plan without touching storage: entries in
            // DettagliDaAggiornareMovimentoInIngresso describe changes on the incoming side,
            // entries in DettagliDaAggiungereMovInUscita become outgoing rows, and every outgoing
            // entry is flagged to add.
            var returnValue = new DettaglioEvaso();

            var quantitaOrdinata = GetQuantitaTotale(datoin);

            // The row's total covers the requested quantity, so the remainder is total minus
            // requested.
            if (quantitaOrdinata >= quantitaDaTrasformare)
            {
                var quantitaRimanente = quantitaOrdinata - quantitaDaTrasformare;

                // In splitting mode the original incoming row is updated to the transformed part
                // and a flagged entry carries the remainder as a new incoming row; total 10 and
                // transform 4 give incoming entries 4/4 (update) and 6/6 (insert) and outgoing
                // entries 4 and 6.
                if (AggiungirigheNelDocumentoInIngresso)
                {
                    returnValue.DettagliDaAggiornareMovimentoInIngresso.Add(new QuantitaDettaglio() { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaDaTrasformare, QuantitaTrasformata = quantitaDaTrasformare });
                    returnValue.DettagliDaAggiornareMovimentoInIngresso.Add(new QuantitaDettaglio() { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaRimanente, QuantitaTrasformata = quantitaRimanente, isDettaglioDaAggiungere = true });

                    if (quantitaDaTrasformare > 0)
                        returnValue.DettagliDaAggiungereMovInUscita.Add(new QuantitaDettaglio { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaDaTrasformare, QuantitaTrasformata = quantitaDaTrasformare, isDettaglioDaAggiungere = true });

                    if (quantitaRimanente > 0)
                        returnValue.DettagliDaAggiungereMovInUscita.Add(new QuantitaDettaglio { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaRimanente, QuantitaTrasformata = quantitaRimanente, isDettaglioDaAggiungere = true });
                }
                else
                {
                    // Without splitting, the incoming row keeps its whole total and records the
                    // transformed amount; total 10 and transform 4 give one update 10/4 and
                    // outgoing entries 4 and 6. No incoming entry is planned when the total is 0.
                    if (quantitaOrdinata > 0)
                        returnValue.DettagliDaAggiornareMovimentoInIngresso.Add(new QuantitaDettaglio() { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaOrdinata, QuantitaTrasformata = quantitaDaTrasformare });

                    returnValue.DettagliDaAggiungereMovInUscita.Add(new QuantitaDettaglio { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaDaTrasformare, QuantitaTrasformata = quantitaDaTrasformare, isDettaglioDaAggiungere = true });

                    if (quantitaRimanente > 0)
                        returnValue.DettagliDaAggiungereMovInUscita.Add(new QuantitaDettaglio { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaRimanente, QuantitaTrasformata = quantitaRimanente, isDettaglioDaAggiungere = true });
                }
            }
            else
            {
                // The request exceeds the total: the incoming row is marked fully transformed and
                // the excess becomes a second outgoing entry; total 10 and transform 12 give
                // update 10/10 and outgoing entries 10 and 2.
                var quantitaResidua = quantitaDaTrasformare - quantitaOrdinata;

                returnValue.DettagliDaAggiornareMovimentoInIngresso.Add(new QuantitaDettaglio() { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaOrdinata, QuantitaTrasformata = quantitaOrdinata });

                returnValue.DettagliDaAggiungereMovInUscita.Add(new QuantitaDettaglio { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaOrdinata, QuantitaTrasformata = quantitaOrdinata, isDettaglioDaAggiungere = true });

                returnValue.DettagliDaAggiungereMovInUscita.Add(new QuantitaDettaglio { idDettaglio = GetIdDettaglio(datoin), QuantitaTotale = quantitaResidua, QuantitaTrasformata = quantitaResidua, isDettaglioDaAggiungere = true });
            }

            // Stores the requested quantity on the incoming row unchanged, so this method by
            // itself does not lower the value the caller rereads.
            SetQuantitaDaTrasformare(datoin, quantitaDaTrasformare);
            return returnValue;
        }

        /// <summary>
        /// Procedura di trasformazione doc.
        /// </summary>
        public List<int> ProceduraTrasformazione(List<TTipoDtoDiPartenza> datiDaTrasformare)
        {
            // There is no try/finally, so End is not raised if any step throws.
            OnStart(string.Empty);
            var docTestateDaCreare = GetTestateRaggruppate(datiDaTrasformare);

            foreach (var docTestata in docTestateDaCreare)
            {
                var testataDaCreare = new TTipoDtoInUscita();

                // Header fields come from the group's first incoming document; with an empty group
                // FillTestataDaCreare receives null.
                FillTestataDaCreare(docTestata.DocumentiInIngresso.FirstOrDefault(), testataDaCreare, docTestata);

                OnCreatoDocumentoTrasformato(testataDaCreare);
                // The id is kept on the group object, which is what the final Select returns; it
                // is -1 when the insert returned null.
                docTestata.IdTestataDocumentoInUscita = InserisciTestataCreata(testataDaCreare);

                foreach (var testata in docTestata.DocumentiInIngresso)
                {
                    OnInizioTrasformazioneTestata(testata);
                    // A reference row links the new outgoing header id to each incoming header of
                    // the group.
                    InsertRigaRiferimento(docTestata.IdTestataDocumentoInUscita,testata);

                    foreach (var rigaDocDaTrasformare in GetDettagliDaTrasformare(testata))
                    {
                        OnInizioTrasformazioneDettaglio(rigaDocDaTrasformare);
                        var quantitaDaEvadere = GetQuantitaDaTrasformare(rigaDocDaTrasformare);
                        // The first pass uses non-splitting mode; only a quantity still left
                        // afterwards goes through the splitting loop below.
                        if (quantitaDaEvadere > 0)
                        {
                            var Details = this.TrasformaRigaDaEvadere(rigaDocDaTrasformare, quantitaDaEvadere, false);
                            this.EvasioneRigaDoc(Details, rigaDocDaTrasformare, docTestata);
                        }

                        quantitaDaEvadere = GetQuantitaDaTrasformare(rigaDocDaTrasformare);
                        // The quantity is read again after each pass: the loop ends when the
                        // implementation has lowered the quantity to transform on the row.
                        while (quantitaDaEvadere > 0)
                        {
                            var Details = this.TrasformaRigaDaEvadere(rigaDocDaTrasformare, quantitaDaEvadere, true);
                            this.EvasioneRigaDoc(Details, rigaDocDaTrasformare, docTestata);
                            quantitaDaEvadere = GetQuantitaDaTrasformare(rigaDocDaTrasformare);
                        }
                    }
                }
            }

            OnEnd(string.Empty);
            // One id per group in grouping order, including -1 for any header whose insert
            // returned null.
            return docTestateDaCreare.Select(x => x.IdTestataDocumentoInUscita).ToList();
        }




        #region Private Function
        /// <summary>
        /// Inserts all outgoing rows first, each filled from the same source row with the entry's
        /// QuantitaTotale and the group passed on to FillDettaglioDaCreare, then applies the
        /// incoming-side changes.
        /// </summary>
        protected void EvasioneRigaDoc(IDettaglioEvaso Details, TTipoDettaglioDiPartenza riga, ITestateRaggruppate<TTipoDtoDiPartenza> testataDaCreare)
        {
            foreach (var dettaglioDaDuplicare in Details.DettagliDaAggiungereMovInUscita)
            {
                var rigaDoc = new TTipoDettaglioInUscita();
                FillDettaglioDaCreare(riga, rigaDoc, dettaglioDaDuplicare.QuantitaTotale, testataDaCreare);
                InserisciDettaglioUscita(rigaDoc);
                OnCreataRigaTrasformata(rigaDoc);
            }

            foreach (var dettaglioDaAggiornare in Details.DettagliDaAggiornareMovimentoInIngresso)
            {
                if (dettaglioDaAggiornare.isDettaglioDaAggiungere)
                {
                    // Flagged entries go to InserisciDettaglioInIngresso as the JSonClone result
                    // with its total set; unflagged entries update the original row.
                    var clone = riga.JSonClone();
                    SetQuantitaTotale(clone,dettaglioDaAggiornare.QuantitaTotale);
                    InserisciDettaglioInIngresso(clone, dettaglioDaAggiornare.QuantitaTrasformata, dettaglioDaAggiornare.QuantitaTotale);
                }
                else
                {
                    AggiornaDettaglioInIngresso(riga, dettaglioDaAggiornare.QuantitaTrasformata, dettaglioDaAggiornare.QuantitaTotale);
                }
            }
        }

        /// <summary>
        /// Returns the id produced by ServizioTestateOut.Insert, or -1 when Insert yields null.
        /// </summary>
        public int InserisciTestataCreata(TTipoDtoInUscita toinsert)
        {
            var resultInsert = ServizioTestateOut.Insert(toinsert);
            return resultInsert == null ? -1 : resultInsert.GetValueOrDefault();
        }

        /// <summary>
        /// The On methods are virtual so a subclass can add work around each notification.
        /// </summary>
        protected virtual void OnInizioTrasformazioneTestata(TTipoDtoDiPartenza dtotestata)
        {
            InizioTrasformazioneTestata?.Invoke(dtotestata);
        }

        protected virtual void OnInizioTrasformazioneDettaglio(TTipoDettaglioDiPartenza dtodettaglio)
        {
            InizioTrasformazioneDettaglio?.Invoke(dtodettaglio);
        }

        protected virtual void OnCreataRigaTrasformata(TTipoDettaglioInUscita dtodettaglio)
        {
            CreataRigaTrasformata?.Invoke(dtodettaglio);
        }

        protected virtual void OnCreatoDocumentoTrasformato(TTipoDtoInUscita dtotestata)
        {
            CreatoDocumentoTrasformato?.Invoke(dtotestata);
        }

        protected virtual void OnStart(string info)
        {
            Start?.Invoke(info);
        }

        protected virtual void OnEnd(string info)
        {
            End?.Invoke(info);
        }

        protected virtual void OnErrore(TTipoDtoDiPartenza testata, TTipoDettaglioDiPartenza dettaglio, string errore)
        {
            Errore?.Invoke(testata, dettaglio, errore);
        }

        protected abstract void InsertRigaRiferimento(int idTestataDocumentoInUscita, TTipoDtoDiPartenza testateInIngresso);
        protected abstract void FillTestataDaCreare(TTipoDtoDiPartenza source, TTipoDtoInUscita destination, ITestateRaggruppate<TTipoDtoDiPartenza> infoTestata);

        #endregion

        /// <summary>
        /// Passes the option identifier through to BaseDALService.
        /// </summary>
        public BaseDocTransformService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
        }
    }

    /// <summary>
    /// Dettaglio evaso.
    /// Contiene informazioni di quanto evaso.
    /// </summary>
    public class DettaglioEvaso : IDettaglioEvaso
    {
        /// <summary>
        /// Both lists start empty, so TrasformaRigaDaEvadere can add entries without null checks.
        /// </summary>
        public List<QuantitaDettaglio> DettagliDaAggiornareMovimentoInIngresso { get; set; } = new List<QuantitaDettaglio>();
        public List<QuantitaDettaglio> DettagliDaAggiungereMovInUscita { get; set; } = new List<QuantitaDettaglio>();
    }

    /// <summary>
    /// Contiene informazioni di quantità di un dettaglio.
    /// </summary>
    public class QuantitaDettaglio
    {
        /// <summary>
        /// EvasioneRigaDoc fills outgoing rows only from QuantitaTotale; both values are passed to
        /// the incoming insert and update.
        /// </summary>
        public decimal QuantitaTrasformata { get; set; }

        public decimal QuantitaTotale { get; set; }

        /// <summary>
        /// Set in every entry to the id of the incoming row being transformed.
        /// </summary>
        public int idDettaglio { get; set; }

        /// <summary>
        /// Devo aggiungere il dettaglio
        /// </summary>
        public bool isDettaglioDaAggiungere { get; set; }
    }
}
