/*
 * Stores sales invoices (tabTestateFatture headers with tabDettaglioFatture rows) and builds them
 * from packages or order fulfilment, posts them and their payments to the prima nota ledger, and
 * checks customer credit limits. FillDBfromDTO and FillDTOfromDB convert between DTOFattura and
 * the table row; FillDBfromDTO supplies defaults for unset fields. Insert saves a header with its
 * rows and, for causali with a secondary movement, a warehouse movement. It then calls
 * AggiornaTotaliTestata, which rebuilds totals and due dates from the rows.
 * ContabilizzaInPrimaNota posts invoices and links their due dates to the entry;
 * RegistraPagamentoInPrimaNota settles those due dates. Each unit of work opens its own context
 * through GetVelroVelModelContext, and every helper service is built from the same
 * OptionManagerIdentifier.
 */
using VelroVel.DTO;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.IO;
using System.Linq;
using VelroVel.Service.Core;
using VelroVel.ORM;
using System.Linq.Expressions;
using VelroVel.DTO.Anagrafiche;
using VelroVel.Service;
using VelroVel.DTO.PrimaNota;
using VelroVel.Service.Importo;
using static VelroVel.DTO.EnumeratoriDTO;
using CsvHelper;
using VelroVel.DTO.Documenti;

namespace VelroVel.Service
{
    public partial class FatturaService : BaseService<DTOFattura, tabTestateFatture, FatturaContext>, IFatturaService, IDocument
    {

        #region Variables
        /// <summary>
        /// Helper services used for lookups, defaults and child writes. Both constructors build
        /// each one from the caller's OptionManagerIdentifier, so they read the same options and
        /// user identity as this service. None of them receives the FatturaContext passed to the
        /// second constructor.
        /// </summary>
        private readonly CausaleService _causaleService;
        private readonly ClienteService _clienteService;
        private readonly ScadenzaPagamentoService _scadenzaPagamentoService;
        private readonly FatturaDettaglioService _fatturaDettaglioService;
        private readonly ListinoVenditaRetailService _listinoVenditaRetailService;
        private readonly BollettarioService _bollettarioService;
        private readonly ArticoloService _articoloService;
        private readonly TipoPagamentoService _tipoPagamentoService;
        private readonly BancaService _bancaService;
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly InfoDocumentoService _infoDocumentoService;
        private readonly CommonServices _commonService;
        private readonly PrimaNotaIntestazioneService _primaNotaIntestazioneService;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the service on the base context chosen by the identifier and creates one instance
        /// of each helper service. Every FatturaService therefore owns its own set of helpers, and
        /// they are not shared between instances.
        /// </summary>
        public FatturaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _causaleService = new CausaleService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _scadenzaPagamentoService = new ScadenzaPagamentoService(optionManagerIdentifier);
            _fatturaDettaglioService = new FatturaDettaglioService(optionManagerIdentifier);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _tipoPagamentoService = new TipoPagamentoService(optionManagerIdentifier);
            _bancaService = new BancaService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _infoDocumentoService = new InfoDocumentoService(optionManagerIdentifier);
            _commonService = new CommonServices(optionManagerIdentifier);
            _primaNotaIntestazioneService = new PrimaNotaIntestazioneService(optionManagerIdentifier);
        }
        /// <summary>
        /// Same as the first constructor, but the given FatturaContext goes to the base class. The
        /// helper services are still created from the identifier alone and open their own contexts,
        /// so their work is not part of tcontext.
        /// </summary>
        public FatturaService(OptionManagerIdentifier optionManagerIdentifier, FatturaContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _causaleService = new CausaleService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _scadenzaPagamentoService = new ScadenzaPagamentoService(optionManagerIdentifier);
            _fatturaDettaglioService = new FatturaDettaglioService(optionManagerIdentifier);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _tipoPagamentoService = new TipoPagamentoService(optionManagerIdentifier);
            _bancaService = new BancaService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _infoDocumentoService = new InfoDocumentoService(optionManagerIdentifier);
            _commonService = new CommonServices(optionManagerIdentifier);
            _primaNotaIntestazioneService = new PrimaNotaIntestazioneService(optionManagerIdentifier);
        }
        #endregion

