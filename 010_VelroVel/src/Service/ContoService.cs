/*
 * Serves bill ("conto") operations. It maps between tabConti rows and DTOConto objects. It lists
 * payment modes from tabPagamenti and builds the list of active closing documents, each with the
 * payment forms it accepts. StampaConto prints a bill in several steps. It encodes the rows and
 * payments into one delimited string. It prints the table's comanda through ComandaService. It
 * then queues a PRINTDOC message for the printer server through a stored procedure and checks,
 * through CommonServices, that the message was handled. Finally it returns the table's comanda as
 * read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// The insert, remove, update and read-by-id members throw; the working paths are the mappings,
    /// the payment lists and printing.
    /// </summary>
    public class ContoService : BaseService<DTOConto, tabConti, GenericContext>, IContoService
    {
        /// <summary>
        /// Both constructors create this helper and CommonServices anew with the same identifier,
        /// so they are not shared with any caller.
        /// </summary>
        private ComandaService _comandaService { get; }
        private CommonServices _commonServices { get; }

        public ContoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _comandaService = new ComandaService(optionManagerIdentifier);
            _commonServices = new CommonServices(optionManagerIdentifier);
        }

        /// <summary>
        /// The given context goes only to the base class. The two helper services are still built
        /// from the identifier alone and open their own connections.
        /// </summary>
        public ContoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(
            optionManagerIdentifier, tcontext)
        {
            _comandaService = new ComandaService(optionManagerIdentifier);
            _commonServices = new CommonServices(optionManagerIdentifier);
        }

        /// <summary>
        /// Copies every field, including the key ID, so the destination row takes the DTO's Id as
        /// well.
        /// </summary>
        public override void FillDBfromDTO(DTOConto source, tabConti destination)
        {
            destination.ID = source.Id;
            destination.Conto = source.Conto;
            destination.TipoConto = source.TipoConto;
            destination.Chiave1 = source.Chiave1;
            destination.Chiave2 = source.Chiave2;
            destination.Chiave3 = source.Chiave3;
            destination.DescrizioneTipoConto = source.DescrizioneTipoConto;
            destination.dataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.CodiceContabilita = source.CodiceContabilita;
            destination.idCDC = source.IdCDC;
        }

        /// <summary>
        /// Copies the same fields back with no check and always returns true.
        /// </summary>
        public override bool FillDTOfromDB(tabConti source, DTOConto destination)
        {
            destination.Id = source.ID;
            destination.Conto = source.Conto;
            destination.TipoConto = source.TipoConto;
            destination.Chiave1 = source.Chiave1;
            destination.Chiave2 = source.Chiave2;
            destination.Chiave3 = source.Chiave3;
            destination.DescrizioneTipoConto = source.DescrizioneTipoConto;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.CodiceContabilita = source.CodiceContabilita;
            destination.IdCDC = source.idCDC;
            return true;
        }

        public int? Insert(DTOConto dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOConto dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOConto GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOConto> GetAll()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Loads every tabPagamenti row into memory, then maps each row to a DTO. An empty table
        /// gives an empty list. Each call opens its own context, so callers that call it in a loop
        /// query the table each time.
        /// </summary>
        public List<DTOModalitaPagamento> GetModalitaPagamento()
        {
            List<DTOModalitaPagamento> modPagamenti = new List<DTOModalitaPagamento>();
            using (var dbContext = GetVelroVelModelContext())
            {
                var lstModalitaPagamenti = dbContext.tabPagamenti.ToList();
                foreach (tabPagamenti tabPag in lstModalitaPagamenti)
                {
                    DTOModalitaPagamento dtoModPag = new DTOModalitaPagamento();
                    CopiaValoriTraModalitaPagamento(tabPag, dtoModPag);
                    modPagamenti.Add(dtoModPag);
                }
            }
            return modPagamenti;
        }

        /// <summary>
        /// Riversa i valori dell'entity framework tabPagamenti nell'oggetto DTOModalitaPagamento
        /// </summary>
        /// <param name="pag"></param>
        /// <param name="dtoModPag"></param>
        private static void CopiaValoriTraModalitaPagamento(tabPagamenti pag, DTOModalitaPagamento dtoModPag)
        {
            dtoModPag.ID = pag.IdPagamento;
            dtoModPag.Descrizione = pag.TipoPagamento;
            // A null IdTipoPagamento becomes 1 before the cast to EnumFormaDiPagamento. The cast
            // accepts any integer, so a value with no enum member is kept as is.
            dtoModPag.IdFormaDiPagamento = (EnumFormaDiPagamento) (pag.IdTipoPagamento ?? 1);
            // Repeats the same cast. ToString gives the member name, or the bare number when no
            // member matches.
            dtoModPag.DescrizioneFormaDiPagamento = ((EnumFormaDiPagamento) (pag.IdTipoPagamento ?? 1)).ToString();
            // Missing print and display orders both become 0.
            dtoModPag.OrdineDiStampa = pag.OrdineStampa ?? 0;
            dtoModPag.OrdineDiVisualizzazione = pag.idOrdinamento ?? 0;
            dtoModPag.SimboloValuta = pag.Valuta;
            // A missing exchange rate becomes 1.0 before conversion to decimal.
            dtoModPag.CambioValuta = (decimal)(pag.Cambio ?? 1.0);
        }

        /// <summary>
        /// Builds closing forms in a fixed order: Preconto, PrecontoDefinitivo, Ricevuta, Fattura,
        /// Scontrino. A form is added only if OptionManagerService reports its document as active.
        /// Each form filters all payment modes by form of payment. Preconto and PrecontoDefinitivo
        /// accept POS, Contanti, NonPagato, CartaCredito, Ticket and Prepagata. Ricevuta and
        /// Scontrino accept the same plus Assegno. Fattura accepts only POS, Contanti, NonPagato
        /// and CartaCredito. For example, an Assegno mode appears only under Ricevuta and
        /// Scontrino. Sospeso is never listed.
        /// </summary>
        public List<DTOModalitaChiusuraConto> GetModalitaChiusuraConto()
        {
            List<DTOModalitaChiusuraConto> modChiusuraConto = new List<DTOModalitaChiusuraConto>();
            DTOModalitaChiusuraConto chiusura;

            // Created per call with this service's identifier, so option checks follow the same
            // configuration as the database access.
            OptionManagerService optionManagerService = new OptionManagerService(OptionManagerIdentifier);

            if (optionManagerService.IsDocumentoAttivo(EnumFormaDiChiusuraConto.Preconto))
            {
                chiusura = new DTOModalitaChiusuraConto();
                chiusura.Id = EnumFormaDiChiusuraConto.Preconto;
                chiusura.Descrizione = "Preconto";
                // GetModalitaPagamento is called again inside each active form, so up to five
                // reads of tabPagamenti happen per call. Payment forms with no case are dropped.
                foreach (var pagamento in GetModalitaPagamento())
                {
                    switch (pagamento.IdFormaDiPagamento)
                    {
                        case EnumFormaDiPagamento.POS:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Contanti:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.NonPagato:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.CartaCredito:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Ticket:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Prepagata:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                    }
                }

                modChiusuraConto.Add(chiusura);
            }
            if (optionManagerService.IsDocumentoAttivo(EnumFormaDiChiusuraConto.PrecontoDefinitivo))
            {
                chiusura = new DTOModalitaChiusuraConto();
                chiusura.Id = EnumFormaDiChiusuraConto.PrecontoDefinitivo;
                chiusura.Descrizione = "Preconto definitivo";
                foreach (var pagamento in GetModalitaPagamento())
                {
                    switch (pagamento.IdFormaDiPagamento)
                    {
                        case EnumFormaDiPagamento.POS:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Contanti:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.NonPagato:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.CartaCredito:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Ticket:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Prepagata:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                    }
                }
                modChiusuraConto.Add(chiusura);
            }
            if (optionManagerService.IsDocumentoAttivo(EnumFormaDiChiusuraConto.Ricevuta))
            {
                chiusura = new DTOModalitaChiusuraConto();
                chiusura.Id = EnumFormaDiChiusuraConto.Ricevuta;
                chiusura.Descrizione = "Ricevuta";
                foreach (var pagamento in GetModalitaPagamento())
                {
                    switch (pagamento.IdFormaDiPagamento)
                    {
                        case EnumFormaDiPagamento.POS:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Contanti:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.NonPagato:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.CartaCredito:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Ticket:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Prepagata:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Assegno:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                    }
                }
                modChiusuraConto.Add(chiusura);
            }
            if (optionManagerService.IsDocumentoAttivo(EnumFormaDiChiusuraConto.Fattura))
            {
                chiusura = new DTOModalitaChiusuraConto();
                chiusura.Id = EnumFormaDiChiusuraConto.Fattura;
                chiusura.Descrizione = "Fattura";
                foreach (var pagamento in GetModalitaPagamento())
                {
                    switch (pagamento.IdFormaDiPagamento)
                    {
                        case EnumFormaDiPagamento.POS:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Contanti:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.NonPagato:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.CartaCredito:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                    }
                }
                modChiusuraConto.Add(chiusura);
            }
            if (optionManagerService.IsDocumentoAttivo(EnumFormaDiChiusuraConto.Scontrino))
            {
                chiusura = new DTOModalitaChiusuraConto();
                chiusura.Id = EnumFormaDiChiusuraConto.Scontrino;
                chiusura.Descrizione = "Scontrino";
                foreach (var pagamento in GetModalitaPagamento())
                {
                    switch (pagamento.IdFormaDiPagamento)
                    {
                        case EnumFormaDiPagamento.POS:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Contanti:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.NonPagato:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.CartaCredito:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Ticket:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Prepagata:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                        case EnumFormaDiPagamento.Assegno:
                            chiusura.PagamentiPermessi.Add(pagamento);
                            break;
                    }
                }
                modChiusuraConto.Add(chiusura);
            }

            return modChiusuraConto;
        }

        /// <summary>
        /// Stampa il documento vero e proprio, compreso di pagamenti, tramite comunicazione con il printerserver
        /// </summary>
        /// <param name="idTavolo"></param>
        /// <param name="dtoStampaConto"></param>
        /// <param name="idUtente"></param>
        /// <returns></returns>
        public DTOComanda StampaConto(int idTavolo, DTOStampaConto dtoStampaConto, int idUtente)
        {

            #region Prendi il tipo di documento corretto per il printerserver

            // Maps the chosen closing form to the printer server's document code: Preconto 0,
            // PrecontoDefinitivo 1, Ricevuta 2, Fattura 3, Scontrino 4. Sospeso and unknown values
            // throw here, before any database work or printing.
            int tipoDocDaCreare;
            switch (dtoStampaConto.DTOModalitaChiusuraConto.Id)
            {
                case EnumFormaDiChiusuraConto.Fattura:
                    //0 Fattura
                    tipoDocDaCreare = 3;
                    break;
                case EnumFormaDiChiusuraConto.Ricevuta:
                    //1 Ricevuta
                    tipoDocDaCreare = 2;
                    break;
                case EnumFormaDiChiusuraConto.PrecontoDefinitivo:
                    //2 PrecontoDefinitivo
                    tipoDocDaCreare = 1;
                    break;
                case EnumFormaDiChiusuraConto.Scontrino:
                    //3 Scontrino
                    tipoDocDaCreare = 4;
                    break;
                case EnumFormaDiChiusuraConto.Preconto:
                    //4 PreConto
                    tipoDocDaCreare = 0;
                    break;
                case EnumFormaDiChiusuraConto.Sospeso:
                    //5 SenzaDocumento
                    throw new NotImplementedException();
                default:
                    throw new ArgumentOutOfRangeException();
            }

            #endregion

            #region Prepara la stringa da dare al printerserver per la stampa della comanda

            // Each detail row adds "<NumeroRiga::quantity>", taking NumeroRiga from its first
            // portion. Rows with no portions are left out. A whole quantity is written without
            // decimals: 2.0 gives "<5::2>", while 1.5 keeps its decimals, formatted with the
            // current culture.
            string _stringa_prodotti = "";
            foreach (DTOComandaDettaglio _dtoRigaPietanza in dtoStampaConto.DTOComandaDettagli)
            {
                DTOComandaDettaglioPorzione _dtoporz = _dtoRigaPietanza.DTOComandaDettaglioPorzioni
                    .FirstOrDefault();
                if (_dtoporz != null)
                {
                    _stringa_prodotti += "<";
                    _stringa_prodotti += _dtoporz.NumeroRiga;
                    _stringa_prodotti += "::";
                    if (_dtoRigaPietanza.Quantita % 1 == 0)
                    {
                        _stringa_prodotti += (int)_dtoRigaPietanza.Quantita;
                    }
                    else
                    {
                        _stringa_prodotti += _dtoRigaPietanza.Quantita;
                    }
                    _stringa_prodotti += ">";
                }
            }
            // The semicolon always ends the product section, even with no rows. Each payment then
            // adds "amount||||||form;". The amount uses the invariant culture and the form is
            // written as its enum name. For example, rows 1 and 2 with a 12.50 cash payment give
            // "<1::2><2::1>;12.50||||||Contanti;".
            _stringa_prodotti += ";";
            foreach (var dtoModalitaPagamento in dtoStampaConto.DTOModalitaPagamenti)
            {
                string importoStr = dtoModalitaPagamento.Importo.ToString(System.Globalization.CultureInfo
                    .InvariantCulture);
                importoStr += "||||||";
                importoStr += dtoModalitaPagamento.IdFormaDiPagamento;

                _stringa_prodotti = _stringa_prodotti + importoStr + ";";
            }

            #endregion

            // The -1 is always replaced. If no comanda exists for the table, FirstOrDefault's
            // default is used instead. Only the first matching comanda is taken.
            int? _idcomanda = -1;
            using (var dbcontext = GetVelroVelModelContext())
            {
                _idcomanda = dbcontext.PIZ_tabComande.Where(x => x.idTavolo == idTavolo).Select(x => x.idComanda)
                    .FirstOrDefault();
            }

            // The table's comanda is printed through ComandaService before the document message is
            // queued. An exception there stops the method before any document is requested.
            _comandaService.StampaByIdTavolo(idTavolo, false, default(EnumTipoTurno?), idUtente, true);

            // The check flag is true here, so StampaConto throws if the printer server has not
            // handled the message.
            PServerStampaDocumento(_idcomanda, tipoDocDaCreare, _stringa_prodotti, true, idUtente);

            // Reads the comanda again after both print steps, so the caller gets its state after
            // printing.
            return _comandaService.GetByIdTavolo(idTavolo);
        }
        
        /// <summary>
        /// Funzione che invia al PServer la stringa per la stampa su stampante fiscale/europos
        /// </summary>
        /// <param name="idComanda"></param>
        /// <param name="tipoDocDaCreare"> 0 = PreConto, 1 = PrecontoDefinitivo, 2 = Ricevuta 3 = Fattura</param>
        /// <param name="stringaRigheEPagamenti"></param>
        /// <param name="IsCheckSeProcessato"></param>
        /// <param name="idUtente"></param>
        private void PServerStampaDocumento(int? idComanda, int tipoDocDaCreare, string stringaRigheEPagamenti,
            bool IsCheckSeProcessato, int idUtente)
        {
            // One context covers both the stored procedure call and reading its output parameter.
            using (var dbcontext = GetVelroVelModelContext())
            {
                // Output parameter filled by Inserisci_Messaggio_PuntoTavoli with the index of the
                // message it creates. The starting 0 is only its initial value.
                var PreConto = new System.Data.Entity.Core.Objects.ObjectParameter("INDEX_MESSAGGIO_CREATO", 0);
                // Queues a PRINTDOC message for the comanda. The document code travels as text and
                // the encoded rows-and-payments string as the payload.
                dbcontext.Inserisci_Messaggio_PuntoTavoli(idComanda,
                    EnumMessaggiPS.PRINTDOC.ToString(), "mobile", 0, 0, 0, null,
                    tipoDocDaCreare.ToString(),
                    "", null, null, "", "",
                    idUtente, stringaRigheEPagamenti, PreConto);

                int elemento_da_stampare = -1;
                // The cast expects the procedure to have set an integer in the output parameter.
                elemento_da_stampare = (int) PreConto.Value;

                // The check runs only when IsCheckSeProcessato is true. If CommonServices reports
                // the message as not handled, a plain Exception is thrown. The using block still
                // disposes the context.
                if (IsCheckSeProcessato && !(_commonServices.IsMessaggioElaboratoDaPrinterServer(elemento_da_stampare)))
                {
                    throw new Exception("Printerserver - non ha elaborato messaggio PServerStampaDocumento");
                }
            }
        }

    }
}
