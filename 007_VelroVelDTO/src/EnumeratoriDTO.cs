/*
 * Declares the shared enumerations as types nested inside one static class, together with a single
 * extension method that turns a document kind into the kind of line its rows carry. Every enum
 * sets its numbers explicitly, so the number, not the name or its place in the list, is what an
 * int cast produces and what a COM client sees. Several enums are marked ComVisible, which makes
 * those numbers part of their public surface. GetTipoRigaDocumento reads a TipoDocumento and
 * returns a TipoRigaDocumento, both declared further down, and throws for any kind it has no case
 * for.
 */
namespace VelroVel.DTO
{
    /// <summary>
    /// The class is static so that it can host the extension method below. The nested enums are
    /// reached as EnumeratoriDTO.Name, or by their bare name after a using static directive for
    /// this class.
    /// </summary>
    public static class EnumeratoriDTO
    {
        /// <summary>
        /// Extension method, called as doc.GetTipoRigaDocumento(). It maps with a plain switch and
        /// no lookup table. DDT (1) and Fattura (2) give MovimentoMagazzinoScarico (7).
        /// MovimentoMagazzinoCarico (3) gives MovimentoMagazzinoCarico (6). The three collo kinds
        /// 4, 5 and 6 give ColloCarico (3), ColloEtichetta (5) and ColloInventario (9).
        /// </summary>
        public static TipoRigaDocumento GetTipoRigaDocumento(this TipoDocumento tipoDocumento)
        {
            switch (tipoDocumento)
            {
                // Two document kinds fall through to one line kind, so the mapping cannot be
                // reversed: from MovimentoMagazzinoScarico alone you cannot tell whether the
                // source was DDT or Fattura.
                case TipoDocumento.DDT:
                case TipoDocumento.Fattura:
                    return TipoRigaDocumento.MovimentoMagazzinoScarico;
                // MovimentoMagazzinoCarico is 3 in TipoDocumento and 6 in TipoRigaDocumento. The
                // switch pairs them by case, and no arithmetic links the two numbers.
                case TipoDocumento.MovimentoMagazzinoCarico:
                    return TipoRigaDocumento.MovimentoMagazzinoCarico;
                // ColloGenerico (4) yields ColloCarico (3), not the TipoRigaDocumento member with
                // the same name, which is 10. A lookup by member name would give a different
                // result from this switch.
                case TipoDocumento.ColloGenerico:
                    return TipoRigaDocumento.ColloCarico;
                // ColloEtichetta is 5 in both enums, but ColloInventario is 6 here and 9 in
                // TipoRigaDocumento. A bare int cast would therefore turn ColloInventario into 6,
                // which is MovimentoMagazzinoCarico.
                case TipoDocumento.ColloEtichetta:
                    return TipoRigaDocumento.ColloEtichetta;
                case TipoDocumento.ColloInventario:
                    return TipoRigaDocumento.ColloInventario;
                // This branch is reached for Preventivo, OrdineCliente, OrdineFornitore,
                // MovimentoMagazzino and NotaDiCredito, and for any int cast to TipoDocumento that
                // matches no member, for example (TipoDocumento)0. The exception carries only the
                // parameter name, not the offending value. A new TipoDocumento member needs a case
                // here before this method accepts it.
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(tipoDocumento));
            }
        }

        /// <summary>
        /// Enumeratore per il tipo di banca associata
        /// </summary>
        public enum BancaAssociata
        {
            /// <summary>
            /// The members are backed by char literals, so each member's int value is the
            /// character's code. A one-letter code converts directly: (BancaAssociata)'F' is
            /// Aziendale, and (char)BancaAssociata.NessunaBanca gives 'N' back. A letter other than
            /// C, F or N casts without error but matches no member.
            /// </summary>
            BancaCliente = 'C',
            Aziendale = 'F',
            NessunaBanca = 'N'
        }
            
        /// <summary>
        /// ComVisible exposes this enum to COM clients, which see only the numbers. Values are
        /// neither in declaration order nor contiguous: 8, 13 to 18, 38 to 61, 63 to 999 and 1002
        /// to 1099 are unused. Enum.GetValues therefore returns the members sorted by value, not as
        /// written, and any unused number cast to this type yields a nameless value.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum ConstCausaliDocumento 
        {
            Rigascontrinovendita = 1,
            Rigascontrinoreso = 2,
            ScontoScontrino = 3,
            ScontrinoVendita = 4,
            PrecontoVendita = 5,
            CaricodaFornitore = 9,
            ResoaFornitore = 10,
            Vendita = 11,
            FatturaVendita = 12,
            /// <summary>
            /// This member sits at 1000, far above the small numbers around it, and
            /// Resovuotiafornitore takes 1001. A range test such as value &lt; 100 leaves out these
            /// two and Venditanonfiscale (1100).
            /// </summary>
            Rientrovuotidacliente = 1000,
            NotadiAccredito = 19,
            NotadiAddebito = 20,
            Preventivo = 21,
            EstrattoConto = 22,
            RettificaPositiva = 23,
            RettificaNegativa = 24,
            Scaricofattura = 25,
            CaricoMagazzino = 26,
            FatturaAccompagnatoria = 27,
            Trasferimentoaltromagazzino = 28,
            Caricointerno = 29,
            Commessa = 30,
            GiacenzaIniziale = 31,
            Resovuotiafornitore = 1001,
            Fatturadascontrino = 37,
            /// <summary>
            /// ScontrinoReso (6) and PrecontoReso (7) are declared here but numbered between
            /// PrecontoVendita (5) and CaricodaFornitore (9). Find a cause by its value, not by its
            /// position in this list.
            /// </summary>
            ScontrinoReso = 6,
            PrecontoReso = 7,
            OrdineCliente = 32,
            OrdineFornitore = 33,
            Offertaprezzi = 34,
            Sospesoacliente = 35,
            RDA = 36,
            // Booklet reasons read by BollettarioService: warehouse movements 38-45, customer-order
            // kinds 46-47, supplier-order kinds 48-49 (numbers from the free range after 37).
            InvioInFiliale = 38,
            RientroDaFiliale = 39,
            InvioInConto = 40,
            RientroDaContoLavorazione = 41,
            ConsegnaPerLavorazione = 42,
            RientroLavorato = 43,
            DDTInvio = 44,
            DDTRipresoInMagazzino = 45,
            PropostaDiOrdine = 46,
            OrdineProduzione = 47,
            OrdineRiordino = 48,
            OrdineMRP = 49,
            /// <summary>
            /// 62 stands alone between 49 and 1000. Casting any number from 50 to 61 produces no
            /// member.
            /// </summary>
            Precontipizzeria = 62,
            Venditanonfiscale = 1100

        }
    
        /// <summary>
        /// Values 1, 2 and 4 each use a single bit, so they can be OR-ed: OnSuccess | OnFailure is
        /// 3. Without a [Flags] attribute, ToString prints such a combination as the bare number
        /// "3" rather than the member names. None (0) is what an unassigned field holds.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum EmailNotificheInvio
        {
            None = 0,
            OnSuccess = 1,
            OnFailure = 2,
            Delay = 4,
            Never = 134217728,
            /// <summary>
            /// OnFailure | Delay: gli avvisi che un server SMTP manda quando non se ne chiedono altri (RFC 3461).
            /// </summary>
            Standard = 6
        }

        /// <summary>
        /// No member is 0, so default(EnumAccettazioneDocumento), the value of an unassigned field,
        /// is none of Si, No or DaConfermare, and Enum.IsDefined returns false for it.
        /// </summary>
        public enum EnumAccettazioneDocumento
        {
            Si = 1,
            No = 2,
            DaConfermare = 3
        }

        /// <summary>
        /// The values run contiguously from 1 to 7. A default-initialised value (0) names no area.
        /// </summary>
        public enum EnumAreaOpzioni
        {
            Conto = 1,
            Comanda = 2,
            Tavoli = 3,
            Login = 4,
            Asporto = 5,
            Clienti = 6,
            Totem = 7
        }

        /// <summary>
        /// The numbering skips 2, 3 and 5. An int in those slots casts to a nameless value instead
        /// of failing.
        /// </summary>
        public enum EnumDatiAggiuntiviTipoCampo 
        {
            NumeroIntero = 1,
            Testo = 4,
            Data = 6,
            SiNo = 7,
        }

        /// <summary>
        /// Value 3 is unused. These codes are a separate enum from the field types above, with
        /// different numbers: Data is 6 while ComboData is 4, so casting one enum into the other by
        /// number mismatches.
        /// </summary>
        public enum EnumDatiAggiuntiviTipoRappresentazione
        {
            TextBox = 1,
            ComboBox = 2,
            ComboData = 4,
            ComboSiNo = 5,
        }

        /// <summary>
        /// Only 1 and 2 are defined. An unassigned field holds 0, which names no table.
        /// </summary>
        public enum EnumDatiAggiuntiviTipoTabella 
        {
            Articoli = 1,
            Cliente = 2
        }

        /// <summary>
        /// Fattura is 0, so an unassigned field of this type reads as Fattura rather than as an
        /// undefined value. Sospeso (5) is the highest member.
        /// </summary>
        public enum EnumFormaDiChiusuraConto
        {
            Fattura = 0,
            Ricevuta = 1,
            PrecontoDefinitivo = 2,
            Scontrino = 3,
            Preconto = 4,
            Sospeso = 5,
            BON = 6
        }

        public enum EnumFormaDiPagamento
        {
            /// <summary>
            /// NonSpecificato is -1, not 0. An unassigned field holds 0, which is no member at all,
            /// so it is neither NonSpecificato nor a real payment form. Only an explicit -1 matches
            /// NonSpecificato.
            /// </summary>
            NonSpecificato = -1,
            Contanti = 1,
            POS = 2,
            CartaCredito = 3,
            Assegno = 4,
            Ticket = 5,
            NonPagato = 6,
            Prepagata = 7,
            RestoTicket = 8
        }

        /// <summary>
        /// Each number matches the digit in its name, so (int)Prezzo3 is 3 and the value serves as
        /// a 1-based index over the three members. 0 is unnamed.
        /// </summary>
        public enum EnumGruppoPrezzi
        {
            Prezzo1 = 1,
            Prezzo2 = 2,
            Prezzo3 = 3
        }