        #region Override
        /// <summary>
        /// Copies a DTO onto a table row and replaces unset values with defaults, so a partly
        /// filled DTO can still be saved. Ids without a value become -1, amounts and flags become 0
        /// or false, and text becomes an empty string. Some defaults come from options or from
        /// database lookups made while the row is being filled.
        /// </summary>
        public override void FillDBfromDTO(DTOFattura source, tabTestateFatture destination)
        {
            destination.IdTestata = source.IdTestata;
            destination.IdTestataMovimentoMagazzino = source.IdTestataMovimentoMagazzino;
            destination.IdCausale = source.IdCausale;
            // With no starting warehouse in the DTO, the row takes the current warehouse from the
            // options. Every invoice row therefore has a warehouse.
            destination.idMagazzinoPartenza = source.IdMagazzinoPartenza ?? OptionManagerService.IdMagazzinoCorrente.OptionValue;
            destination.IdBanca = source.IdBanca ?? -1;
            destination.IdPagamento = source.IdPagamento;
            destination.IdCliente = source.IdCliente;
            destination.TipoFattura = source.TipoFattura ?? string.Empty;
            destination.NumeroDocumento = source.NumeroDocumento;
            // The stored document date is only ever a date. A value with a time part loses it, and
            // a null date becomes today, so an invoice built without a date is dated on the day it
            // is saved.
            destination.DataDocumento = source.DataDocumento == null ? DateTime.Today : ((DateTime)source.DataDocumento).Date;
            destination.RagioneSociale1 = source.RagioneSociale1 ?? string.Empty;
            destination.RagioneSociale2 = source.RagioneSociale2 ?? string.Empty;
            destination.Indirizzo = source.Indirizzo ?? string.Empty;
            destination.Paese = source.Paese ?? string.Empty;
            destination.CAP = source.CAP ?? string.Empty;
            destination.Provincia = source.Provincia ?? string.Empty;
            destination.Stato = source.Stato ?? string.Empty;
            destination.Referente = source.Referente ?? string.Empty;
            destination.PartitaIva = source.PartitaIva ?? string.Empty;
            destination.CodiceFiscale = source.CodiceFiscale ?? string.Empty;
            destination.DescrizionePagamento = source.DescrizionePagamento;
            destination.Banca = source.Banca;
            destination.Agenzia = source.Agenzia;
            destination.ABI = source.ABI;
            destination.CAB = source.CAB;
            destination.ScontoTotale = source.ScontoTotale;
            destination.ValoreSconto = source.ValoreSconto;
            destination.STAMPATO = source.Stampato;
            destination.DataRegistrazione = source.DataRegistrazione;
            destination.Protocollo = source.Protocollo;
            destination.Note = source.Note ?? string.Empty;
            // DataCreaz and, further down, dataAgg fall back to the current moment. OraCreaz is
            // copied as given and gets no default.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz;
            destination.Locked = source.Locked;
            destination.Oggetto = source.Oggetto ?? string.Empty;

            destination.TotImponibile = source.TotImponibile ?? 0;
            destination.TotIva = source.TotIva ?? 0;
            destination.TotIvato = source.TotIvato ?? 0;
            destination.ContoCorrente = source.ContoCorrente ?? string.Empty;
            destination.Cin = source.Cin ?? string.Empty;
            destination.SpeseIncasso = source.SpeseIncasso ?? 0;
            destination.SpeseTrasporto = source.SpeseTrasporto ?? 0;
            destination.SpeseBollo = source.SpeseBollo ?? 0;
            destination.Ritenuta1 = source.Ritenuta1 ?? -1;
            destination.Ritenuta2 = source.Ritenuta2 ?? -1;
            destination.isAIvaForzata = source.IsAIvaForzata ?? false;
            destination.AIvaForzata = source.AIvaForzata;
            destination.isAttiva_Ritenuta1 = source.IsAttiva_Ritenuta1 ?? false;
            destination.isAttiva_Ritenuta2 = source.IsAttiva_Ritenuta2 ?? false;
            // An unset price list is resolved through the retail price-list service each time this
            // runs. That adds a database query when IdListino is null.
            destination.idListino = source.IdListino ?? _listinoVenditaRetailService.GetListinoPredefinito();
            // Without a discount/markup mode, the row stores the Sconto enum value as an int.
            // FillDTOfromDB reads null, -1 and 0 back as "no mode", so a row saved this way can
            // come back as either Sconto or null, depending on that enum's numeric value.
            destination.IdScontoListini = source.IdScontoListini.HasValue ? (int)source.IdScontoListini : (int)EnumeratoriDTO.ScontoRicarico.Sconto;
            destination.sconto1 = source.Sconto1 ?? 0;
            destination.sconto2 = source.Sconto2 ?? 0;
            destination.sconto3 = source.Sconto3 ?? 0;
            destination.sconto4 = source.Sconto4 ?? 0;
            destination.ForzaListinoTestata = source.ForzaListinoTestata ?? false;
            destination.IdDichiarazioneIntento = source.IdDichiarazioneIntento ?? 0;
            destination.isAttivaDichiarazioneIntento = source.IsAttivaDichiarazioneIntento ?? false;
            // Without a Bollettario, the row takes the default one from the bollettario service.
            // If there is no default either, the conditional access leaves the field null.
            destination.Bollettario = source.Bollettario ?? _bollettarioService.GetBollettarioPredefinito()?.Bollettario;
            destination.NumeroDocumentoFornitore = source.NumeroDocumentoFornitore;
            destination.DataDocumentoFornitore = source.DataDocumentoFornitore;
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            // The last-access user falls back to the current user's name, so each save without an
            // explicit user is attributed to whoever runs it.
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.idCausaleContabile = source.IdCausaleContabile ?? -1;
            destination.DocumentoBloccato = source.DocumentoBloccato ?? false;
            destination.Contabilizzato = source.Contabilizzato ?? false;
            destination.CodiceIvaForzata = source.CodiceIvaForzata;
            destination.idAgente = source.IdAgente ?? -1;
            destination.IBAN = source.IBAN ?? string.Empty;
            destination.TotNonImponibile = source.TotNonImponibile ?? 0;
            destination.DataCreaz_Stampa = source.DataCreaz_Stampa;
            destination.DataAgg_Stampa = source.DataAgg_Stampa;
            destination.DataCreaz_Mail = source.DataCreaz_Mail;
            destination.DataAgg_Mail = source.DataAgg_Mail;
            destination.idDestinazioneCantiere = source.IdDestinazioneCantiere ?? -1;
            destination.ReferenteCantiere = source.ReferenteCantiere;
            destination.ResponsabileCantiere1 = source.ResponsabileCantiere1;
            destination.ResponsabileCantiere2 = source.ResponsabileCantiere2;
            destination.ResponsabileCantiere3 = source.ResponsabileCantiere3;
            destination.ResponsabileCantiere4 = source.ResponsabileCantiere4;
            destination.ResponsabileCantiere5 = source.ResponsabileCantiere5;
            destination.isExported = source.IsExported;
            destination.RifNumeroDocumento = source.RifNumeroDocumento ?? string.Empty;
            destination.RifDataDocumento = source.RifDataDocumento ?? string.Empty;
            destination.isRigheZero = source.IsRigheZero ?? false;
            destination.TotaleFiniDoganali = source.TotaleFiniDoganali;
            destination.isAccorpaSconti = source.IsAccorpaSconti;
            destination.CodiceIvaSpeseIncasso = source.CodiceIvaSpeseIncasso ?? OptionManagerService.AIVA_SpeseIncasso.OptionValue;
            destination.CodiceIvaSpeseTrasporto = source.CodiceIvaSpeseTrasporto ?? OptionManagerService.AIVA_SpeseTrasporto.OptionValue;
            destination.CodiceIvaSpeseBollo = source.CodiceIvaSpeseBollo ?? OptionManagerService.AIVA_SpeseBollo.OptionValue;
            destination.Swift = source.Swift ?? string.Empty;
            destination.idZona = source.IdZona;
            destination.idPony = source.IdPony;
            destination.OraConsegna = source.OraConsegna;
            destination.TipoAsporto = source.TipoAsporto;
            destination.idTessera = source.IdTessera;
            destination.saldoTessera = source.SaldoTessera;
            destination.saldoTessera_iniziale = source.SaldoTessera_iniziale;
            destination.idTransazioneFidelity = source.IdTransazioneFidelity;
            // The creating user falls back to the identifier's IdUtente. The cash-desk id further
            // down tries the DTO first, then the identifier's IdCassa, and ends at 0 when both are
            // null.
            destination.idUtente_Creazione = source.IdUtente_Creazione ?? OptionManagerIdentifier.IdUtente;
            destination.cassa = source.Cassa ?? 0;
            destination.idSala = source.IdSala;
            destination.idTavolo = source.IdTavolo;
            destination.Sala = source.Sala;
            destination.Tavolo = source.Tavolo;
            destination.DataChiusura = source.DataChiusura;
            destination.Valuta2 = source.Valuta2;
            destination.ImportoValuta2 = source.ImportoValuta2;
            destination.CambioValuta2 = source.CambioValuta2;
            destination.ValutaTotDoc2 = source.ValutaTotDoc2;
            destination.ImportoValutaTotDoc2 = source.ImportoValutaTotDoc2;
            destination.CambioValutaTotDoc2 = source.CambioValutaTotDoc2;
            destination.idIndirizzoFatturazione = source.IdIndirizzoFatturazione;
            destination.idDestinazione = source.IdDestinazione;
            destination.numeroComanda = source.NumeroComanda ?? 0;
            destination.SplitPayment = source.SplitPayment ?? 0;
            destination.Ingenico_AuthCode = source.Ingenico_AuthCode;
            destination.Ingenico_Ticket = source.Ingenico_Ticket;
            destination.Ingenico_CardType = source.Ingenico_CardType;
            destination.idComanda = source.IdComanda ?? 0;
            destination.idContoComanda = source.IdContoComanda ?? 0;
            destination.Peso = source.Peso;
            destination.idEsportazioneSAP = source.IdEsportazioneSAP;
            destination.NumPietanzeAsporto = source.NumPietanzeAsporto;
            destination.AsportoIncassatoInAnticipo = source.AsportoIncassatoInAnticipo ?? false;
            destination.DataScontrino = source.DataScontrino;
            destination.NumeroScontrino = source.NumeroScontrino;
            destination.idCassa = source.IdCassa ?? OptionManagerIdentifier.IdCassa ?? 0;
            destination.idTestataChiusura = source.IdTestataChiusura;
        }
        /// <summary>
        /// Copies a table row into a DTO almost field by field, without the defaults that
        /// FillDBfromDTO applies. Nulls read from the database reach the DTO as null, apart from
        /// the handling of Locked, the discount mode and the four discounts noted below.
        /// </summary>
        public override bool FillDTOfromDB(tabTestateFatture source, DTOFattura destination)
        {
            destination.IdTestata = source.IdTestata;
            destination.IdTestataMovimentoMagazzino = source.IdTestataMovimentoMagazzino;
            destination.IdCausale = source.IdCausale;
            destination.IdMagazzinoPartenza = source.idMagazzinoPartenza;
            destination.IdBanca = source.IdBanca;
            destination.IdPagamento = source.IdPagamento;
            destination.IdCliente = source.IdCliente;
            destination.TipoFattura = source.TipoFattura;
            destination.NumeroDocumento = source.NumeroDocumento;
            destination.DataDocumento = source.DataDocumento;
            destination.RagioneSociale1 = source.RagioneSociale1;
            destination.RagioneSociale2 = source.RagioneSociale2;
            destination.Indirizzo = source.Indirizzo;
            destination.Paese = source.Paese;
            destination.CAP = source.CAP;
            destination.Provincia = source.Provincia;
            destination.Stato = source.Stato;
            destination.Referente = source.Referente;
            destination.PartitaIva = source.PartitaIva;
            destination.CodiceFiscale = source.CodiceFiscale;
            destination.DescrizionePagamento = source.DescrizionePagamento;
            destination.Banca = source.Banca;
            destination.Agenzia = source.Agenzia;
            destination.ABI = source.ABI;
            destination.CAB = source.CAB;
            destination.ScontoTotale = source.ScontoTotale;
            destination.ValoreSconto = source.ValoreSconto;
            destination.Stampato = source.STAMPATO;
            destination.DataRegistrazione = source.DataRegistrazione;
            destination.Protocollo = source.Protocollo;
            destination.Note = source.Note;
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            // Locked is trimmed only when present, so padding stored in the column does not reach
            // the DTO. A null column leaves the DTO's Locked as it was.
            if (source.Locked != null)
            {
                destination.Locked = source.Locked.Trim();
            }
            destination.Oggetto = source.Oggetto;
            destination.TotImponibile = source.TotImponibile;
            destination.TotIva = source.TotIva;
            destination.TotIvato = source.TotIvato;
            destination.ContoCorrente = source.ContoCorrente;
            destination.Cin = source.Cin;
            destination.SpeseIncasso = source.SpeseIncasso;
            destination.SpeseTrasporto = source.SpeseTrasporto;
            destination.SpeseBollo = source.SpeseBollo;
            destination.Ritenuta1 = source.Ritenuta1;
            destination.Ritenuta2 = source.Ritenuta2;
            destination.IsAIvaForzata = source.isAIvaForzata;
            destination.AIvaForzata = source.AIvaForzata;
            destination.IsAttiva_Ritenuta1 = source.isAttiva_Ritenuta1;
            destination.IsAttiva_Ritenuta2 = source.isAttiva_Ritenuta2;
            destination.IdListino = source.idListino;
            // Null, -1 and 0 all mean "no discount/markup mode" and give null. Any other stored
            // int is cast straight to the ScontoRicarico enum without a range check.
            destination.IdScontoListini = source.IdScontoListini == null || source.IdScontoListini == -1 || source.IdScontoListini == 0 ? null : (EnumeratoriDTO.ScontoRicarico?)source.IdScontoListini.Value;
            // The four percentage discounts never reach the DTO as null; a missing column value
            // reads as 0.
            destination.Sconto1 = source.sconto1 ?? 0;
            destination.Sconto2 = source.sconto2 ?? 0;
            destination.Sconto3 = source.sconto3 ?? 0;
            destination.Sconto4 = source.sconto4 ?? 0;
            destination.ForzaListinoTestata = source.ForzaListinoTestata;
            destination.IdDichiarazioneIntento = source.IdDichiarazioneIntento;
            destination.IsAttivaDichiarazioneIntento = source.isAttivaDichiarazioneIntento;
            destination.Bollettario = source.Bollettario;
            destination.NumeroDocumentoFornitore = source.NumeroDocumentoFornitore;
            destination.DataDocumentoFornitore = source.DataDocumentoFornitore;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.IdCausaleContabile = source.idCausaleContabile;
            destination.DocumentoBloccato = source.DocumentoBloccato;
            destination.Contabilizzato = source.Contabilizzato;
            destination.CodiceIvaForzata = source.CodiceIvaForzata;
            destination.IdAgente = source.idAgente;
            destination.IBAN = source.IBAN;
            destination.TotNonImponibile = source.TotNonImponibile;
            destination.DataCreaz_Stampa = source.DataCreaz_Stampa;
            destination.DataAgg_Stampa = source.DataAgg_Stampa;
            destination.DataCreaz_Mail = source.DataCreaz_Mail;
            destination.DataAgg_Mail = source.DataAgg_Mail;
            destination.IdDestinazioneCantiere = source.idDestinazioneCantiere;
            destination.ReferenteCantiere = source.ReferenteCantiere;
            destination.ResponsabileCantiere1 = source.ResponsabileCantiere1;
            destination.ResponsabileCantiere2 = source.ResponsabileCantiere2;
            destination.ResponsabileCantiere3 = source.ResponsabileCantiere3;
            destination.ResponsabileCantiere4 = source.ResponsabileCantiere4;
            destination.ResponsabileCantiere5 = source.ResponsabileCantiere5;
            destination.IsExported = source.isExported;
            destination.RifNumeroDocumento = source.RifNumeroDocumento;
            destination.RifDataDocumento = source.RifDataDocumento;
            destination.IsRigheZero = source.isRigheZero;
            destination.TotaleFiniDoganali = source.TotaleFiniDoganali;
            destination.IsAccorpaSconti = source.isAccorpaSconti;
            destination.CodiceIvaSpeseIncasso = source.CodiceIvaSpeseIncasso;
            destination.CodiceIvaSpeseTrasporto = source.CodiceIvaSpeseTrasporto;
            destination.CodiceIvaSpeseBollo = source.CodiceIvaSpeseBollo;
            destination.Swift = source.Swift;
            destination.IdZona = source.idZona;
            destination.IdPony = source.idPony;
            destination.OraConsegna = source.OraConsegna;
            destination.TipoAsporto = source.TipoAsporto;
            destination.IdTessera = source.idTessera;
            destination.SaldoTessera = source.saldoTessera;
            destination.SaldoTessera_iniziale = source.saldoTessera_iniziale;
            destination.IdTransazioneFidelity = source.idTransazioneFidelity;
            destination.IdUtente_Creazione = source.idUtente_Creazione;
            destination.Cassa = source.cassa;
            destination.IdSala = source.idSala;
            destination.IdTavolo = source.idTavolo;
            destination.Sala = source.Sala;
            destination.Tavolo = source.Tavolo;
            destination.DataChiusura = source.DataChiusura;
            destination.Valuta2 = source.Valuta2;
            destination.ImportoValuta2 = source.ImportoValuta2;
            destination.CambioValuta2 = source.CambioValuta2;
            destination.ValutaTotDoc2 = source.ValutaTotDoc2;
            destination.ImportoValutaTotDoc2 = source.ImportoValutaTotDoc2;
            destination.CambioValutaTotDoc2 = source.CambioValutaTotDoc2;
            destination.IdIndirizzoFatturazione = source.idIndirizzoFatturazione;
            destination.IdDestinazione = source.idDestinazione;
            destination.NumeroComanda = source.numeroComanda;
            destination.SplitPayment = source.SplitPayment;
            destination.Ingenico_AuthCode = source.Ingenico_AuthCode;
            destination.Ingenico_Ticket = source.Ingenico_Ticket;
            destination.Ingenico_CardType = source.Ingenico_CardType;
            destination.IdComanda = source.idComanda;
            destination.IdContoComanda = source.idContoComanda;
            destination.Peso = source.Peso;
            destination.IdEsportazioneSAP = source.idEsportazioneSAP;
            destination.NumPietanzeAsporto = source.NumPietanzeAsporto;
            destination.AsportoIncassatoInAnticipo = source.AsportoIncassatoInAnticipo;
            destination.DataScontrino = source.DataScontrino;
            destination.NumeroScontrino = source.NumeroScontrino;
            destination.IdCassa = source.idCassa;
            destination.IdTestataChiusura = source.idTestataChiusura;

            // The shown code returns true on every path, so callers can't tell a full copy from a
            // partial one by this value.
            return true;
        }
        #endregion

