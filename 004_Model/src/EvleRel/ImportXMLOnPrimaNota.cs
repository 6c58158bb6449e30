/*
 * Imports Italian electronic invoices in the FatturaElettronica XML format into the prima nota
 * accounting tables. The constructor caches VAT rates, the account rows of causali 1 and 2,
 * accounts, payment types and the default bollettario setting, and every later import reads those
 * lists instead of the database. LoadListaFiles and LoadDirectory both feed LoadFiles, which
 * parses each file and hands it to SaveDB. SaveDB opens its own context per invoice and adds a
 * supplier if needed, a header, VAT summary rows, account rows and due dates. It commits them all
 * in one SaveChanges at the end and draws document counters from Progressivi.
 */
using VelroVel.ORM;
using EvleRel.Helper;
using FatturaElettronica.Ordinaria;
using FatturaElettronica.Ordinaria.FatturaElettronicaBody.DatiPagamento;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using System.Xml;

namespace EvleRel
{
    public class ImportXMLOnPrimaNota
    {
        private readonly string _connectionString;
        /// <summary>
        /// These lookup lists are filled once by LoadCache, so rows added or changed in the
        /// database afterwards are not seen by this instance.
        /// </summary>
        private List<tabAliquoteIva> _tabAliquoteIva;
        private List<tabCausaliContabili_Conti> _tabCausaliContabili_conti;
        private List<tabConti> _tabConti;
        private List<tabTipologiaPagamenti> _tabTipologiaPagamenti;
        /// <summary>
        /// Prefix that Progressivi uses to pick counter rows; it is null when the setting is absent
        /// or has no value.
        /// </summary>
        private string _bollettarioPredefinito;

        public ImportXMLOnPrimaNota(string connectionString)
        {
            _connectionString = connectionString;
            // The cache must be loaded before any file is saved, so a failing query or a failed
            // setting read makes construction itself throw.
            LoadCache();
        }