        /// <summary>
        /// Codici dei messaggi per le comunicazioni con PS
        /// </summary>
        public enum EnumMessaggiPS
        {
            #region Postazioni Direttori, Fiduciari e Coordinatori
            /// <summary>
            /// [ST]->[PS] Notifica lo stato dei tavoli
            /// </summary>
            REF_TAV = 0,
            /// <summary>
            /// [ST]->[PS] Notifica lo stato del tavolo
            /// </summary>
            REFREL_TAV = 1,
            /// <summary>
            /// [ST]->[PS] Comunica il rientro di uno "Aux ID" a PS che inviava in precedenza messaggi per lo stesso tavolo
            /// </summary>
            ORDER_EXT = 2,
            /// <summary>
            /// [PS]->[ST] Comunica la creazione di un sottotavolo a partire da un tavolo già inviato
            /// </summary>
            SUBTAV = 3,
            /// <summary>
            /// [PS]->[ST] Notifica l'occupazione di un tavolo (apertura comanda/conto)
            /// </summary>
            UTAV = 4,
            /// <summary>
            /// [PS]->[ST] Notifica l'abbandono di un tavolo (chiusura comanda/conto)
            /// </summary>
            STAV = 5,
            /// <summary>
            /// [PS]->[ST] Comunica la chiusura del conto di un tavolo/comanda continuata dal PDA impostando il flag di "Trasferimento" alla chiusura
            /// </summary>
            CREADOC_C = 6,
            /// <summary>
            /// [ST]->[PS] Comunica a PS che i contenuti di una comanda sono stati spostati su un nuovo Id determinato da ST
            /// </summary>
            SPOSTA_PT = 7,
            /// <summary>
            /// Codes 0 to 31 run without gaps across all regions. Any number in that range casts to
            /// a member, including 8 and 12, which have no summary.
            /// </summary>
            USERSTAT = 8,
            /// <summary>
            /// [ST]->[PS] Richiede l'allineamento dell'orario di PS all'orario del server
            /// </summary>
            PDA_TIME = 9,
            #endregion
            #region Postazioni comanda elettronica
            /// <summary>
            /// [PS]->[ST] Notifica l'abbandono di una comanda
            /// </summary>
            MOVECOM = 10,
            /// <summary>
            /// [ST]->[PS] Istruisce PS ad aprire il cassetto
            /// </summary>
            OPENDRAWER = 11,
            /// <summary>
            /// Code 12 lies between OPENDRAWER (11) and KILLPDASVR (13) in the same region. Like
            /// its neighbours, its number is fixed, so it must not be renumbered.
            /// </summary>
            UNLOCKFISCAL = 12,
            /// <summary>
            /// [ST]->[PS] Elimina tutti i "SmartCodes" associati ad un singolo PDA
            /// </summary>
            KILLPDASVR = 13,
            /// <summary>
            /// [ST]->[PS] Comanda la stampa di una comanda di tipo "N"
            /// </summary>
            N_ECOMANDA = 14,
            /// <summary>
            /// [ST]->[PS] Comanda la stampa di una comanda di tipo "M"
            /// </summary>
            N_MCOMANDA = 15,
            /// <summary>
            /// [ST]->[PS] Invia la serie di dati necessari alla creazione di un documento
            /// </summary>
            CREADOC = 16,
            /// <summary>
            /// [ST]->[PS] Istruisce il PS di ripetere la stampa di un documento
            /// </summary>
            PRINTDOC = 17,
            /// <summary>
            /// [ST]->[PS] Invia una telecomanda all'eureka POnyGo, indirizzata a PONY terminale, DEBUG o Professional
            /// </summary>
            PONYUPDATE = 18,
            #endregion
            #region Postazioni Cassa/Front-End
            /// <summary>
            /// a ST
            /// Richiede a ST dati relativi ad un certo barcode
            /// </summary>
            CLICOM = 19,
            /// <summary>
            /// da ST
            /// Invia a PS i dati di un articolo richiesto in precedenza
            /// </summary>
            SETPRICE = 20,
            /// <summary>
            /// a ST
            /// Un articolo richiesto in precedenza è stato confezionato/modificato
            /// </summary>
            PRICEPRINT = 21,
            #endregion
            /// <summary>
            /// Codes 22 to 31 follow the last region and carry no direction note. They are fixed
            /// numbers like the rest, so each must keep its value for messages exchanged under
            /// these codes to keep their meaning.
            /// </summary>
            STAMPA = 22,
            STAMPACONF = 23,
            STAMPAPERS = 24,
            RICH_CONTO = 25,
            SOSP_CONTO = 26,
            RISTAMPA = 27,
            GETLISTPRT = 28,
            GETPRT = 29,
            SMSCUCINA = 30,
            /// <summary>
            /// The trailing comma after the last member is legal C#. A new code appended at 32
            /// needs no edit to this line.
            /// </summary>
            STAMPACONS = 31,
        }

        /// <summary>
        /// Origine delle consegne da PDA
        /// </summary>
        public enum EnumOrigineConsegna
        {
            /// <summary>
            /// 0 - Eureka Easypos
            /// </summary>
            FrontendSpeedy = 0,
            /// <summary>
            /// 1 - APP
            /// </summary>
            App = 1,
            /// <summary>
            /// 2 - Web
            /// </summary>
            Web = 2,
            /// <summary>
            /// 3 - JustEat
            /// </summary>
            JustEat = 3,
            /// <summary>
            /// 4 - Telefono
            /// </summary>
            Telefono = 4,
            /// <summary>
            /// 5 - Totem
            /// </summary>
            Totem = 5
        }
            
        /// <summary>
        /// Da API 1.160: parametro RegoleCalcoloPrezzi
        /// </summary>
        public enum EnumRegoleCalcoloPrezzi
        {
            /// <summary>
            /// Per tutte le righe, come da impostazione su base dati Editazioni, sezione Comanda, categoria Calcoli
            /// </summary>
            UsaRegoleTestata = 1,

            /// <summary>
            /// Per tutte le righe, estraggo il primo valore non null tra queste proprietà DTO: TrcAnaComanda.DefResoConto, TrcAnaComanda.RegoleDefinite, -1
            /// </summary>
            UsaRegoleRegole = 2,

            /// <summary>
            /// Pr tutte le righe ogni singola riga avrà il proprio valore. Il prezzo della riga è il prezzo di vendita, il costo della variazione è sempre 0, il costo della riga è sempre 0
            /// </summary>
            UsaRegoleUsaImpostazioni = 3
        }

        /// <summary>
        /// Da API 1.160.3:
        /// Stato di evasione dell'operazione di trasformazione dei barcode dato servizio Ha.ttCaricaArticolo
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum EnumStatoOperazioneTrasformazioneBarcode
        {
            /// <summary>
            /// Servizio non ha ancora gestito la richiesta di trasformazione
            /// </summary>
            NonGestito = 0,

            /// <summary>
            /// Il servizio ha bisogno di un intervento utente per proseguire l'operazione
            /// </summary>
            RichiediInterazioneUtente = 1,

            /// <summary>
            /// Il servizio richiede allo scheduler di lanciare il callback legacy, e passargli i parametri legacy specifici del servizio
            /// Per vecchi servizi che usano il callback legacy
            /// </summary>
            UsaCallBackLegacy = 2,

            /// <summary>
            /// Il servizio è finito in errore, come esito della chiamata di trasformazione. In questo caso si può utilizzare la proprietà "MessaggioInterazione" per riportare il testo dell'errore
            /// </summary>
            InErrore = 254,

            /// <summary>
            /// Servizio ha gestito la richiesta di trasformazione
            /// </summary>
            Gestito = 255
        }

        /// <summary>
        /// The values fall into two bands: positive 1 to 12, with 7 to 9 unused, and negative -1 to
        /// -10. In the positive band the groups start at 1, 4 and 10, with the occupato form at
        /// base + 1 and the disattivato form at base + 2; for example, Stato_doppio_occupato is 4 +
        /// 1 = 5. An unassigned field holds 0, which is in neither band.
        /// </summary>
        public enum EnumStatoTavolo
        {
            Stato_libero = 1,
            Stato_occupato = 2,
            Stato_disattivato = 3,
            Stato_doppio = 4,
            Stato_doppio_occupato = 5,
            Stato_doppio_disattivato = 6,
            Stato_prenotato = 10,
            Stato_prenotato_occupato = 11,
            Stato_prenotato_disattivato = 12,
            /// <summary>
            /// The negative members form a separate band. A sign test (value &lt; 0) picks out
            /// exactly -1 to -10 among the defined members.
            /// </summary>
            Stato_InOrdinazione = -1,
            Stato_ConConto = -2,
            Stato_AttesaConto = -3,
            Stato_SottoTavoli = -4,
            Stato_PagamentiMaggioriComanda = -5,
            Stato_TavoloTroppoOccupato = -6,
            Stato_CaffeAlTavolo = -7,
            Stato_preordine = -8,
            Stato_PortatoPreconto = -9,
            Stato_HasSoloCoperti = -10
        }

        /// <summary>
        /// The two expiry modes start at 1, and 0 is not a member.
        /// </summary>
        public enum EnumTesseraModoScadenza
        {
            AllaData = 1,
            DopoTotGiorni = 2
        }

        /// <summary>
        /// Punti is 0 and therefore the default of an unassigned field. Prepagata is 2 here but 7
        /// in EnumFormaDiPagamento, so the two enums cannot be cast into each other by number.
        /// </summary>
        public enum EnumTesseraTipologia
        {
            Punti = 0,
            Borsello = 1,
            Prepagata = 2
        }