        /// <summary>
        /// Saves a new invoice and returns its header id. The DTO is validated first; the header,
        /// each detail row and, when needed, a warehouse movement are queued in one context and
        /// committed by a single SaveChanges. Totals and due dates are then recomputed from the
        /// saved rows. The DTO is updated in place with the ids it receives.
        /// </summary>
        public int? Insert(DTOFattura dtoEntity)
        {
            int? oid = null;

            // Validation runs before any context is opened or id is taken, so a DTO that fails
            // validation leaves the database untouched.
            Validation(dtoEntity);

            using (var dbContext = GetVelroVelModelContext())
            {
                // A header id of zero or below asks the database helper for a new one; a positive
                // id is kept. CreaFatturaFromCollo reserves its id through GetNewId beforehand, so
                // that id is reused here. The chosen id is written back into the DTO so the detail
                // rows and the caller see it.
                oid = dtoEntity.IdTestata <= 0 ? dbContext.GetNewId("dbo", "tabTestateFatture", "IdTestata") : dtoEntity.IdTestata;
                dtoEntity.IdTestata = oid.Value;

                var dbO = new tabTestateFatture();
                FillDBfromDTO(dtoEntity, dbO);

                dbContext.tabTestateFatture.Add(dbO);
                // DTOFatturaDettagli must not be null, because foreach over null throws. Each
                // detail is linked to the header id and given its own new detail id before
                // FillDBfromDTO of the detail service copies it into a new row.
                foreach (DTOFatturaDettaglio dtoFatturaDettaglio in dtoEntity.DTOFatturaDettagli)
                {
                    dtoFatturaDettaglio.IdTestata = dtoEntity.IdTestata;
                    dtoFatturaDettaglio.IdDettaglio = dbContext.GetNewId("dbo", "tabDettaglioFatture", "IdDettaglio");

                    var dbO1 = new tabDettaglioFatture();

                    _fatturaDettaglioService.FillDBfromDTO(dtoFatturaDettaglio, dbO1);

                    dbContext.tabDettaglioFatture.Add(dbO1);
                }

                // IdCausale is read with .Value, so it must be set. Calling Value on an empty
                // nullable throws. A warehouse movement is created only when the causale has a
                // secondary causale.
                var _causaleSecondaria = _causaleService.GetCausaleSecondaria(dtoEntity.IdCausale.Value);
                if (_causaleSecondaria != null)
                {
                    // The movement is inserted by MovimentoMagazzinoService with its own context
                    // before this context is saved. Its header id is stored on both the DTO and
                    // the pending row, so it is saved with the invoice.
                    dtoEntity.IdTestataMovimentoMagazzino = new MovimentoMagazzinoService(this.OptionManagerIdentifier).InsertPerFattura(dtoEntity);
                    dbO.IdTestataMovimentoMagazzino = dtoEntity.IdTestataMovimentoMagazzino;
                }
                // One SaveChanges writes the header and all detail rows together. If it fails,
                // none of them is stored, but the warehouse movement written above has already
                // been saved by its own service.
                dbContext.SaveChanges();
            }
            // Totals are rebuilt from the saved rows after the commit and in a fresh context. Any
            // TotImponibile, TotIva or TotIvato supplied in the DTO is overwritten, and due dates
            // are regenerated.
            if (oid.HasValue)
                AggiornaTotaliTestata(oid.Value);

            return oid;
        }

        /// <summary>
        /// Hides the base GetById with a condition query on IdTestata. It returns the first match,
        /// or null when the id does not exist.
        /// </summary>
        public new DTOFattura GetById(int id)
        {
            return GetByCondition(x => x.IdTestata == id).FirstOrDefault();
        }

        /// <summary>
        /// Returns the customer's invoices that still have to be posted. The != true test includes
        /// rows whose Contabilizzato is false as well as null.
        /// </summary>
        public List<DTOFattura> GetFattureDaContabilizzareByIdCliente(int idCliente)
        {
            return GetByCondition(x =>
                x.IdCliente == idCliente &&
                    x.Contabilizzato != true
            ).ToList();
        }

        /// <summary>
        /// Recomputes an invoice's header totals from its detail rows, then rebuilds its payment
        /// due dates from the new VAT-inclusive total. A missing header or a header without rows
        /// returns at once, and neither totals nor due dates change. The payment id and total are
        /// kept in locals because the due dates are built after the context is closed.
        /// </summary>
        public void AggiornaTotaliTestata(int idTestata)
        {
            var IdPagamento = -1;
            double totaleivato = 0;
            using (var ctx = GetVelroVelModelContext())
            {
                var myFattura = ctx.tabTestateFatture.FirstOrDefault(x => x.IdTestata == idTestata);

                if (myFattura == null)
                    return;

                // Grouping by the constant 1 puts all rows of the invoice into one group, so the
                // three sums come from a single query. With no rows there is no group;
                // FirstOrDefault then returns null and the early return below applies.
                var dettagli = ctx.tabDettaglioFatture
                    .Where(p => p.IdTestata == idTestata)
                    .GroupBy(Expression.Lambda<Func<tabDettaglioFatture, int>>(Expression.Constant(1, typeof(int)), Expression.Parameter(typeof(tabDettaglioFatture), "p")))
                        .Select(g => new
                        {
                            TotImporto = g.Sum(x => (double?)x.TotaleNettoSconto) ?? 0d,
                            TotImponibile = g.Sum(x => (double?)x.Imponibile) ?? 0d,
                            TotIva = g.Sum(x => (double?)(x.TotaleNettoSconto - x.Imponibile)) ?? 0d
                        }
                        ).FirstOrDefault();

                if (dettagli == null)
                    return;

                myFattura.TotImponibile = dettagli.TotImponibile;
                myFattura.TotIvato = dettagli.TotImporto;
                myFattura.TotIva = dettagli.TotIva;

                // An invoice without a payment type passes -1 to the due-date calculation.
                // TotIvato, the sum of net row totals, becomes the amount to spread over due
                // dates.
                IdPagamento = myFattura.IdPagamento ?? -1;
                totaleivato = dettagli.TotImporto;

                // Marking the entry Modified makes SaveChanges write every column of the header
                // row, not only the three totals just changed.
                ctx.Entry(myFattura).State = EntityState.Modified;

                ctx.SaveChanges();
            }

            //Aggiorna la tabella delle scadenze
            List<DTOScadenzaPagamento> scadenze = _scadenzaPagamentoService.GetByDTOScadenzaPagamentoPerTipoDocumento(new DTOScadenzaPagamentoPerTipoDocumento
            {
                DataDecorrenzaPagamento = System.DateTime.Now,
                IdTestata = idTestata,
                IdTipoPagamento = IdPagamento,
                TipoDocumentoScadenze = EnumeratoriDTO.EnumTipoDocumentoScadenze.TipoDocumentoScadenze_FatturaVendita,
                TotaleImporto = Convert.ToDouble(totaleivato)
            });

            // Due dates are calculated for the invoice's payment type with the current moment as
            // start date. UpdateScadenzePagamento then stores that list for this header id. Each
            // call rebuilds them, so due dates reflect the latest totals.
            _scadenzaPagamentoService.UpdateScadenzePagamento(scadenze.ToList(), idTestata);

        }

        /// <summary>
        /// Asks the database helper for the next IdTestata in a context of its own. The id is only
        /// reserved in the caller's hands: nothing is written until Insert saves a header with it.
        /// </summary>
        public int GetNewId()
        {
            using (var ctx = GetVelroVelModelContext())
            {
                return ctx.GetNewId("dbo", "tabTestateFatture", "IdTestata");
            }
        }

        /// <summary>
        /// Builds and saves an invoice from a package and returns a short description of it, or
        /// null when nothing was saved. Non-empty parts are joined with " - ": number 42, no date
        /// and bollettario "B" give "42 - B". When the request asks for printing, StampaDocumento
        /// receives the same parts and the new header id.
        /// </summary>
        public string CreaDocumentoFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
        {
            var dtoFattura = CreaFatturaFromCollo(dtoCreaDocumentoDaCollo);

            if (dtoFattura == null)
                return null;

            var infoCreatoDocumento = new[] { dtoFattura.NumeroDocumento?.ToString(), dtoFattura.DataDocumento?.ToString("dd/MM/yyyy"), dtoFattura.Bollettario };

            if (dtoCreaDocumentoDaCollo.IsEseguiStampa)
            {
                _commonService.StampaDocumento(dtoCreaDocumentoDaCollo, dtoFattura.IdTestata, infoCreatoDocumento);
            }
            return string.Join(" - ", infoCreatoDocumento.Where(x => !string.IsNullOrEmpty(x)));
        }
        /// <summary>
        /// Same flow as CreaDocumentoFromCollo for a credit note, with two differences. A request
        /// without a causale gets causale 19, which ContabilizzaInPrimaNota pairs with the
        /// NotaDiCredito document type. No printing is done here. A null request is passed on
        /// unchanged and is handled by CreaFatturaFromCollo's validation.
        /// </summary>
        public string CreaNotaDiCreditoFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
        {
            //Se non è stata selezionata la causale verrà impostata quella relative alla nota di credito
            if (dtoCreaDocumentoDaCollo != null && dtoCreaDocumentoDaCollo.IdCausale == null)
                dtoCreaDocumentoDaCollo.IdCausale = 19;

            var dtoFattura = CreaFatturaFromCollo(dtoCreaDocumentoDaCollo);
            if (dtoFattura == null)
                return null;

            var infoCreatoDocumento = new[] { dtoFattura.NumeroDocumento?.ToString(), dtoFattura.DataDocumento?.ToString("dd/MM/yyyy"), dtoFattura.Bollettario };
            return string.Join(" - ", infoCreatoDocumento.Where(x => !string.IsNullOrEmpty(x)));
        }

        #region CreaDocumento
        /// <summary>
        /// Gathers what a client needs to offer invoice creation: labels, the permission to check,
        /// printers, reports and lookup lists, and defaults read from options. Only causali flagged
        /// for invoices that have a secondary movement are offered, which means a document created
        /// from them always makes Insert create a warehouse movement.
        /// </summary>
        public DTOInfoCreaDocumento GetInfoPerCreaDocumento()
        {
            return new DTOInfoCreaDocumento()
            {
                IsDocumentoCliente = true,
                IsDocumentoFornitore = false,
                TipoDocumento = EnumeratoriDTO.TipoDocumento.Fattura,
                EtichettaPulsante = "Fattura",
                Operazione = EnumeratoriDTO.PermessiUtente.kDueRetailMobile_EvasioneCliente_ConsentiTastoFattura,
                NumeroCopiePredefinito = OptionManagerService.DueRetailMobile_EvasioneCliente_NumeroCopie.OptionValue,
                DTOCausali = _causaleService.GetByCondition(x => x.Fatture == true && x.CausaleMovimentoSecondario != null),
                DTOCausalePredefinita = _causaleService.GetById(OptionManagerService.DueRetailMobile_EvasioneCliente_CausaleFattura.OptionValue),
                DTOStampanti = new StampanteService(OptionManagerIdentifier).GetStampantiSO(),
                DTOStampantePredefinita = new DTOStampante { NomeStampante = OptionManagerService.DueRetailMobile_EvasioneCliente_StampanteFattura.OptionValue },
                DTOReports = new ReportService(OptionManagerIdentifier, new DTOStampanteReportInput
                {
                    IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    IdUtente = OptionManagerIdentifier.IdUtente
                }).GetReportsByTipoDocumento(EnumeratoriDTO.TipoDocumento.Fattura),
                DTOReportPredefinito = new DTOReport
                {
                    NomeReport = OptionManagerService.DueRetailMobile_EvasioneCliente_ReportFattura.OptionValue,
                    DescrizioneReport = ReportService.GetDescrizioneReportFromName(OptionManagerService.DueRetailMobile_EvasioneCliente_ReportFattura.OptionValue, EnumeratoriDTO.TipoDocumento.Fattura)
                },
                DTOTipiPagamenti = new TipoPagamentoService(OptionManagerIdentifier).GetAll(),
                DTOAspettoBeni = new AspettoBeneService(OptionManagerIdentifier).GetAll(),
                DTOVettori = new VettoreService(OptionManagerIdentifier).GetAll(),
                DTOPortiSpedizioni = new PortoSpedizioneService(OptionManagerIdentifier).GetAll()
            };
        }
        #endregion