        private void LoadCache()
        {
            using (var context = VelroVelModelContext.Create(_connectionString))
            {
                _tabAliquoteIva = context.tabAliquoteIva.ToList();
                
                //le nostre casuale contabili sono 1,2
                _tabCausaliContabili_conti = context.tabCausaliContabili_Conti
                    .Where(ci => ci.IdCausaleContabile == 1 || ci.IdCausaleContabile == 2)
                    .ToList();
                _tabConti = context.tabConti.ToList();
                _tabTipologiaPagamenti = context.tabTipologiaPagamenti.ToList();
                try
                {
                    _bollettarioPredefinito = GetParameter<string>("BollettarioPredefinito");
                }
                catch (Exception ex)
                {
                    // The rethrow keeps the message from GetParameter, which names the setting,
                    // and wraps the original as the inner exception.
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        public void LoadListaFiles(List<string> listaFiles)
        {
            LoadFiles(listaFiles.ToArray());
        }

        public void LoadDirectory(string path)
        {
            //PICK FILES
            var listaFiles = Directory.GetFiles(path, @"*.xml");
            // Only files directly in the folder are taken, not those in subfolders.
            LoadFiles(listaFiles);
        }

        private void LoadFiles(string[] listaFiles)
        {
            // Files are saved one at a time, each committed by its own SaveDB call. An exception
            // on one file stops the loop, leaving earlier files committed and later ones unread.
            foreach (var fae in listaFiles)
            {
                // Whitespace, comments and processing instructions are skipped, so only elements
                // and text reach ReadXml.
                var settings = new XmlReaderSettings()
                {
                    IgnoreWhitespace= true,
                    IgnoreComments = true,
                    IgnoreProcessingInstructions = true
                };
                using (var reader = XmlReader.Create(fae, settings))
                {
                    var fattura = new FatturaOrdinaria();
                    fattura.ReadXml(reader);
                    SaveDB(fattura);
                }
            }
        }

        private void SaveDB(FatturaOrdinaria fattura)
        {
            using (var context = VelroVelModelContext.Create(_connectionString))
            {
                var fornitoreFAE = fattura.FatturaElettronicaHeader.CedentePrestatore;
                // Only the first invoice body is imported, so a file holding several bodies
                // contributes just one entry.
                var bodyFAE = fattura.FatturaElettronicaBody[0];

                //SE NON ESISTE IL CLIENTE CREALO!
                var fornitore = context.tabClienti
                    .FirstOrDefault(ci => ci.PartitaIva == fornitoreFAE.DatiAnagrafici.IdFiscaleIVA.IdCodice
                    && ci.Fornitore == true);

                // Suppliers are matched by VAT number among rows flagged as suppliers. A client
                // row with the same VAT number does not count, so a separate supplier row is
                // created.
                if (fornitore == null)
                {
                    fornitore = new tabClienti();
                    // The new key is fetched before any field is set, since GetNewIdLazy only
                    // needs the entity's type.
                    fornitore.IdCLiente = context.GetNewIdLazy(fornitore);
                    // The name is read through a cast to DenominazioneNomeCognome and its
                    // Denominazione. Comune is stored in Paese and Nazione in Stato.
                    fornitore.RagioneSociale1 = ((FatturaElettronica.Common.DenominazioneNomeCognome)fornitoreFAE.DatiAnagrafici.Anagrafica).Denominazione;
                    fornitore.PartitaIva = fornitoreFAE.DatiAnagrafici.IdFiscaleIVA.IdCodice;
                    fornitore.CodiceFiscale = fornitoreFAE.DatiAnagrafici.CodiceFiscale;
                    fornitore.Indirizzo = fornitoreFAE.Sede.Indirizzo;
                    fornitore.CAP = fornitoreFAE.Sede.CAP;
                    fornitore.Provincia = fornitoreFAE.Sede.Provincia;
                    fornitore.Paese = fornitoreFAE.Sede.Comune;
                    fornitore.Stato = fornitoreFAE.Sede.Nazione;
                    fornitore.Fornitore = true;
                    fornitore.Contatto = false;
                    fornitore.Cliente = false;
                    context.tabClienti.Add(fornitore);                    
                }

                var testata = new tabPrimaNota_Intestazione();
                testata.idCliente = fornitore.IdCLiente;
                var descrizioneCausaleContabile = "";
                // TD01 maps to causale 1 and TD04 to causale 2. Any other type leaves the causale
                // unset and the description empty, and then no cached causale account matches in
                // the account loop below.
                switch (bodyFAE.DatiGenerali.DatiGeneraliDocumento.TipoDocumento)
                {
                    case "TD01":
                        testata.idCausaleContabile = 1;
                        descrizioneCausaleContabile = "FATTURA ACQUISTO";
                        break;
                    case "TD04":
                        testata.idCausaleContabile = 2;
                        descrizioneCausaleContabile = "NOTA CREDITO";
                        break;
                }

                testata.ID = context.GetNewIdLazy(testata);
                testata.DataMovimento = DateTime.Today;
                // Dare and Avere both equal the document total, so the header is balanced by
                // construction; a total of 122.00 gives 122.00 on each side.
                testata.TotaleImporto = (double?)bodyFAE.DatiGenerali.DatiGeneraliDocumento.ImportoTotaleDocumento;
                testata.TotaleAvere = testata.TotaleImporto;
                testata.TotaleDare = testata.TotaleImporto;
                testata.Squadratura = 0; //non vi è squadratura
                testata.NonEseguita = false;
                testata.DataAgg = DateTime.Now;
                testata.DataCreaz = DateTime.Now;
                testata.UtenteUltimoAccesso = "fae-import";
                testata.NumeroDocumento = bodyFAE.DatiGenerali.DatiGeneraliDocumento.Numero;
                testata.DataDocumento = bodyFAE.DatiGenerali.DatiGeneraliDocumento.Data;
                testata.Descrizione = descrizioneCausaleContabile;
                testata.IdBanca = -1;
                testata.isExported = false;
                // Numerazione counts by the current year while Protocollo counts by the document's
                // year, and .Value throws if the invoice has no date. Both counters are advanced
                // before the duplicate check.
                testata.Numerazione = Progressivi(context, DateTime.Now.Year, "PN_Numeraz");
                testata.Protocollo = Progressivi(context, testata.DataDocumento.Value.Year, "REGC_2"); //in realtà dipende dall'anno del documento;
                                    //controlliamo che la prima nota non esista
                if (context.tabPrimaNota_Intestazione.Any(ci => 
                    ci.NumeroDocumento == testata.NumeroDocumento &&
                    ci.DataDocumento == testata.DataDocumento &&
                    ci.idCausaleContabile == testata.idCausaleContabile &&
                    ci.idCliente == testata.idCliente))
                {
                    // A duplicate has the same number, date, causale and supplier. Returning here
                    // skips SaveChanges, so a newly created supplier and both counter increments
                    // are discarded too.
                    return;
                }

                context.tabPrimaNota_Intestazione.Add(testata);

                // Each DatiRiepilogo entry becomes one VAT summary row: a positive rate is matched
                // by value, and a zero rate by its Natura code.
                foreach (var pagamento in bodyFAE.DatiBeniServizi.DatiRiepilogo)
                {
                    //se l'IVA ha un valore spesifichiamo quell'aliquota, se non ha nessun valore
                    //allora dipenderà dal tipo di natura (N0..NN)
                    tabAliquoteIva aliquota;
                    if (pagamento.AliquotaIVA > 0)
                        aliquota = _tabAliquoteIva.FirstOrDefault(ci => ci.AliquotaIva == (double)pagamento.AliquotaIVA);
                    else
                        aliquota = _tabAliquoteIva.FirstOrDefault(ci => ci.Natura == pagamento.Natura);

                    // A missing cached rate aborts the whole invoice before anything is saved.
                    if (aliquota == null)
                        throw new Exception("tabAliquote natura " + pagamento.Natura + " non trovato");

                    var riepilogoIva = new tabPrimaNota_Importi();
                    riepilogoIva.ID = context.GetNewIdLazy(riepilogoIva);
                    riepilogoIva.CodiceIva = aliquota.Codice;
                    riepilogoIva.AliquotaIva = (double)pagamento.AliquotaIVA;
                    riepilogoIva.Imponibile = (double)pagamento.ImponibileImporto;
                    riepilogoIva.Iva = (double)pagamento.Imposta;
                    riepilogoIva.idPrimaNota = testata.ID;
                    riepilogoIva.DataAgg = DateTime.Now;
                    riepilogoIva.DataCreaz = DateTime.Now;
                    riepilogoIva.UtenteUltimoAccesso = "fae-import";
                    // Importo is taxable plus tax; for example, 100.00 + 22.00 = 122.00.
                    riepilogoIva.Importo = riepilogoIva.Iva + riepilogoIva.Imponibile;
                    context.tabPrimaNota_Importi.Add(riepilogoIva);
                }

                //creazione prima nota conti
                int riga = 1;
                // Each cached account row of the header's causale becomes one posting line,
                // numbered from 1 in list order.
                foreach (var contoCasuale in _tabCausaliContabili_conti.Where(ci => ci.IdCausaleContabile == testata.idCausaleContabile))
                {
                    var primaNota = new tabPrimaNota_Conti();
                    primaNota.ID = context.GetNewIdLazy(primaNota);
                    context.tabPrimaNota_Conti.Add(primaNota);

                    primaNota.idPrimaNota = testata.ID;
                    // Single throws if the referenced account is not in the cached list.
                    var conto = _tabConti.Single(ci => ci.ID == contoCasuale.idConto);
                    primaNota.idImputazione = contoCasuale.IdImputazione;
                    primaNota.Mastro = conto.Chiave1;
                    primaNota.Conto = conto.Chiave2;
                    primaNota.SottoConto = conto.Chiave3;
                    primaNota.Riga = riga;
                    primaNota.Descrizione = $"{descrizioneCausaleContabile} NR. {testata.NumeroDocumento} DEL {testata.DataDocumento:d}, FOR:{fornitore.IdCLiente}-{fornitore.RagioneSociale1}";
                    // TipoMovimento 1 means Dare, and every other value becomes Avere.
                    primaNota.DareAvere = contoCasuale.TipoMovimento == 1 ? "D" : "A";
                    primaNota.DataCreaz = DateTime.Now;
                    primaNota.DataAgg = DateTime.Now;
                    primaNota.UtenteUltimoAccesso = "fae-import";
                    primaNota.DenominazioneConto = conto.Conto;
                    // The supplier placeholder account is replaced by the supplier itself: its id
                    // is zero-padded to 8 digits and split, so 1234 gives Conto 0000 and
                    // SottoConto 1234. An id over 8 digits is not truncated, so 123456789 gives
                    // 1234 and 5678.
                    if (conto.Conto == "*FORNITORI")
                    {
                        primaNota.DenominazioneConto = fornitore.RagioneSociale1;
                        var idFornitore = fornitore.IdCLiente;
                        var strFornitore = idFornitore.ToString().PadLeft(8, '0');
                        primaNota.Conto = strFornitore.Substring(0, 4);
                        primaNota.SottoConto = strFornitore.Substring(4, 4);
                    }
                    // Imputazione 1 takes the document total, 2 the sum of all taxable amounts and
                    // 3 the sum of all taxes. Any other value throws, and the invoice is not
                    // saved.
                    switch (contoCasuale.IdImputazione)
                    {
                        case 1:
                            primaNota.Importo = testata.TotaleImporto;
                            break;
                        case 2:
                           primaNota.Importo = (double)bodyFAE.DatiBeniServizi.DatiRiepilogo.Sum(ci => ci.ImponibileImporto);
                            break;
                        case 3:
                            primaNota.Importo = (double)bodyFAE.DatiBeniServizi.DatiRiepilogo.Sum(ci => ci.Imposta);
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                    riga++;
                }

                /////////////SCADENZE/////////////////
               var scadenzePag = 1;
                // Without payment data, a single due date is written for the whole total, dated on
                // the document date or on 1 January 2000 when that is missing.
                if (bodyFAE.DatiPagamento == null || bodyFAE.DatiPagamento.Count == 0)
                {
                    var scad = new tabScadenzePagamenti();
                    scad.ID = context.GetNewIdLazy(scad);
                    scad.IdTestata = -999; //non utilizzato
                    scad.IdPagamento = scadenzePag;
                    scad.DataPagamento = testata.DataDocumento ?? new DateTime(2000, 1, 1);
                    scad.ImportoPagamento = (decimal)testata.TotaleImporto.GetValueOrDefault();
                    scad.SaldatoPagamento = false;
                    scad.RifRiba = 0;
                    scad.ImportoPagato = 0;
                    scad.dataAgg = DateTime.Now;
                    scad.UtenteUltimoAccesso = "fae-import";
                    scad.IdPrimaNota = testata.ID;
                    scad.isCliente = false;
                    scad.isFornitore = true;
                    scad.idTipologiaPagamento = 6; // bonifici non impostato
                    context.tabScadenzePagamenti.Add(scad);
                }
                else
                {
                    // Only the first DatiPagamento block is read, and its instalments are numbered
                    // from 1 in order.
                    foreach (var sp in bodyFAE.DatiPagamento[0].DettaglioPagamento)
                    {
                        var scad = new tabScadenzePagamenti();
                        scad.ID = context.GetNewIdLazy(scad);
                        scad.IdTestata = -999; //non utilizzato
                        scad.IdPagamento = scadenzePag;
                        scad.DataPagamento = sp.DataScadenzaPagamento ?? testata.DataDocumento ?? new DateTime(2000, 1, 1);
                        scad.ImportoPagamento = sp.ImportoPagamento;
                        scad.SaldatoPagamento = false;
                        scad.RifRiba = 0;
                        scad.ImportoPagato = 0;
                        scad.dataAgg = DateTime.Now;
                        scad.UtenteUltimoAccesso = "fae-import";
                        scad.IdPrimaNota = testata.ID;
                        scad.isCliente = false;
                        scad.isFornitore = true;
                        // The SDI payment mode is mapped through the cached payment types, giving
                        // -1 when none matches.
                        scad.idTipologiaPagamento = _tabTipologiaPagamenti.FirstOrDefault(ci => ci.modalitaPagamentoSDI == sp.ModalitaPagamento)?.ID ?? -1;
                        context.tabScadenzePagamenti.Add(scad);
                        scadenzePag++;
                    }
                }
                // Every row added above is written in this single call, so the invoice's rows are
                // stored together.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Reads a tabImpostazioni value by its descrizione and converts it. A missing row yields
        /// default(T), while any error, including a failed conversion, is replaced by a message
        /// naming the setting.
        /// </summary>
        private T GetParameter<T>(string nomeImpostazione)
        {            
            try
            {
                using (VelroVelModelContext dComponent = VelroVelModelContext.Create(_connectionString))
                {
                    var ret = (from n in dComponent.tabImpostazioni
                               where n.descrizione == nomeImpostazione
                               select n).FirstOrDefault()?.Valore;

                    return GetValue<T>(ret);
                }
            }
            catch
            {
                throw new Exception("tabImpostazioni settare parametro " + nomeImpostazione);
            }
        }


        /// <summary>
        /// Nullable targets are unwrapped, so int? converts "5" as int; a null value returns
        /// default(T).
        /// </summary>
        public T GetValue<T>(string value)
        {
            Type conversionType = typeof(T);
            conversionType = Nullable.GetUnderlyingType(conversionType) ?? conversionType;
            if (value != null && !DBNull.Value.Equals(value))
            {
                return (T)Convert.ChangeType(value, conversionType);
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Returns the counter's current number for the given year, causale and default prefix,
        /// then advances it in the context; the new value persists only when the caller saves. A
        /// missing counter starts at 1, so the first call returns 1 and leaves 2, and
        /// SingleOrDefault throws if two rows match.
        /// </summary>
        private int Progressivi(VelroVelModelContext c, int anno, string causale)
        {
            var progressivo = c.tabProgressivi.SingleOrDefault(ci => ci.AnnoProgressivo == anno && ci.Causale == causale
                && ci.Prefisso == _bollettarioPredefinito);

            if (progressivo == null)
            {
                progressivo = new tabProgressivi();
                c.tabProgressivi.Add(progressivo);
                progressivo.Numero = 1;
                progressivo.AnnoProgressivo = anno;
                progressivo.Causale = causale;
                progressivo.Prefisso = _bollettarioPredefinito;
            }

            var ret = progressivo.Numero;
            progressivo.Numero++;

            return ret.Value;
        }
    }
}