        /// <summary>
        /// ComVisible. Values 0 to 29 are contiguous, followed by three outliers: bcAcquisibile
        /// 255, bcNonAcquisibile -1 and bcSerialeSingolo 256. An unchecked narrowing to byte turns
        /// 256 into 0, which is bcBarcodeLetto, and -1 into 255, which is bcAcquisibile. The full
        /// int must therefore be kept.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum EnumTipoBarcode
        {
            bcBarcodeLetto = 0,
            bcPesoDaConfermare = 1,
            bcPesoBilancia = 2,
            bcConfezione = 3,
            bcSeriale = 4,
            bcSacchetto = 5,
            bcCollo = 6,
            bcGenerici = 7,
            bcDistinta = 8,
            bcBuono = 9,
            bcAcconto = 10,
            bcCodiceArticolo = 11,
            bcArticoloRAEE = 12,
            bcBarcodeInesistente = 13,
            bcBarcodeParziale = 14,
            bcArticoloAlternativo = 15,
            bcDataScadenza = 16,
            bcEAN128 = 17,
            // Kinds the barcode workflow (WorkFlowDocumento) keys steps on, set by the callers
            // rather than by the classifier; Eurobil is a receipt barcode (Eurobil_PrefissoScontrino).
            Eurobil = 18,
            BarcodeCliente = 19,
            BarcodePalletJollyCarico = 20,
            BarcodeJollyCarico = 21,
            BarcodeJollyCarrelloCarico = 22,
            BarcodeBollaIn = 23,
            BarcodeBollaOut = 24,
            BarcodeTastiera = 25,
            BarcodeOperazione = 26,
            BarcodeAsset = 27,
            BarcodeScadenzaStrumento = 28,
            CodiceDaStampare = 29,
            bcAcquisibile = 255,
            bcNonAcquisibile = -1,
            bcSerialeSingolo = 256
        }

        /// <summary>
        /// AlTavolo is 0, so an unassigned field holds it.
        /// </summary>
        public enum EnumTipoComanda
        {
            AlTavolo = 0,
            Asporto = 1,
            Banco = 2
        }

        /// <summary>
        /// The numbers do not follow the fractions in the names: TreTerzi is 3, QuattroQuarti is 2
        /// and Normale is -1. Cast to EnumTipoPorzione by value, QuattroQuarti (2) becomes Terzo
        /// and TreTerzi (3) becomes Quarto. Cast to EnumTipoFormato, DueMezzi (0) has no
        /// counterpart at all.
        /// </summary>
        public enum EnumTipoComposizione
        {
            Normale = -1,
            DueMezzi = 0,
            TreTerzi = 3,
            QuattroQuarti = 2
        }

        /// <summary>
        /// RitiraCliente is 0 and so the default. Values 0 to 2 are contiguous.
        /// </summary>
        public enum EnumTipoConsegna
        {
            RitiraCliente = 0,
            Domicilio = 1,
            ConsumaAlBanco = 2
        }

        /// <summary>
        /// Only 1 and 2 are defined, and the two names use different prefixes. 0 is unnamed.
        /// </summary>
        public enum EnumTipoDocumentoScadenze
        {
            TipoDocumentoScadenze_FatturaVendita = 1,
            kTipoDocumentoScadenze_PrimaNota = 2
        }

        /// <summary>
        /// Normale is -1 and 0 is unnamed. Terzo (7) comes after the four Personalizzato values 3
        /// to 6 and before Rimuovi (8), so sorting by value does not put Terzo next to Mezza (1)
        /// and Quarto (2).
        /// </summary>
        public enum EnumTipoFormato
        {
            Normale = -1,
            Mezza = 1,
            Quarto = 2,
            Personalizzato1 = 3,
            Personalizzato2 = 4,
            Personalizzato3 = 5,
            Personalizzato4 = 6,
            Terzo = 7,
            Rimuovi = 8
        }

        /// <summary>
        ///  Tipi di gestione menù
        /// </summary>
        public enum EnumTipoGestioneMenu
        {
            /// <summary>
            /// The three modes are numbered 1 to 3 in declaration order. 0 is unnamed.
            /// </summary>
            PrezziListino = 1,
            PrezziMenu = 2,
            MenuFisso = 3
        }

        /// <summary>
        /// Values 1 to 5 are contiguous. 0 is unnamed, so Enum.IsDefined returns false for an
        /// unassigned field.
        /// </summary>
        public enum EnumTipoIva
        {
            TipoIvaImponibile = 1,
            TipoIvaNonImponibile = 2,
            TipoIvaEsente = 3,
            TipoIvaNonSoggetto = 4,
            TipoIvaSplitPayment = 5
        }

        /// <summary>
        /// Only 1 and 2 are defined; 0 is unnamed.
        /// </summary>
        public enum EnumTipoMenu
        {
            MenuDelGiorno = 1,
            Pagina = 2
        }

        /// <summary>
        /// Four kinds of change, numbered 1 to 4; 0 is unnamed.
        /// </summary>
        public enum EnumTipoModifiche
        {
            EliminazioneRiga = 1,
            RiduzioneQtaRiga = 2,
            ModificaDescrizione = 3,
            ModificaPrezzo = 4
        }

        /// <summary>
        /// ComVisible. Codes 0 to 38 are contiguous, so every int in that range maps to a member. A
        /// new operation needs 39 or higher, because reusing an existing number would make two
        /// names share it.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum EnumTipoOperazioneTrasformazioneBarcode
        {
            ControlloGiacenza = 0,
            ControlloArticoloBloccato = 1,
            ControlloOwnerShip = 2,
            ControlloArticoloNonFiscaleSenzaModulo = 3,
            CaricaPrezzi = 4,
            CaricaPesoDaBarcode = 5,
            CaricaPesoManualmente = 6,
            RicercaAlternativi = 7,
            VisualizzaDistintaBase = 8,
            CaricaArticoloRAEE = 9,
            EsplosioneCollo = 10,
            TrasformaBarcodeConfezione = 11,
            EsplodiBarcodeScadenza = 12,
            EsplodiDistintaBase = 13,
            EsplodiSacchetto = 14,
            TrasformaEan128 = 15,
            CaricaDatiBarcodeGenerico = 16,
            SelezioneSeriale = 17,
            GestisciBarcodeInesistente = 18,
            RichiediPrezzoArticolo = 19,
            CaricaQuantita = 20,
            CaricaDatiArticolo = 21,
            ControlloGiacenzaResoSeriale = 22,
            ForzaRicorsione = 23,
            TrasformazioneAutomatica = 24,
            TrasformazioneManuale = 25,
            SelezioneSerialeSingolo = 26,
            SelezioneBarcode = 27,
            SelezioneLottoSingolo = 28,
            SelezioneDataScadenzaSingolo = 29,
            CaricaPrezziAcquisto = 30,
            CaricaCodiceCliente = 31,
            CaricaBarcodeTastiera = 32,
            AggiungiArticoloJollyCarico = 33,
            AggiungiArticoloJollyPallet = 34,
            AggiungiArticoloDaBarcode = 35,
            CaricaNumeroBollaOut = 36,
            CaricaBarcodeOperazione = 37,
            ConfermaReso = 38
        }

        /// <summary>
        /// Normale is 0 and so the default. The fractions run Mezzo 1, Terzo 2, Quarto 3, an order
        /// that differs from EnumTipoFormato, where Quarto is 2 and Terzo is 7.
        /// </summary>
        public enum EnumTipoPorzione
        {
            Normale = 0,
            Mezzo = 1,
            Terzo = 2,
            Quarto = 3
        }

        /// <summary>
        /// The single kinds are Cliente 1, Fornitore 3 and Contatto 5. The values 4, 6, 8 and 9
        /// equal the sums 1+3, 1+5, 3+5 and 1+3+5, so each sum identifies its set of single kinds.
        /// The pattern uses addition, not bits, so testing with &amp; does not work: 4 &amp; 1 is
        /// 0.
        /// </summary>
        public enum EnumTipoProfilo
        {
            Cliente = 1,
            Fornitore = 3,
            Contatto = 5,
            CliOrForn = 4,
            CliORCont = 6,
            FornOrCont = 8,
            Tutti = 9,
            /// <summary>
            /// FornitoriBuoniPasto (10) and CliNomeCognome (11) lie beyond the largest sum, 9, and
            /// are not sums of the single kinds.
            /// </summary>
            FornitoriBuoniPasto = 10,
            CliNomeCognome = 11
        }

        /// <summary>
        /// The values form three bands: 0 to 3, then 11 to 15 for the members whose names contain
        /// Sconto, then 20. A range check 11 &lt;= value &lt;= 15 selects exactly those members
        /// among the defined values. Numbers 4 to 10 and 16 to 19 are unused.
        /// </summary>
        public enum EnumTipoRiga
        {
            TrcRigaComanda = 0,
            TrcRigaComandaPromo = 1,
            TrcRigaComandaAcconto = 2,
            TrcRigaComandaPremio = 3,
            TrcRigaScontoManuale = 11,
            TrcRigaScontoFidelity = 12,
            TrcRigaScontoPromo = 13,
            TrcRigaScontoConvenzione = 14,
            TrcRigaScontoPromoObb = 15,
            TrcRigaServizio = 20
        }

        /// <summary>
        /// The values start at 1, so 0 is unnamed.
        /// </summary>
        public enum EnumTipoRigaGenericoComanda
        {
            Principale = 1,
            PrincipaleComposta = 2,
            SecondariaComposta = 3,
            Variazione = 4
        }

        /// <summary>
        /// TurnoVeloce is 0 and so the default. Turno1 to Turno6 carry their own digit as their
        /// value: (int)Turno4 is 4.
        /// </summary>
        public enum EnumTipoTurno
        {
            TurnoVeloce = 0,
            Turno1 = 1,
            Turno2 = 2,
            Turno3 = 3,
            Turno4 = 4,
            Turno5 = 5,
            Turno6 = 6
        }

        /// <summary>
        /// The values are +1 and -1, so the number can serve as a sign: 3 * (int)Diminuzione is -3.
        /// 0 is unnamed.
        /// </summary>
        public enum EnumTipoVariazione
        {
            Aggiunta = 1,
            Diminuzione = -1
        }

        /// <summary>
        /// The members reuse Excel object-model constant names. An enum carries only its int, so
        /// anything that hands these values on depends on the exact numbers written here.
        /// </summary>
        public enum ExcelMsoAutomationSecurity
        {
            msoAutomationSecurityLow = 1,
            msoAutomationSecurityByUI = 2,
            msoAutomationSecurityForceDisable = 3
        }

        /// <summary>
        /// The numbers 46, 51 and 52 are not contiguous. Keep each one exactly as written, because
        /// only the number crosses any boundary.
        /// </summary>
        public enum ExcelXlFileFormat
        {
            xlXMLSpreadsheet = 46,
            xlWorkbookDefault = 51,
            xlOpenXMLWorkbookMacroEnabled = 52
        }