        #region Prima Nota
        /// <summary>
        /// Posts customer payments to prima nota, one ledger entry per due date and one per free
        /// amount. A due date is posted only if it exists, is unsettled and can be traced through
        /// its IdPrimaNota to a posted invoice, and only if the customer and accounting causale
        /// exist. Any failed lookup silently skips that item. Each posted due date is then marked
        /// settled. The result lists the new entry ids, with the invoice id for due-date payments.
        /// </summary>
        public List<DTOPrimaNotaResult> RegistraPagamentoInPrimaNota(IEnumerable<DTORegistraInPrimaNota> dtoRegistraInPrimaNotaList)
        {
            var result = new List<DTOPrimaNotaResult>();
            foreach (var dtoRegistraInPrimaNota in dtoRegistraInPrimaNotaList)
            {
                //Registra pagamenti
                if (dtoRegistraInPrimaNota != null && dtoRegistraInPrimaNota.IdScadenze.Any())
                {
                    // Each due date is handled on its own, with separate contexts for lookup,
                    // account building and settlement. A failure on a later due date does not undo
                    // the earlier ones.
                    foreach (var idScadenza in dtoRegistraInPrimaNota.IdScadenze)
                    {
                        //Controllo eccistenza scadenza
                        tabScadenzePagamenti dbScadenzePagamenti = null;
                        tabClienti dbClienti = null;
                        tabBancheClienti dbBancheClienti = null;
                        tabCausaliContabili dbCausaliContabili = null;
                        tabTestateFatture dbTestateFatture = null;
                        tabPrimaNota_Intestazione dbPrimaNotaIntestazione = null;
                        List<tabCausaliContabili_Conti> dbCausaliContabiliContoList = null;
                        // The first context only loads the data for one due date. Each continue
                        // leaves the using block, disposing the context, and moves on to the next
                        // due date without output.
                        using (var dbContext = GetVelroVelModelContext())
                        {
                            dbScadenzePagamenti = dbContext.tabScadenzePagamenti.FirstOrDefault(x => x.ID == idScadenza);
                            if (dbScadenzePagamenti == null)
                                continue;

                            // A due date already marked settled is skipped, so repeating the call
                            // with the same ids does not post the payment twice.
                            if (dbScadenzePagamenti.SaldatoPagamento)
                                continue;
                            dbClienti = dbContext.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoRegistraInPrimaNota.IdCliente);
                            if (dbClienti == null)
                                continue;
                            // The customer's default bank is optional. When none is found, the
                            // bank fields of the entry become -1 or empty strings below.
                            dbBancheClienti = dbContext.tabBancheClienti.FirstOrDefault(x => x.IdCliente == dbClienti.IdCLiente && x.Predefinita == true);

                            dbCausaliContabili = dbContext.tabCausaliContabili.FirstOrDefault(x => x.ID == dtoRegistraInPrimaNota.IdCausaleContabile);
                            if (dbCausaliContabili == null)
                                continue;

                            // The invoice is found through the due date's IdPrimaNota, the entry
                            // that ContabilizzaInPrimaNota links to due dates. Due dates of
                            // invoices that have not been posted yet therefore cannot be paid
                            // here.
                            dbPrimaNotaIntestazione = dbContext.tabPrimaNota_Intestazione.FirstOrDefault(x => x.ID == dbScadenzePagamenti.IdPrimaNota);
                            if (dbPrimaNotaIntestazione == null)
                                continue;

                            dbTestateFatture = dbContext.tabTestateFatture.FirstOrDefault(x => x.IdTestata == dbPrimaNotaIntestazione.idTestataFattura);
                            if (dbTestateFatture == null)
                                continue;

                            // Every account row defined for the chosen causale is loaded. An empty
                            // list still passes the check and gives an entry with a header and no
                            // account rows.
                            dbCausaliContabiliContoList = dbContext.tabCausaliContabili_Conti?.Where(x => x.IdCausaleContabile == dtoRegistraInPrimaNota.IdCausaleContabile)?.ToList();

                            if (dbCausaliContabiliContoList == null)
                                continue;
                        }

                        // The payment entry is dated today and balanced by construction: total,
                        // debit and credit all equal the due amount, with zero imbalance.
                        // IdTestataFattura is -1, so the entry is not linked to the invoice except
                        // through its description text. The numbering and protocol are taken for
                        // the current date and causale.
                        var dtoPrimaNotaIntestazione = new DTOPrimaNotaIntestazione
                        {
                            DataMovimento = DateTime.Now.Date,
                            DataCreaz = DateTime.Now,
                            DataDocumento = DateTime.Now.Date,
                            NumeroDocumento = null,
                            IdTestataFattura = -1,
                            IdCliente = dtoRegistraInPrimaNota.IdCliente,
                            IdPagamento = dbScadenzePagamenti.IdPagamento,
                            IdBanca = dbBancheClienti?.IdBanca ?? -1,
                            IdCausaleContabile = dtoRegistraInPrimaNota.IdCausaleContabile,
                            TotaleImporto = (double?)dbScadenzePagamenti.ImportoPagamento,
                            TotaleAvere = (double?)dbScadenzePagamenti.ImportoPagamento,
                            TotaleDare = (double?)dbScadenzePagamenti.ImportoPagamento,
                            Squadratura = 0,
                            Numerazione = _primaNotaIntestazioneService?.GetNumerazione(DateTime.Now),
                            Protocollo = _primaNotaIntestazioneService?.GetProtocollo(dtoRegistraInPrimaNota.IdCausaleContabile, DateTime.Now),
                            NonEseguita = false,
                            UtenteUltimoAccesso = FwkMessage.NoUser,
                            Descrizione = $"{dbCausaliContabili.Descrizione} NR.{ dbTestateFatture.NumeroDocumento } DEL {dbTestateFatture.DataDocumento?.ToString("dd/MM/yyyy")},CLI:{dbTestateFatture.IdCliente}-{dbTestateFatture.RagioneSociale1}",
                            Banca = dbBancheClienti?.NomeBanca ?? "",
                            Agenzia = dbBancheClienti?.FilialeBanca ?? "",
                            ABI = dbBancheClienti?.ABI ?? "",
                            CAB = dbBancheClienti?.CAB ?? "",
                            ContoCorrente = dbBancheClienti?.ContoCorrente ?? "",
                            CIN = dbBancheClienti?.CIN ?? "",
                            IBAN = dbBancheClienti?.IBAN ?? "",
                            IsExported = false
                        };

                        // Account rows are numbered 1, 2, 3 and so on, in the order the causale's
                        // accounts were loaded.
                        using (var dbContext = GetVelroVelModelContext())
                        {
                            //CONTI
                            int riga = 0;
                            foreach (var dbCausaliContabiliConto in dbCausaliContabiliContoList)
                            {
                                var dbConti = dbContext.tabConti?.FirstOrDefault(x => x.ID == dbCausaliContabiliConto.idConto);
                                var dtoPrimaNotaConto = new DTOPrimaNotaConto
                                {
                                    Riga = ++riga,
                                    IdCDC = -1,
                                    UtenteUltimoAccesso = FwkMessage.NoUser,
                                    DataCreaz = DateTime.Now,
                                    IdImputazione = dbCausaliContabiliConto?.IdImputazione,
                                    IdConto = dbCausaliContabiliConto?.idConto,
                                    Mastro = dbConti?.Chiave1,
                                    Descrizione = $"{dbCausaliContabili.Descrizione} NR.{ dbTestateFatture.NumeroDocumento } DEL {dbTestateFatture.DataDocumento?.ToString("dd/MM/yyyy")},CLI:{dbTestateFatture.IdCliente}-{dbTestateFatture.RagioneSociale1}",
                                };
                                // The due amount is passed as taxable, VAT and total alike.
                                // Whatever imputazione an account row has, it receives the full
                                // due amount.
                                FillContoConCausaleContabile(dbConti, dtoRegistraInPrimaNota.IdCliente, dbClienti.RagioneSociale1, dbCausaliContabiliConto, dtoPrimaNotaConto, (double?)dbScadenzePagamenti.ImportoPagamento, (double?)dbScadenzePagamenti.ImportoPagamento, (double?)dbScadenzePagamenti.ImportoPagamento);
                                dtoPrimaNotaIntestazione.DtoPrimaNotaConti.Add(dtoPrimaNotaConto);

                            }
                        }
                        // The entry is inserted through the prima nota service. The due date is
                        // reloaded in a fresh context and marked settled only after that call
                        // returns.
                        var idPrimaNota = _primaNotaIntestazioneService?.Insert(dtoPrimaNotaIntestazione);

                        using (var dbContext = GetVelroVelModelContext())
                        {
                            // After posting, the due date just posted is marked settled.
                            var dbScadenzePagamentiPrimaNota = dbContext.tabScadenzePagamenti.FirstOrDefault(x => x.ID == idScadenza);
                            if (dbScadenzePagamentiPrimaNota != null)
                            {
                                dbScadenzePagamentiPrimaNota.SaldatoPagamento = true;
                                dbContext.SaveChanges();
                            }
                        }
                        // Due-date payments report both the new entry and the invoice it pays.
                        result.Add(new DTOPrimaNotaResult { IdPrimaNota = idPrimaNota, IdDocumento = dbTestateFatture.IdTestata });
                    }
                }

                // Free amounts are payments not tied to a due date. They need only an existing
                // customer and causale, take the payment type from the customer record, and mark
                // nothing as settled.
                if (dtoRegistraInPrimaNota != null && dtoRegistraInPrimaNota.ImportiLiberi.Any())
                {
                    // Each free amount makes its own entry. Two amounts of 50 give two entries of
                    // 50, not one of 100.
                    foreach (var importoLibero in dtoRegistraInPrimaNota.ImportiLiberi)
                    {
                        tabClienti dbClienti = null;
                        tabBancheClienti dbBancheClienti = null;
                        tabCausaliContabili dbCausaliContabili = null;
                        List<tabCausaliContabili_Conti> dbCausaliContabiliContoList = null;
                        using (var dbContext = GetVelroVelModelContext())
                        {
                            dbClienti = dbContext.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoRegistraInPrimaNota.IdCliente);
                            if (dbClienti == null)
                                continue;
                            dbBancheClienti = dbContext.tabBancheClienti.FirstOrDefault(x => x.IdCliente == dbClienti.IdCLiente && x.Predefinita == true);

                            dbCausaliContabili = dbContext.tabCausaliContabili.FirstOrDefault(x => x.ID == dtoRegistraInPrimaNota.IdCausaleContabile);
                            if (dbCausaliContabili == null)
                                continue;

                            dbCausaliContabiliContoList = dbContext.tabCausaliContabili_Conti?.Where(x => x.IdCausaleContabile == dtoRegistraInPrimaNota.IdCausaleContabile)?.ToList();

                            if (dbCausaliContabiliContoList == null)
                                continue;

                        }

                        // Built like the due-date entry, but the amounts are the free amount, the
                        // payment type comes from the customer and the description names only the
                        // causale and the customer.
                        var dtoPrimaNotaIntestazione = new DTOPrimaNotaIntestazione
                        {
                            DataMovimento = DateTime.Now.Date,
                            DataCreaz = DateTime.Now,
                            DataDocumento = DateTime.Now.Date,
                            NumeroDocumento = null,
                            IdTestataFattura = -1,
                            IdCliente = dtoRegistraInPrimaNota.IdCliente,
                            IdPagamento = dbClienti.IdPagamento,
                            IdBanca = dbBancheClienti?.IdBanca ?? -1,
                            IdCausaleContabile = dtoRegistraInPrimaNota.IdCausaleContabile,
                            TotaleImporto = (double?)importoLibero,
                            TotaleAvere = (double?)importoLibero,
                            TotaleDare = (double?)importoLibero,
                            Squadratura = 0,
                            Numerazione = _primaNotaIntestazioneService?.GetNumerazione(DateTime.Now),
                            Protocollo = _primaNotaIntestazioneService?.GetProtocollo(dtoRegistraInPrimaNota.IdCausaleContabile, DateTime.Now),
                            NonEseguita = false,
                            UtenteUltimoAccesso = FwkMessage.NoUser,
                            Descrizione = $"{dbCausaliContabili.Descrizione} CLI:{dbClienti.IdCLiente}-{dbClienti.RagioneSociale1}",
                            Banca = dbBancheClienti?.NomeBanca ?? "",
                            Agenzia = dbBancheClienti?.FilialeBanca ?? "",
                            ABI = dbBancheClienti?.ABI ?? "",
                            CAB = dbBancheClienti?.CAB ?? "",
                            ContoCorrente = dbBancheClienti?.ContoCorrente ?? "",
                            CIN = dbBancheClienti?.CIN ?? "",
                            IBAN = dbBancheClienti?.IBAN ?? "",
                            IsExported = false
                        };

                        using (var dbContext = GetVelroVelModelContext())
                        {
                            //CONTI
                            int riga = 0;
                            foreach (var dbCausaliContabiliConto in dbCausaliContabiliContoList)
                            {
                                var dbConti = dbContext.tabConti?.FirstOrDefault(x => x.ID == dbCausaliContabiliConto.idConto);
                                var dtoPrimaNotaConto = new DTOPrimaNotaConto
                                {
                                    Riga = ++riga,
                                    IdCDC = -1,
                                    UtenteUltimoAccesso = FwkMessage.NoUser,
                                    DataCreaz = DateTime.Now,
                                    IdImputazione = dbCausaliContabiliConto?.IdImputazione,
                                    IdConto = dbCausaliContabiliConto?.idConto,
                                    Mastro = dbConti?.Chiave1,
                                    Descrizione = $"{dbCausaliContabili.Descrizione} CLI:{dbClienti.IdCLiente}-{dbClienti.RagioneSociale1}",
                                };
                                // As with due dates, the free amount is given for all three
                                // imputazioni, so every account row of the causale gets that same
                                // amount.
                                FillContoConCausaleContabile(dbConti, dtoRegistraInPrimaNota.IdCliente, dbClienti.RagioneSociale1, dbCausaliContabiliConto, dtoPrimaNotaConto, (double?)importoLibero, (double?)importoLibero, (double?)importoLibero);
                                dtoPrimaNotaIntestazione.DtoPrimaNotaConti.Add(dtoPrimaNotaConto);

                            }
                        }
                        var idPrimaNota = _primaNotaIntestazioneService?.Insert(dtoPrimaNotaIntestazione);
                        // Free-amount results carry no IdDocumento because no invoice is involved.
                        result.Add(new DTOPrimaNotaResult { IdPrimaNota = idPrimaNota });
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Posts invoices or credit notes to prima nota: one entry per document, with VAT lines
        /// from the invoice's VAT summary and account rows from the causale's account template.
        /// Documents that are missing, already posted, or of the other kind are skipped. The
        /// returned list holds one result per entry created.
        /// </summary>
        public List<DTOPrimaNotaResult> ContabilizzaInPrimaNota(DTOContabilizzaInPrimaNota dtoContabilizzaInPrimaNota)
        {
            // The accounting causale comes from options: the customer-invoice one by default, the
            // customer credit-note one for NotaDiCredito. Any other document type throws code -108
            // before a document is read.
            var causaleContabile = OptionManagerService.CausCont_FattCliente.OptionValue;
            if (dtoContabilizzaInPrimaNota.TipoDocumento == EnumeratoriDTO.TipoDocumento.NotaDiCredito)
                causaleContabile = OptionManagerService.CausCont_NoteAccreditoCli.OptionValue;
            if (dtoContabilizzaInPrimaNota.TipoDocumento != EnumeratoriDTO.TipoDocumento.NotaDiCredito &&
                dtoContabilizzaInPrimaNota.TipoDocumento != EnumeratoriDTO.TipoDocumento.Fattura)
                throw new FwkException($@"Tipo documento {dtoContabilizzaInPrimaNota.TipoDocumento} non suportato.", -108);
            var result = new List<DTOPrimaNotaResult>();
            // Documents are loaded and posted one at a time. An id that matches no invoice is
            // skipped without a result.
            foreach (var idDocumento in dtoContabilizzaInPrimaNota.ListaIdDocumenti)
            {
                //Richiamo documento della fattura
                var dtoFattura = GetById(idDocumento);
                if (dtoFattura != null)
                {
                    //Se il documento è stato già contabilizzato allora salto verso la successiva contabilizzazione
                    if (dtoFattura.Contabilizzato == true)
                        continue;
                    //Se la causale non è una nota di accredito lo considero come one shot allora non faccio la contabilizzazione
                    if (dtoFattura.IdCausale == 19 && dtoContabilizzaInPrimaNota.TipoDocumento != EnumeratoriDTO.TipoDocumento.NotaDiCredito)
                        continue;
                    // With the check above, documents with causale 19 are posted only in
                    // NotaDiCredito calls, and all other documents only in Fattura calls. Posting
                    // a mixed list therefore needs two calls.
                    if (dtoFattura.IdCausale != 19 && dtoContabilizzaInPrimaNota.TipoDocumento == EnumeratoriDTO.TipoDocumento.NotaDiCredito)
                        continue;
                    //Richiamo la causale contabile in base al tipo documento
                    tabCausaliContabili dbCausaliContabili = null;
                    using (var dbContext = GetVelroVelModelContext())
                    {
                        dbCausaliContabili = dbContext.tabCausaliContabili.FirstOrDefault(x => x.ID == causaleContabile);
                    }
                    // The entry copies the invoice's dates, number, customer, payment, bank data
                    // and VAT-inclusive total as total, debit and credit. DataDocumento is cast to
                    // DateTime for numbering and protocol, so it must be set on any invoice being
                    // posted.
                    var dtoPrimaNotaIntestazione = new DTOPrimaNotaIntestazione
                    {
                        DataMovimento = dtoFattura.DataDocumento?.Date,
                        DataCreaz = DateTime.Now,
                        DataDocumento = dtoFattura.DataDocumento?.Date,
                        NumeroDocumento = dtoFattura.NumeroDocumento.ToString(),
                        IdTestataFattura = dtoFattura.IdTestata,
                        IdCliente = dtoFattura.IdCliente,
                        IdPagamento = dtoFattura.IdPagamento,
                        IdBanca = dtoFattura.IdBanca,
                        IdCausaleContabile = causaleContabile,
                        TotaleImporto = dtoFattura.TotIvato,
                        TotaleAvere = dtoFattura.TotIvato,
                        TotaleDare = dtoFattura.TotIvato,
                        Squadratura = 0,
                        Numerazione = _primaNotaIntestazioneService?.GetNumerazione((DateTime)dtoFattura.DataDocumento),
                        Protocollo = _primaNotaIntestazioneService?.GetProtocollo(causaleContabile, (DateTime)dtoFattura.DataDocumento),
                        NonEseguita = false,
                        UtenteUltimoAccesso = FwkMessage.NoUser,
                        Descrizione = $"{dbCausaliContabili.Descrizione} NR.{ dtoFattura.NumeroDocumento } DEL {dtoFattura.DataDocumento?.ToString("dd/MM/yyyy")},CLI:{dtoFattura.IdCliente}-{dtoFattura.RagioneSociale1}",
                        Banca = dtoFattura.Banca ?? "",
                        Agenzia = dtoFattura.Agenzia ?? "",
                        ABI = dtoFattura.ABI ?? "",
                        CAB = dtoFattura.CAB ?? "",
                        ContoCorrente = dtoFattura.ContoCorrente ?? "",
                        CIN = dtoFattura.Cin ?? "",
                        IBAN = dtoFattura.IBAN ?? "",
                        IsExported = false
                    };

                    //IVA
                    using (var dbContext = GetVelroVelModelContext())
                    {
                        // One VAT line is added per row of the invoice's VAT summary table. The
                        // whole VAT is recorded as deductible, with zero non-deductible VAT.
                        var RiepilogoAliquoteFatturaList = dbContext.tabRiepilogoAliquoteFattura?.Where(x => x.idTestata == dtoFattura.IdTestata).ToList();
                        foreach (var RiepilogoAliquoteFattura in RiepilogoAliquoteFatturaList)
                        {
                            var dtoPrimaNotaImporto = new DTOPrimaNotaImporto
                            {
                                UtenteUltimoAccesso = FwkMessage.NoUser,
                                AliquotaIva = (double?)RiepilogoAliquoteFattura.AliquotaIva.Value,
                                CodiceIva = RiepilogoAliquoteFattura.CodiceIva,
                                DataCreaz = DateTime.Now,
                                Imponibile = (double?)RiepilogoAliquoteFattura.TotImponibile.Value,
                                Importo = (double?)RiepilogoAliquoteFattura.TotImporto.Value,
                                Iva = (double?)RiepilogoAliquoteFattura.TotIva.Value,
                                IvaIndetraibile = 0d,
                                ImportoIvaDetraibile = (double?)RiepilogoAliquoteFattura.TotIva.Value,
                                ImportoIvaIndetraibile = 0d
                            };
                            dtoPrimaNotaIntestazione.DtoPrimaNotaImporti.Add(dtoPrimaNotaImporto);
                        }
                    }

                    //CONTI
                    using (var dbContext = GetVelroVelModelContext())
                    {
                        // Account rows come from the causale's template and are numbered from 1,
                        // like in RegistraPagamentoInPrimaNota.
                        var dbCausaliContabiliContoList = dbContext.tabCausaliContabili_Conti?.Where(x => x.IdCausaleContabile == dbCausaliContabili.ID)?.ToList();
                        int riga = 0;
                        foreach (var dbCausaliContabiliConto in dbCausaliContabiliContoList)
                        {
                            var dbConti = dbContext.tabConti?.FirstOrDefault(x => x.ID == dbCausaliContabiliConto.idConto);
                            var dtoPrimaNotaConto = new DTOPrimaNotaConto
                            {
                                Riga = ++riga,
                                IdCDC = -1,
                                UtenteUltimoAccesso = FwkMessage.NoUser,
                                DataCreaz = DateTime.Now,
                                IdImputazione = dbCausaliContabiliConto.IdImputazione,
                                IdConto = dbCausaliContabiliConto.idConto,
                                Mastro = dbConti?.Chiave1,
                                Descrizione = $"{dbCausaliContabili.Descrizione} NR.{ dtoFattura.NumeroDocumento } DEL {dtoFattura.DataDocumento?.ToString("dd/MM/yyyy")},CLI:{dtoFattura.IdCliente}-{dtoFattura.RagioneSociale1}",
                            };
                            // Unlike payments, the three invoice totals are passed separately, so
                            // each row receives the amount its imputazione selects. With totals
                            // 100, 22 and 122, a taxable-amount row gets 100, a VAT row 22 and a
                            // total row 122.
                            FillContoConCausaleContabile(dbConti, dtoFattura.IdCliente, dtoFattura.RagioneSociale1, dbCausaliContabiliConto, dtoPrimaNotaConto, dtoFattura.TotImponibile, dtoFattura.TotIva, dtoFattura.TotIvato);
                            dtoPrimaNotaIntestazione.DtoPrimaNotaConti.Add(dtoPrimaNotaConto);
                        }
                    }
                    // The result is added whether or not due dates were found, so a result does
                    // not mean the invoice is now marked posted.
                    var idPrimaNota = _primaNotaIntestazioneService?.Insert(dtoPrimaNotaIntestazione);
                    using (var dbContext = GetVelroVelModelContext())
                    {
                        // Contabilizzato is set only inside this branch. An invoice without a
                        // due-date row keeps it unset, and a later call will post it again.
                        // Every due date of the invoice is tied to the entry, so that each can be paid.
                        var dbScadenzePagamenti = dbContext.tabScadenzePagamenti.Where(x => x.IdTestata == dtoFattura.IdTestata).ToList();
                        if (dbScadenzePagamenti.Any())
                        {
                            dbScadenzePagamenti.ForEach(x => x.IdPrimaNota = idPrimaNota);
                            var dbTestateFatture = dbContext.tabTestateFatture.FirstOrDefault(x => x.IdTestata == dtoFattura.IdTestata);
                            if (dbTestateFatture != null)
                            { 
                                dbTestateFatture.Contabilizzato = true;
                            }
                            dbContext.SaveChanges();
                        }
                    }
                    result.Add(new DTOPrimaNotaResult { IdPrimaNota = idPrimaNota, IdDocumento = dtoFattura.IdTestata });
                }
            }
            return result;
        }
        /// <summary>
        /// Fills the account code, name, amount and debit/credit side of one ledger row from a
        /// causale account line. The customer master account from options is replaced by the
        /// customer's own sub-account; any other account uses the codes stored in tabConti, which
        /// must then be non-null.
        /// </summary>
        private void FillContoConCausaleContabile(tabConti tabConti, int? idCliente, string ragioneSociale1, tabCausaliContabili_Conti tabCausaliContabiliConto, DTOPrimaNotaConto dtoPrimaNotaConto, double? totImponibile, double? totIva, double? totIvato)
        {
            var tmp = tabCausaliContabiliConto.idConto;
            var idContoMastroClienti = OptionManagerService.IdContoMastroClienti.OptionValue;
            // The customer id is left-padded with zeros to eight characters and split into two
            // halves of four. Customer 1234 gives "00001234", so Conto "0000" and SottoConto
            // "1234". A null id formats as an empty string and gives "0000" twice.
            if (tmp == idContoMastroClienti)
            {
                string idClientePada = idCliente.ToString().PadLeft(8, '0');
                dtoPrimaNotaConto.Conto = idClientePada.Substring(0, 4);
                dtoPrimaNotaConto.SottoConto = idClientePada.Substring(4, 4);
                dtoPrimaNotaConto.DenominazioneConto = ragioneSociale1.Truncate(50);
            }
            else
            {
                // For ordinary accounts, Chiave2 and Chiave3 become account and sub-account, and
                // the account's Conto text gives the name.
                dtoPrimaNotaConto.Conto = tabConti.Chiave2;
                dtoPrimaNotaConto.SottoConto = tabConti.Chiave3;
                dtoPrimaNotaConto.DenominazioneConto = tabConti.Conto.Truncate(50);
            }

            // Imputazione 2 takes the taxable total, 3 the VAT total and 1 the VAT-inclusive
            // total. Any other value, or null, leaves Importo unset.
            tmp = tabCausaliContabiliConto.IdImputazione;
            if (tmp != null)
            {
                switch (tmp)
                {
                    case 2: //Imponibile
                        dtoPrimaNotaConto.Importo = totImponibile;
                        break;
                    case 3: //IVA
                        dtoPrimaNotaConto.Importo = totIva;
                        break;
                    case 1: //Importo totale
                        dtoPrimaNotaConto.Importo = totIvato;
                        break;
                }
            }
            // TipoMovimento -1 marks the row as debit ("D") and 1 as credit ("A"). Other values
            // leave DareAvere unset.
            tmp = tabCausaliContabiliConto.TipoMovimento;
            if (tmp != null)
            {
                switch (tmp)
                {
                    case -1:
                        dtoPrimaNotaConto.DareAvere = "D";
                        break;
                    case 1:
                        dtoPrimaNotaConto.DareAvere = "A";
                        break;
                }
            }
        }
        #endregion

        #region EvasioneOrdineClienteFattura
        /// <summary>
        /// Builds an invoice header for order fulfilment through
        /// FillEvasioneOrdineClienteFatturaTestata and returns its reserved IdTestata along with
        /// the IdTestataMovimentoMagazzino that DTO carries. The header itself is not saved in this
        /// method.
        /// </summary>
        public DTOEvasioneOrdineClienteFatturaResponse InsertEvasioneOrdineClienteFatturaTestata(DTOEvasioneOrdineClienteFattura dtoEvasioneOrdineClienteFattura)
        {
            var dTOFatturaTestata = FillEvasioneOrdineClienteFatturaTestata(dtoEvasioneOrdineClienteFattura);

            return new DTOEvasioneOrdineClienteFatturaResponse
            {
                IdTestataMovimentoMagazzino = dTOFatturaTestata.IdTestataMovimentoMagazzino,
                IdTestataFattura = dTOFatturaTestata.IdTestata
            };
        }

        /// <summary>
        /// Prepares, but does not save, an invoice header for fulfilling a customer order. The
        /// request is annotation-validated and a bollettario is chosen. The customer and payment
        /// type are checked, so a failure throws before a document number or header id is taken.
        /// Customer, payment and default-bank data are then copied into a new DTO.
        /// </summary>
        public DTOFattura FillEvasioneOrdineClienteFatturaTestata(DTOEvasioneOrdineClienteFattura dtoEvasioneOrdineClienteFattura)
        {
            AnnotationValidation(dtoEvasioneOrdineClienteFattura);

            #region Variabili
            BollettarioService bollettarioService = new BollettarioService(OptionManagerIdentifier);

            var dataNow = DateTime.Now;
            // The bollettario is looked up by warehouse and causale, plus a specific bollettario
            // when one is requested. IdMagazzino and IdCausale are read with .Value, so both must
            // be set.
            var bollettario = bollettarioService.GetBollettario(new DTOSearchBollettario
            {
                idMagazzino = dtoEvasioneOrdineClienteFattura.IdMagazzino.Value,
                idCausale = dtoEvasioneOrdineClienteFattura.IdCausale.Value,
                idBollettario = dtoEvasioneOrdineClienteFattura.IdBollettario,
            });
            tabClienti cliente = null;
            tabTipoPagamenti dbtipoPagamento = null;
            DTOBanca bancaPredefinita = null;
            #endregion

            #region Cliente e tipo pagamento
            using (var ctx = GetVelroVelModelContext())
            {
                cliente = ctx.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoEvasioneOrdineClienteFattura.IdCliente);
                // Customer checks run in a fixed order, and the first missing value throws:
                // existence, business name, address, postcode, town, province. A VAT number or a
                // tax code is enough for the last check; only when both are empty does it throw.
                if (cliente == null)
                {
                    throw new FwkException("Il cliente specificato non esiste.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_eccezioneBloccante);
                }
                if (string.IsNullOrEmpty(cliente.RagioneSociale1))
                {
                    throw new FwkException($"Il campo {nameof(cliente.RagioneSociale1)} del cliente {cliente.RagioneSociale1} con id {dtoEvasioneOrdineClienteFattura.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
                }
                if (string.IsNullOrEmpty(cliente.Indirizzo))
                {
                    throw new FwkException($"Il campo {nameof(cliente.Indirizzo)} del cliente {cliente.RagioneSociale1} con id {dtoEvasioneOrdineClienteFattura.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
                }
                if (string.IsNullOrEmpty(cliente.CAP))
                {
                    throw new FwkException($"Il campo {nameof(cliente.CAP)} del cliente {cliente.RagioneSociale1} con id {dtoEvasioneOrdineClienteFattura.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
                }
                if (string.IsNullOrEmpty(cliente.Paese))
                {
                    throw new FwkException($"Il campo {nameof(cliente.Paese)} del cliente {cliente.RagioneSociale1} con id {dtoEvasioneOrdineClienteFattura.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
                }
                if (string.IsNullOrEmpty(cliente.Provincia))
                {
                    throw new FwkException($"Il campo {nameof(cliente.Provincia)} del cliente {cliente.RagioneSociale1} con id {dtoEvasioneOrdineClienteFattura.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
                }
                if (string.IsNullOrEmpty(cliente.PartitaIva) && string.IsNullOrEmpty(cliente.CodiceFiscale))
                {
                    throw new FwkException($"Il campo PartitaIva o CodiceFiscale del cliente {cliente.RagioneSociale1} con id {dtoEvasioneOrdineClienteFattura.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
                }

                // A payment type that does not exist throws before any number or id is reserved.
                dbtipoPagamento = ctx.tabTipoPagamenti.FirstOrDefault(x => x.IdPagamento == dtoEvasioneOrdineClienteFattura.IdTipoPagamento);
                if (dbtipoPagamento == null)
                {
                    throw new FwkException($"Il tipo pagamento specificato non esiste. id {dtoEvasioneOrdineClienteFattura.IdTipoPagamento}", (int)EnumeratoriDTO.enumTipoExc.PRIMANOTA_ERR_tipoPagamentoNonTrovato);
                }

                // The default bank depends on the payment method type and the customer. It can be
                // null, in which case the header gets IdBanca -1 and empty or null bank fields.
                bancaPredefinita = new BancaService(OptionManagerIdentifier).GetBancaPredefinitaTipoPagamento(dbtipoPagamento.ModPag_Tipo, dtoEvasioneOrdineClienteFattura.IdCliente.Value);
            }
            #endregion

            #region Testata
            // The header is dated now and numbered by the bollettario for that causale and moment.
            // The address is the street, number, unit, floor and stair joined with spaces,
            // skipping empty parts: "Via Roma", "5", null, "" and "B" give "Via Roma 5 B". With no
            // user id the last-access user is the framework's no-user value.
            var _dtoFattura = new DTOFattura
            {
                IdUtente_Creazione = dtoEvasioneOrdineClienteFattura.IdUtente,
                UtenteUltimoAccesso = dtoEvasioneOrdineClienteFattura.IdUtente == null ? FwkMessage.NoUser : new UtenteService(OptionManagerIdentifier).GetNomeUtente(dtoEvasioneOrdineClienteFattura.IdUtente.Value),
                DataDocumento = dataNow,
                Bollettario = bollettario?.Bollettario,
                NumeroDocumento = bollettarioService.GetNuovoNumeroDocumento(bollettario.ID, dtoEvasioneOrdineClienteFattura.IdCausale, dataNow),
                DocumentoBloccato = false,
                Contabilizzato = false,
                IdCausale = dtoEvasioneOrdineClienteFattura.IdCausale,
                IdMagazzinoPartenza = dtoEvasioneOrdineClienteFattura.IdMagazzino,
                IdCliente = dtoEvasioneOrdineClienteFattura.IdCliente,
                RagioneSociale1 = cliente.RagioneSociale1,
                RagioneSociale2 = cliente.RagioneSociale2,
                PartitaIva = cliente.PartitaIva,
                CodiceFiscale = cliente.CodiceFiscale,
                Indirizzo = string.Join(" ", new[] { cliente.Indirizzo, cliente.Civico, cliente.Interno, cliente.Piano, cliente.Scala }.Where(s => !string.IsNullOrEmpty(s))),
                Paese = cliente.Paese,
                CAP = cliente.CAP,
                Provincia = cliente.Provincia,
                Stato = cliente.Stato,
                IdPagamento = dtoEvasioneOrdineClienteFattura.IdTipoPagamento,
                ForzaListinoTestata = false,
                TipoFattura = string.Empty,
                DescrizionePagamento = dbtipoPagamento.DescrizionePagamento,
                IdBanca = bancaPredefinita?.IdBanca ?? -1,
                Banca = bancaPredefinita?.NomeBanca,
                Agenzia = bancaPredefinita?.FilialeBanca,
                ABI = bancaPredefinita?.ABI,
                CAB = bancaPredefinita?.CAB,
                ContoCorrente = bancaPredefinita?.ContoCorrente ?? string.Empty,
                Cin = bancaPredefinita?.CIN ?? string.Empty,
                IBAN = bancaPredefinita?.IBAN ?? string.Empty,
                Swift = bancaPredefinita?.Swift ?? string.Empty,
                CodiceIvaSpeseTrasporto = OptionManagerService.AIVA_SpeseTrasporto.OptionValue,
                CodiceIvaSpeseBollo = OptionManagerService.AIVA_SpeseBollo.OptionValue,
                CodiceIvaSpeseIncasso = OptionManagerService.AIVA_SpeseIncasso.OptionValue,
                IdAgente = -1,
                Oggetto = string.Empty,
                Note = string.Empty,
                DataCreaz = DateTime.Now,
                IdListino = -1,
                IdScontoListini = default(EnumeratoriDTO.ScontoRicarico),
                Sconto1 = 0,
                Sconto2 = 0,
                Sconto3 = 0,
                Sconto4 = 0,
                IdDichiarazioneIntento = -1,
                IsAttivaDichiarazioneIntento = false,
                IdDestinazioneCantiere = -1,
                RifNumeroDocumento = string.Empty,
                DataAgg = DateTime.Now,
                NumeroComanda = 0,
                IdComanda = 0,
                IdContoComanda = 0,
                Cassa = 0,
                IdCassa = 0,
                IdTestata = GetNewId()
            };
            #endregion

            // The id in this DTO is already reserved through GetNewId, so Insert keeps it when the
            // caller saves the header.
            return _dtoFattura;
        }
        #endregion

        #region Work In Progress

        /// <summary>
        /// Decides whether a new amount would push a customer past their credit limit, returning
        /// the exposure and the limit through the out parameters. Only causali, customers and
        /// payment types flagged for the credit check go through the test; any unflagged or missing
        /// one returns false with both outs at 0. The query on tabTipoPagamenti runs twice, and
        /// only the second result is used.
        /// </summary>
        public bool IsFidoSuperato(int idCliente, decimal valoreDesiderato, int idTipoPagamento, int idCausale, out decimal totaleCrediti, out decimal totaleFido)
        {
            using (var dbNewContext = GetVelroVelModelContext())
            {
                totaleCrediti = default(decimal);
                totaleFido = default(decimal);
                bool isAttivaGestioneFidi = false;
                decimal valoreFido = 0;
                bool isFattura = false;

                //Recupero dati causale
                var dbCausale = dbNewContext.tabCausali.FirstOrDefault(x => x.IdCausale == idCausale);
                // Causali not taking part in the credit check, or a causale id that does not
                // exist, end the check with no limit exceeded.
                if (dbCausale?.isConcorreAFido != true)
                    return false;

                //Se la causale è di tipo fattura allora entro nel controllo
                isFattura = dbCausale?.Fatture == true;

                //Recupero dati cliente
                var dbCliente = dbNewContext.tabClienti.FirstOrDefault(x => x.IdCLiente == idCliente);
                // Customers without credit management, or unknown customers, are never over limit.
                // A missing limit reads as 0.
                isAttivaGestioneFidi = dbCliente?.hasfido == true;
                valoreFido = Convert.ToDecimal(dbCliente?.ValoreFido ?? 0);
                if (!isAttivaGestioneFidi)
                    return false;

                //Recupero dati tipo pagamento
                dbNewContext.tabTipoPagamenti.FirstOrDefault(x => x.IdPagamento == idTipoPagamento);
                var dbTipoPagamento = dbNewContext.tabTipoPagamenti.FirstOrDefault(x => x.IdPagamento == idTipoPagamento);
                if (dbTipoPagamento?.isConcorreAFido != true)
                    return false;
                // Customer exposure is read in the same context as amounts still to collect and
                // amounts still to pay. totaleCrediti is filled by this call and recomputed as
                // their sum further down.
                GetEsposizioneCliente(idCliente, out totaleCrediti, dbNewContext, out decimal totaleScadenzeDaIncassare, out decimal totaleScadenzeDaPagare);
                totaleFido = valoreFido;
                // A customer whose exposure already reaches the limit is over it whatever the new
                // amount is: limit 1000 with exposure 1000 returns true even for 0. Below the
                // limit, a desired amount of 0 returns false.
                if (totaleScadenzeDaPagare + totaleScadenzeDaIncassare >= valoreFido)
                    return true;//Se il cliente ha come pagamento ottenimento della mercè deve segnalare comunque valore superato

                //se il pagamento è in contanti il valore desiderato va azzerato
                if (valoreDesiderato == 0)
                    return false;

                //Cerco se c'è il valore dello scadenzario
                if (idTipoPagamento > 0 && isFattura)
                {
                    // For invoice causali with a payment type, the desired amount is replaced by
                    // what would still be open on due dates simulated for it from today, with
                    // IdTestata -1 meaning no saved invoice. Due dates marked settled, and amounts
                    // already paid, are left out of the exposure.
                    var scadenzeList = _scadenzaPagamentoService.GetByDTOScadenzaPagamentoPerTipoDocumento(new DTOScadenzaPagamentoPerTipoDocumento
                    {
                        DataDecorrenzaPagamento = DateTime.Now,
                        IdTestata = -1,
                        IdTipoPagamento = idTipoPagamento,
                        TipoDocumentoScadenze = EnumeratoriDTO.EnumTipoDocumentoScadenze.TipoDocumentoScadenze_FatturaVendita,
                        TotaleImporto = Convert.ToDouble(valoreDesiderato)
                    });
                    if (scadenzeList != null && scadenzeList.Any())
                    {
                        valoreDesiderato = Convert.ToDecimal(scadenzeList.Where(x => !x.SaldatoPagamento).Sum(x => x.ImportoPagamento - Convert.ToDecimal(x.ImportoPagato)));
                    }
                }

                totaleCrediti = totaleScadenzeDaPagare + totaleScadenzeDaIncassare;
                totaleFido = valoreFido;
                // Over limit means exposure plus the new amount strictly greater than the limit.
                // With limit 1000 and exposure 800, adding 200 returns false and 201 returns true.
                return totaleScadenzeDaPagare + totaleScadenzeDaIncassare + valoreDesiderato > valoreFido;
            }
        }

        /// <summary>
        /// Only invoices flagged as coming from a DDT get a credit check; every other invoice
        /// passes with null. The new amount is the sum of the rows' net totals. Missing ids go in
        /// as -1, and a customer or causale that does not exist makes IsFidoSuperato return false.
        /// An exceeded limit returns one result with a message built from exposure, limit and
        /// currency.
        /// </summary>
        public override List<ValidationResult> OnValidation(DTOFattura dtoFattura)
        {
            if (dtoFattura.IsFromDDT)
            {
                if (dtoFattura == null)
                    return null;

                decimal totalvat = 0;
                if (dtoFattura.DTOFatturaDettagli != null)
                    totalvat = Convert.ToDecimal(dtoFattura.DTOFatturaDettagli.Sum(x => x.TotaleNettoSconto));

                decimal totaleCrediti = 0;
                decimal totaleFido = 0;
                if (IsFidoSuperato(dtoFattura?.IdCliente ?? -1, totalvat, dtoFattura?.IdPagamento ?? -1, dtoFattura.IdCausale ?? -1, out totaleCrediti, out totaleFido))
                {
                    string valuta = null;
                    using (var ctx = GetVelroVelModelContext())
                    {
                        // The message uses the customer's currency when one is set and the company
                        // currency from options otherwise.
                        valuta = ctx.tabClienti.FirstOrDefault(x => x.IdCLiente == dtoFattura.IdCliente.Value)?.Valuta;
                        if (string.IsNullOrEmpty(valuta))
                        {
                            valuta = OptionManagerService.ValutaAziendale.OptionValue;
                        }
                    }
                    return new List<ValidationResult> { new ValidationResult(FwkMessage.FidoSuperato(totaleCrediti, totaleFido, valuta)) };
                }
            }

            return null;
        }

        /// <summary>
        /// Writes the distinct customer/destination pairs of the given invoices to a CSV file and
        /// returns its full path, or an empty string when there is nothing to export. Files go to a
        /// fixed export folder and are named after the current time to the second. QuoteAllFields
        /// wraps every field in quotes.
        /// </summary>
        public string GetClientiDestinazioniCsv(List<int> idTestate)
        {
            var clientiDestinazione = GetClientiDestinazioni(idTestate);

            if (clientiDestinazione == null || !clientiDestinazione.Any())
                return string.Empty;

            // CreateDirectory does nothing when the folder already exists, so the export works on
            // first use and after.
            Directory.CreateDirectory(@"C:\SELVARIO\Main\ExportSDA");
            var fileName = $@"sda_{DateTime.Now.ToString("yyyyMMddhhmmss")}.csv";
            var path = Path.Combine(@"C:\SELVARIO\Main\ExportSDA", fileName);


            using (var writer = File.CreateText(path))
            {
                var csv = new CsvWriter(writer);
                csv.Configuration.QuoteAllFields = true;
                csv.WriteRecords(clientiDestinazione);
            }

            return path;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Turns a package into a saved invoice. The request, customer, bollettario, payment type,
        /// bank and document number are resolved first, then one detail row is priced per package
        /// line. Insert saves everything, and document info, when given, is stored against the new
        /// header. Any unknown customer, payment type or barcode throws before anything is written.
        /// </summary>
        private DTOFattura CreaFatturaFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
        {
            AnnotationValidation(dtoCreaDocumentoDaCollo);

            // A customer, a causale and at least one package line are required. Each missing one
            // throws with the package-error code that names the field.
            if (dtoCreaDocumentoDaCollo.DtoCollo.IdCliente == null)
                throw new FwkException($"Valorizzare il campo: {nameof(dtoCreaDocumentoDaCollo.DtoCollo.IdCliente)}", (int)EnumeratoriDTO.enumTipoExc.COLLI_errVarObbl);
            if (dtoCreaDocumentoDaCollo.IdCausale == null)
                throw new FwkException($"Valorizzare il campo: {nameof(dtoCreaDocumentoDaCollo.IdCausale)}", (int)EnumeratoriDTO.enumTipoExc.COLLI_errVarObbl);
            if (dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli == null || !dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli.Any())
                throw new FwkException($"Valorizzare il campo: {nameof(dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)}", (int)EnumeratoriDTO.enumTipoExc.COLLI_errVarObbl);

            // The customer is checked with the same rules and messages as in
            // FillEvasioneOrdineClienteFatturaTestata, but loaded through the customer service.
            var dtoCliente = _clienteService.GetById((int)dtoCreaDocumentoDaCollo.DtoCollo.IdCliente);
            if (dtoCliente == null)
            {
                throw new FwkException($"Il cliente specificato non esiste.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_eccezioneBloccante);
            }
            if (string.IsNullOrEmpty(dtoCliente.RagioneSociale1))
            {
                throw new FwkException($"Il campo {nameof(dtoCliente.RagioneSociale1)} del cliente {dtoCliente.RagioneSociale1} con id {dtoCreaDocumentoDaCollo.DtoCollo.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
            }
            if (string.IsNullOrEmpty(dtoCliente.Indirizzo))
            {
                throw new FwkException($"Il campo {nameof(dtoCliente.Indirizzo)} del cliente {dtoCliente.RagioneSociale1} con id {dtoCreaDocumentoDaCollo.DtoCollo.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
            }
            if (string.IsNullOrEmpty(dtoCliente.CAP))
            {
                throw new FwkException($"Il campo {nameof(dtoCliente.CAP)} del cliente {dtoCliente.RagioneSociale1} con id {dtoCreaDocumentoDaCollo.DtoCollo.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
            }
            if (string.IsNullOrEmpty(dtoCliente.Paese))
            {
                throw new FwkException($"Il campo {nameof(dtoCliente.Paese)} del cliente {dtoCliente.RagioneSociale1} con id {dtoCreaDocumentoDaCollo.DtoCollo.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
            }
            if (string.IsNullOrEmpty(dtoCliente.Provincia))
            {
                throw new FwkException($"Il campo {nameof(dtoCliente.Provincia)} del cliente {dtoCliente.RagioneSociale1} con id {dtoCreaDocumentoDaCollo.DtoCollo.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
            }
            if (string.IsNullOrEmpty(dtoCliente.PartitaIva) && string.IsNullOrEmpty(dtoCliente.CodiceFiscale))
            {
                throw new FwkException($"Il campo PartitaIva o CodiceFiscale del cliente {dtoCliente.RagioneSociale1} con id {dtoCreaDocumentoDaCollo.DtoCollo.IdCliente} deve essere valorizzato.", (int)EnumeratoriDTO.enumTipoExc.TABELLA_ANAGRAFICA_errVarObbl);
            }

            // Unlike the order-fulfilment path, the bollettario here is always looked up for the
            // current warehouse from options.
            var dtoBollettario = _bollettarioService.GetBollettario(new DTOSearchBollettario
            {
                idCausale = dtoCreaDocumentoDaCollo.IdCausale ?? -1,
                idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                idBollettario = dtoCreaDocumentoDaCollo.IdBollettario
            });
            // The payment type comes from the request, otherwise from the customer. A missing id
            // and an id that matches no payment type both throw the same "select the payment type"
            // exception.
            int? idpagamento = dtoCreaDocumentoDaCollo.IdPagamento ?? dtoCliente.IdPagamento;
            if (!idpagamento.HasValue)
            {
                throw new FwkException("Selezionare il tipo di pagamento", (int)EnumeratoriDTO.enumTipoExc.COLLI_errTipoPagamentoNonTrovato);
            }

            var dtoTipoPagamento = _tipoPagamentoService.GetById(idpagamento.Value);
            if (dtoTipoPagamento == null)
            {
                throw new FwkException("Selezionare il tipo di pagamento", (int)EnumeratoriDTO.enumTipoExc.COLLI_errTipoPagamentoNonTrovato);
            }

            // The bank comes from the request, otherwise from the default bank for the payment
            // method type and customer. With neither, the invoice gets null bank fields and empty
            // account codes.
            var idBancaPredefinita = dtoCreaDocumentoDaCollo.IdBanca ?? _bancaService.GetBancaPredefinitaTipoPagamento(dtoTipoPagamento.ModPag_Tipo, (int)dtoCreaDocumentoDaCollo.DtoCollo.IdCliente)?.IdBanca;
            DTOBanca dtoBanca = null;
            if (idBancaPredefinita != null)
                dtoBanca = _bancaService.GetById((int)idBancaPredefinita);

            // A request number that parses as an integer is used as is: "00123" becomes 123.
            // Anything else, including null or "A1", takes a new number from the bollettario for
            // the causale and current time.
            if (!int.TryParse(dtoCreaDocumentoDaCollo.NumeroDocumentoFattura, out int numeroDocumentoFattura))
                numeroDocumentoFattura = _bollettarioService.GetNuovoNumeroDocumento(new int?(dtoBollettario.ID), new int?(dtoCreaDocumentoDaCollo.IdCausale ?? -1), new DateTime?(DateTime.Now));

            // The header id is reserved here so the detail rows can point to it before Insert
            // runs. Insert keeps positive ids. A null DataDocumentoFattura is stored as today by
            // FillDBfromDTO.
            var dtoFattura = new DTOFattura
            {
                IdTestata = this.GetNewId(),
                Bollettario = dtoBollettario?.Bollettario,
                NumeroDocumento = numeroDocumentoFattura,
                DataDocumento = dtoCreaDocumentoDaCollo.DataDocumentoFattura,
                IdCausale = new int?(dtoCreaDocumentoDaCollo.IdCausale ?? -1),
                IdCliente = dtoCreaDocumentoDaCollo.DtoCollo.IdCliente,
                RagioneSociale1 = dtoCliente.RagioneSociale1,
                RagioneSociale2 = dtoCliente.RagioneSociale2,
                PartitaIva = dtoCliente.PartitaIva,
                CodiceFiscale = dtoCliente.CodiceFiscale,
                Indirizzo = string.Join(" ", new[] { dtoCliente.Indirizzo, dtoCliente.Civico, dtoCliente.Interno, dtoCliente.Piano, dtoCliente.Scala }.Where(s => !string.IsNullOrEmpty(s))),
                Paese = dtoCliente.Paese,
                CAP = dtoCliente.CAP,
                Provincia = dtoCliente.Provincia,
                Stato = dtoCliente.Stato,
                IdPagamento = new int?(dtoTipoPagamento.IdPagamento),
                DescrizionePagamento = dtoTipoPagamento.DescrizionePagamento,
                IdBanca = dtoBanca?.IdBanca,
                Banca = dtoBanca?.NomeBanca,
                Agenzia = dtoBanca?.FilialeBanca,
                ABI = dtoBanca?.ABI,
                CAB = dtoBanca?.CAB,
                ContoCorrente = dtoBanca?.ContoCorrente ?? string.Empty,
                Cin = dtoBanca?.CIN ?? string.Empty,
                IBAN = dtoBanca?.IBAN ?? string.Empty,
                Swift = dtoBanca?.Swift ?? string.Empty,
                CodiceIvaSpeseTrasporto = OptionManagerService.AIVA_SpeseTrasporto.OptionValue,
                CodiceIvaSpeseBollo = OptionManagerService.AIVA_SpeseBollo.OptionValue,
                CodiceIvaSpeseIncasso = OptionManagerService.AIVA_SpeseIncasso.OptionValue,
                IdListino = -1,
                IdScontoListini = default(EnumeratoriDTO.ScontoRicarico)
            };
            // Row numbers go 5, 10, 15 and so on, one per package line.
            int riga = 5;//Riga parte da 5 e viene incrementata di 5 per ogni item

            foreach (var dtoColloDettaglio in dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)
            {
                // Each barcode must resolve both to an article and to a barcode record with its
                // variants. Either lookup failing throws and stops the whole document.
                var dtoArticolo = _articoloService.GetByBarcode(dtoColloDettaglio.Barcode).FirstOrDefault();
                if (dtoArticolo == null)
                {
                    throw new FwkException($"Il barcode {dtoColloDettaglio.Barcode} non esiste", (int)EnumeratoriDTO.enumTipoExc.VENDITA_errBarcodeInesistente);
                }
                var dtobarcode = new BarcodeService(OptionManagerIdentifier).GetByBarcodeLight(dtoColloDettaglio.Barcode);
                if (dtobarcode == null)
                {
                    throw new FwkException($"Il barcode {dtoColloDettaglio.Barcode} non esiste", (int)EnumeratoriDTO.enumTipoExc.VENDITA_errBarcodeInesistente);
                }
                // The article's VAT rate applies unless the package line gives a VAT code, in
                // which case the rate with that code replaces it.
                DTOAliquotaIva dtoAliquotaIva = _aliquotaIvaService.GetAliquota(dtoArticolo.Id);
                if (!string.IsNullOrEmpty(dtoColloDettaglio.CodiceIva))
                    dtoAliquotaIva = _aliquotaIvaService.GetByCondition(x => x.Codice == dtoColloDettaglio.CodiceIva).FirstOrDefault();

                // The selling amounts are computed from quantity, gross and net unit prices, the
                // four discounts and the VAT code, in discount mode. Missing prices and discounts
                // go in as 0. The row's prices, totals, discount, VAT and taxable amount are all
                // read from this object.
                var importo = new Importo.Importo(OptionManagerIdentifier,
                    (decimal)dtoColloDettaglio.Quantita,
                    (decimal?)(dtoColloDettaglio.Prezzo ?? 0),
                    (decimal?)(dtoColloDettaglio.PrezzoNettoIva ?? 0),
                    (decimal)(dtoColloDettaglio.Sconto1 ?? 0),
                    (decimal)(dtoColloDettaglio.Sconto2 ?? 0),
                    (decimal)(dtoColloDettaglio.Sconto3 ?? 0),
                    (decimal)(dtoColloDettaglio.Sconto4 ?? 0),
                    dtoAliquotaIva.Codice,
                    true,
                    EnumeratoriDTO.ScontoRicarico.Sconto);

                PrezzoAcquistoRetailService prezzoAcquistoRetailService = new PrezzoAcquistoRetailService(OptionManagerIdentifier);
                var importoPrezzoAcquisto = prezzoAcquistoRetailService.CalcolaPrezzoAcquisto(new DTOCalcolaPrezzoAcquisto
                {
                    IdArticolo = dtobarcode.IdArticolo,
                    IdVariante1 = dtobarcode.IdVariante1,
                    IdVariante2 = dtobarcode.IdVariante2,
                    IdVariante3 = dtobarcode.IdVariante3,
                    Quantity = (decimal)dtoColloDettaglio.Quantita
                });
                // When no purchase price can be calculated, a zero-discount cost with no prices is
                // used, so the cost fields become 0 instead of failing.
                if (importoPrezzoAcquisto == null)
                    importoPrezzoAcquisto = new Importo.Importo(OptionManagerIdentifier,
                        (decimal)dtoColloDettaglio.Quantita,
                        new decimal?(),
                        new decimal?(),
                        decimal.Zero,
                        decimal.Zero,
                        decimal.Zero,
                        decimal.Zero);

                // The unit of measure depends on the article's stock unit setting: PrincipaleM1
                // takes UM, otherwise UM2. Both unit fields and both quantities of the row get the
                // same values.
                var fatturaDettaglio = new DTOFatturaDettaglio
                {
                    IdTestata = dtoFattura.IdTestata,
                    IdArticolo = dtobarcode.IdArticolo,
                    Riga = new int?(riga),
                    BarCode = dtobarcode.Barcode,
                    Descrizione = string.IsNullOrEmpty(dtoColloDettaglio.Descrizione) ? dtoArticolo.Descrizione : dtoColloDettaglio.Descrizione,
                    Quantita = dtoColloDettaglio.Quantita,
                    UM = dtoArticolo.TipoUmMagazzino == (byte)EnumeratoriDTO.UnitaMisuraMagazzino.PrincipaleM1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    Quantita2 = dtoColloDettaglio.Quantita,
                    UM2 = dtoArticolo.TipoUmMagazzino == (byte)EnumeratoriDTO.UnitaMisuraMagazzino.PrincipaleM1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    PrezzoVendita = (double?)importo.PrezzoLordoUnitario.Value,
                    PrezzoVenditaNettoIva = (double?)importo.PrezzoImponibileUnitario.Value,
                    AliquotaIva = (double?)dtoAliquotaIva.AliquotaIva,
                    CodiceIva = dtoAliquotaIva.Codice,
                    Totale = (double?)importo.TotaleImportoIvato,
                    Sconto1 = dtoColloDettaglio.Sconto1,
                    Sconto2 = dtoColloDettaglio.Sconto2,
                    Sconto3 = dtoColloDettaglio.Sconto3,
                    Sconto4 = dtoColloDettaglio.Sconto4,
                    ImportoSconto = (double?)importo.ScontoSuImportoIvatoScontoOrRicarico,
                    TotaleNettoSconto = (double?)importo.TotaleImportoIvatoScontoOrRicarico,
                    Iva = (double?)importo.IvaSuImportoIvatoScontoOrRicarico,
                    Imponibile = (double?)importo.BaseImponibile,
                    IdMagazzino = new int?(OptionManagerService.IdMagazzinoCorrente.OptionValue),
                    CostoImponibile = new double?((double)((decimal?)importoPrezzoAcquisto.PrezzoImponibileUnitario ?? decimal.Zero)),
                    CostoImporto = new double?((double)((decimal?)importoPrezzoAcquisto.PrezzoLordoUnitario ?? decimal.Zero)),
                    CostoCodiceIva = importoPrezzoAcquisto.CodiceIva,
                    CostoSconto1 = new double?((double)importoPrezzoAcquisto.Sconto1),
                    CostoSconto2 = new double?((double)importoPrezzoAcquisto.Sconto2),
                    CostoSconto3 = new double?((double)importoPrezzoAcquisto.Sconto3),
                    CostoSconto4 = new double?((double)importoPrezzoAcquisto.Sconto4)
                };
                dtoFattura.DTOFatturaDettagli.Add(fatturaDettaglio);
                riga += 5;//Riga viene incrementata di 5 per ogni item
            }

            // Insert validates and saves header and rows, then recomputes totals and due dates. A
            // null id means nothing to return.
            var oid = this.Insert(dtoFattura);
            if (oid == null)
                return null;

            // Extra document info is stored only after the invoice exists, tied to its header id.
            if (dtoCreaDocumentoDaCollo.DTOInfoDocumento != null)
            {
                dtoCreaDocumentoDaCollo.DTOInfoDocumento.IdTestata = dtoFattura.IdTestata;
                _infoDocumentoService.InsertOrUpdate(dtoCreaDocumentoDaCollo.DTOInfoDocumento);
            }
            return dtoFattura;
        }
        /// <summary>
        /// Returns null for no ids. Otherwise it reads the distinct customer/destination pairs of
        /// the given headers, with missing values as -1, and lets the customer service expand them
        /// into export rows. Two invoices for the same customer and destination give one pair.
        /// </summary>
        private List<DTOClienteDestinazioneView> GetClientiDestinazioni(ICollection<int> idTestate)
        {
            if (idTestate == null || !idTestate.Any())
                return null;

            using (var dbContext = GetVelroVelModelContext())
            {
                var query =
                    (dbContext.tabTestateFatture
                    .Where(x => idTestate.Contains(x.IdTestata))
                    .Select(x => new DTOClienteDestinazione
                    {
                        IdCliente = x.IdCliente ?? -1,
                        IdDestinazione = x.idDestinazione ?? -1
                    })).Distinct();

                var dtoClienteDestinazioneList = query.ToList();
                return _clienteService.GetClientiDestinazioni(dtoClienteDestinazioneList);
            }
        }
        #endregion
    }
}
