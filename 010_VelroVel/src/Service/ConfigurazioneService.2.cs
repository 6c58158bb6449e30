/*
 * Exposes the application's settings as lists of DTOs, reading every value from
 * OptionManagerService each time a method runs, not from rows in the model context.
 * ConfigurazionePietanzaDatiExtra returns six descriptors for a dish's extra data: three
 * table-kind entries, then three text-kind entries, numbered 1 to 6. GetAll returns a flat list of
 * records, each with a key, a description, an area, a type name and a value turned into a string:
 * booleans become "1" or "0", numbers go through ToString, and strings pass through unchanged.
 * Both methods open a model context with a null argument inside a using block, so it is disposed
 * when they return. Each call builds a new list, and this part of the partial class holds no state
 * of its own.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace VelroVel.Service
{
    public partial class ConfigurazioneService : BaseDALService, IConfigurazioneService
    {
        /// <summary>
        /// Hands the option manager identifier straight to BaseDALService. This part declares no
        /// fields, so the methods below work only with what the base class and OptionManagerService
        /// provide.
        /// </summary>
        public ConfigurazioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        /// <summary>
        /// Builds the descriptor list in a fixed order: table slots 1 to 3 first, then text slots 1
        /// to 3. Attivo and TipoDatoExtra come from OptionManagerService for each slot index, so
        /// the result follows the current option values on every call.
        /// </summary>
        public List<DTOPietanzaTipoDatoExtra> ConfigurazionePietanzaDatiExtra()
        {
            // The context is created with a null argument and disposed when the using block ends,
            // including on the early return inside it.
            using (var db = GetVelroVelModelContext(null))
            {
                // Starts empty and is filled to six entries. Neither loop has an exit condition
                // that depends on option values, so the count does not change.
                List<DTOPietanzaTipoDatoExtra> configurazione = new List<DTOPietanzaTipoDatoExtra>();

                // Table-kind slots use the loop index itself as the Id, giving 1, 2 and 3.
                for (int i = 1; i <= 3; i++)
                {
                    // The active flag and the description are looked up for the same index i, so
                    // entry k always pairs table slot k's flag with table slot k's description.
                    // DataAgg is set to DateTime.MinValue for every entry, so it cannot be used to
                    // tell when an option last changed.
                    configurazione.Add(new DTOPietanzaTipoDatoExtra()
                    {
                        Id = i,
                        Attivo = OptionManagerService.PietanzeDatiExtra_Tabella_Attiva(i),
                        TipoDatoExtra = OptionManagerService.PietanzeDatiExtra_TabellaDescrizione(i), 
                        DataAgg = DateTime.MinValue
                    });;
                }

                // Text-kind slots reuse indices 1 to 3 when querying OptionManagerService. Only
                // the Id is shifted, which keeps the text entries' Ids from colliding with the
                // table entries'.
                for (int i = 1; i <= 3; i++)
                {
                    // Offset by three: for example, i = 2 reads text option 2 and produces Id 5. A
                    // caller wanting text slot n therefore looks for Id n + 3.
                    configurazione.Add(new DTOPietanzaTipoDatoExtra()
                    {
                        Id = i + 3,
                        Attivo = OptionManagerService.PietanzeDatiExtra_Testo_Attiva(i),
                        TipoDatoExtra = OptionManagerService.PietanzeDatiExtra_TestoDescrizione(i),
                        DataAgg = DateTime.MinValue
                    });
                }

                // Returning inside the using block still runs Dispose on the context before
                // control leaves the method.
                return configurazione;
            }
        }

        /// <summary>
        /// Produces one DTOConfigurazione per setting, in the order the Add calls appear below,
        /// grouped loosely by Area but not sorted. Every Valore is a string. TipoDato holds the
        /// full .NET type name that typeof(...).ToString() yields, such as "System.Boolean",
        /// "System.Int32", "System.String" or "System.Decimal", so a reader can tell how Valore was
        /// formatted.
        /// </summary>
        public List<DTOConfigurazione> GetAll()
        {
            // Declared outside the using block so the list can be returned after the context has
            // been disposed.
            List<DTOConfigurazione> dto = new List<DTOConfigurazione>();

            // The context lives only for the duration of the Add calls and is disposed before the
            // list is returned.
            using (var db = GetVelroVelModelContext(null))
            {
                // Boolean options are encoded with a conditional: true gives "1" and false gives
                // "0", matching the '1'/'0' convention spelled out in the descriptions. A consumer
                // must compare against those strings, not against "True" or "False".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "GestioneMarciaTurni",
                    Descrizione = "Indica se la gestione avanzamento marce è attiva ('1'=SI, '0'=NO)",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.GestioneAvanzamentoMarce.OptionValue ? "1" : "0"
                });

                // Same boolean encoding. This flag belongs with NumeroMassimoFamiglie below, since
                // both are read from the group-related options of OptionManagerService.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "GestioneFamiglie",
                    Descrizione = "Indica se la gestione dei gruppi per suddividere l'ordine è attiva ('1'=SI, '0'=NO)",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.GestioneGruppi.OptionValue ? "1" : "0"
                });

                // Integer options are formatted with ToString, so a value of 5 becomes "5". No
                // range check is applied here; whatever the option holds is reported as it is.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "NumeroMassimoFamiglie",
                    Descrizione = "Indica il numero massimo di gruppi utilizzabili",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.NrMaxGruppiGestibili.OptionValue.ToString()
                });

                // The key differs in case style from its neighbours. Since Chiave is a string, any
                // lookup by key must match "opzioneInserimentoTurno" exactly as written.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "opzioneInserimentoTurno",
                    Descrizione = "Indica se usare il turno indicato nella categoria durante l'inserimento delle pietanze nel tavolo ('1'=Turno categoria, '0'=Turno impostato da operatore)",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.UsaTurnoDefinitoInCategoriaDuranteInserimentoPietanze.OptionValue ? "1" : "0"
                });

                // The value comes from the option of the same name; "1" means the guided composer
                // is started only for dishes in a main category.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "CompositoreGuidato_InnescaSoloCatPrincipale",
                    Descrizione = "Indica se innescare il compositore guidato solo se pietanza fa parte di categoria di pietanza NON SUCCESSIVA di altre categorie ('1'=Innesca solo se principale, '0'=Innesca comunque)",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.CompositoreGuidato_InnescaSoloCatPrincipale.OptionValue ? "1" : "0"
                });

                // The key is fixed here and read from IsPromozioniAttive, so changing the property
                // name does not change what callers see.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "Easypos_Promozioni_Attiva",
                    Descrizione = "Indica se è attivo il calcolo delle promozioni ('1'=Attivo, '0'=Non attivo)",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.IsPromozioniAttive.OptionValue ? "1" : "0"
                });

                // Reads IsModificaPrezzoSuPietanzaPromo and encodes it as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "Promo_EnableModificaPrezzoPietanzaPromo",
                    Descrizione = "Indica se è possibile modificare il prezzo di una pietanza con promo applicata ('1'=Si, '0'=No)",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.IsModificaPrezzoSuPietanzaPromo.OptionValue ? "1" : "0"
                });

                dto.Add(new DTOConfigurazione
                {
                    Chiave = "Promo_EnableModificaPrezzoPietanzaPromo",
                    Descrizione = "Indica se è possibile modificare il listino di una pietanza con promo applicata ('1'=Si, '0'=No)",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.IsModificaPrezzoSuPietanzaPromo.OptionValue ? "1" : "0"
                });

                // This is the only entry in the Login area. The integer is passed through ToString
                // without mapping, so a value outside the '1'/'2' described choices would still
                // appear verbatim in Valore.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "EasyposApp_Autenticazione",
                    Descrizione = "Imposta il modo di apertura per effettuare l'autenticazione ('1'=ListView, '2'=Combobox)",
                    Area = EnumAreaOpzioni.Login,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.Autenticazione.OptionValue.ToString()
                });

                // The number of minutes is formatted as a plain integer; for example, 10 becomes
                // "10".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "EasyposApp_MinutiPerTentativoInvioComandaSospesa",
                    Descrizione = "Indica il tempo massimo in minuti per i tentativi di invio della comanda sospesa",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.MinutiPerTentativoInvioComandaSospesa.OptionValue.ToString()
                });

                // TipoDato is int, not bool, even though the described values are 0 and 1. So "0"
                // or "1" here comes from integer formatting rather than from the boolean
                // conditional.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "EasyposApp_Layout",
                    Descrizione = "Indica la modalità di visualizzazione del listino (0= Standard, 1= Inserimento veloce pietanze)",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.Layout.OptionValue.ToString()
                });

                // Like Layout, this is an integer option describing an on/off choice, so Valore is
                // whatever number the option holds.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "EasyposApp_CaricaCategoreAlCambioTurno",
                    Descrizione = "Carica categore al cambio turno (0= Disabilitato, 1= Abilitato)",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.CaricaCategoreAlCambioTurno.OptionValue.ToString()
                });

                // Read from AutoInserIngredientiPietanza and encoded as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "EasyposApp_AutoInserIngredientiPietanza",
                    Descrizione = "Indica se inserire automaticamente tutte le variazioni (ingredienti) dopo inserimento pietanza",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.AutoInserIngredientiPietanza.OptionValue ? "1" : "0"
                });

                // Read from MostraGiacLightSuTastoPietanza and encoded as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "MostraGiacLightSuTastoPietanza",
                    Descrizione = "Indica se deve essere visualizzata la giacenza light all'interno del pulsante della pietanza",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.MostraGiacLightSuTastoPietanza.OptionValue ? "1" : "0"
                });

                // Filed under the Tavoli area; the value is encoded the same way as the other
                // booleans.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "AutoCancellazioneRicercaTavolo",
                    Descrizione = "Indica se deve essere cancellato automaticamente il tavolo ricercato dopo il ritorno alla lista",
                    Area = EnumAreaOpzioni.Tavoli,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.AutoCancellazioneRicercaTavolo.OptionValue ? "1" : "0"
                });

                // Read from PassaggioObbligatorioConfermaComanda and encoded as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "PassaggioObbligatorioConfermaComanda",
                    Descrizione = "Indica se deve essere fatto il passaggio obbligatorio per la schermata di conferma comanda prima del suo invio",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.PassaggioObbligatorioConfermaComanda.OptionValue ? "1" : "0"
                });

                // The lock-screen flag is paired with the unlock code entry that follows, which is
                // read from the same group of ScreenSaver options.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "ScreenSaverIsAttivo",
                    Descrizione = "Indica se risulta attiva la schermata di blocco schermo dopo invio della comanda",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.ScreenSaverIsAttivo.OptionValue ? "1" : "0"
                });

                // This is the only string-typed entry. OptionValue is assigned without any
                // conversion, so Valore is exactly the stored text, including a null or empty
                // value.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "ScreenSaverCodiceSblocco",
                    Descrizione = "Indica il codice di sblocco per la schermata di blocco schermo dopo invio della comanda",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(string).ToString(),
                    Valore = OptionManagerService.ScreenSaverCodiceSblocco.OptionValue
                });

                // The integer selects one of the three list prices for home-delivery orders. No
                // check here keeps it between 1 and 3, so any stored number is reported as it is.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "SelfOrder_ListinoAsportoDomicilio",
                    Descrizione = "Indica quale dei tre prezzi di listino dovrà essere usato per calcolare il totale ordine di tipo 'Consegna domicilio'",
                    Area = EnumAreaOpzioni.Asporto,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.SelfOrder_ListinoAsportoDomicilio.OptionValue.ToString()
                });

                // The counterpart of the previous entry for orders collected by the customer,
                // formatted the same way.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "SelfOrder_ListinoAsportoRitiraCli",
                    Descrizione = "Indica quale dei tre prezzi di listino dovrà essere usato per calcolare il totale ordine di tipo 'Ritira cliente'",
                    Area = EnumAreaOpzioni.Asporto,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.SelfOrder_ListinoAsportoRitiraCli.OptionValue.ToString()
                });

                // Filed under the Asporto area with boolean encoding. Valore is read from
                // SelfOrder_ApplicaMaggiorazioneRitiraCli.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "SelfOrder_ApplicaMaggiorazioneDomicilio",
                    Descrizione = "Indica se applicare una maggiorazione, indicata in pietanza, al prezzo di listino della pietanza.",
                    Area = EnumAreaOpzioni.Asporto,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.SelfOrder_ApplicaMaggiorazioneRitiraCli.OptionValue ? "1" : "0"
                });

                // Read from SelfOrder_ApplicaMaggiorazioneRitiraCli and encoded as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "SelfOrder_ApplicaMaggiorazioneRitiraCli",
                    Descrizione = "Indica se applicare una maggiorazione, indicata in pietanza, al prezzo di listino della pietanza.",
                    Area = EnumAreaOpzioni.Asporto,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.SelfOrder_ApplicaMaggiorazioneRitiraCli.OptionValue ? "1" : "0"
                });

                // The two composed-dish pricing entries and the variation entry after them form
                // the Conto area; each is a boolean encoded as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "PrezzoComposta_MaxPorzioni",
                    Descrizione = "Indica se il calcolo del prezzo finale della pietanza composta deve avvenire usando per ciascuna porzione il prezzo più alto tra le porzioni presenti",
                    Area = EnumAreaOpzioni.Conto,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.PrezzoComposta_MaxPorzioni.OptionValue ? "1" : "0"
                });

                // The key exposed to callers is PrezzoComposta_MaxPorzioniVariazioni, while the
                // value comes from CalcoloPrezzoComposta_ConsideraPietanzaConVariazioniPiuCostosa.
                // A search by key will not find the property name.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "PrezzoComposta_MaxPorzioniVariazioni",
                    Descrizione = "Indica se il calcolo del prezzo finale della pietanza composta deve avvenire usando per ciascuna porzione il prezzo più alto tra le porzioni presenticomprese le eventuali variazioni inserite in ciascuna porzione",
                    Area = EnumAreaOpzioni.Conto,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.CalcoloPrezzoComposta_ConsideraPietanzaConVariazioniPiuCostosa.OptionValue ? "1" : "0"
                });

                // The key uses the PrezzoVariazioni prefix, while the value is read from
                // CalcoloVariazioni_ScartaPrezziNegativiNonCompensati.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "PrezzoVariazioni_ScartaPrezziNegativiNonCompensati",
                    Descrizione = "Indica se il calcolo del prezzo finale della pietanza composta (due mezze, tre terzi o quattro quarti) deve avvenire usando per ciascuna porzione il prezzo più alto delle sue porzioni",
                    Area = EnumAreaOpzioni.Conto,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.CalcoloVariazioni_ScartaPrezziNegativiNonCompensati.OptionValue ? "1" : "0"
                });

                // This is the only decimal entry. decimal.ToString() uses the current culture, so
                // 12.5 becomes "12,5" under an Italian culture and "12.5" under the invariant
                // culture. A consumer must parse it with the same culture.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "SpeseTrasporto_Massimale",
                    Descrizione = "Indica l'importo massimo che può acquisire la spesa di trasporto per l'ordine a domicilio",
                    Area = EnumAreaOpzioni.Asporto,
                    TipoDato = typeof(decimal).ToString(),
                    Valore = OptionManagerService.SpeseTrasporto_Massimale.OptionValue.ToString()
                });

                // The four consent-duration entries form the Clienti area. Each is an integer
                // number of months taken from a ClientiDurataMesi… option and formatted with
                // ToString.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "DurataMesiConsensoEmail",
                    Descrizione = "Indica la durata del consenso, espresso in mesi, dalla data di accettazione consenso email",
                    Area = EnumAreaOpzioni.Clienti,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.ClientiDurataMesiConsensoEmail.OptionValue.ToString()
                });

                // Formatted as an integer, like the email consent entry above.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "DurataMesiConsensoNotifiche",
                    Descrizione = "Indica la durata del consenso, espresso in mesi, dalla data di accettazione consenso notifiche",
                    Area = EnumAreaOpzioni.Clienti,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.ClientiDurataMesiConsensoNotifiche.OptionValue.ToString()
                });

                // Formatted as an integer, like the other consent durations.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "DurataMesiConsensoSms",
                    Descrizione = "Indica la durata del consenso, espresso in mesi, dalla data di accettazione consenso sms",
                    Area = EnumAreaOpzioni.Clienti,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.ClientiDurataMesiConsensoSms.OptionValue.ToString()
                });

                // Formatted as an integer; the key drops the Clienti prefix that the property name
                // carries.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "DurataMesiConsensoTrattamentoDati",
                    Descrizione = "Indica la durata del consenso, espresso in mesi, dalla data di accettazione consenso trattamento",
                    Area = EnumAreaOpzioni.Clienti,
                    TipoDato = typeof(int).ToString(),
                    Valore = OptionManagerService.ClientiDurataMesiConsensoTrattamentoDati.OptionValue.ToString()
                });

                // Read from BloccaModRigheStampantePrecEmesso and encoded as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "EasyposApp_BloccaModRigheStampantePrecEmesso",
                    Descrizione = "Indica se bloccare qualsiasi modifica a righe comanda gia stampate se per il tavolo è stato emesso un preconto",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.BloccaModRigheStampantePrecEmesso.OptionValue ? "1" : "0"
                });

                // Read from ApriTavOccupatoMostraRiepConto and encoded as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "EasyposApp_ApriTavOccupatoMostraRiepConto",
                    Descrizione = "Visualizza la finestra di riepilogo conto se si accede ad un tavolo che presenta già delle pietanze ordinate",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.ApriTavOccupatoMostraRiepConto.OptionValue ? "1" : "0"
                });

                // This entry and the four after it form a set: one flag for the standard format
                // and one for each of the four custom formats, each read from the option whose
                // name matches its key.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "Easypos_Composizioni_BloccaConFormatoStandard",
                    Descrizione = "Nega l'uso delle composizioni per le pietanze con formato standard",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.Easypos_Composizioni_BloccaConFormatoStandard.OptionValue ? "1" : "0"
                });

                // The first custom format; like the others in the set, it is encoded as "1" or
                // "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "Easypos_Composizioni_BloccaConFormatoPersonalizzato1",
                    Descrizione = "Nega l'uso delle composizioni per le pietanze con il primo formato personalizzato",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.Easypos_Composizioni_BloccaConFormatoPersonalizzato1.OptionValue ? "1" : "0"
                });

                // The second custom format, encoded as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "Easypos_Composizioni_BloccaConFormatoPersonalizzato2",
                    Descrizione = "Nega l'uso delle composizioni per le pietanze con il secondo formato personalizzato",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.Easypos_Composizioni_BloccaConFormatoPersonalizzato2.OptionValue ? "1" : "0"
                });

                // The third custom format, encoded as "1" or "0".
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "Easypos_Composizioni_BloccaConFormatoPersonalizzato3",
                    Descrizione = "Nega l'uso delle composizioni per le pietanze con il terzo formato personalizzato",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.Easypos_Composizioni_BloccaConFormatoPersonalizzato3.OptionValue ? "1" : "0"
                });

                // The fourth and last custom format flag. It is the final entry added, so it ends
                // the list.
                dto.Add(new DTOConfigurazione
                {
                    Chiave = "Easypos_Composizioni_BloccaConFormatoPersonalizzato4",
                    Descrizione = "Nega l'uso delle composizioni per le pietanze con il quarto formato personalizzato",
                    Area = EnumAreaOpzioni.Comanda,
                    TipoDato = typeof(bool).ToString(),
                    Valore = OptionManagerService.Easypos_Composizioni_BloccaConFormatoPersonalizzato4.OptionValue ? "1" : "0"
                });
            }

            // Returned after the context is disposed. The list holds only strings and enum values,
            // so the DTOs do not depend on the context.
            return dto;
        }
    }
}