        public enum ExcelXlRunAutoMacro
        {
            /// <summary>
            /// Four constants, 1 to 4, in declaration order.
            /// </summary>
            xlAutoOpen = 1,
            xlAutoClose = 2,
            xlAutoActivate = 3,
            xlAutoDeactivate = 4
        }

        public enum ExcelXlSaveAsAccessMode
        {
            /// <summary>
            /// Three constants, 1 to 3.
            /// </summary>
            xlNoChange = 1,
            xlShared = 2,
            xlExclusive = 3
        }

        public enum ExcelXlSaveConflictResolution
        {
            /// <summary>
            /// Three constants, 1 to 3; 0 is unnamed.
            /// </summary>
            xlUserResolution = 1,
            xlLocalSessionChanges = 2,
            xlOtherSessionChanges = 3
        }

        /// <summary>
        /// IAE_OK is 0, so an unassigned result reads as success. Every failure is non-zero, and
        /// IAE_STOPPED_BY_USER is set apart at 999 with 9 to 998 unused. A test result != IAE_OK
        /// therefore covers every failure, including a stop by the user.
        /// </summary>
        public enum IAE_OpResult
        {
            IAE_OK = 0,
            IAE_COM_ERROR = 1,
            IAE_PROTOCOL_ERROR = 2,
            IAE_TIMEOUT = 3,
            IAE_NOT_SUPPORTED = 4,
            IAE_TIMEOUT_ACK = 5,
            IAE_NAK = 6,
            IAE_TICKET_ERROR = 7,
            IAE_EXTRATAGS_ERROR = 8,
            IAE_STOPPED_BY_USER = 999
        }

        /// <summary>
        /// Three choices, 1 to 3; 0 is unnamed.
        /// </summary>
        public enum ImputazioneCausaleContabile
        {
            TotaleRegistrazione = 1,
            TotaleImponibile = 2,
            TotaleIva = 3
        }

        /// <summary>
        /// Module positions are 187 to 193, 199, 200 and 205. The numbers in between are not
        /// members, so a position must be matched exactly rather than by range.
        /// </summary>
        public enum LicenzePosizioneModulo
        {
            EasyPosMobile = 187,
            DueMobileRetail_EvasioneOrdiniCliente = 188,
            DueMobileRetail_EvasioneOrdiniFornitore = 189,
            DueMobileRetail_StampaEtichette = 190,
            DueMobileRetail_Inventario = 191,
            DueMobileRetail_GestioneCollo = 192,
            DueMobileRetail_ValidazioneMovimentiMagazzino = 193,
            DueMobileRetail_CreazioneDocumentiCliente = 199,
            DueMobileRetail_CreazioneDocumentiFornitore = 200,
            DueMobileRetail_InterrogazioneGiacenze = 205
        }

        /// <summary>
        /// ComVisible. Several values span more than one bit: Ssl2 12 uses bits 2 and 3, and Ssl3
        /// 48 uses bits 4 and 5. Default 240 equals 48 | 192, the OR of Ssl3 and Tls, so a bit test
        /// of Default against Tls succeeds. None (0) is the default of an unassigned field.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum MailKitSslProtocols
        {
            None = 0,
            Ssl2 = 12,
            Ssl3 = 48,
            Tls = 192,
            Default = 240,
            Tls11 = 768,
            Tls12 = 3072
        }

        /// <summary>
        /// Sito is 0 and so the default of an unassigned field. NonSpecificato is -1, so an unset
        /// booking origin reads as Sito, not NonSpecificato.
        /// </summary>
        public enum OriginePrenotazione
        {
            Sito = 0,
            Telefono = 1,
            Mail = 2,
            Verbale = 3,
            NonSpecificato = -1
        }

