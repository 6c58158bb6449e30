/*
 * Supplies the ordering app with two read-only configuration lists.
 * ConfigurazionePietanzaDatiExtra describes the six extra dish data slots, three Tabella slots
 * then three Testo slots, each with its on/off state and label. GetAll turns selected options into
 * entries of key, description, area, type and text value. Both methods read current values from
 * OptionManagerService on every call and write nothing, so a changed option shows up on the next
 * call.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;

namespace VelroVel.Service
{
    public class ConfigurazioneService : BaseDALService, IConfigurazioneService
    {
        #region Constructors

        public ConfigurazioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        #endregion

        #region CRUD

        public int? Insert(DTOConfigurazione dtoEntity)
        {
            throw new NotImplementedException();
        }
        public void Remove(int id)
        {
            throw new NotImplementedException();
        }
        public void Update(DTOConfigurazione dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOConfigurazione GetById(int id)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Always returns six entries: Ids 1 to 3 come from the Tabella options and Ids 4 to 6 from
        /// the Testo options, each queried with slot number 1 to 3.
        /// </summary>
        public List<DTOPietanzaTipoDatoExtra> ConfigurazionePietanzaDatiExtra()
        {
            using (VelroVelModelContext dbModelContext = GetVelroVelModelContext())
            {

                List<DTOPietanzaTipoDatoExtra> configurazione = new List<DTOPietanzaTipoDatoExtra>();
                for (int qDato = 1; qDato <= 3; qDato++)
                {
                    configurazione.Add(new DTOPietanzaTipoDatoExtra()
                    {
                        Id = qDato,
                        Attivo = OptionManagerService.PietanzeDatiExtra_Tabella_Attiva(qDato),
                        TipoDatoExtra = OptionManagerService.PietanzeDatiExtra_TabellaDescrizione(qDato),
                        DataAgg = DateTime.MinValue
                    });
                }

                // Id is offset by 3 so text slots follow table slots without clashing: Testo slot
                // 1 gets Id 4 and slot 3 gets Id 6.
                for (int qDato = 1; qDato <= 3; qDato++)
                {
                    // DataAgg is fixed to DateTime.MinValue because these entries are built from
                    // options, not read from a stored row.
                    configurazione.Add(new DTOPietanzaTipoDatoExtra()
                    {
                        Id = qDato + 3,
                        Attivo = OptionManagerService.PietanzeDatiExtra_Testo_Attiva(qDato),
                        TipoDatoExtra = OptionManagerService.PietanzeDatiExtra_TestoDescrizione(qDato),
                        DataAgg = DateTime.MinValue
                    });
                }

                return configurazione;
            }
        }

        #endregion





        /// <summary>
        /// Builds a fresh list on each call, with one entry per listed option in a fixed order.
        /// Valore is always text: boolean options become "1" or "0" and integer options their
        /// ToString form. TipoDato carries the CLR type name, such as "System.Boolean" or
        /// "System.Int32", naming the type Valore holds.
        /// </summary>
        public List<DTOConfigurazione> GetAll()
        {
            List<DTOConfigurazione> retList = new List<DTOConfigurazione>();
            using (VelroVelModelContext dbModelContext = GetVelroVelModelContext())
            {
                // Reads the current GestioneAvanzamentoMarce flag: true gives "1" and false gives
                // "0".
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "GestioneMarciaTurni",
                    Descrizione = "Indica se la gestione avanzamento marce è attiva ('1'=SI, '0'=NO)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(bool).ToString(),
                    Valore = this.OptionManagerService.GestioneAvanzamentoMarce.OptionValue ? "1" : "0"
                });
                // GestioneGruppi tells whether an order can be split into groups, and the next
                // entry carries its limit.
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "GestioneFamiglie",
                    Descrizione = "Indica se la gestione dei gruppi per suddividere l'ordine è attiva ('1'=SI, '0'=NO)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(bool).ToString(),
                    Valore = this.OptionManagerService.GestioneGruppi.OptionValue ? "1" : "0"
                });
                // Integer option: NrMaxGruppiGestibili is sent as its decimal string, so 5 becomes
                // "5" with TipoDato "System.Int32".
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "NumeroMassimoFamiglie",
                    Descrizione = "Indica il numero massimo di gruppi utilizzabili",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(int).ToString(),
                    Valore = this.OptionManagerService.NrMaxGruppiGestibili.OptionValue.ToString()
                });
                // Here "1" means dishes take the course set on their category when added, and "0"
                // means they take the course chosen by the operator.
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "opzioneInserimentoTurno",
                    Descrizione = "Indica se usare il turno indicato nella categoria durante l'inserimento delle pietanze nel tavolo ('1'=Turno categoria, '0'=Turno impostato da operatore)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(bool).ToString(),
                    Valore = this.OptionManagerService.UsaTurnoDefinitoInCategoriaDuranteInserimentoPietanze.OptionValue ? "1" : "0"
                });
                // Keys are fixed strings that need not match the OptionManagerService member
                // names. This key reads CompositoreGuidato_InnescaSoloCatPrincipale, while
                // GestioneMarciaTurni reads GestioneAvanzamentoMarce.
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "CompositoreGuidato_InnescaSoloCatPrincipale",
                    Descrizione = "Indica se innescare il compositore guidato solo se pietanza fa parte di categoria di pietanza NON SUCCESSIVA di altre categorie ('1'=Innesca solo se principale, '0'=Innesca comunque)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(bool).ToString(),
                    Valore = this.OptionManagerService.CompositoreGuidato_InnescaSoloCatPrincipale.OptionValue ? "1" : "0"
                });
                // Reflects IsPromozioniAttive, so the app learns whether promotion calculation is
                // on.
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "Easypos_Promozioni_Attiva",
                    Descrizione = "Indica se è attivo il calcolo delle promozioni ('1'=Attivo, '0'=Non attivo)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(bool).ToString(),
                    Valore = this.OptionManagerService.IsPromozioniAttive.OptionValue ? "1" : "0"
                });
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "Promo_EnableModificaPrezzoPietanzaPromo",
                    Descrizione = "Indica se è possibile modificare il prezzo di una pietanza con promo applicata ('1'=Si, '0'=No)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(bool).ToString(),
                    Valore = this.OptionManagerService.IsModificaPrezzoSuPietanzaPromo.OptionValue ? "1" : "0"
                });
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "Promo_EnableModificaPrezzoPietanzaPromo",
                    Descrizione = "Indica se è possibile modificare il listino di una pietanza con promo applicata ('1'=Si, '0'=No)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(bool).ToString(),
                    Valore = this.OptionManagerService.IsModificaPrezzoSuPietanzaPromo.OptionValue ? "1" : "0"
                });
                // The only entry filed under the EasyPosApp area, as every other entry uses
                // EasyPos. Its value is the numeric mode, "1" or "2" per the description.
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "EasyposApp_Autenticazione",
                    Descrizione = "Imposta il modo di apertura per effettuare l'autenticazione ('1'=ListView, '2'=Combobox)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPosApp,
                    TipoDato = typeof(int).ToString(),
                    Valore = this.OptionManagerService.Autenticazione.OptionValue.ToString()
                });
                // Minutes are sent as the option's integer string, so 10 becomes "10".
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "EasyposApp_MinutiPerTentativoInvioComandaSospesa",
                    Descrizione = "Indica il tempo massimo in minuti per i tentativi di invio della comanda sospesa",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(int).ToString(),
                    Valore = this.OptionManagerService.MinutiPerTentativoInvioComandaSospesa.OptionValue.ToString()
                });
                // Layout is sent in its ToString form, and the description gives the meanings of 0
                // and 1.
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "EasyposApp_Layout",
                    Descrizione = "Indica la modalità di visualizzazione del listino (0= Standard, 1= Inserimento veloce pietanze)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(int).ToString(),
                    Valore = this.OptionManagerService.Layout.OptionValue.ToString()
                });
                // Typed as int with a 0/1 meaning. Valore is the option's ToString, not the
                // "1"/"0" mapping used for boolean entries.
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "EasyposApp_CaricaCategoreAlCambioTurno",
                    Descrizione = "Carica categore al cambio turno (0= Disabilitato, 1= Abilitato)",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(int).ToString(),
                    Valore = this.OptionManagerService.CaricaCategoreAlCambioTurno.OptionValue.ToString()
                });
                // Boolean entry, so true gives "1" and false gives "0".
                retList.Add(new DTOConfigurazione()
                {
                    Chiave = "EasyposApp_AutoInserIngredientiPietanza",
                    Descrizione = "Indica se inserire automaticamente tutte le variazioni (ingredienti) dopo inserimento pietanza",
                    Area = EnumeratoriDTO.EnumAreaOpzioni.EasyPos,
                    TipoDato = typeof(bool).ToString(),
                    Valore = this.OptionManagerService.AutoInserIngredientiPietanza.OptionValue?"1":"0"
                });




            }



            // The list holds every entry added above, in that order, and none is filtered out by
            // its option's value.
            return retList;



        }






    }






}
