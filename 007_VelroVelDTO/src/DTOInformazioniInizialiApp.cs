/*
 * Bundles many lookup lists, a DTODateUltimoAggiornamento object and a current timestamp into one
 * object, so a single instance can carry an app's starting data in one transfer. The constructor
 * fills most collection properties with empty lists. Code reading those properties gets an empty
 * collection rather than null until the list is replaced. Three collections are left unset and
 * stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    /// <summary>
    /// DTO per contenere alcune informazioni iniziali necessarie all'app di vendita
    /// </summary>
    public class DTOInformazioniInizialiApp
    {
        /// <summary>
        /// Every ICollection property except CategoriePietanzeId, ListaTuttePietanze and
        /// ListaTutteVariazioni starts as an empty List, and DateUltimoAggiornamento starts as a
        /// new instance; the setters are public, so a caller can still replace any of them with
        /// null.
        /// </summary>
        public DTOInformazioniInizialiApp()
        {
            CategoriePietanze = new System.Collections.Generic.List<DTOCategoriaPietanza>();
            ComposizioniPietanza = new System.Collections.Generic.List<DTOComposizionePietanza>();
            FormatiPietanza = new System.Collections.Generic.List<DTOFormatoPietanza>();
            GruppiCategorie = new System.Collections.Generic.List<DTOGruppoCategoria>();
            Sale = new System.Collections.Generic.List<DTOSala>();
            TipiStatiTavolo = new System.Collections.Generic.List<DTOTipoStatoTavolo>();
            Menu = new System.Collections.Generic.List<DTOMenu>();
            Pony = new System.Collections.Generic.List<DTOPony>();
            GruppiUtente = new System.Collections.Generic.List<DTOGruppoUtente>();
            Utenti = new System.Collections.Generic.List<DTOUtente>();
            PermessiAccesso = new System.Collections.Generic.List<DTOPermesso>();
            GiacenzeLight = new System.Collections.Generic.List<DTOGiacenzaLight>();
            DateUltimoAggiornamento = new DTODateUltimoAggiornamento();
            ModalitaChiusuraConto = new System.Collections.Generic.List<DTOModalitaChiusuraConto>();
            Configurazione = new System.Collections.Generic.List<DTOConfigurazione>();
            PietanzeDatiExtra = new System.Collections.Generic.List<DTOPietanzaTipoDatoExtra>();
            InattivitaLocale = new System.Collections.Generic.List<DTOInattivitaLocale>();
        }

        public DTODateUltimoAggiornamento DateUltimoAggiornamento { get; set; }
        /// <summary>
        /// Not initialized by the constructor, so it is null on a new instance; code that
        /// enumerates it must check for null first.
        /// </summary>
        public ICollection<int> CategoriePietanzeId { get; set; }
        public ICollection<DTOCategoriaPietanza> CategoriePietanze { get; set; }
        public ICollection<DTOComposizionePietanza> ComposizioniPietanza { get; set; }
        public ICollection<DTOFormatoPietanza> FormatiPietanza { get; set; }
        public ICollection<DTOGruppoCategoria> GruppiCategorie { get; set; }
        public ICollection<DTOSala> Sale { get; set; }
        public ICollection<DTOTipoStatoTavolo> TipiStatiTavolo { get; set; }
        public ICollection<DTOModalitaChiusuraConto> ModalitaChiusuraConto { get; set; }
        public ICollection<DTOPony> Pony { get; set; }
        public ICollection<DTOMenu> Menu { get; set; }
        public ICollection<DTOGruppoUtente> GruppiUtente { get; set; }
        public ICollection<DTOUtente> Utenti { get; set; }
        public ICollection<DTOPermesso> PermessiAccesso { get; set; }
        public ICollection<DTOGiacenzaLight> GiacenzeLight { get; set; }
        public ICollection<DTOConfigurazione> Configurazione { get; set; }
        public ICollection<DTOPietanzaTipoDatoExtra> PietanzeDatiExtra { get; set; }
        public ICollection<DTOInattivitaLocale> InattivitaLocale { get; set; }
        /// <summary>
        /// A DateTime value type, so on a fresh instance it holds DateTime.MinValue until assigned.
        /// </summary>
        public DateTime DataOraCorrente { get; set; }

        /// <summary>
        /// Like CategoriePietanzeId, this and ListaTutteVariazioni start null.
        /// </summary>
        public ICollection<DTOPietanza> ListaTuttePietanze { get; set; }
        public ICollection<DTOVariazione> ListaTutteVariazioni { get; set; }
    }
}