        /// <summary>
        /// ComVisible. The numbers are grouped by area in blocks, mostly on hundreds: 1 to 5, 101
        /// to 110, 150 to 158, 200 and up, 300 and up, on to 5001 to 5067, then 90031 to 90219 and
        /// 100001 to 100007. Each number is an identifier, so a new permission must take an unused
        /// number. Declaration order carries no meaning.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum PermessiUtente
        {
            kPermAziendaModifica = 1,
            kPermAziendaElimina = 2,
            kPermAziendaAccediFrontEnd = 3,
            kPermAziendaAccediDispositiviMobili = 4,
            kPermAziendaAccediBackoffice = 5,

            kPermClienteNuovo = 101,
            kPermClienteModifica = 102,
            kPermClienteElimina = 103,
            kPermClienteMostraPagamenti = 104,
            kPermClienteMostraStoricoDoc = 105,
            kPermClienteMostraMessaggi = 106,
            kPermClienteMostraScadenze = 107,
            kPermClienteEsportaExcel = 108,
            kPermClienteStampaLista = 109,
            kPermClienteVisualizzaAttivita = 110,

            kPermfornitoreNuovo = 150,
            kPermFornitoreModifica = 151,
            kPermFornitoreElimina = 152,
            kPermFornitoreMostraPagamenti = 153,
            kPermFornitoreMostraStoricoDoc = 154,
            kPermFornitoreMostraMessaggi = 155,
            kPermFornitoreMostraScadenze = 156,
            kPermFornitoreEsportaExcel = 157,
            kPermFornitoreStampaLista = 158,

            /// <summary>
            /// This block skips 204, 205, 208, 209, 216 and 232 to 239. Those numbers are not
            /// members.
            /// </summary>
            kPermPuntoCassaScontriniSospesi = 200,
            kPermPuntoCassaResoMerce = 201,
            kPermPuntoCassaAnnullaScontrino = 202,
            kPermPuntoCassaScontiRiga = 203,
            kPermPuntoCassaChiusuraFiscale = 206,
            kPermPuntoCassaScorporoIva = 207,
            kPermPuntoCassaAzzeraScontriniSospesi = 210,
            kPermPuntoCassaSincronizzazioniCassa = 211,
            KPermPuntoCassaModificaPrezzoInRiga = 212,
            KPermPuntoCassaMostraListiniAcquisto = 213,
            KPermPuntoCassaNonPagato = 214,
            KPermPuntoCassaCreazioneDocumento = 215,
            kPermPuntoCassaScontiTotaleValore = 217,
            kPermPuntoCassaScontiTotalePercentuale = 218,
            kPermPuntoCassaAperturaCassetto = 219,
            kPermPuntoCassaNuovoCliente = 220,
            kPermPuntoCassaModificaCliente = 221,

            KPermPuntoCassaCreazioneDocumento_DDT = 222,
            KPermPuntoCassaCreazioneDocumento_FATTURA = 223,
            KPermPuntoCassaCreazioneDocumento_Movimento = 224,
            KPermPuntoCassaCreazioneDocumento_OrdineCliente = 225,
            KPermPuntoCassaCreazioneDocumento_OrdineFornitore = 226,
            KPermPuntoCassaCreazioneDocumento_Preventivo = 227,
            KPermPuntoCassaCreazioneDocumento_RDA = 228,
            KPermPuntoCassaCreazioneDocumento_SospesoCliente = 229,
            KPermPuntoCassaPagamentiMultipli = 230,
            KPermPuntoCassaEliminaRiga = 231,
            /// <summary>
            /// The Prelievo members run 240 to 244 and the Versamento members 245 to 249, so the
            /// trailing digit n gives 240 + n and 245 + n. For Cassetto3 that is 243 and 248.
            /// </summary>
            KPermPuntoCassaPrelievoCassetto0 = 240,
            KPermPuntoCassaPrelievoCassetto1 = 241,
            KPermPuntoCassaPrelievoCassetto2 = 242,
            KPermPuntoCassaPrelievoCassetto3 = 243,
            KPermPuntoCassaPrelievoCassetto4 = 244,
            KPermPuntoCassaVersamentoCassetto0 = 245,
            KPermPuntoCassaVersamentoCassetto1 = 246,
            KPermPuntoCassaVersamentoCassetto2 = 247,
            KPermPuntoCassaVersamentoCassetto3 = 248,
            KPermPuntoCassaVersamentoCassetto4 = 249,
            KPermPuntoCassaSuperamentoSoglia1000Euro = 250,
            KPermPuntoCassaSuperamentoSoglia3600Euro = 251,

            KPermPuntoCassaRistampaFiscale = 252,
            KPermPuntoCassaStornaERistampa = 253,

            kPermArticoliNuovo = 300,
            kPermArticoliModifica = 301,
            kPermArticoliElimina = 302,
            kPermArticoliMostraListiniAcquisto = 303,
            kPermArticoliMostraMovimenti = 304,
            kPermUsaArticoliBlocccati = 305,
            kPermArticoliModificaDurataServizio = 306,

            kPermListiniNuovo = 400,
            kPermListiniModificaListinoAcquisto = 401,
            kPermListiniModificaListinoVendita = 402,
            kPermListiniElimina = 403,

            kPermOrdineFornitoreNuovo = 501,
            kPermOrdineFornitoreModifica = 502,
            kPermOrdineFornitoreElimina = 503,
            kPermOrdineClienteNuovo = 504,
            kPermOrdineClienteModifica = 505,
            kPermOrdineClienteElimina = 506,
            kPermOrdiniClienteVisualizza = 507,
            kPermOrdiniFornitoreVisualizza = 508,
            kPermOrdineClienteCreaDaPreventivo = 509,

            kPermFatturaFornitoreNuovo = 601,
            kPermFatturaFornitoreModifica = 602,
            kPermFatturaFornitoreElimina = 603,
            kPermFatturaFornitoreVisualizza = 604,
            kPermFatturaFornitoreControlla = 605,

            kPermFatturaClienteNuovo = 700,
            kPermFatturaClienteModifica = 701,
            kPermFatturaClienteElimina = 702,
            kPermFatturaClienteVisualizza = 703,

            kPermPreventiviNuovo = 800,
            kPermPreventiviModifica = 801,
            kPermPreventiviElimina = 802,
            kPermPreventiviCreaFattura = 803,
            kPermPreventiviCreaEstrattoConto = 804,
            kPermPreventiviVisualizza = 805,
            kPermPreventiviCreaCommessa = 806,
            kPermPreventiviCreaDDT = 807,

            kPermDDTNuovo = 900,
            kPermDDTModifica = 901,
            kPermDDTElimina = 902,
            kPermDDTEvasioneOrdine = 903,
            kPermDDTVisualizza = 904,

            /// <summary>
            /// 1000 is also the value of ConstCausaliDocumento.Rientrovuotidacliente. The two are
            /// separate enum types, so the shared int carries no link between them.
            /// </summary>
            kPermEstrattoContoNuovo = 1000,
            kPermEstrattoContoModifica = 1001,
            kPermEstrattoContoElimina = 1002,
            kPermEstrattoContoCreaFattura = 1003,
            kPermEstrattoContoVisualizza = 1004,

            kPermFatturazioneDDT = 1100,
            kPermFatturazioneScontrini = 1101,

            kPermMessaggiNuovo = 1201,
            kPermMessaggiModifica = 1202,
            kPermMessaggiElimina = 1203,
            kPermMessaggiVisualizza = 1204,

            kPermMagazzinoNuovo = 1300,
            kPermMagazzinoModifica = 1301,
            kPermMagazzinoElimina = 1302,
            kPermMagazzinoVisualizza = 1303,

            kPermGiacenzeMagazzinoVisualizza = 1400,
            kPermGiacenzeMagazzinoStampa = 1401,
            kPermGiacenzaMultiMagazzino = 1402,

            kPermStampaEtichette = 1500,
            kPermInventario = 1501,

            kPermValorizzazioneMagazzino = 1600,

            kPermModPagamentoNuovo = 1700,
            kPermModPagamentoModifica = 1701,
            kPermModPagamentoElimina = 1702,

            kPermRiBaNuovo = 1800,
            kPermRiBaModifica = 1801,
            kPermRiBaElimina = 1802,

            kpermScadenziarioClienti = 1900,
            kPermScadenziarioFornitori = 1901,

            kPermCommesseNuovo = 2000,
            kPermCommesseModifica = 2001,
            kPermCommesseElimina = 2002,
            kPermCommesseVisualizza = 2003,

            kPermAnagraficheNuovo = 2100,
            kPermAnagraficheModifica = 2101,
            kPermAnagraficheElimina = 2102,

            kPermStatisticheVendutoPerCassa = 2200,
            kPermStatisticheVenduto = 2201,
            kPermStatisticheAcquistato = 2202,
            kPermStatisticheMagazzino = 2203,
            kPermStatisticheNonMovimentato = 2204,

            kPermImpostazioniStart = 2300,
            kPermImpostazioniGenerali = 2301,
            kPermImpostazioniAzienda = 2302,
            kPermImpostazioniBanche = 2303,
            kPermImpostazioniUtenti = 2304,
            kPermImpostazioniPeriferiche = 2305,
            kPermImpostazioniParametriDocumenti = 2306,
            kPermImpostazioniPuntoCassa = 2307,
            kPermImpostazioniGestioneArticoli = 2308,
            kPermImpostazioniMessaggi = 2309,
            kPermImpostazioniRegoleRicarico = 2310,
            kPermImpostazioniSincronizzaDati = 2311,
            kPermImpostazioniVistaDati = 2312,
            kPermImpostazioniManutenzione = 2313,
            kPermImpostazioniBarcode = 2314,

            kPermTelemarketingCreazioneScript = 2401,
            kPermTelemarketingModificaScript = 2402,
            kPermTelemarketingEliminazioneScript = 2403,
            kPermTelemarketingCreazioneCampagna = 2404,
            kPermTelemarketingModificaCampagna = 2405,
            kPermTelemarketingEliminazioneCampagna = 2406,
            kPermTelemarketingEffettuareTelefonate = 2407,
            kPermTelemarketingAnalisiCampagne = 2408,
            kPermTelemarketingStatisticheTelefonate = 2409,
            kPermTelemarketingReportTelefonate = 2410,
            kPermTelemarketingCreazioneAgente = 2411,
            kPermTelemarketingModificaAgente = 2412,
            kPermTelemarketingEliminazioneAgente = 2413,
            kPermTelemarketingGestioneAnagrafiche = 2414,
            kPermTelemarketingGestioneAppuntamenti = 2415,
            kPermTelemarketingAppuntiContatti = 2416,
            kPermTelemarketingVisualizzaRichiamiAltriOperatori = 2417,
            kPermTelemarketingDuplicaCampagne = 2418,
            kPermTelemarketingSpostaChiamateCampagne = 2419,
            kPermTelemarketingNuovoAppuntamento = 2420,
            kPermTelemarketingEliminaAppuntamento = 2421,
            kPermTelemarketingModificaTuttoAppuntamento = 2422,
            kPermTelemarketingModificaNoteAppuntamento = 2423,
            kPermTelemarketingGestioneCampagne = 2424,
            kPermTelemarketingGestioneScript = 2425,
            kPermTelemarketingAggiornamentoZoneContatti = 2426,
            kPermTelemarketingAggiornamentoContattiDuplicati = 2427,
            kPermTelemarketingAnalisiAttivitaCommerciale = 2428,
            kPermTelemarketingEliminazioneRichiami = 2429,

            kPermTelemarketing_StoricoChiamate = 2430,
            kPermTelemarketing_StoricoAppuntamenti = 2431,
            kPermTelemarketing_StatisticheChiamate = 2432,
            kPermTelemarketing_InvioMessaggi = 2433,
            kPermTelemarketing_SaltaChiamate = 2434,
            kPermTelemarketing_MostraStoricoChiamate = 2435,
            kPermTelemarketing_RiassegnaRichiami = 2436,

            kPermContattoNuovo = 2500,
            kPermContattoModifica = 2501,
            kPermContattoElimina = 2502,
            kPermContattoMostraPagamenti = 2503,
            kPermContattoMostraStoricoDoc = 2504,
            kPermContattoMostraMessaggi = 2505,
            kPermContattoMostraScadenze = 2506,
            kPermContattoEsportaExcel = 2507,
            kPermContattoStampaLista = 2508,

            kPermTuttiClientiNuovo = 2600,
            kPermTuttiClientiModifica = 2601,
            kPermTuttiClientiElimina = 2602,
            kPermTuttiClientiMostraPagamenti = 2603,
            kPermTuttiClientiMostraStoricoDoc = 2604,
            kPermTuttiClientiMostraMessaggi = 2605,
            kPermTuttiClientiMostraScadenze = 2606,
            kPermTuttiClientiEsportaExcel = 2607,
            kPermTuttiClientiStampaLista = 2608,

            kPermQualita = 2700,

            kPermRicevuteNuovo = 2800,
            kPermRicevuteModifica = 2801,
            kPermRicevuteElimina = 2802,
            kPermRicevuteVisualizza = 2803,

            kPermPrecontoNuovo = 2900,
            kPermPrecontoModifica = 2901,
            kPermPrecontoElimina = 2902,
            kPermPrecontoVisualizza = 2903,

            kPermDistinteBase_Gestione = 3000,
            kPermPrimaNota_Gestione = 3100,

            kPermRDA_Visualizzazione = 3200,
            kPermRDA_Stampa = 3201,
            kPermRDA_CreazioneDDT = 3202,
            kPermRDA_CreazioneOrdineFornitore = 3203,
            kPermRDA_CreazionePuntoCassa = 3203,

            kPermCruscotto_MostraCruscotto = 3300,

            kPermPlanning_Mostra = 3400,
            kPermPlanning_Inserisci = 3401,
            kPermPlanning_Modifica = 3402,
            kPermPlanning_Elimina = 3403,
            kPermPlanning_Stampa = 3404,
            kPermPlanning_Opzioni = 3405,
            kPermPlanning_InviaSMS = 3406,
            kPermPlanning_EmettiScontrino = 3407,
            kPermPlanning_ModificaDurata = 3407,

            kPermWebPlannerSetTipoContatto = 3500,
            kPermWebPlannerUsaContatto = 3501,
            kPermWebPlannerCreaContatto = 3502,
            kPermWebPlannerModificaContatto = 3503,
            kPermWebPlannerMostraContatti = 3504,
            kPermWebPlannerCancellaContatto = 3505,
            kPermWebPlannerMostraWebPlanner = 3506,
            kPermWebPlannerModificaPlanning = 3507,
            kPermWebPlannerMostraAppuntamento = 3508,
            kPermWebPlannerCancellaAppuntamento = 3509,
            kPermWebPlannerModificaAppuntamento = 3510,
            kPermWebPlannerCreaAppuntamento = 3511,
            kPermWebPlannerModificaFlagAssegnatoAppuntamento = 3512,
            kPermWebPlannerModificaAgenteAppuntamento = 3513,
            kPermWebPlannerVisualizzaAgenda = 3514,
            kPermWebPlannerModificaAssegnazioni = 3515,
            kPermWebPlannerModificaAppuntamentiNonAssegnati = 3516,
            kPermWebPlannerModificaAppuntamentiAssegnatiE_Completati = 3517,
            kPermWebPlannerModificaAppuntamentiAssegnatiE_NonCompletati = 3518,
            kPermWebPlannerEditTipiDocumento = 3519,
            kPermWebPlannerEditClienteDocumento = 3520,
            kPermWebPlannerEditParametriDocumento = 3521,
            kPermWebPlannerEditDettagliDocumento = 3522,
            kPermWebPlannerRicercaArticoli = 3523,
            kPermWebPlannerVisualizzaElencoDocumenti = 3524,
            kPermWebPlannerVisualizzaAssegnazioniMultiple = 3525,

            kPermAnagrafiche_GestioneZone = 3600,
            kPermAnagrafiche_GestioneCategorieAttivita = 3601,
            kPermAnagrafiche_GestioneSettoriAttivita = 3602,

            kPermScontriniBackOffice_Visualizzazione = 3700,
            kPermScontriniBackOffice_Stampa = 3701,
            kPermScontriniBackOffice_Eliminazione = 3702,

            kPermBuoniMerce_EliminaBuono = 4000,
            kPermBuoniMerce_ModificaBuono = 4001,

            kpermPuntoCassa_Impostazioni = 4002,
            kpermPuntoCassa_gestioneBuste = 4003,
            kpermPuntoCassa_GoToBackOffice = 4004,

            kPermPermuta = 4005,

            /// <summary>
            /// From here on the names mix the prefixes kPer, kPerm, kperm and KPerm. Look members
            /// up by number, because a search by one prefix misses the others.
            /// </summary>
            kPerCambioStatoServizioChiuso = 4006,
            kPerCambioUtenteCrezione = 4007,

            KPermPuntoCassaVenditaPerReparto = 4008,
            KPermPuntoCassaVenditaGenerica = 4009,

            kpermPuntoCassa_RecuperaScontrinoEmesso = 4010,
            kpermPuntoCassa_RecuperaClientiFuoriRangeId = 4011,

            kPermPresenze_CalcoloAutomatico = 4012,
            kPermElencoChiusureGuidateTuttiLocali = 4013,

            kPerCambioValoriSerivzio = 4014,

            kPerGestioneScontiRicarichi_Visualizza = 4020,

            kPerGestionePromozioni_Visualizza = 4030,

            kpermGestioneCausali = 4040,

            kpermGestioneOwnerDatiPropri = 4045,

            kpermGestioneOwnerDatiTutti = 4050,

            /// <summary>
            /// 4015 is declared after 4050 but fills the slot next to 4014, so declaration order is
            /// not value order in this block.
            /// </summary>
            kpermPuntoCassa_CambioOperatoreInRiga = 4015,

            kpermGestioneEsposizioneContoVendita = 4100,

            /// <summary>
            /// The Fidelity members form a grid. The tens digit picks the action (4200 Mostra, 4210
            /// Nuovo, 4220 Modifica, 4230 Elimina) and the units digit the object (0 Regole, 1
            /// Modelli, 2 Tessere, 3 Transazioni). For example, Modifica_Tessere is 4220 + 2 =
            /// 4222.
            /// </summary>
            kpermFidelity_Mostra_Regole = 4200,
            kpermFidelity_Mostra_Modelli = 4201,
            kpermFidelity_Mostra_Tessere = 4202,
            kpermFidelity_Mostra_Transazioni = 4203,

            kpermFidelity_Nuovo_Regole = 4210,
            kpermFidelity_Nuovo_Modelli = 4211,
            kpermFidelity_Nuovo_Tessere = 4212,
            kpermFidelity_Nuovo_Transazioni = 4213,

            kpermFidelity_Modifica_Regole = 4220,
            kpermFidelity_Modifica_Modelli = 4221,
            kpermFidelity_Modifica_Tessere = 4222,
            kpermFidelity_Modifica_Transazioni = 4223,

            kpermFidelity_Elimina_Regole = 4230,
            kpermFidelity_Elimina_Modelli = 4231,
            kpermFidelity_Elimina_Tessere = 4232,
            kpermFidelity_Elimina_Transazioni = 4233,
            
            /// <summary>
            /// Numbers 5001 to 5067 run without gaps even though the member prefixes change along
            /// the way.
            /// </summary>
            kPermDocumenti_MostraGuadagno = 5001,
            
            kPermAnagraficheBusta = 5002,
            KPermModificaBustaQuestoMagazzino = 5003,
            KPermModificaBustaAltroMagazzino = 5004,
            KPermVedoMieiCostiBusta = 5005,
            KPermVedoTotaliAltriMagazziniBusta = 5006,
            KPermUsaLavorazioniBusta = 5007,
            KPermUsaRicambiBusta = 5008,
            KPermUsaDomandeBusta = 5009,
            KPermUsaSpeseExtraBusta = 5010,
            KPermUsaPlannerBusta = 5011,
            KPermEliminaBusta = 5012,
            kPermUsaDocumentiBusta = 5013,

            kOverloadPickingOrdineCliente = 5014,
            KPermessoModificaAcconti = 5015,

            kOverloadPickingOrdineFornitore = 5016,

            kDueRetailMobile_EvasioneCliente_ConsentiConfermaPicking = 5017,
            kDueRetailMobile_EvasioneCliente_ConsentiEvasioneDiretta = 5018,
            kDueRetailMobile_EvasioneCliente_ConsentiTastoDDT = 5019,
            kDueRetailMobile_EvasioneCliente_ConsentiTastoFattura = 5020,
            kDueRetailMobile_EvasioneCliente_ConsentiSelezioneCausale = 5021,
            kDueRetailMobile_EvasioneCliente_ConsentiSelezionaReport = 5022,
            kDueRetailMobile_EvasioneCliente_ConsentiSelezionaStampante = 5023,
            kDueRetailMobile_EvasioneCliente_ConsentiModificaNumeroCopie = 5024,
            kDueRetailMobile_EvasioneCliente_ConsentiSelezioneBollettario = 5025,

            kDueRetailMobile_EvasioneFornitore_ConsentiEvasioneDiretta = 5026,
            kDueRetailMobile_EvasioneFornitore_ConsentiSelezioneMagazzino = 5027,
            kDueRetailMobile_EvasioneFornitore_ConsentiSelezioneCausale = 5028,
            kDueRetailMobile_EvasioneFornitore_ConsentiSelezionaReport = 5029,
            kDueRetailMobile_EvasioneFornitore_ConsentiSelezionaStampante = 5030,
            kDueRetailMobile_EvasioneFornitore_ConsentiModificaNumeroCopie = 5031,
            kDueRetailMobile_EvasioneFornitore_ConsentiSelezioneBollettario = 5032,
            kDueRetailMobile_EvasioneFornitore_ConsentiAggiuntaBarcode = 5033,

            kDueRetailMobile_EvasioneCliente_ConsentiAggiuntaBarcode = 5034,

            kDueRetailMobile_InfoArticolo_ConsentiAggiuntaBarcode = 5035,
            kDueRetailMobile_ColloEtichetta_ConsentiStampaFrontalino = 5036,
            kDueRetailMobile_InfoArticolo_ConsentiVisualizzazionePrezziAcquisto = 5037,

            kDueRetailMobile_ValidazioneMovimentoMagazzino_NascondiTotaleQtaDaEvadere = 5038,
            kDueRetailMobile_ColloEtichetta_ConsentiSelezionaReport = 5039,
            kDueRetailMobile_ColloEtichetta_ConsentiSelezionaStampante = 5040,
            kDueRetailMobile_InfoArticolo_NonConsentireInserimentoArticolo = 5041,
            kDueRetailMobile_EvasioneFornitore_EvasioneAlBuio = 5042,

            kDueRetailMobile_CreaDocumento_ConsentiTastoPreventivo = 5043,
            kDueRetailMobile_CreaDocumento_ConsentiTastoOrdineCliente = 5044,
            kDueRetailMobile_CreaDocumento_ConsentiTastoOrdineFornitore = 5045,
            kDueRetailMobile_CreaDocumento_ConsentiTastoMovMagCli = 5046,
            kDueRetailMobile_CreaDocumento_ConsentiTastoMovMagForn = 5047,
            DueRetailMobile_CreaDocumentoCliente_ConsentiSelezionaReport = 5048,
            kDueRetailMobile_CreaDocumentoCliente_ConsentiSelezionaStampante = 5049,
            kDueRetailMobile_CreaDocumentoFornitore_ConsentiSelezionaReport = 5050,
            kDueRetailMobile_CreaDocumentoFornitore_ConsentiSelezionaStampante = 5051,
            kPermApriSegnalazioni2bit = 5052,
            kDueRetailMobile_InfoArticolo_ConsentiVisualizzazionePrezziVendita = 5053,
            kModuloPresenze_ConsentiAccessoMascheraPresenze = 5054,
            kModuloPresenze_ConsentiModificaPresenze = 5055,
            kDueRetailMobile_ConsentiTastoImponibileIvato = 5056,
            kDueRetailMobile_InfoArticolo_ConsentiModificaPrezziVendita = 5057,
            kDueRetailMobile_InfoArticolo_ConsentiModificaPrezziAcquisto = 5058,
            kPermessoAmministratoreOwnership = 5059,
            kDueRetailMobile_EvasioneFornitore_ConsentiSuonoSeOrdineCliente = 5060,
            kDueRetailMobile_EvasioneFornitore_ConsentiColoreSeOrdineCliente = 5061,
            kDueRetailMobile_EvasioneFornitore_OrdiniDaTuttiMagazzini = 5062,
            kPermPrezziMaster_Visualizza = 5063,
            kPermPrezziMaster_Aggiorna = 5064,
            kPermValidazioneDocCopiaColonnaQta = 5065,
            kpermPuntoCassa_CambioOperatoreInRigaScontrinoEmesso = 5066,
            kPermColli_MostraTastoCercaColliAltriNegozi = 5067,

            /// <summary>
            /// CATEGORIA NUMERO 9 Tavolo
            /// </summary>
            UnireTavolo = 90031,
            /// <summary>
            /// The table-area members use five-digit numbers from 90031. They skip 90036 and 90047
            /// to 90050 and include the outliers 90106, 90107 and 90219. These exceed short's
            /// maximum of 32767, so a field narrower than int cannot hold them.
            /// </summary>
            SeparaTavoli = 90032,
            SpostaComanda = 90033,
            MessaggiPerCentriProduzione = 90034,
            MessaggiPerCamerieri = 90035,
            DiminuisciQtaRigaStampata = 90037,
            EliminaRiga = 90038,
            EliminaComanda = 90039,
            RichiestaContoTavolo = 90040,
            StampaPersonalizzata = 90041,
            CreaPreconto = 90042,
            CreaPrecontoDefinitivo = 90043,
            CreaRicevuta = 90044,
            CreaFattura = 90045,
            CreaScontrinoFiscale = 90046,
            ModificaPietanza = 90051,
            ModificaRigaStampata = 90106,
            ModificaQtaRigaStampata = 90107,
            AccessoTavoloConPreconto = 90219,
            
            // Visialuzza - Punto Cassa
            kPermVisualizza_PCassa_MostraPulsanteStampanteCortesia = 100001,
            /// <summary>
            /// 100001 to 100003 form the highest block; 100004 is not a member.
            /// </summary>
            kPermVisualizza_PCassa_MostraGestioneSospesi = 100002,
            kPermVisualizza_PCassa_MostraTutteChiusureFiscali = 100003,
            //amministrazione
            kNonUsare100005 = 100005,
            /// <summary>
            /// 100005 to 100007 are taken by members, so a new permission in this range needs
            /// 100004 or 100008 and above to stay distinct.
            /// </summary>
            kNonUsare100006 = 100006,
            kNonUsare100007 = 100007,


        }

