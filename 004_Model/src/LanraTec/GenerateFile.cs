/*
 * Builds an Italian ordinary electronic invoice for one stored invoice header with the
 * FatturaElettronica library, validates it and serialises it to XML bytes, optionally writing them
 * to disk. FatturaElettronica reads the header, customer, seller or intermediary data and settings
 * through one LINQ to SQL context and fills the invoice header and general body data. It then
 * hands line building to ElaborazioneCorpoFattura, which sends each detail row to
 * NuovaLineaArticolo or NuovaLineaDescrittiva and adds expense and rounding lines. Every line goes
 * through AddLinea, which appends it to the first body, links it to a DDT and accumulates the VAT
 * summary list, while CalculateTotals keeps a parallel per-rate array used to size the rounding
 * lines. Settings are cached per instance by GetImpostazioni, GetDatoUlterioreCliente and
 * GetModalitaDiPagamentoPersonalizzata query SQL Server directly, and CleanText filters most text
 * written into the invoice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using FatturaElettronica;
using FatturaElettronica.Common;
using FatturaElettronica.Defaults;
using FatturaElettronica.Ordinaria;
using FatturaElettronica.Ordinaria.FatturaElettronicaBody;
using FatturaElettronica.Ordinaria.FatturaElettronicaBody.DatiBeniServizi;
using FatturaElettronica.Ordinaria.FatturaElettronicaBody.DatiGenerali;
using FatturaElettronica.Ordinaria.FatturaElettronicaBody.DatiPagamento;
using FatturaElettronica.Ordinaria.FatturaElettronicaHeader;
using FatturaElettronica.Ordinaria.FatturaElettronicaHeader.CedentePrestatore;
using FatturaElettronica.Ordinaria.FatturaElettronicaHeader.CessionarioCommittente;
using FatturaElettronica.Ordinaria.FatturaElettronicaHeader.DatiTrasmissione;
using FluentValidation.Results;
using LanraTec.ORM;
using FluentValidation.TestHelper;
using Model;
using System.Data.SqlClient;
using System.Data;
using System.Data.Linq;
using System.Runtime.InteropServices;

namespace LanraTec
{
    /// <summary>
    /// Holds a connection string and a lazily filled settings cache; an instance can build several
    /// invoices, but the cache is loaded once and then reused as it is for the lifetime of the
    /// instance.
    /// </summary>
    public class GenerateFile
    {

        /// <summary>
        /// Connection string shared by the LINQ to SQL contexts and by the raw SqlConnection
        /// queries in the helper methods.
        /// </summary>
        string _connectionString;


        /// <summary>
        /// Fallback mapping from a payment type id (idTipologiaPagamento) to an SDI
        /// ModalitaPagamento code, used only when GetModalitaDiPagamentoPersonalizzata returns an
        /// empty string. Several ids map to the same code; an id with no entry makes the indexer
        /// throw KeyNotFoundException, which ends the invoice in the error result.
        /// </summary>
        private static readonly Dictionary<int, string> TranscodificaModalitaPagamento = new Dictionary<int, string>
        {
            { 1, "MP12" },
            { 2, "MP05" },
            { 3, "MP01" },
            { 4, "MP02" },
            { 5, "MP01" },
            { 6, "MP01" },
            { 7, "MP01" },
            { 8, "MP01" },
            { 9, "MP09" },
            {10, "MP13" }
        };


        public GenerateFile(string ConnectionString)
        {
            _connectionString = ConnectionString;
        }

        /// <summary>
        /// Settings cache: filled from tabImpostazioni on the first GetImpostazioni call and reused
        /// by every later call on this instance.
        /// </summary>
        List<Model.tabImpostazioni> tabImpostazioni;

        /// <summary>
        /// Returns one company setting by its descrizione, uppercased and cleaned, or an empty
        /// string when no such setting exists.
        /// </summary>
        private string GetImpostazioni(string NomeImpostazione)
        {
            // A context is created on each call, but it is used only when the cache is still
            // empty.
            using (DataClassesDueDataContext ctx = new DataClassesDueDataContext(_connectionString))
            {
                if (tabImpostazioni == null)
                {
                    tabImpostazioni = ctx.tabImpostazionis.ToList();
                }
                // The first cached row whose descrizione equals the requested name exactly wins.
                var stringa = tabImpostazioni.FirstOrDefault(ci => ci.descrizione == NomeImpostazione);


                // A missing setting yields an empty string, which callers treat as not configured:
                // optional blocks such as REA data are skipped and flag tests like == "1" fail.
                if (stringa == null)
                {
                    return String.Empty;
                }
                else
                {
                    // Values come back uppercased and passed through CleanText, so flag
                    // comparisons and lookups against tabAliquoteIva codes use the normalised
                    // text.
                    return CleanText(stringa.Valore.ToUpper());
                }
            }


        }



        /// <summary>
        /// Builds, validates and serialises the invoice for header idDocumento. Through the ref
        /// parameters it reports the customer e-mail to use, whether output goes into a
        /// per-bollettario sub-folder and that bollettario name; FatturaElettronicaSaveXML relies
        /// on the last two. Any exception is caught and reported as a ValidationFailure with
        /// IsValid false, so callers receive a FatturaResult instead of an exception, and in that
        /// case Fattura is not set here.
        /// </summary>
        public FatturaResult FatturaElettronica(long idDocumento, ref string emailCliente, ref bool isExportOnBollettarioSubFolder, ref string sBollettario)
        {
            // Created before the try block so the catch block can still record the error in it.
            FatturaResult s = new FatturaResult();
            try
            {


                // One context serves every query of this invoice and is passed down to the
                // line-building helpers.
                using (DataClassesDueDataContext ctx = new DataClassesDueDataContext(_connectionString))
                {

                    tabClienti dbCliente = null;

                    // Single throws when the header id is missing or duplicated; the catch below
                    // turns that into an error result.
                    tabTestateFatture dbTestataFattura = ctx.tabTestateFattures.Single(ci => ci.IdTestata == idDocumento);

                    // The header must reference a customer: IdCliente.Value throws when it is
                    // null.
                    dbCliente = ctx.tabClientis.Single(ci => ci.IdCLiente == dbTestataFattura.IdCliente.Value);

                    // E-mail fallback order is Email, then MailAmministrazione, then
                    // MailCommerciale; a blank value moves on to the next one, and the last one is
                    // returned even when blank.
                    emailCliente = dbCliente.Email;
                    if (string.IsNullOrWhiteSpace(emailCliente) || string.IsNullOrEmpty(emailCliente))
                    {
                        emailCliente = dbCliente.MailAmministrazione;
                    }

                    if (string.IsNullOrWhiteSpace(emailCliente) || string.IsNullOrEmpty(emailCliente))
                    {
                        emailCliente = dbCliente.MailCommerciale;
                    }

                    // The bollettario row is matched by the header's Bollettario text, and its
                    // extra FE data by the bollettario ID.
                    tabBollettari dbBollettario = ctx.tabBollettaris.FirstOrDefault(ci => ci.Bollettario == dbTestataFattura.Bollettario);
                    bollettariFE dbBollettarioExtraDati = ctx.bollettariFEs.FirstOrDefault(ci => ci.ID == dbBollettario.ID);

                    // The setting is uppercased and cleaned by GetImpostazioni; only an exact "1"
                    // enables the sub-folder export.
                    isExportOnBollettarioSubFolder = GetImpostazioni("FE_CreaSottoCartellePerBollettario") == "1";
                    sBollettario = "";

                    // sBollettario stays empty unless the sub-folder export is enabled, so the
                    // caller adds a folder level only in that case.
                    if (isExportOnBollettarioSubFolder)
                    {
                        sBollettario = dbTestataFattura.Bollettario;
                    }

                    tabClienti tabClienti = null;

                    // When the bollettario's extra data names a customer, that customer's registry
                    // data is used as seller (CedentePrestatore) below instead of the company
                    // settings.
                    if (dbBollettarioExtraDati?.idCliente != null)
                    {
                        tabClienti = ctx.tabClientis.FirstOrDefault(ci => ci.IdCLiente == dbBollettarioExtraDati.idCliente.Value);
                    }

                    // ===================================================
                    //  Creazione nuova fattura
                    // ===================================================
                    var fattura = FatturaOrdinaria.CreateInstance(dbCliente.isPubblicaAmministrazione == true ? Instance.PubblicaAmministrazione : Instance.Privati);

                    // ===================================================
                    //  DatiTrasmissione - codice destinatario utilizzato per lo smistamento delle fatture
                    // ===================================================
                    DatiTrasmissione datiTrasmissione = fattura.FatturaElettronicaHeader.DatiTrasmissione;

                    // Customers without a CodiceUnivocoUfficio get seven zeros, the value that
                    // makes the PEC address below eligible.
                    datiTrasmissione.CodiceDestinatario = CleanText(string.IsNullOrEmpty(dbCliente.CodiceUnivocoUfficio)
                        ? "0000000"
                        : dbCliente.CodiceUnivocoUfficio.ToUpper());

                    // For the FPR12 format (private recipients, chosen when
                    // isPubblicaAmministrazione is not true) a code of any length other than seven
                    // is replaced with seven zeros; for other formats the code is kept. Example: a
                    // private customer with a six-character code ends up with "0000000".
                    if (datiTrasmissione.CodiceDestinatario.Length != 7)
                    {
                        if (datiTrasmissione.FormatoTrasmissione == "FPR12")
                            datiTrasmissione.CodiceDestinatario = CleanText("0000000");
                    }


                    // PEC is written only when the destination code ended up as seven zeros, after
                    // both the default and the length correction above.
                    if (!string.IsNullOrEmpty(dbCliente.EmailPec) && datiTrasmissione.CodiceDestinatario == "0000000")
                    {
                        datiTrasmissione.PECDestinatario = CleanText(dbCliente.EmailPec);
                    }



                    // ===============================================================
                    //  DatiTrasmissione - trasmittente
                    // ===============================================================
                    datiTrasmissione.IdTrasmittente.IdCodice = string.IsNullOrWhiteSpace(GetImpostazioni("CodiceFiscale").Replace("IT", "")) ? GetImpostazioni("PartitaIva").Replace("IT", "") : GetImpostazioni("CodiceFiscale").Replace("IT", "");
                    datiTrasmissione.IdTrasmittente.IdPaese = "IT";
                    // ProgressivoInvio is the fixed value "1" for every invoice built here.
                    datiTrasmissione.ProgressivoInvio = "1";

                    // ===============================================================
                    //  Dati mittente
                    //  - dati generali / anagrafici
                    //  - sede legale
                    // ===============================================================
                    CedentePrestatore fatturaSeller = fattura.FatturaElettronicaHeader.CedentePrestatore;

                    // No customer from the bollettario: seller data comes from the company
                    // settings, each already uppercased and cleaned by GetImpostazioni, and the
                    // fiscal code is written only when configured.
                    if (tabClienti is null)
                    {
                        fatturaSeller.DatiAnagrafici.IdFiscaleIVA.IdPaese = "IT";
                        fatturaSeller.DatiAnagrafici.IdFiscaleIVA.IdCodice = GetImpostazioni("PartitaIva").Replace("IT", "");
                        if (!string.IsNullOrEmpty(GetImpostazioni("CodiceFiscale")))
                            fatturaSeller.DatiAnagrafici.CodiceFiscale = GetImpostazioni("CodiceFiscale");

                        fatturaSeller.DatiAnagrafici.Anagrafica.Denominazione = GetImpostazioni("RagioneSociale");
                        fatturaSeller.DatiAnagrafici.RegimeFiscale = GetImpostazioni("CodiceRegimeFiscale");
                        fatturaSeller.Sede.Indirizzo = GetImpostazioni("Indirizzo");
                        fatturaSeller.Sede.CAP = GetImpostazioni("CAP");
                        fatturaSeller.Sede.Comune = GetImpostazioni("Citta");
                        fatturaSeller.Sede.Provincia = GetImpostazioni("Provincia").ToUpper();
                        fatturaSeller.Sede.Nazione = "IT";
                        // The seller contact e-mail is the emailPEC setting.
                        fatturaSeller.Contatti.Email = GetImpostazioni("emailPEC");
                    }
                    else
                    {
                        //  Dati mittente
                        //  - dati fiscali
                        //  - dati anagrafici
                        //  - contatti
                        // ===============================================================
                        fatturaSeller.DatiAnagrafici.IdFiscaleIVA.IdPaese = "IT";
                        // Seller taken from the bollettario's customer: its fields go through
                        // CleanText, while RegimeFiscale still comes from the company setting.
                        fatturaSeller.DatiAnagrafici.IdFiscaleIVA.IdCodice = CleanText(tabClienti.PartitaIva.Replace("IT", ""));
                        if (!string.IsNullOrEmpty(tabClienti.CodiceFiscale))
                            fatturaSeller.DatiAnagrafici.CodiceFiscale = CleanText(tabClienti.CodiceFiscale);

                        // RagioneSociale1 and RagioneSociale2 are joined with a space, e.g.
                        // "ROSSI" and "SRL" give "ROSSI SRL".
                        fatturaSeller.DatiAnagrafici.Anagrafica.Denominazione = CleanText(tabClienti.RagioneSociale1 + " " + tabClienti.RagioneSociale2);
                        fatturaSeller.DatiAnagrafici.RegimeFiscale = GetImpostazioni("CodiceRegimeFiscale");
                        fatturaSeller.Sede.Indirizzo = CleanText(tabClienti.Indirizzo);
                        fatturaSeller.Sede.CAP = CleanText(tabClienti.CAP);
                        fatturaSeller.Sede.Comune = CleanText(tabClienti.Paese);
                        fatturaSeller.Sede.Provincia = CleanText(tabClienti.Provincia.ToUpper());
                        fatturaSeller.Sede.Nazione = "IT";
                        fatturaSeller.Contatti.Email = CleanText(tabClienti.EmailPec);
                    }


                    // The idClienteIntermediario setting holds a customer id as text; when it is
                    // set, that customer is written as third-party intermediary or issuing
                    // subject.
                    string idClienteIntermediario = GetImpostazioni("idClienteIntermediario");
                    if (!string.IsNullOrEmpty(idClienteIntermediario))
                    {
                        // The id is compared as text against IdCLiente.ToString(); Single throws
                        // when no customer matches, which ends in the error result.
                        tabClienti _Customers = ctx.tabClientis.Single(ci => ci.IdCLiente.ToString() == idClienteIntermediario);

                        if (_Customers != null)
                        {
                            global::FatturaElettronica.Common.DatiAnagrafici systems = fattura.FatturaElettronicaHeader.TerzoIntermediarioOSoggettoEmittente.DatiAnagrafici;

                            systems.IdFiscaleIVA.IdPaese = "IT";
                            systems.IdFiscaleIVA.IdCodice = CleanText(_Customers.PartitaIva);
                            systems.CodiceFiscale = CleanText(_Customers.CodiceFiscale);

                            // A natural person fills Nome and Cognome from RagioneSociale1 and
                            // RagioneSociale2; otherwise the two parts are joined into
                            // Denominazione, so only one of the two forms is filled.
                            if (_Customers.PersonaFisica == true)
                            {
                                systems.Anagrafica.Nome = CleanText(_Customers.RagioneSociale1);
                                systems.Anagrafica.Cognome = CleanText(_Customers.RagioneSociale2);
                            }
                            else
                            {
                                systems.Anagrafica.Denominazione = CleanText(_Customers.RagioneSociale1 + " " + _Customers.RagioneSociale2);
                            }

                            systems.Anagrafica.CodEORI = GetImpostazioni("idClienteIntermediario_CodEORI").ToString();

                            // SoggettoEmittente comes from the FE_SoggettoEmittente setting and is
                            // an empty string when that setting is missing.
                            fattura.FatturaElettronicaHeader.SoggettoEmittente = GetImpostazioni("FE_SoggettoEmittente");
                        }
                    }

                    // REA registration data is written only when REA_NumeroREA is configured.
                    if (!string.IsNullOrEmpty(GetImpostazioni("REA_NumeroREA")))
                    {
                        fattura.FatturaElettronicaHeader.CedentePrestatore.IscrizioneREA.NumeroREA = GetImpostazioni("REA_NumeroREA");
                        // Convert.ToDecimal throws on an empty or non-numeric REA_CapitaleSociale,
                        // which makes the whole invoice fail through the catch block.
                        fattura.FatturaElettronicaHeader.CedentePrestatore.IscrizioneREA.CapitaleSociale = Convert.ToDecimal(GetImpostazioni("REA_CapitaleSociale"));

                        // SocioUnico and StatoLiquidazione are optional and set only when
                        // configured, while Ufficio is assigned in this branch even when it is an
                        // empty string.
                        if (!string.IsNullOrEmpty(GetImpostazioni("REA_SocioUnico")))
                        {
                            fattura.FatturaElettronicaHeader.CedentePrestatore.IscrizioneREA.SocioUnico = GetImpostazioni("REA_SocioUnico");
                        }
                        if (!string.IsNullOrEmpty(GetImpostazioni("REA_StatoLiquidazione")))
                        {
                            fattura.FatturaElettronicaHeader.CedentePrestatore.IscrizioneREA.StatoLiquidazione = GetImpostazioni("REA_StatoLiquidazione");
                        }
                        fattura.FatturaElettronicaHeader.CedentePrestatore.IscrizioneREA.Ufficio = GetImpostazioni("REA_Ufficio");
                    }



                    // Customer country is resolved by matching the Stato description against
                    // tabStati; a missing row or an empty CodiceISO stops generation with an
                    // exception.
                    var isoNaz = ctx.tabStatis.FirstOrDefault(ci => ci.Descrizione == dbCliente.Stato)?.CodiceISO;
                    if (isoNaz == "" || isoNaz == null)
                    {
                        throw new Exception("Codice ISO non trovato o non valido per la nazione " + dbCliente.Stato + ". Consultare e correggere anagrafica nazioni.");
                    }

                    // ===================================================================
                    //  Dati cliente
                    CessionarioCommittente fatturaBuyer = fattura.FatturaElettronicaHeader.CessionarioCommittente;

                    // IdFiscaleIVA refers to the buyer's own block, so assignments through it
                    // change the invoice directly.
                    IdFiscaleIVA IdFiscaleIVA = fatturaBuyer.DatiAnagrafici.IdFiscaleIVA;
                    // Customer VAT number with "IT" stripped; for Italian customers it is written
                    // only when non-empty.
                    String _ClienteIVA = dbCliente.PartitaIva.Replace("IT", "");

                    // Italian customer: fiscal code and VAT id are each written only when present,
                    // and the CAP is copied as is.
                    if (isoNaz == "IT")
                    {
                        if (!string.IsNullOrEmpty(dbCliente.CodiceFiscale))
                        {
                            fatturaBuyer.DatiAnagrafici.CodiceFiscale = CleanText(dbCliente.CodiceFiscale);
                        }

                        if (!string.IsNullOrEmpty(_ClienteIVA))
                        {
                            IdFiscaleIVA.IdCodice = _ClienteIVA;
                            IdFiscaleIVA.IdPaese = isoNaz;

                        }

                        fatturaBuyer.Sede.Nazione = CleanText(isoNaz);
                        fatturaBuyer.Sede.CAP = CleanText(string.IsNullOrEmpty(dbCliente.CAP) ? "" : dbCliente.CAP);

                        // A buyer with a fiscal code but no VAT id has the whole IdFiscaleIVA
                        // block removed rather than left empty.
                        if (!string.IsNullOrEmpty(dbCliente.CodiceFiscale) && string.IsNullOrEmpty(IdFiscaleIVA.IdCodice))
                        {
                            fatturaBuyer.DatiAnagrafici.IdFiscaleIVA = null;
                        }
                    }
                    else
                    {
                        //   cliente estero: codice paese ISO
                        if (string.IsNullOrEmpty(dbCliente.Stato))
                        {
                            // Foreign customer path; a customer with an empty Stato is rejected
                            // here.
                            throw new Exception("Nazione non impostata nel cliente. Consultare e correggere anagrafica del cliente.");
                        }
                        if (string.IsNullOrEmpty(_ClienteIVA))
                        {
                            // A foreign customer without a VAT number gets a fixed placeholder id
                            // instead.
                            IdFiscaleIVA.IdCodice = "OO 99999999999";
                        }
                        else
                        {
                            IdFiscaleIVA.IdCodice = _ClienteIVA;
                        }

                        IdFiscaleIVA.IdPaese = isoNaz;

                        fatturaBuyer.Sede.Nazione = CleanText(isoNaz);
                        // Foreign customers get the destination code "XXXXXXX", overriding the
                        // value chosen earlier, and a default CAP of "00000" when they have none.
                        datiTrasmissione.CodiceDestinatario = "XXXXXXX";
                        fatturaBuyer.Sede.CAP = CleanText(string.IsNullOrEmpty(dbCliente.CAP) ? "00000" : dbCliente.CAP);
                    }



                    //  --- Dati Cliente
                    fatturaBuyer.Sede.Indirizzo = CleanText(dbCliente.Indirizzo);
                    fatturaBuyer.Sede.Comune = CleanText(dbCliente.Paese);
                    fatturaBuyer.Sede.Provincia = CleanText(dbCliente.Provincia.ToUpper());

                    // Optional per-customer value from W_DATIULTERIORI; an empty result leaves
                    // RiferimentoAmministrazione unset. It is written on the seller block.
                    string rifAmm = GetDatoUlterioreCliente(dbCliente.IdCLiente, "RiferimentoAmministrazione");
                    if (!string.IsNullOrEmpty(rifAmm))
                    {
                        fattura.FatturaElettronicaHeader.CedentePrestatore.RiferimentoAmministrazione = rifAmm;
                    }


                    //  NB. Compilare SOLO UNO tra
                    //  1. persona fisica    Anagrafica.Nome / Anagrafica.Cognome
                    //  2. azienda           Anagrafica.Denominazione
                    if (dbCliente.PersonaFisica == true && !string.IsNullOrWhiteSpace(dbCliente.RagioneSociale1) && !string.IsNullOrWhiteSpace(dbCliente.RagioneSociale2))
                    {
                        fatturaBuyer.DatiAnagrafici.Anagrafica.Nome = CleanText(dbCliente.RagioneSociale1);
                        fatturaBuyer.DatiAnagrafici.Anagrafica.Cognome = CleanText(dbCliente.RagioneSociale2);
                    }
                    else
                    {
                        List<string> _temp = new List<string> { dbCliente.RagioneSociale1, dbCliente.RagioneSociale2 };
                        var ragSoc = string.Join(" ", _temp);

                        fatturaBuyer.DatiAnagrafici.Anagrafica.Denominazione = CleanText(ragSoc);
                    }
                    // ===================================================================


                    // ===================================================================
                    // Creazione corpo fattura
                    // ===================================================================
                    var fatturaBody = new FatturaElettronicaBody();

                    // Added as the first body; ElaborazioneCorpoFattura and AddLinea address
                    // FatturaElettronicaBody[0], so this has to stay the body that receives the
                    // lines.
                    fattura.FatturaElettronicaBody.Add(fatturaBody);

                    // A purchase-order reference is added only when at least one of CIG, CUP or
                    // referenced document number is present.
                    if (!string.IsNullOrEmpty(dbTestataFattura.CIG) || !string.IsNullOrEmpty(dbTestataFattura.CUP) || !string.IsNullOrEmpty(dbTestataFattura.RifNumeroDocumento))
                    {


                        var cigcup = new DatiOrdineAcquisto();

                        if (!string.IsNullOrEmpty(dbTestataFattura.CIG))
                            cigcup.CodiceCIG = CleanText(dbTestataFattura.CIG);

                        if (!string.IsNullOrEmpty(dbTestataFattura.CUP))
                            cigcup.CodiceCUP = CleanText(dbTestataFattura.CUP);

                        if (!string.IsNullOrEmpty(dbTestataFattura.RifNumeroDocumento))
                        {
                            // The referenced document number is cut to its first 20 characters
                            // before cleaning.
                            cigcup.IdDocumento = CleanText(dbTestataFattura.RifNumeroDocumento.Length > 20
                                ? dbTestataFattura.RifNumeroDocumento.Substring(0, 20)
                                : dbTestataFattura.RifNumeroDocumento);
                        }
                        // RifDataDocumento is text; the date is set only when DateTime.TryParse
                        // succeeds with the current culture, otherwise it is left out.
                        if (DateTime.TryParse(dbTestataFattura.RifDataDocumento, out DateTime parsedDate))
                        {
                            cigcup.Data = parsedDate;
                        }
                        fatturaBody.DatiGenerali.DatiOrdineAcquisto.Add(cigcup);
                    }



                    DatiGeneraliDocumento feBodyDatiDoc = fatturaBody.DatiGenerali.DatiGeneraliDocumento;

                    // TipoDocumento comes from the causale's TipoDocumentoPA; a missing causale or
                    // empty code aborts with a ValidationTestException that the catch turns into
                    // an error result.
                    tabCausali cau = ctx.tabCausalis.FirstOrDefault(ci => ci.IdCausale == dbTestataFattura.IdCausale);
                    if (cau != null && !string.IsNullOrEmpty(cau.TipoDocumentoPA))
                    {
                        feBodyDatiDoc.TipoDocumento = CleanText(cau.TipoDocumentoPA.ToUpper());
                    }
                    else
                    {
                        throw new ValidationTestException(string.Format("Tipo documento PA non impostato per causale con id {0}. Verificare la sezione causali.", dbTestataFattura.IdCausale));
                    }

                    // Currency is EUR; DataDocumento must be set or .Value throws.
                    feBodyDatiDoc.Divisa = "EUR";
                    feBodyDatiDoc.Data = dbTestataFattura.DataDocumento.Value;

                    string varadocNum = "";

                    // Without a bollettario the number is the plain NumeroDocumento. With one,
                    // FE_FormatoNumDoc is used as a composite format where {0} is the bollettario
                    // and {1} the number, otherwise the two are joined with
                    // CarattereSeparatoreNumDoc. Example: bollettario "A", number 15, separator
                    // "/" gives "A/15"; format "{1}-{0}" gives "15-A".
                    if (string.IsNullOrWhiteSpace(dbTestataFattura.Bollettario))
                    {
                        varadocNum = dbTestataFattura.NumeroDocumento.ToString();
                    }
                    else if (string.IsNullOrEmpty(dbTestataFattura.Bollettario))
                    {
                        varadocNum = dbTestataFattura.NumeroDocumento.ToString();
                    }
                    else
                    {
                        // These two settings are read raw from the context, not through
                        // GetImpostazioni, so they are neither uppercased nor cleaned.
                        var sepNumDoc = ctx.tabImpostazionis.Where(x => x.descrizione == "CarattereSeparatoreNumDoc").Select(x => x.Valore).FirstOrDefault();
                        var formatNumDoc = ctx.tabImpostazionis.Where(x => x.descrizione == "FE_FormatoNumDoc").Select(x => x.Valore).FirstOrDefault();

                        if (!string.IsNullOrEmpty(formatNumDoc))
                        {
                            varadocNum = string.Format(formatNumDoc, dbTestataFattura.Bollettario, dbTestataFattura.NumeroDocumento.ToString());
                        }
                        else
                        {
                            varadocNum = string.Join(sepNumDoc, new List<string> { dbTestataFattura.Bollettario, dbTestataFattura.NumeroDocumento.ToString() });
                        }
                    }

                    feBodyDatiDoc.Numero = varadocNum;

                    // Document total is TotIvato plus each active withholding amount plus split
                    // payment, rounded to two decimals away from zero. Example: TotIvato 800,
                    // active Ritenuta1 of 200 and no split payment give 1000.00.
                    double TotIvato = dbTestataFattura.TotIvato.Value;
                    // ritenuta 1
                    if (dbTestataFattura.isAttiva_Ritenuta1 == true)
                    {
                        TotIvato = TotIvato + dbTestataFattura.Ritenuta1.Value;
                    }
                    // ritenuta 2
                    if (dbTestataFattura.isAttiva_Ritenuta2 == true)
                    {
                        TotIvato = TotIvato + dbTestataFattura.Ritenuta2.Value;
                    }
                    if (dbTestataFattura.SplitPayment != null)
                    {
                        TotIvato = TotIvato + dbTestataFattura.SplitPayment.Value;
                    }


                    feBodyDatiDoc.ImportoTotaleDocumento = Convert.ToDecimal(Math.Round(TotIvato, 2,MidpointRounding.AwayFromZero));

                    // Causale entries are added in this order: customer causale, declaration of
                    // intent, header notes, CONAI text, intent receipt protocol; descriptive rows
                    // can append more later when the Causale mode is active.
                    string causaleCliente = GetDatoUlterioreCliente(dbCliente.IdCLiente, "Causale");
                    if (!string.IsNullOrEmpty(causaleCliente))
                    {
                        feBodyDatiDoc.Causale.Add(causaleCliente);
                    }

                    //lettere di intento 
                    if (dbCliente.IsAttivaFattEstera == true || dbTestataFattura.isAttivaDichiarazioneIntento == true)
                    {
                        // The letter of intent is looked up for customers with foreign invoicing
                        // active or for headers flagged with a declaration of intent.
                        tabDichiarazioneIntenti LettIntento;
                        // A positive IdDichiarazioneIntento selects that declaration; otherwise
                        // the customer's declaration with the latest DataRegistrazione is used.
                        if ((dbTestataFattura.IdDichiarazioneIntento ?? -1) > 0)
                        {
                            LettIntento = ctx.tabDichiarazioneIntentis.Where(x => x.Id == dbTestataFattura.IdDichiarazioneIntento).FirstOrDefault();
                        }
                        else 
                            LettIntento = ctx.tabDichiarazioneIntentis.Where(x => x.IdCliente == dbCliente.IdCLiente).OrderByDescending(x => x.DataRegistrazione).FirstOrDefault();
                        if (LettIntento != null)
                        {
                            // A null number or date is shown as 0 or the fixed fallback date;
                            // {1:d} formats the date with the current culture's short pattern.
                            feBodyDatiDoc.Causale.Add(string.Format("LETTERA D'INTENTO N. {0} DEL {1:d}", LettIntento.NumRegistrazione ?? 0, LettIntento.DataRegistrazione ?? new DateTime(2000, 1, 1)));
                        }
                    }

                    if (!string.IsNullOrEmpty(dbTestataFattura.Note))
                    {
                        // Header notes are added without CleanText.
                        feBodyDatiDoc.Causale.Add(dbTestataFattura.Note);
                    }

                    //Conai
                    bool conai_Attivo = GetImpostazioni("Conai_Attivo") == "1" ? true : false;
                    // CONAI rule: a customer value of "0" suppresses the text; otherwise it is
                    // added when the Conai_Attivo setting is "1" or the customer value is "1". An
                    // absent customer value comes back as "" and so follows the global setting.
                    var conai_testata = GetDatoUlterioreCliente(dbCliente.IdCLiente, "Conai");
                    if (conai_testata != "0")
                    {
                        if (conai_Attivo || conai_testata == "1")
                        {
                            // FE_RigaDescrittivaConai replaces the default text; like every
                            // setting it arrives uppercased.
                            string conai_descr = GetImpostazioni("FE_RigaDescrittivaConai");
                            if (string.IsNullOrEmpty(conai_descr))
                            {
                                conai_descr = "Corrispettivo comprensivo del contributo CONAI già assolto dal fornitore ove dovuto";
                            }
                            feBodyDatiDoc.Causale.Add(conai_descr);
                        }
                    }


                    //Numero Protocollo Ricevuta Dichiarazione Intento
                    var NumProtRicevutaDichIntento = GetDatoUlterioreCliente(dbCliente.IdCLiente, "Numero Protocollo Ricevuta Dichiarazione Intento");
                    // The receipt protocol text is the configured prefix, or the default one,
                    // followed directly by the customer value.
                    if (!string.IsNullOrEmpty(NumProtRicevutaDichIntento) && !string.IsNullOrWhiteSpace(NumProtRicevutaDichIntento))
                    {
                        string demNumProtRicerDichInt = GetImpostazioni("FE_RigaDescrittivaRicevDichIntento");
                        if (string.IsNullOrEmpty(demNumProtRicerDichInt))
                        {
                            demNumProtRicerDichInt = "Ricevuta dichiarazione di intento numero ";
                        }
                        demNumProtRicerDichInt += NumProtRicevutaDichIntento;

                        feBodyDatiDoc.Causale.Add(demNumProtRicerDichInt);
                    }


                    // =========================================================
                    // ritenuta d'acconto
                    // =========================================================
                    if (dbTestataFattura.isAttiva_Ritenuta1 == true)
                    {
                        // Withholding block for Ritenuta1: rate from RitenutaAcconto1MIN, amount
                        // from the header, type and payment reason from settings; an empty rate
                        // setting makes Convert.ToDecimal throw. Ritenuta2 is handled as a
                        // zero-price body line in ElaborazioneCorpoFattura instead.
                        feBodyDatiDoc.DatiRitenuta.AliquotaRitenuta = Convert.ToDecimal(GetImpostazioni("RitenutaAcconto1MIN"));
                        feBodyDatiDoc.DatiRitenuta.ImportoRitenuta = Convert.ToDecimal(dbTestataFattura.Ritenuta1.Value);
                        feBodyDatiDoc.DatiRitenuta.TipoRitenuta = GetImpostazioni("TipoRitenuta1");
                        feBodyDatiDoc.DatiRitenuta.CausalePagamento = GetImpostazioni("CausalePagamentoRitenuta1");
                    }

                    // A null SpeseBollo compares as not greater than zero. The stamp duty is
                    // declared virtual with its amount rounded to two decimals; Single throws when
                    // CodiceIvaSpeseBollo does not match exactly one tabAliquoteIva row.
                    if (dbTestataFattura.SpeseBollo > 0)
                    {
                        tabAliquoteIva _Aliquota = ctx.tabAliquoteIvas.Single(ci => ci.Codice == dbTestataFattura.CodiceIvaSpeseBollo);
                        feBodyDatiDoc.DatiBollo.BolloVirtuale = "SI";
                        feBodyDatiDoc.DatiBollo.ImportoBollo = Convert.ToDecimal(Math.Round(dbTestataFattura.SpeseBollo.Value, 2, MidpointRounding.AwayFromZero));
                    }


                    //dettagli, dati riepilogo linee di riferimento
                    List<DatiRiepilogo> _RiepilogoLinee = new List<DatiRiepilogo>();

                    // Decides whether stamp duty becomes a body line counted in the VAT summaries
                    // or is added to the totals separately; the separate case is handled in the
                    // total checks below and in ElaborazioneCorpoFattura.
                    bool bInserisciSpeseBolloInCorpoFattura = true;

                    // Descriptive rows go to the document body by default; a raw
                    // FE_GestioneRigaDescrittiva value of "1" sends their text to Causale instead.
                    EnmGestioneRigaDescrittiva _GestioneRigaDescrittiva = EnmGestioneRigaDescrittiva.CorpoDocumento;

                    var FE_GestioneRigaDescrittiva_descMini = ctx.tabImpostazionis.Where(x => x.descrizione == "FE_GestioneRigaDescrittiva").Select(x => x.Valore).FirstOrDefault();

                    if (FE_GestioneRigaDescrittiva_descMini == "1")
                    {
                        _GestioneRigaDescrittiva = EnmGestioneRigaDescrittiva.Causale;
                    }

                    // Line numbers start at 1; ElaborazioneCorpoFattura advances the counter
                    // through ref as lines are added.
                    int numeroLinea = 1;
                    // Fills DettaglioLinee, DatiDDT and the summary list; each summary's
                    // ImponibileImporto is accumulated there, but its Imposta is computed only in
                    // the loop below.
                    ElaborazioneCorpoFattura(dbTestataFattura, fattura, _RiepilogoLinee, ref numeroLinea, ctx, dbCliente.isPubblicaAmministrazione ?? false, feBodyDatiDoc, _GestioneRigaDescrittiva, bInserisciSpeseBolloInCorpoFattura);

                    foreach (var iR in _RiepilogoLinee)
                    {
                        // Tax per summary group is computed once on the accumulated taxable
                        // amount. Example: 100.00 at 22 gives 22.00.
                        iR.Imposta = Math.Round(iR.ImponibileImporto * (iR.AliquotaIVA / 100), 2, MidpointRounding.AwayFromZero);
                    }

                    // Check total is taxable plus tax over all groups, minus active withholdings,
                    // plus stamp duty when it is not a body line; it is compared with TotIvato
                    // plus split payment.
                    decimal totale = _RiepilogoLinee.Sum(x => x.ImponibileImporto) + _RiepilogoLinee.Sum(x => x.Imposta);
                    totale = Math.Round(totale, 2, MidpointRounding.AwayFromZero);

                    if (dbTestataFattura.isAttiva_Ritenuta1 == true)
                    {
                        totale -= Convert.ToDecimal(dbTestataFattura.Ritenuta1.Value);
                    }
                    if (dbTestataFattura.isAttiva_Ritenuta2 == true)
                    {
                        totale -= Convert.ToDecimal(dbTestataFattura.Ritenuta2.Value);
                    }


                    if (dbTestataFattura.SpeseBollo > 0 && !bInserisciSpeseBolloInCorpoFattura)
                    {
                        totale += Convert.ToDecimal(Math.Round(dbTestataFattura.SpeseBollo.Value, 2, MidpointRounding.AwayFromZero));
                    }

                    decimal differenza = Convert.ToDecimal(dbTestataFattura.TotIvato.Value) + Convert.ToDecimal(dbTestataFattura.SplitPayment ?? 0) - totale;
                    differenza = Math.Round(differenza, 2, MidpointRounding.AwayFromZero);

                    // A difference of exactly one cent is added to the Imposta of the first group
                    // with the highest rate when the difference is positive; any larger difference
                    // aborts the invoice. Example: expected 122.01 against computed 122.00 gives
                    // +0.01, so a 22.00 tax becomes 22.01.
                    if (Math.Abs(differenza) != 0)
                    {
                        if (Math.Abs(differenza) == 0.01m)
                        {
                            DatiRiepilogo el = _RiepilogoLinee.FirstOrDefault(y => y.AliquotaIVA == _RiepilogoLinee.Max(x => x.AliquotaIVA));

                            if (differenza > 0)
                            {
                                el.Imposta += differenza;
                            }
                        }
                        else
                        {
                            throw new ValidationTestException($"Differenza di calcolo tra totale e imponibile + iva pari a {Math.Abs(differenza)} cent: procedura bloccata. Documento nr {varadocNum}. Contattare il supporto tecnico. ");
                        }
                    }

                    // Summaries are attached only after the one-cent adjustment so the XML carries
                    // the adjusted Imposta.
                    fatturaBody.DatiBeniServizi.DatiRiepilogo.AddRange(_RiepilogoLinee);




                    // Payment data is written only when the header has scheduled payments; the
                    // query is deferred and runs again for Any, Count and the loop.
                    var ScadenzePagamentoRaw = ctx.tabScadenzePagamentis.Where(ci => ci.IdTestata == idDocumento);
                    if (ScadenzePagamentoRaw.Any())
                    {
                        // Condizioni di pagamento
                        var pag = new DatiPagamento();
                        fatturaBody.DatiPagamento.Add(pag);

                        // One installment gives TP02, more than one gives TP01.
                        pag.CondizioniPagamento = ScadenzePagamentoRaw.Count() == 1 ? "TP02" : "TP01";

                        // Dettaglio condizioni di pagamento.
                        // Ogni condizione può prevedere rate, tipologie di pagamento e scadenze diverse

                        // ===================================================================
                        // DATI PAGAMENTO
                        foreach (tabScadenzePagamenti SCpag in ScadenzePagamentoRaw)
                        {
                            // Metodo di pagamento
                            //  MP01 CONTANTI
                            //  MP02 ASSEGNO

                            var _PaymentDetail = new DettaglioPagamento();

                            // Each schedule row becomes one DettaglioPagamento with its own amount
                            // and due date.
                            _PaymentDetail.ImportoPagamento = SCpag.ImportoPagamento;

                            // A custom SDI code for the payment type takes precedence over the
                            // fixed table; idTipologiaPagamento must be set or .Value throws.
                            string ModalitaPagamentoPersonalizzata = GetModalitaDiPagamentoPersonalizzata(SCpag.idTipologiaPagamento.Value);
                            _PaymentDetail.ModalitaPagamento = ModalitaPagamentoPersonalizzata != "" ? ModalitaPagamentoPersonalizzata : TranscodificaModalitaPagamento[SCpag.idTipologiaPagamento.Value];

                            // IBAN is added only for MP05 and only when the header has one.
                            if (_PaymentDetail.ModalitaPagamento == "MP05" && !String.IsNullOrEmpty(dbTestataFattura.IBAN))
                            {
                                _PaymentDetail.IBAN = dbTestataFattura.IBAN.ToString();
                            }

                            //  Scadenza pagamento
                            _PaymentDetail.DataScadenzaPagamento = SCpag.DataPagamento;

                            // Cleaning happens after the MP05 comparison; a custom code is cleaned
                            // only here.
                            _PaymentDetail.ModalitaPagamento = CleanText(_PaymentDetail.ModalitaPagamento);

                            pag.DettaglioPagamento.Add(_PaymentDetail);
                        }
                    }

                    // Validation uses the library's rules; errors, validity and the invoice object
                    // are copied into the result, and the XML is produced even when validation
                    // fails.
                    var errori = fattura.Validate();

                    Console.WriteLine(errori.IsValid);

                    s.Errors = errori.Errors;
                    s.IsValid = errori.IsValid;
                    s.FatturaClass = fattura;
                    
                    // The XML is written to memory with indentation; Flush has to precede ToArray
                    // so buffered output is included.
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                        xmlWriterSettings.Indent = true;

                        using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, xmlWriterSettings))
                        {
                            fattura.WriteXml( xmlWriter);
                            xmlWriter.Flush();

                            s.Fattura = memoryStream.ToArray();
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Errors may already hold validation failures when the exception came after
                // validation, so the list is created only when missing.
                if(s.Errors == null)
                s.Errors = new List<ValidationFailure>();

                // The exception message is recorded as a failure and IsValid is forced to false.
                s.Errors.Add(new ValidationFailure("selvaRio Internal Error", e.Message));
                s.IsValid = false;
            }

            return s;

        }

        /// <summary>
        /// Generates the invoice and, when validation passes, writes its XML bytes to path and
        /// returns "OK"; otherwise returns a message listing the failures. With the sub-folder
        /// option, the bollettario name is inserted as a folder between directory and file name,
        /// e.g. C:\out\F1.xml with bollettario "A" becomes C:\out\A\F1.xml.
        /// </summary>
        public string FatturaElettronicaSaveXML(long IDDocumento, string path)
        {

            String cliemail = "";

            Boolean isExportOnBollettarioSubFolder = false;
            string sBollettario = "";

            // The ref locals receive the e-mail, the sub-folder flag and the bollettario name from
            // the generator.
            FatturaResult resultCreazioneFattura = FatturaElettronica(IDDocumento, ref cliemail, ref isExportOnBollettarioSubFolder, ref sBollettario);

            // Invalid results, including those produced by caught exceptions, are not written to
            // disk.
            if (resultCreazioneFattura.IsValid)
            {
                if (isExportOnBollettarioSubFolder)
                {
                    string cartellaLivello1 = Path.GetDirectoryName(path);
                    string fileName = Path.GetFileName(path);

                    string cartellaLivello2 = Path.Combine(cartellaLivello1, sBollettario);
                    // The folder is created on demand; a creation failure is returned as text
                    // rather than thrown.
                    if (!Directory.Exists(cartellaLivello2))
                    {
                        try
                        {
                            Directory.CreateDirectory(cartellaLivello2);
                        }
                        catch (Exception e)
                        {
                            return $"Errore creazione sottocartella {path} . Errore fattura: {e.ToString()}";
                        }
                    }

                    path = Path.Combine(cartellaLivello2, fileName);


                    
                }
                // Exceptions from WriteAllBytes are not caught here and reach the caller; an
                // existing file at the path is overwritten.
                File.WriteAllBytes(path, resultCreazioneFattura.Fattura);
                return "OK";
            }
            else
            {
                // String.Join formats each ValidationFailure through its ToString.
                return "Errore produzione fattura " + String.Join("; ", resultCreazioneFattura.Errors);
            }
        
        
        }

        /// <summary>
        /// Builds every body line for the header: DDT references first, then detail rows in Riga
        /// order, then transport, collection and stamp-duty expense lines, a zero-price line for
        /// the second withholding, and up to two rounding lines that bring the per-rate totals in
        /// line with the amount due. Lines and summaries go through AddLinea; the local MyTotals
        /// array mirrors taxable and tax per rate to size the rounding lines.
        /// </summary>
        private void ElaborazioneCorpoFattura(
            tabTestateFatture doc,
            FatturaOrdinaria fattura,
            List<DatiRiepilogo> riepilogo,
            ref int numeroLinea,
            DataClassesDueDataContext ctx,
            bool dbCliente_isPubblicaAmministrazione,
            DatiGeneraliDocumento feBodyDatiDoc,
            EnmGestioneRigaDescrittiva gestioneRigaDescrittiva
            , bool bInserisciSpeseBolloInCorpoFattura
            )
        {
            #region vars

            // Quantity used for every generated expense and rounding line.
            int numero = 1;

            // Deferred query over the header's detail rows, also used by NuovaLineaDescrittiva to
            // find an article VAT rate.
            IQueryable<tabDettaglioFatture> listaRighe = ctx.tabDettaglioFattures.Where(ci => ci.IdTestata == doc.IdTestata);
            // MyTotals holds ten rate slots: row 0 is the rate (-1 marks a free slot), row 1 the
            // taxable amount, row 2 the tax. MyTotalsCodiceIva holds the VAT code recorded for
            // each slot.
            decimal[,] MyTotals = new decimal[4, 10];
            string[] MyTotalsCodiceIva = new string[10];
            #endregion
            // DDT ids referenced by detail rows, in the order Distinct returns them. Each is added
            // to DatiDDT in that same order, so a position in listaDDT equals a position in
            // DatiDDT; AddLinea relies on this when linking lines by index.
            var listaDDT = listaRighe.Where(ci => ci.DocumentoRiferimento != null).Select(ci => ci.DocumentoRiferimento).Distinct().ToList();
            if (listaDDT != null && listaDDT.Count > 0)
            {
                foreach (var idDDTString in listaDDT)
                {
                    // DocumentoRiferimento is text converted to the warehouse header id; Single
                    // throws when that id is missing.
                    var dbDDT = ctx.tabTestateMagazzinos.Single(ci => ci.IdTestata == Convert.ToInt32(idDDTString));
                    fattura.FatturaElettronicaBody[0].DatiGenerali.DatiDDT.Add(new DatiDDT { DataDDT = dbDDT.DataDocumento.Value, NumeroDDT = dbDDT.NumeroDocumento.ToString() });
                }
            }
            else
            {
                // Dati D.d.T.
                foreach (var dbDDT in ctx.tabTestateMagazzinos.Where(ci => ci.IdFattura == doc.IdTestata).ToList())
                {
                    // Without row references, DDTs are found through their IdFattura link;
                    // listaDDT stays empty, so IndexOf returns -1 and no line is tied to a DDT.
                    fattura.FatturaElettronicaBody[0].DatiGenerali.DatiDDT.Add(new DatiDDT { DataDDT = dbDDT.DataDocumento.Value, NumeroDDT = dbDDT.NumeroDocumento.ToString() });
                }
            }



            #region Elaborazione corpo fattura

            // Mark all ten slots free before CalculateTotals fills them.
            for (int i = 0; i < 10; i++)
            {
                MyTotals[0, i] = -1;
            }

            // Rows without a barcode are descriptive; rows with a barcode are articles.
            foreach (tabDettaglioFatture riga in listaRighe.OrderBy(ci => ci.Riga))
            {
                if (string.IsNullOrEmpty(riga.BarCode))
                {
                    // =============================================================
                    // Linea descrittiva
                    // =============================================================

                    numeroLinea = NuovaLineaDescrittiva(fattura, riepilogo, numeroLinea, ctx, feBodyDatiDoc, gestioneRigaDescrittiva, listaRighe, listaDDT, riga);
                }
                else
                {
                    // =============================================================
                    // Articolo
                    // =============================================================
                    if (riga.idDettaglio_RifMPF >= 0)
                    {
                        // Article rows with a non-null idDettaglio_RifMPF of 0 or more are skipped
                        // entirely; null or negative values are processed.
                        continue;
                    }

                    // Both helpers return the updated line counter because it is passed to them by
                    // value and advanced inside AddLinea.
                    numeroLinea = NuovaLineaArticolo(fattura, riepilogo, numeroLinea, ctx, dbCliente_isPubblicaAmministrazione, MyTotals, MyTotalsCodiceIva, listaDDT, riga);
                }
            }
            #endregion


            // ===============================================================
            // Elaborazione spese aggiuntive e arrotondamento
            // ===============================================================
            if (doc.SpeseTrasporto > 0)
            {
                // Transport expense line: one unit priced at SpeseTrasporto rounded to two
                // decimals, at the rate of CodiceIvaSpeseTrasporto.
                DettaglioLinee MyFltr = new DettaglioLinee
                {
                    NumeroLinea = numeroLinea,
                    Descrizione = "Spese di spedizione",
                    Quantita = Convert.ToDecimal(numero),
                };
                tabAliquoteIva _Aliquota = ctx.tabAliquoteIvas.Single(ci => ci.Codice == doc.CodiceIvaSpeseTrasporto);
                MyFltr.AliquotaIVA = Convert.ToDecimal(_Aliquota.AliquotaIva);

                decimal TotaleLinea = Convert.ToDecimal(Math.Round(doc.SpeseTrasporto.Value, 2, MidpointRounding.AwayFromZero));

                MyFltr.PrezzoUnitario = TotaleLinea;

                MyFltr.PrezzoTotale = TotaleLinea;

                if (!string.IsNullOrEmpty(_Aliquota.Natura))
                {
                    MyFltr.Natura = _Aliquota.Natura;
                }
                // IdTipoAliquota 5 gives VAT exigibility "S", any other value "I"; every line
                // derived from tabAliquoteIva uses this rule.
                string esigibilita = _Aliquota.IdTipoAliquota == 5 ? "S" : "I";
                // No DDT index; the rate description serves as normative reference, which AddLinea
                // keeps only for zero-rate lines.
                AddLinea(ref numeroLinea, MyFltr, fattura, riepilogo, null, esigibilita, _Aliquota.Descrizione);

                // Tax for the totals array is the amount times the rate, rounded to two decimals.
                // Example: 10.00 at 22 gives 2.20.
                CalculateTotals(doc.CodiceIvaSpeseTrasporto, MyFltr.AliquotaIVA, TotaleLinea, Convert.ToDecimal(Math.Round(doc.SpeseTrasporto.Value * _Aliquota.AliquotaIva.Value / 100, 2, MidpointRounding.AwayFromZero)), MyTotals, MyTotalsCodiceIva);
            }

            // Collection expense line, built the same way as the transport line from SpeseIncasso
            // and CodiceIvaSpeseIncasso.
            if (doc.SpeseIncasso > 0)
            {
                DettaglioLinee MyFltr = new DettaglioLinee
                {
                    NumeroLinea = numeroLinea,
                    Descrizione = "Spese di incasso",
                    Quantita = Convert.ToDecimal(numero),
                };
                tabAliquoteIva _Aliquota = ctx.tabAliquoteIvas.Single(ci => ci.Codice == doc.CodiceIvaSpeseIncasso);
                MyFltr.AliquotaIVA = Convert.ToDecimal(_Aliquota.AliquotaIva);

                decimal TotaleLinea = Convert.ToDecimal(Math.Round(doc.SpeseIncasso.Value, 2, MidpointRounding.AwayFromZero));

                MyFltr.PrezzoUnitario = TotaleLinea;

                MyFltr.PrezzoTotale = TotaleLinea;

                if (!string.IsNullOrEmpty(_Aliquota.Natura))
                {
                    MyFltr.Natura = _Aliquota.Natura;
                }
                string esigibilita = _Aliquota.IdTipoAliquota == 5 ? "S" : "I";
                AddLinea(ref numeroLinea, MyFltr, fattura, riepilogo, null, esigibilita, _Aliquota.Descrizione);


                CalculateTotals(doc.CodiceIvaSpeseIncasso, MyFltr.AliquotaIVA, TotaleLinea,
                    Convert.ToDecimal(Math.Round(doc.SpeseIncasso.Value * _Aliquota.AliquotaIva.Value / 100, 2, MidpointRounding.AwayFromZero)), MyTotals, MyTotalsCodiceIva);
            }

            // Stamp duty becomes a body line only when bInserisciSpeseBolloInCorpoFattura is true;
            // otherwise it is added straight to TotaleImponibili in the rounding passes below.
            if (doc.SpeseBollo > 0 && bInserisciSpeseBolloInCorpoFattura == true)
            {
                DettaglioLinee MyFltr = new DettaglioLinee
                {
                    NumeroLinea = numeroLinea,
                    Descrizione = "Spese bollo",
                    Quantita = Convert.ToDecimal(numero)
                };
                tabAliquoteIva _Aliquota = ctx.tabAliquoteIvas.Single(ci => ci.Codice == doc.CodiceIvaSpeseBollo);
                MyFltr.AliquotaIVA = Convert.ToDecimal(_Aliquota.AliquotaIva);

                decimal TotaleLinea = Convert.ToDecimal(Math.Round(doc.SpeseBollo.Value, 2, MidpointRounding.AwayFromZero));

                MyFltr.PrezzoUnitario = TotaleLinea;
                MyFltr.PrezzoTotale = MyFltr.PrezzoUnitario;

                if (!string.IsNullOrEmpty(_Aliquota.Natura))
                {
                    MyFltr.Natura = _Aliquota.Natura;
                }
                string esigibilita = _Aliquota.IdTipoAliquota == 5 ? "S" : "I";
                AddLinea(ref numeroLinea, MyFltr, fattura, riepilogo, null, esigibilita, _Aliquota.Descrizione);

                CalculateTotals(doc.CodiceIvaSpeseBollo, MyFltr.AliquotaIVA, TotaleLinea, Convert.ToDecimal(Math.Round(doc.SpeseBollo.Value * _Aliquota.AliquotaIva.Value / 100, 2, MidpointRounding.AwayFromZero)),
                    MyTotals, MyTotalsCodiceIva);
            }

            // Second withholding: a zero-price line whose description is the configured label plus
            // the amount, with the amount repeated in AltriDatiGestionali.RiferimentoNumero. Its
            // rate comes from the AliquotaIVARitenutaAcconto2 setting.
            if (doc.isAttiva_Ritenuta2 == true)
            {
                DettaglioLinee MyFltr = new DettaglioLinee
                {
                    NumeroLinea = numeroLinea
                };

                MyFltr.Descrizione = GetImpostazioni("RitenutaAcconto2Descrizione") + ": Euro " + doc.Ritenuta2;

                MyFltr.Quantita = Convert.ToDecimal(numero);
                tabAliquoteIva _Aliquota = ctx.tabAliquoteIvas.Single(ci => ci.Codice == GetImpostazioni("AliquotaIVARitenutaAcconto2"));
                MyFltr.AliquotaIVA = Convert.ToDecimal(_Aliquota.AliquotaIva);
                int TotaleLinea = 0;
                MyFltr.PrezzoUnitario = TotaleLinea;
                MyFltr.PrezzoTotale = TotaleLinea;

                if (!string.IsNullOrEmpty(_Aliquota.Natura))
                {
                    MyFltr.Natura = _Aliquota.Natura;
                }
                string esigibilita = _Aliquota.IdTipoAliquota == 5 ? "S" : "I";

                AltriDatiGestionali _AltriDatiGestionali = new AltriDatiGestionali();
                _AltriDatiGestionali.TipoDato = GetImpostazioni("RitenutaAcconto2TipoDato");
                _AltriDatiGestionali.RiferimentoTesto = GetImpostazioni("RitenutaAcconto2RiferimentoTesto");
                _AltriDatiGestionali.RiferimentoNumero = Convert.ToDecimal(doc.Ritenuta2);

                MyFltr.AltriDatiGestionali.Add(_AltriDatiGestionali);

                AddLinea(ref numeroLinea, MyFltr, fattura, riepilogo, null, esigibilita, _Aliquota.Descrizione);

                // Adds zero to the totals, but still claims a rate slot when that rate was not yet
                // present.
                CalculateTotals(GetImpostazioni("AliquotaIVARitenutaAcconto2"), MyFltr.AliquotaIVA, TotaleLinea, 0, MyTotals, MyTotalsCodiceIva);

            }


            #region IMM Stmpa

            // First rounding pass: sum the taxable amounts and recompute each slot's tax from its
            // taxable and rate, not from row 2. Free slots add nothing because their taxable is 0.
            decimal TotaleImponibili = 0;
            decimal TotalePezzoRiga = 0;
            int IndiceMaxAliquotaIVa = 0;

            for (int i = 0; i < 10; i++)
            {
                TotaleImponibili += MyTotals[1, i];
                TotalePezzoRiga += Math.Round(MyTotals[1, i] * MyTotals[0, i] / 100, 2, MidpointRounding.AwayFromZero);
            }
            // Amount due as the totals array sees it: TotIvato plus split payment plus every
            // active withholding.
            decimal TotalePagare = Convert.ToDecimal(doc.TotIvato.Value) + Convert.ToDecimal(doc.SplitPayment ?? 0);
            if (doc.isAttiva_Ritenuta1 == true)
            {
                TotalePagare += Convert.ToDecimal(doc.Ritenuta1.Value);
            }
            if (doc.isAttiva_Ritenuta2 == true)
            {
                TotalePagare += Convert.ToDecimal(doc.Ritenuta2.Value);  // Ritenute a persona FISICA!

            }
            if (doc.SpeseBollo > 0 && bInserisciSpeseBolloInCorpoFattura==false)
            {
                TotaleImponibili += Convert.ToDecimal(Math.Round(doc.SpeseBollo.Value, 2, MidpointRounding.AwayFromZero));
            }

            // Example: amount due 1222.44, taxable 1000.00 and tax 220.00 give a difference of
            // 2.44.
            decimal TotalDiff = Math.Round(TotalePagare - (TotaleImponibili + TotalePezzoRiga), 2, MidpointRounding.AwayFromZero);

            // Only differences above one cent produce a line; exactly one cent is left to the
            // check in FatturaElettronica.
            if (Math.Abs(TotalDiff) > 0.01m)
            {

                DettaglioLinee MyFltr = new DettaglioLinee
                {
                    NumeroLinea = numeroLinea,
                    Descrizione = "Arrotondamento su somma importi imponibili",
                    Quantita = Convert.ToDecimal(numero),
                };
                // trovare la base imponibile maggiore 
                IndiceMaxAliquotaIVa = -1;

                // trova max imponibile soddisfa per importo maggiore
                decimal MaxAliquotaIVa = 0;
                // Picks the slot with the highest rate whose taxable is at least the difference;
                // among equal rates the later slot wins because of >=.
                for (int i = 0; i < 10; i++)
                {
                    if (MyTotals[0, i] >= MaxAliquotaIVa && MyTotals[1, i] >= Math.Abs(TotalDiff))
                    {
                        MaxAliquotaIVa = MyTotals[0, i];
                        IndiceMaxAliquotaIVa = i;
                    }
                }

                // se non trova un valore idoneo trova quello col va maggiore
                if (IndiceMaxAliquotaIVa == -1)
                {
                    // Fallback: the last slot whose absolute taxable covers the difference.
                    for (int i = 0; i < 10; i++)
                    {
                        if (Math.Abs(MyTotals[1, i]) >= Math.Abs(TotalDiff))
                        {
                            MaxAliquotaIVa = MyTotals[0, i];
                            IndiceMaxAliquotaIVa = i;
                        }
                    }
                }

                // The rounding line takes that slot's VAT code and rate.
                tabAliquoteIva _Aliquota = ctx.tabAliquoteIvas.Single(ci => ci.Codice == MyTotalsCodiceIva[IndiceMaxAliquotaIVa]);
                MyFltr.AliquotaIVA = Convert.ToDecimal(_Aliquota.AliquotaIva);


                // The difference includes VAT, so it is divided by 1 + rate/100 to get the taxable
                // line amount. Example: 2.44 at 22 gives 2.00, which adds 0.44 of tax.
                decimal TotaleLinea = Math.Round((TotalePagare - (TotaleImponibili + TotalePezzoRiga)) / (1 + MyFltr.AliquotaIVA / 100), 2, MidpointRounding.AwayFromZero);

                MyFltr.PrezzoUnitario = TotaleLinea;

                MyFltr.PrezzoTotale = TotaleLinea;

                if (!string.IsNullOrEmpty(_Aliquota.Natura))
                {
                    MyFltr.Natura = _Aliquota.Natura;
                }
                string esigibilita = _Aliquota.IdTipoAliquota == 5 ? "S" : "I";
                // A difference whose taxable share rounds to zero adds no line.
                if (TotaleLinea != 0)
                {
                    AddLinea(ref numeroLinea, MyFltr, fattura, riepilogo, null, esigibilita, _Aliquota.Descrizione);

                    // The line also feeds the totals so the second pass includes it.
                    CalculateTotals(MyTotalsCodiceIva[IndiceMaxAliquotaIVa], MyFltr.AliquotaIVA, TotaleLinea, Math.Round(TotaleLinea * MyFltr.AliquotaIVA / 100, 2, MidpointRounding.AwayFromZero),
                        MyTotals, MyTotalsCodiceIva);
                }
            }


            // Second pass repeats the sums after the first correction, since per-slot tax rounding
            // can leave a residue. Example: a 0.03 residue at 22 gives 0.03 / 1.22 = 0.0246, hence
            // a 0.02 line.
            TotaleImponibili = 0;
            TotalePezzoRiga = 0;
            for (int i = 0; i < 10; i++)
            {
                TotaleImponibili += MyTotals[1, i];
                TotalePezzoRiga += Math.Round(MyTotals[1, i] * MyTotals[0, i] / 100, 2, MidpointRounding.AwayFromZero);
            }

            //@@@@@@@@@@@@@@@  SCORPORO IVA @@@@@@@@@@@@@@@@@@@@

            if (doc.SpeseBollo > 0 && bInserisciSpeseBolloInCorpoFattura==false)
            {
                TotaleImponibili += Convert.ToDecimal(Math.Round(doc.SpeseBollo.Value, 2, MidpointRounding.AwayFromZero));
            }
            TotalDiff = Math.Round(TotalePagare - (TotaleImponibili + TotalePezzoRiga), 2, MidpointRounding.AwayFromZero);

            if (Math.Abs(TotalDiff) > 0.01m)
            {

                DettaglioLinee MyFltr = new DettaglioLinee
                {
                    NumeroLinea = numeroLinea,
                    Descrizione = "Arrotondamento su scorporo IVA",
                    Quantita = Convert.ToDecimal(numero),
                };

                // Reuses IndiceMaxAliquotaIVa from the first pass, or slot 0 when the first
                // correction did not run.
                tabAliquoteIva _Aliquota = ctx.tabAliquoteIvas.Single(ci => ci.Codice == MyTotalsCodiceIva[IndiceMaxAliquotaIVa]);
                MyFltr.AliquotaIVA = Convert.ToDecimal(_Aliquota.AliquotaIva);


                decimal TotaleLinea = Math.Round((TotalePagare - (TotaleImponibili + TotalePezzoRiga)) / (1 + MyFltr.AliquotaIVA / 100), 2, MidpointRounding.AwayFromZero);

                MyFltr.PrezzoUnitario = TotaleLinea;

                MyFltr.PrezzoTotale = TotaleLinea;



                if (!string.IsNullOrEmpty(_Aliquota.Natura))
                {
                    MyFltr.Natura = _Aliquota.Natura;
                }
                string esigibilita = _Aliquota.IdTipoAliquota == 5 ? "S" : "I";
                if (TotaleLinea != 0)
                {
                    AddLinea(ref numeroLinea, MyFltr, fattura, riepilogo, null, esigibilita, _Aliquota.Descrizione);

                    CalculateTotals(MyTotalsCodiceIva[IndiceMaxAliquotaIVa], MyFltr.AliquotaIVA, TotaleLinea, Math.Round(TotaleLinea * MyFltr.AliquotaIVA / 100, 2, MidpointRounding.AwayFromZero),
                        MyTotals, MyTotalsCodiceIva);
                }
            }
            #endregion
        }

        /// <summary>
        /// Turns one article row into a DettaglioLinee: codes, description, receipt and note
        /// references, quantity, prices and discounts, then nature, summary and totals. Returns the
        /// line counter after AddLinea has advanced it.
        /// </summary>
        private int NuovaLineaArticolo(FatturaOrdinaria fattura,
            List<DatiRiepilogo> riepilogo,
            int numeroLinea,
            DataClassesDueDataContext ctx,
            bool dbCliente_isPubblicaAmministrazione
            , decimal[,] MyTotals,
            string[] MyTotalsCodiceIva,
            List<string> ListaDDT,
            tabDettaglioFatture riga)
        {
            // Quantity substituted when the row quantity is zero.
            const int numero = 1;

            DettaglioLinee MyFltr = new DettaglioLinee
            {
                NumeroLinea = numeroLinea
            };


            // In this method the barcode is written as an EAN code on every article line.
            MyFltr.CodiceArticolo.Add(new CodiceArticolo
            {
                CodiceTipo = "EAN",
                CodiceValore = riga.BarCode
            });

            // Internal article codes are added only for customers that are not public
            // administration.
            if (!dbCliente_isPubblicaAmministrazione)
            {
                string codiceArticolo = "";
                // An IdArticolo of -100 with a positive idPietanza reads the code from
                // PIZ_tabPietanze; any other row reads it from tabArticoli. A missing code adds
                // nothing.
                if (riga.IdArticolo== -100 && riga.idPietanza != null && riga.idPietanza> 0)
                    codiceArticolo = ctx.PIZ_tabPietanzes.Where(x => x.idPietanza == riga.idPietanza)
                        .Select(x => x.Codice).FirstOrDefault();
                else
                    codiceArticolo =  ctx.tabArticolis.Where(x => x.idArticolo == riga.IdArticolo).Select(x => x.CodiceArticolo).FirstOrDefault();

                if (!string.IsNullOrEmpty(codiceArticolo))
                {
                    MyFltr.CodiceArticolo.Add(new CodiceArticolo
                    {
                        CodiceTipo = "Codice",
                        CodiceValore = CleanText(codiceArticolo),
                    });
                }
            }

            // Blank descriptions, and descriptions that CleanText reduces to empty, are written as
            // "_".
            MyFltr.Descrizione = string.IsNullOrWhiteSpace(riga.Descrizione) ? "_" : CleanText(riga.Descrizione);
            if (MyFltr.Descrizione == "")
            {
                MyFltr.Descrizione = "_";
            }

            // Riferimento allo scontrino fatturato
            if (riga.tipoDocumentoFatturato == 9)
            {
                // When tipoDocumentoFatturato is 9 and a positive idTestataDocumentoFatturato is
                // set, the referenced receipt header is read.
                if (riga.idTestataDocumentoFatturato > 0)
                {
                    var sc = ctx.tabTestateScontrinis.Where(x => x.idTestata == riga.idTestataDocumentoFatturato).FirstOrDefault();
                    if (sc != null)
                    {
                        // The reference is added when at least one of the four RT fields is
                        // non-blank; blank parts stay empty inside the text.
                        if (!string.IsNullOrEmpty(sc.RT_numScontrino) && !string.IsNullOrWhiteSpace(sc.RT_numScontrino) || !string.IsNullOrEmpty(sc.RT_numChiusura) && !string.IsNullOrWhiteSpace(sc.RT_numChiusura) || !string.IsNullOrEmpty(sc.RT_matricolaFiscale) && !string.IsNullOrWhiteSpace(sc.RT_matricolaFiscale) || !string.IsNullOrEmpty(sc.RT_DataScontrino) && !string.IsNullOrWhiteSpace(sc.RT_DataScontrino))
                        {

                            AltriDatiGestionali _FatturaXmlAltriDati = new AltriDatiGestionali();
                            _FatturaXmlAltriDati.TipoDato = "SCONTRINO";
                            // Text layout: closure number, receipt number, date, then fiscal
                            // serial.
                            _FatturaXmlAltriDati.RiferimentoTesto = "Sc. " + sc.RT_numChiusura + "-" + sc.RT_numScontrino + " del " + sc.RT_DataScontrino + ", Matr. " + sc.RT_matricolaFiscale;

                            // RiferimentoNumero and RiferimentoData are set only when the receipt
                            // number is an integer and the date parses.
                            if (int.TryParse(sc.RT_numScontrino, out int result))
                            {
                                _FatturaXmlAltriDati.RiferimentoNumero = result;
                            }
                            if (DateTime.TryParse(sc.RT_DataScontrino, out DateTime parsResult))
                            {
                                _FatturaXmlAltriDati.RiferimentoData = parsResult.Date;
                            }

                            MyFltr.AltriDatiGestionali.Add(_FatturaXmlAltriDati);
                        }
                    }
                }
            }

            // Row annotations are added as "Note Riga" without CleanText.
            if (!string.IsNullOrEmpty(riga.Annotazioni) && !string.IsNullOrWhiteSpace(riga.Annotazioni))
            {
                MyFltr.AltriDatiGestionali.Add(new AltriDatiGestionali
                {
                    TipoDato = "Note Riga",
                    RiferimentoTesto = riga.Annotazioni
                });
            }

            // Quantity, unit and rate come from Quantita2, UM2 and AliquotaIva.
            MyFltr.Quantita = (decimal)riga.Quantita2;


            MyFltr.UnitaMisura = riga.UM2;
            MyFltr.AliquotaIVA = (decimal)riga.AliquotaIva;

            // A zero quantity becomes one unit at zero price, so the divisions by Quantita below
            // never see zero.
            if (MyFltr.Quantita == 0)
            {
                MyFltr.Quantita = numero;
                MyFltr.PrezzoUnitario = 0;
                MyFltr.PrezzoTotale = 0;
            }
            else
            {
                // The four discount percentages, with null treated as 0.
                List<decimal> vals = new List<decimal>();
                vals.Add((decimal)riga.Sconto1.GetValueOrDefault());
                vals.Add((decimal)riga.Sconto2.GetValueOrDefault());
                vals.Add((decimal)riga.Sconto3.GetValueOrDefault());
                vals.Add((decimal)riga.Sconto4.GetValueOrDefault());

                // With any discount: the list price PrezzoVenditaNettoIva is the unit price, each
                // non-zero discount is written as SC when positive or MG when negative with its
                // absolute value rounded to two decimals, and PrezzoTotale is Imponibile rounded
                // to three decimals.
                if (vals.Any(x => x != 0))
                {
                    MyFltr.PrezzoUnitario = (decimal)riga.PrezzoVenditaNettoIva.GetValueOrDefault();
                    foreach (decimal val in vals)
                    {
                        if (val != 0)
                        {
                            MyFltr.ScontoMaggiorazione.Add(new ScontoMaggiorazione { Tipo = val < 0 ? "MG" : "SC", Percentuale = Math.Round(Math.Abs(val), 2, MidpointRounding.AwayFromZero) });
                        }
                    }
                    MyFltr.PrezzoTotale = Math.Round((decimal)riga.Imponibile, 3, MidpointRounding.AwayFromZero);
                    // Consistency check: unit price × quantity × each (1 − discount/100), rounded
                    // to two decimals, must equal the stored Imponibile rounded to two decimals.
                    // Example: 10.00 × 3 × 0.90 = 27.00 matches an Imponibile of 27.00, so the
                    // discounts stay.
                    if (Math.Round(MyFltr.PrezzoUnitario * (decimal)MyFltr.Quantita * (1 - (decimal)Math.Round(riga.Sconto1.GetValueOrDefault(), 2) / 100) * (1 - (decimal)Math.Round(riga.Sconto2.GetValueOrDefault(), 2) / 100) * (1 - (decimal)Math.Round(riga.Sconto3.GetValueOrDefault(), 2) / 100) * (1 - (decimal)Math.Round(riga.Sconto4.GetValueOrDefault(), 2) / 100), 2, MidpointRounding.AwayFromZero) != Math.Round(MyFltr.PrezzoTotale, 2, MidpointRounding.AwayFromZero))
                    {
                        // On mismatch the unit price is derived from Imponibile / Quantita at
                        // three decimals, or at eight when three do not reproduce the total.
                        // Example: Imponibile 1.00 over 300 units gives 0.003 × 300 = 0.90, so
                        // 0.00333333 is used (0.999999, rounding to 1.00).
                        MyFltr.PrezzoUnitario = Math.Round((decimal)riga.Imponibile / (decimal)MyFltr.Quantita, 3, MidpointRounding.AwayFromZero);
                        MyFltr.PrezzoTotale = Math.Round((decimal)riga.Imponibile, 3, MidpointRounding.AwayFromZero);
                        if (Math.Round(MyFltr.PrezzoUnitario * (decimal)MyFltr.Quantita, 2, MidpointRounding.AwayFromZero) != Math.Round(MyFltr.PrezzoTotale, 2, MidpointRounding.AwayFromZero))
                        {
                            MyFltr.PrezzoUnitario = Math.Round((decimal)riga.Imponibile / (decimal)MyFltr.Quantita, 8, MidpointRounding.AwayFromZero);
                        }
                        // The structured discounts are removed and kept only as text in
                        // AltriDatiGestionali, numbered by their field position 1 to 4, so "Sconto
                        // 2" is the second discount field even when the first is zero.
                        MyFltr.ScontoMaggiorazione.Clear();
                        int cumulativeScontoNumber = 0;
                        foreach (decimal val in vals)
                        {
                            cumulativeScontoNumber++;
                            if (val != 0)
                            {
                                MyFltr.AltriDatiGestionali.Add(new AltriDatiGestionali { TipoDato = string.Format("Sconto {0}", cumulativeScontoNumber), RiferimentoTesto = string.Format("Sconto {0}%", val) });

                            }
                        }
                    }
                }
                else
                {


                    // No discounts: unit price derived from Imponibile the same way, at three
                    // decimals or eight when needed.
                    MyFltr.PrezzoUnitario = Math.Round((decimal)riga.Imponibile / (decimal)MyFltr.Quantita, 3, MidpointRounding.AwayFromZero);
                    MyFltr.PrezzoTotale = Math.Round((decimal)riga.Imponibile, 3, MidpointRounding.AwayFromZero);
                    if (Math.Round(MyFltr.PrezzoUnitario * (decimal)MyFltr.Quantita, 2, MidpointRounding.AwayFromZero) != Math.Round(MyFltr.PrezzoTotale, 2, MidpointRounding.AwayFromZero))
                    {
                        MyFltr.PrezzoUnitario = Math.Round((decimal)riga.Imponibile / (decimal)MyFltr.Quantita, 8, MidpointRounding.AwayFromZero);
                    }
                }
            }

            // Single throws when the row's CodiceIva does not match exactly one tabAliquoteIva
            // row.
            tabAliquoteIva _Aliquota = ctx.tabAliquoteIvas.Single(ci => ci.Codice == riga.CodiceIva);
            string natura = _Aliquota.Natura;
            if (!string.IsNullOrEmpty(natura))
            {
                MyFltr.Natura = natura;
            }

            // MyTotals[0, index] = aliquota
            // MyTotals[1, index] = imponibile
            // MyTotals[2, index] = imposta
            string esigibilita = _Aliquota.IdTipoAliquota == 5 ? "S" : "I";
            // IndexOf gives the DDT position of the row's DocumentoRiferimento, or -1 when it is
            // not in the list, in which case AddLinea links nothing.
            AddLinea(ref numeroLinea, MyFltr, fattura, riepilogo, ListaDDT.IndexOf(riga.DocumentoRiferimento), esigibilita, _Aliquota.Descrizione);
            // Totals use the unrounded Imponibile and a tax rounded to two decimals, keyed by the
            // row's own rate.
            CalculateTotals(riga.CodiceIva, (decimal)riga.AliquotaIva, (decimal)riga.Imponibile, Convert.ToDecimal(Math.Round(riga.Imponibile.Value * riga.AliquotaIva.Value / 100, 2, MidpointRounding.AwayFromZero)),
                MyTotals, MyTotalsCodiceIva);

            return numeroLinea;
        }

        /// <summary>
        /// Handles a row without barcode according to gestioneRigaDescrittiva: its text goes to
        /// Causale or becomes a zero-price body line. Body lines borrow a rate and nature from the
        /// header's article rows, since each line carries a rate even at zero price.
        /// </summary>
        private int NuovaLineaDescrittiva(FatturaOrdinaria fattura,
            List<DatiRiepilogo> riepilogo,
            int numeroLinea,
            DataClassesDueDataContext ctx,
            DatiGeneraliDocumento feBodyDatiDoc,
            EnmGestioneRigaDescrittiva gestioneRigaDescrittiva,
            IQueryable<tabDettaglioFatture> listaRighe,
            List<string> ListaDDT,
            tabDettaglioFatture riga)
        {
            const int numero = 1;
            // The rate is the one of the first article row the query returns, not the largest; 22
            // is used when there is no such row or its rate is null.
            double? test = listaRighe.Where(x => x.BarCode != null).Select(x => x.AliquotaIva).FirstOrDefault();
            decimal maxIva = (decimal)(test ?? 22);
            // VAT code of an article row with that rate, used only to look up its nature.
            string codIvaPerMaxIva = listaRighe.Where(x => x.BarCode != null && (decimal)(x.AliquotaIva ?? 0d) == maxIva).Select(x => x.CodiceIva).FirstOrDefault();
            // This lookup runs for every descriptive row, also in Causale mode; Single throws when
            // the code does not match exactly one tabAliquoteIva row.
            string natura = ctx.tabAliquoteIvas.Single(ci => ci.Codice == codIvaPerMaxIva).Natura;

            switch (gestioneRigaDescrittiva)
            {
                // Causale mode: the cleaned text, or "_", is appended to the document causale and
                // no line is created, so the counter does not move.
                case EnmGestioneRigaDescrittiva.Causale:

                    string descri = CleanText(riga.Descrizione);
                    if (string.IsNullOrEmpty(descri))
                    {
                        descri = "_";
                    }
                    feBodyDatiDoc.Causale.Add(descri);

                    break;
                // Body line with quantity 0 and price 0.
                case EnmGestioneRigaDescrittiva.CorpoDocumentoQtaPrezzoZero:
                    DettaglioLinee nuovaLinea = new DettaglioLinee
                    {
                        NumeroLinea = numeroLinea,
                        Descrizione = CleanText(riga.Descrizione),
                        Quantita = 0,
                        AliquotaIVA = (decimal)maxIva,
                        PrezzoUnitario = 0,
                        PrezzoTotale = 0
                    };


                    if (string.IsNullOrEmpty(nuovaLinea.Descrizione))
                    {
                        nuovaLinea.Descrizione = "_";
                    }
                    if (!string.IsNullOrEmpty(natura))
                    {
                        nuovaLinea.Natura = natura;
                    }

                    // The line is added only when the original description is not blank, so blank
                    // rows leave the line counter unchanged.
                    if (!string.IsNullOrEmpty(riga.Descrizione) && !string.IsNullOrWhiteSpace(riga.Descrizione))
                    {
                        AddLinea(ref numeroLinea, nuovaLinea, fattura, riepilogo, ListaDDT.IndexOf(riga.DocumentoRiferimento), "I", "");
                    }

                    break;
                // Default, including CorpoDocumento: one piece (PZ) at zero price, added under the
                // same non-blank rule.
                default:
                    DettaglioLinee oo = new DettaglioLinee
                    {
                        NumeroLinea = numeroLinea,
                        Descrizione = CleanText(riga.Descrizione),
                        Quantita = numero,
                        UnitaMisura = "PZ",
                        AliquotaIVA = (decimal)maxIva,
                        PrezzoUnitario = 0,
                        PrezzoTotale = 0
                    };


                    if (string.IsNullOrEmpty(oo.Descrizione))
                    {
                        oo.Descrizione = "_";
                    }
                    if (!string.IsNullOrEmpty(natura))
                    {
                        oo.Natura = natura;
                    }
                    if (!string.IsNullOrEmpty(riga.Descrizione) && !string.IsNullOrWhiteSpace(riga.Descrizione))
                    {
                        AddLinea(ref numeroLinea, oo, fattura, riepilogo, ListaDDT.IndexOf(riga.DocumentoRiferimento), "I", "");
                    }

                    break;
            }

            return numeroLinea;
        }

        /// <summary>
        /// Accumulates taxable and tax into the first slot with the same rate, or claims the first
        /// free slot (rate -1). Slots are claimed in order and never freed, so an existing rate is
        /// matched before any free slot is reached. The slot's VAT code is overwritten by the
        /// latest caller. Example: rates 22, 10, 22 put two amounts in slot 0 and one in slot 1.
        /// </summary>
        void CalculateTotals(string CodiceIva, decimal AliquotaIva, decimal Imponibile, decimal Imposta, decimal[,] MyTotals, string[] MyTotalsCodiceIva)
        {
            for (int i = 0; i < 10; i++)
            {
                if (AliquotaIva == MyTotals[0, i])
                {
                    // Amounts are rounded to six decimals before being added.
                    MyTotals[1, i] = MyTotals[1, i] + Math.Round(Imponibile, 6, MidpointRounding.AwayFromZero);
                    MyTotals[2, i] = MyTotals[2, i] + Math.Round(Imposta, 6, MidpointRounding.AwayFromZero);
                    MyTotalsCodiceIva[i] = CodiceIva;
                    break;
                }
                else
                {
                    if (MyTotals[0, i] == -1)
                    {
                        MyTotals[0, i] = AliquotaIva;
                        MyTotals[1, i] = MyTotals[1, i] + Math.Round(Imponibile, 6, MidpointRounding.AwayFromZero);
                        MyTotals[2, i] = MyTotals[2, i] + Math.Round(Imposta, 6, MidpointRounding.AwayFromZero);
                        MyTotalsCodiceIva[i] = CodiceIva;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Appends a line to the first body, links it to a DDT and adds its PrezzoTotale to the
        /// matching VAT summary, then advances the caller's line counter. The number recorded on
        /// the DDT is the value before the increment, matching the line's NumeroLinea.
        /// </summary>
        void AddLinea(ref int numeroRiga, DettaglioLinee dettagliLinea, FatturaOrdinaria fatturaToAdd, List<DatiRiepilogo> datiRiepilogos, int? IndiceDDTRif, string esigibilita, string rifNormativo)
        {
            // Null means no DDT link was requested; -1 means the row's document is not in the DDT
            // list.
            if (IndiceDDTRif != null)
            {
                if (IndiceDDTRif != -1)
                {
                    fatturaToAdd.FatturaElettronicaBody[0].DatiGenerali.DatiDDT[IndiceDDTRif.Value].RiferimentoNumeroLinea.Add(numeroRiga);
                }
            }

            fatturaToAdd.FatturaElettronicaBody[0].DatiBeniServizi.DettaglioLinee.Add(dettagliLinea);

            // The normative reference is part of the summary key only for zero-rate lines; other
            // rates use an empty string.
            string sRifNorm = "";
            if (dettagliLinea.AliquotaIVA == 0)
            {
                sRifNorm = CleanText(rifNormativo);
            }

            // Summary key is rate, nature, exigibility and normative reference. Groups are created
            // only when missing, so at most one matches and SingleOrDefault finds no duplicates.
            var elemRiepilogo = datiRiepilogos.SingleOrDefault(ci =>
                ci.AliquotaIVA == dettagliLinea.AliquotaIVA &&
                ci.Natura == dettagliLinea.Natura &&
                ci.EsigibilitaIVA == esigibilita &&
                ci.RiferimentoNormativo == sRifNorm);

            if (elemRiepilogo == null)
            {
                elemRiepilogo = new DatiRiepilogo
                {
                    AliquotaIVA = dettagliLinea.AliquotaIVA,
                    Natura = dettagliLinea.Natura,
                    ImponibileImporto = 0,
                    EsigibilitaIVA = esigibilita,
                    RiferimentoNormativo = 0 == dettagliLinea.AliquotaIVA ? CleanText(rifNormativo) : ""
                };

                datiRiepilogos.Add(elemRiepilogo);
            }
            // Taxable amounts accumulate, rounded to two decimals after each line; zero-price
            // lines still create or keep a group.
            elemRiepilogo.ImponibileImporto = Math.Round(elemRiepilogo.ImponibileImporto + dettagliLinea.PrezzoTotale, 2, MidpointRounding.AwayFromZero);

            numeroRiga++;
        }

        static string GetRiferimentoNormativo(decimal aliquotaIVA, string natura)
        {
            string riferimentoNormativoCalcolatoInBaseAllaNatura = "";
            if (aliquotaIVA == 0)
            {
                switch (natura.ToUpper())
                {
                    case "N1":
                        riferimentoNormativoCalcolatoInBaseAllaNatura = "Operazioni escluse ex art.1 (Art. 15 DL633/72)";
                        break;

                    case "N2":
                        riferimentoNormativoCalcolatoInBaseAllaNatura =
                            "Operazioni non soggette – Fuori campo IVA (Art. 2-3-4-5 DL633/72 – Escluso Art. 26 DL633/72);";
                        break;

                    case "N3":
                        riferimentoNormativoCalcolatoInBaseAllaNatura =
                            "Operazioni non imponibili – Dich d’intento all’esportazione (art.8 l.C–DPR633/72 e succ. modifiche)";
                        break;

                    case "N4":
                        riferimentoNormativoCalcolatoInBaseAllaNatura = "Operazioni esenti (Art.10 dl 633/72)";
                        break;

                    case "N5":
                        riferimentoNormativoCalcolatoInBaseAllaNatura =
                            "Operazioni a regime del margine / IVA non esposta in fattura–Regimi base da base (Art.74 Editoria)";
                        break;

                    case "N6":
                        riferimentoNormativoCalcolatoInBaseAllaNatura = "Inversione contabile";
                        break;

                    case "N7":
                        riferimentoNormativoCalcolatoInBaseAllaNatura =
                            "IVA ass.in altro statoUE exart.40c3e4 art.41c1 L.b,DL331/93;exart.7-L.f,g,DPR633/72art.74DPR633/72";
                        break;
                }
            }
            riferimentoNormativoCalcolatoInBaseAllaNatura = CleanText(riferimentoNormativoCalcolatoInBaseAllaNatura);
            return riferimentoNormativoCalcolatoInBaseAllaNatura;
        }

        /// <summary>
        /// Reads one customer-specific value from W_DATIULTERIORI in the 'Fattura Elettronica'
        /// group by customer id and field name, on its own SqlConnection. Returns an empty string
        /// when no row exists or the value is empty; otherwise the value passes through CleanText,
        /// without the uppercasing that GetImpostazioni applies.
        /// </summary>
        private string GetDatoUlterioreCliente(int idCliente, string CodiceCampo)
        {

            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = this._connectionString;
            using (SqlConnection oConn = myConnection)

            {
                // State 0 is ConnectionState.Closed, so the new connection is opened here.
                if (oConn.State == 0)
                {
                    oConn.Open();
                }

                string sSQL = "";
                int? numdati = 0;
                using (SqlCommand oCmd = oConn.CreateCommand())
                {
                    sSQL = "SELECT count(1) FROM W_DATIULTERIORI " +
                        " WHERE Gruppo='Fattura Elettronica' and idRiferimento=@idRiferimento and campo=@campo";

                    oCmd.CommandType = CommandType.Text;
                    oCmd.CommandText = sSQL;
                    // Both queries bind parameters with AddWithValue; a null field name is sent as
                    // an empty string.
                    oCmd.Parameters.AddWithValue("@idRiferimento", idCliente);
                    oCmd.Parameters.AddWithValue("@campo", CodiceCampo ?? "");

                    // count(1) returns an int, read here as a nullable int.
                    numdati = oCmd.ExecuteScalar() as int?;
                }
                if (numdati != 0)
                {
                    using (SqlCommand oCmd = oConn.CreateCommand())
                    {
                        sSQL = "SELECT Valore FROM W_DATIULTERIORI " +
                            " WHERE Gruppo='Fattura Elettronica' and idRiferimento=@idRiferimento and campo=@campo";

                        oCmd.CommandType = CommandType.Text;
                        oCmd.CommandText = sSQL;
                        oCmd.Parameters.AddWithValue("@idRiferimento", idCliente);
                        oCmd.Parameters.AddWithValue("@campo", CodiceCampo ?? "");

                        SqlDataReader oDr = (SqlDataReader)oCmd.ExecuteReader();
                        string sf = "";

                        // With several matching rows the last one read wins.
                        while (oDr.Read())
                        {
                            sf = oDr["Valore"] as string;
                        }

                        if (string.IsNullOrEmpty(sf))
                        {
                            return "";
                        }
                        else
                        {

                            return CleanText(sf);
                        }
                    }

                }
                else
                {
                    return "";
                }

            }
        }

        /// <summary>
        /// Returns the custom SDI payment code stored for a payment type, or an empty string. The
        /// modalitaPagamentoSDI column is queried only after W_SCHEMA_CAMPI_2 lists it for
        /// tabtipologiapagamenti, so databases without it fall back to the fixed table. The value
        /// is returned uncleaned and is cleaned by the caller; a connection is opened for each
        /// payment row.
        /// </summary>
        private string GetModalitaDiPagamentoPersonalizzata(int idModalitaPagamento)
        {

            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = this._connectionString;
            using (SqlConnection oConn = myConnection)

            {
                if (oConn.State == 0)
                {
                    oConn.Open();
                }

                string sSQL = "";
                int? numdati = 0;
                using (SqlCommand oCmd = oConn.CreateCommand())
                {
                    sSQL = "SELECT count(1) FROM W_SCHEMA_CAMPI_2 " +
                        " WHERE tablename = 'tabtipologiapagamenti' and columnname = 'modalitaPagamentoSDI'";

                    oCmd.CommandType = CommandType.Text;
                    oCmd.CommandText = sSQL;

                    numdati = oCmd.ExecuteScalar() as int?;
                }
                if (numdati != 0)
                {
                    using (SqlCommand oCmd = oConn.CreateCommand())
                    {
                        sSQL = "SELECT modalitaPagamentoSDI FROM tabtipologiapagamenti " +
                            " WHERE id = @id";

                        oCmd.CommandType = CommandType.Text;
                        oCmd.CommandText = sSQL;
                        oCmd.Parameters.AddWithValue("@id", idModalitaPagamento);

                        SqlDataReader oDr = (SqlDataReader)oCmd.ExecuteReader();
                        string sf = "";

                        while (oDr.Read())
                        {
                            sf = oDr["modalitaPagamentoSDI"] as string;
                        }

                        // A null or empty stored code is reported as "", which makes the caller
                        // use TranscodificaModalitaPagamento.
                        if (string.IsNullOrEmpty(sf))
                        {
                            return "";
                        }
                        else
                        {
                            return sf;
                        }
                    }

                }
                else
                {
                    return "";
                }

            }
        }



        /// <summary>
        /// Normalises text for the XML: null or whitespace-only becomes empty, the euro sign
        /// becomes E, the U+001F unit separator becomes a space, and every character outside word
        /// characters, whitespace and the listed punctuation (. ° ; + - \ / [ ] : * , ( ) @ &amp;
        /// ') becomes a space. \w is Unicode-aware, so accented letters are kept, and the text is
        /// not trimmed. Example: "A#B €5" becomes "A B E5".
        /// </summary>
        private static string CleanText(string descrizione)
        {
            if (string.IsNullOrWhiteSpace(descrizione))
            {
                descrizione = "";
            }

            descrizione = descrizione.Replace("€", "E");


            descrizione = descrizione.Replace('\u001F', ' ');

            descrizione = System.Text.RegularExpressions.Regex.Replace(descrizione, @"[^\s\w\.\°\;\+\-\\\/[\]:\*\,\(\)@&']", " ");

            return descrizione;
        }
    }
}