        /// <summary>
        /// Priority rises with the number from 1 to 3, so a test such as priority &gt;= Media
        /// selects Media and Alta.
        /// </summary>
        public enum PrioritaMessaggioSms
        {
            Bassa = 1,
            Media = 2,
            Alta = 3
        }

        /// <summary>
        /// Nessuno is 0 and so the default of an unassigned field.
        /// </summary>
        public enum ScontoRicarico
        {
            Nessuno = 0,
            Sconto = 1,
            Ricarico = 2
        }

        /// <summary>
        /// NonSpecificato is -1, so an unassigned field holds the member at 0, not NonSpecificato.
        /// </summary>
        public enum ServizioMessaggistica
        {
            NonSpecificato = -1,
            DueSmsSenderMailUp = 0,
            VelroVelSchedulerMailUp = 1,
            Mobyt = 2,
            PlutoWebApp = 3
        }

        /// <summary>
        /// States 1 to 7 are contiguous. 0 is unnamed, so an unset field is no state.
        /// </summary>
        public enum StatiPrenotazione
        {
            Nuova = 1,
            Utilizzata = 2,
            Annullata = 3,
            ChiusaCompleta = 4,
            ChiusaParziale = 5,
            Notificata = 6,
            Check = 7
        }

        /// <summary>
        /// ComVisible. DaElaborare is 0 and so the default. The values rise 0, 1, 2, so value &lt;
        /// Evaso covers the first two.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum StatoPicking
        {
            DaElaborare = 0,
            Elaborato = 1,
            Evaso = 2
        }

        /// <summary>
        /// ComVisible. Values 1 to 3; 0 is unnamed.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum StatoPromo
        {
            Attiva = 1,
            Sospesa = 2,
            Conclusa = 3
        }

        /// <summary>
        /// Libero is -1, not 0, so the default value 0 matches no seat state. EnumStatoTavolo uses
        /// different numbers (Stato_libero is 1), so the two cannot be cast into each other.
        /// </summary>
        public enum StatoSedia
        {
            Libero = -1,
            Occupato = 1,
            Disattivato = 2,
            InSelezione = 3
        }

        /// <summary>
        /// Codes 0 to 23 are contiguous. The three DatiUlteriori members take 16 to 18, so each
        /// suffix digit equals the value minus 15.
        /// </summary>
        public enum TipoAnagraficaEasypos
        {
            ta_CategoriePietanze = 0,
            ta_Pietanze = 1,
            ta_Sale = 2,
            ta_Tavoli = 3,
            ta_TipologieVariazioni = 4,
            ta_Variazioni = 5,
            ta_Buoni = 6,
            ta_MenuFisso = 7,
            ta_CentriProduzione = 8,
            ta_Stampanti = 9,
            ta_RegoleStampa = 10,
            ta_ZoneConsegna = 11,
            ta_Pony = 12,
            ta_Indirizzario = 13,
            ta_MenuDelGiorno = 14,
            ta_Pagine = 15,
            ta_DatiUlteriori_1 = 16,
            ta_DatiUlteriori_2 = 17,
            ta_DatiUlteriori_3 = 18,
            ta_Listini = 19,
            ta_Layouts = 20,
            ta_RegoleScaricoIngredienti = 21,
            ta_Convenzioni = 22,
            ta_ClientCode = 23
        }

        /// <summary>
        /// ComVisible. The Description texts are reachable only through reflection, for example
        /// GetCustomAttribute&lt;DescriptionAttribute&gt;() on the member's FieldInfo. ToString
        /// returns the member name, not this text.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoApplicazionePromo
        {
            [System.ComponentModel.Description("A tutti i barcode per questo articolo")]
            ArticoloVariante = 0,
            [System.ComponentModel.Description("A una specifica data di scadenza")]
            ArticoloScadenza = 1,
            [System.ComponentModel.Description("Al singolo barcode")]
            Barcode = 2
        }

        /// <summary>
        /// ComVisible. NotSet (-1) and Nessuno (0) differ: an unassigned field holds 0, which is
        /// Nessuno, so NotSet applies only where -1 is written explicitly. Members 1 to 4 pair a
        /// Disponibilita or Giacenza check with Chiedi (1 and 2) or Blocca (3 and 4).
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoAvvisoGiacenza
        {
            NotSet = -1,
            Nessuno = 0,
            ControllaDisponibilitaEChiedi = 1,
            ControllaGiacenzaEChiedi = 2,
            ControllaDisponibilitaEBlocca = 3,
            ControllaGiacenzaEBlocca = 4
        }

        /// <summary>
        /// ComVisible. Peso is 1 and Prezzo is 2; 0 is unnamed.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoBarcodeBilancia
        {
            Peso = 1,
            Prezzo = 2
        }

        /// <summary>
        /// ComVisible. Values 1 to 11 are contiguous; 0 is unnamed.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoCampoPromo
        {
            Stringa = 1,
            Prezzo = 2,
            Quantita = 3,
            Barcode = 4,
            TipoApplicazione = 5,
            Percentuale = 6,
            TipoPromo = 7,
            QuantitaPerMagazzino = 8,
            CodicePaniere = 9,
            Scaglioni = 10,
            Booleano = 11
        }

        /// <summary>
        /// kEan128TD_Testo is 0, the default, so an unassigned data type lands on the member its
        /// own summary marks as ignored.
        /// </summary>
        public enum TipoDatoEan128
        {
            /// <summary>
            /// Non valido, ignorato nella trascodifica
            /// </summary>
            kEan128TD_Testo = 0,
            kEan128TD_Quantita = 1,
            kEan128TD_Prezzo = 2,
            kEan128TD_Data = 3
        }

        /// <summary>
        /// Only 1, 5, 7 and 11 are defined. The gaps are not members.
        /// </summary>
        public enum TipoDatoTabWebEnum
        {
            Prodotto = 1,
            DefinizioneDatoAggiuntivo = 5,
            Categoria = 7,
            ValoreVariante = 11,
            Sconti = 12
        }

        /// <summary>
        /// Only DDT through ColloInventario (1 to 6) have a line kind in GetTipoRigaDocumento;
        /// values 7 to 11 make it throw.
        /// </summary>
        public enum TipoDocumento
        {
            DDT = 1,
            Fattura = 2,
            MovimentoMagazzinoCarico = 3,
            ColloGenerico = 4,
            ColloEtichetta = 5,
            ColloInventario = 6,
            Preventivo = 7,
            OrdineCliente = 8,
            OrdineFornitore = 9,
            MovimentoMagazzino = 10,
            NotaDiCredito = 11,
            MovimentoMagazzinoAutomatico = 12,
            Etichette = 13,
            PackingList = 14
        }

        /// <summary>
        /// ComVisible. The members are declared out of numeric order: FefoSenzaControllo 0,
        /// FefoConControllo 1, NoFefo 2, NotSet -1. The default 0 is FefoSenzaControllo, so an
        /// unset field is not NotSet.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoEsplosioneGiacenza
        {
            FefoSenzaControllo = 0,
            NoFefo = 2,
            FefoConControllo = 1,
            ScadenzaMinCentroAlleStelle = 3,
            NotSet = -1
        }

        /// <summary>
        /// ComVisible. For values 1 and 3 the Description text differs from the member name, so a
        /// label read from the attribute shows different wording from ToString. NotSet (0) is the
        /// default.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoExport
        {
            [System.ComponentModel.Description("Non configurato")]
            NotSet = 0, 
            [System.ComponentModel.Description("Team System")]
            FloreizaGamma = 1,
            [System.ComponentModel.Description("GIS")]
            GIS = 2,
            [System.ComponentModel.Description("BPoint")]
            Tobago = 3
        }

        /// <summary>
        /// Ripetuta is 0 and so the default.
        /// </summary>
        public enum TipoFascia
        {
            Ripetuta = 0,
            Occasionale = 1,
            EsclusioneRipetuta = 2
        }

        /// <summary>
        /// ComVisible. Values 1 to 5; 0 is unnamed.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoFiltroPromozioni
        {
            SoloFidelizzati = 1,
            ModelloFidelity = 2,
            CategorieCliente = 3,
            SettoriCliente = 4,
            Listino = 5
        }

        /// <summary>
        /// ComVisible. Among 1 to 4, odd values are percentages and even values amounts, with 1 and
        /// 2 acting on a line and 3 and 4 on the total. Omaggio (5) and PrezzoImposto (6) follow.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoOperazionePromo
        {
            /// <summary>
            /// 1 Sconto percentuale su riga
            /// </summary>
            ScontoPercentualeRiga = 1,
            /// <summary>
            /// 2 Sconto valore su riga
            /// </summary>
            ScontoValoreRiga = 2,
            /// <summary>
            /// 3 Sconto percentuale su imponibile
            /// </summary>
            ScontoPercentualeTotale = 3,
            /// <summary>
            /// 4 Sconto valore su imponibile
            /// </summary>
            ScontoValoreTotale = 4,
            /// <summary>
            /// 5 Prodotto omaggio
            /// </summary>
            Omaggio = 5,
            /// <summary>
            /// 6 Imposta prezzo a un valore fisso
            /// </summary>
            PrezzoImposto = 6
        }

        /// <summary>
        /// Values 1 to 3; 0 is unnamed.
        /// </summary>
        public enum TipoOperazioneTabWebEnum
        {
            InserimentoAggiornamento = 1,
            Eliminazione = 2,
            Giacenza = 3
        }

        /// <summary>
        /// ComVisible. Members 0 to 4 have the same names and numbers as the first five of
        /// EnumOrigineConsegna, which adds a sixth at 5. Casting from that enum by number keeps the
        /// name for 0 to 4 and gives a nameless value for 5.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoOrigineCliente
        {
            Diretto = 0,
            App = 1,
            Web = 2,
            JustEat = 3,
            Telefono = 4
        }

        /// <summary>
        /// ComVisible. Value 4 is skipped: 3 is NPerM and 5 is QPiu, so (TipoPromo)4 is nameless.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoPromo
        {
            TaglioPrezzo = 1,
            ScontoPercentuale = 2,
            NPerM = 3,
            QPiu = 5,
            UnoxP = 6,
            MixMatch = 7,
            PrendiNScontaXPerCento = 8,
            PromoSuNPezzi = 9,
            PromoQPiuSuNPezzi = 10,
            PromoAScaglioni = 11
        }

        /// <summary>
        /// Il tipo Proprietà del DTO. Da utilizzare al posto dei traditionali typeof. Da API v.1.74
        /// </summary>
        public enum TipoProprietaDTO
        {
            /// <summary>
            /// NotSet is 0 and so the default. Oggetto sits at 255, leaving 7 to 254 unused.
            /// </summary>
            NotSet = 0,
            Quantita = 1,
            Prezzo = 2,
            Percentuale = 3,
            Data = 4,
            Booleano = 5,
            Ora = 6,
            Oggetto = 255
        }

        /// <summary>
        /// Primitive DTO per il tipo di pulsante. Da API v.1.74
        /// </summary>
        public enum TipoPulsanteDTO
        {
            /// <summary>
            /// NotSet is 0 and so the default; the button kinds run 1 to 4.
            /// </summary>
            NotSet = 0,
            Combo = 1,
            DatePicker = 2,
            Button = 3,
            CheckBox = 4
        }

        /// <summary>
        /// ComVisible. GetTipoRigaDocumento returns only 3, 5, 6, 7 and 9. VenditaPuntoCassa,
        /// ResoPuntoCassa, ColloScarico, MovimentoMagazzinoNeutro and ColloGenerico are never
        /// produced by it.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum TipoRigaDocumento
        {
            VenditaPuntoCassa = 1,
            ResoPuntoCassa = 2,
            ColloCarico = 3,
            ColloScarico = 4,
            ColloEtichetta = 5,
            MovimentoMagazzinoCarico = 6,
            MovimentoMagazzinoScarico = 7,
            MovimentoMagazzinoNeutro = 8,
            ColloInventario = 9,
            ColloGenerico = 10,
            rigaControvalore = 11
        }

        /// <summary>
        /// NessunaSelezione starts at 1, so 0 is unnamed.
        /// </summary>
        public enum TipoSelezioneStampa
        {
            NessunaSelezione = 1,
            Stampa = 2,
            Anteprima = 3,
            Pdf = 4,
            InvioEmail = 5
        }

        /// <summary>
        /// The printer codes are sparse: 0 to 3, 5 to 10, then 25, 30, 600, 995, 1000 and 1001. Any
        /// other int casts to a nameless value.
        /// </summary>
        public enum TipoStampante
        {
            TM88 = 0,
            TM295 = 1,
            Windows = 2,
            TML90Ric = 3,
            PRT100Ric = 5,
            Custom282 = 6,
            OPOSBixolon = 7,
            OPOSEpson = 8,
            Custom282B = 9,
            CustomKube = 10,
            ZebraTLP2824 = 25,
            CustomKubeRic = 30,
            Epson220 = 600,
            EpsonWindowsDriver = 995,
            CrystalReport = 1000,
            RT = 1001
        }

        /// <summary>
        /// kStatoVariante_NonAttiva is -1 while the two active states are 1 and 2, so value &gt; 0
        /// tests for either active state. 0 is unnamed.
        /// </summary>
        public enum TipoStatoVariante
        {
            /// <summary>Variante presente nei documenti ed usata in ordinazione</summary>
            kStatoVariante_Attiva = 1,
            /// <summary>Variante presente nei documenti ma non piu in ordinazione</summary>
            kStatoVariante_AttivaEUsata = 2,
            /// <summary>Variante non più in ordinazione</summary>
            kStatoVariante_NonAttiva = -1
        }

        /// <summary>
        /// kEan128TTD_Ignorare is 0, the default, so a field left unset falls under the ignore rule
        /// rather than any transcoding. Members 1 to 7 are contiguous.
        /// </summary>
        public enum TipoTranscodificaDocumentoEan128
        {
            /// <summary>
            /// Il campo viene ignorato, non verrà incluso nel ristorno di trascodifica (proprietà BarcodesTrascodificati)
            /// Se presenti più campi di questo tipo, non vi saranno errori e verranno ignorati tutti
            /// </summary>
            kEan128TTD_Ignorare = 0,
            /// <summary>
            /// Il campo verrà trascodificato per essere compatibile con il "7000 - Quantità" di un documento di vendita
            /// </summary>
            kEan128TTD_Quantita = 1,
            /// <summary>
            /// Il campo verrà trascodificato per essere compatibile con il "7004 - Prezzo IVA inclusa" di un documento di vendita
            /// </summary>
            kEan128TTD_PrezzoIvato = 2,
            /// <summary>
            /// Il campo verrà trascodificato per essere compatibile con il "7006 - Totale documento IVA inclusa" di un documento di vendita
            /// </summary>
            kEan128TTD_TotaleIvato = 3,
            /// <summary>
            /// Il campo verrà trascodificato per selezionare la ricerca di un articolo, come dato alternativo al barcode
            /// Se presenti più campi di questo tipo, non vi saranno errori, ma solo il primo verrà considerato, e tutti gli altri ignorati
            /// Ignorato se l'EAN 128 è associato ad un collo come "dato di ricerca" (proprietà TipoInfo == TipoDatoAccessorioNaturaRicerca)
            /// </summary>
            kEan128TTD_CodiceArticolo = 4,
            /// <summary>
            /// Il campo verrà trascodificato per selezionare la data di scadenza di un collo, utilizzato per inserire i colli all'interno di un documento
            /// </summary>
            kEan128TTD_DataScadenza = 5,
            /// <summary>
            /// Il campo verrà trascodificato per selezionare il lotto di riferimento di un collo, utilizzato per inserire i colli all'interno di un documento
            /// </summary>
            kEan128TTD_CodiceLotto = 6,
            /// <summary>
            /// Associato un valore a questo tipo di campo, ogni uso dello stesso collo nei documenti risulterà quello associato al seriale specificato nell'EAN128
            /// </summary>
            kEan128TTD_SerialNumber = 7

        }

        /// <summary>
        /// NonSpecificato is 0 and so the default. The meals run 1 to 3, with Eventi at 4.
        /// </summary>
        public enum TurniPrenotazione
        {
            NonSpecificato = 0,
            Colazione = 1,
            Pranzo = 2,
            Cena = 3,
            Eventi = 4
        }

        /// <summary>
        /// Completata is 0, so an unset outcome reads as completed.
        /// </summary>
        public enum enmEsitoPosTotem
        {
            Completata = 0,
            ErroreGenerico = 1
        }

        /// <summary>
        /// Severity rises with the number: InCorso 0, Completata 1, Attenzione 500, ErroreBloccante
        /// 1000. A test value &gt;= Attenzione therefore catches both warning and blocking error.
        /// Completata is 1 here but 0 in enmEsitoPosTotem.
        /// </summary>
        public enum enmEsitoTotem
        {
            InCorso = 0,
            Completata = 1,
            Attenzione = 500,
            ErroreBloccante = 1000
        }

        /// <summary>
        /// The channel numbers are 5, 6 and 8; 0 to 4 and 7 are not members.
        /// </summary>
        public enum enmTipoMessaggio
        {
            Email = 5,
            Sms = 6,
            NotifichePush = 8
        }

        /// <summary>
        /// StampaConto is 0 and so the default of an unassigned field.
        /// </summary>
        public enum enmTotemOpType
        {
            StampaConto = 0,
            ChiusuraFiscale = 1
        }

        /// <summary>
        /// Tipo di un link dell'anagrafica (PIZ_tabLink.tipoLink).
        /// </summary>
        public enum TipoLink
        {
            ANAGRAFICA_LINK,
            ANAGRAFICA_FILE
        }

        /// <summary>
        /// Da dove arriva una chiamata al cameriere (PIZ_tabChiamateCamerieri.origineChiamata): nessun membro è
        /// ancora nominato dal codice, il valore passa come numero.
        /// </summary>
        public enum TipoOrigineChiamataCameriere
        {
        }

        /// <summary>
        /// Modello di bilancia (tabBilance.TipoBilancia); -1 vuol dire non impostato.
        /// </summary>
        public enum enmTipoBilancia
        {
            RESVTEC_800
        }

        /// <summary>
        /// Ambito di un link dell'anagrafica: il numero compare fra parentesi quadre in PIZ_tabLink.ambitiUtilizzo.
        /// </summary>
        public enum TipoClientAnagrafica
        {
            EasyPosMobile,
            WebAppSelfOrder,
            TotemApi,
            TabletApi
        }

        /// <summary>
        /// Pietanza venduta a peso (pietanzaPeso = 1): il prezzo complessivo non si divide per la quantità.
        /// </summary>
        public enum EnumPietanzaPeso
        {
            ListinoPeso = 1
        }

        /// <summary>
        /// Quale unità di misura dell'articolo vale per il magazzino (TipoUmMagazzino): 1 la prima (UM), altrimenti UM2.
        /// </summary>
        public enum UnitaMisuraMagazzino
        {
            PrincipaleM1 = 1
        }

        [System.Runtime.InteropServices.ComVisible(true)]
        public enum QrCodeSupportedImageFormat
        {
            Png,
            Jpg,
            Bmp,
            Gif,
            Tiff,
            Svg
        }

        // Codici di errore di FwkException (ErrorNumber): partono da 1, 0 non è un errore.

        public enum enumTipoExc
        {
            TABELLA_ANAGRAFICA_errVarObbl = 1,
            TABELLA_ANAGRAFICA_eccezioneBloccante,
            COLLI_errVarObbl,
            COLLI_errTipoPagamentoNonTrovato,
            VENDITA_errBarcodeInesistente,
            PRIMANOTA_ERR_tipoPagamentoNonTrovato
        }

        public enum EnumErrorDtoService
        {
            NotImplemented = 1,
            NoInputEntered,
            CausaleNotFound,
            ARTProCodeNotFound,
            OptionRptReportPathIsNullOrEmpty
        }

        public enum WarningMessageException
        {
            ValorizzaCampo = 1,
            NotFound,
            CampiNonConsistenti,
            ArticoloNonTrovato
        }

        public enum ExceptionMessage
        {
            CrystalReportNonValido = 1
        }

        public enum EnumEccezioni
        {
            ParametroMancante = 1
        }

        public enum enumTypeOfClientException
        {
            NumeroDocumentoNonAssegnabile = 1
        }

        /// <summary>
        /// Codici passati a FwkException come int.
        /// </summary>
        public static class Eccezioni
        {
            public const int BloccaErroreCoustom = 1;
            public const int ArticoloNonTrovato = 2;
            public const int ArticoloPriveConversione = 3;
            public const int ArticoloConversione0 = 4;
        }
    }
}
