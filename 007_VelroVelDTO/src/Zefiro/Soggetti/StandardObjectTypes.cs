/*
 * Shapes of a party record and its addresses as returned by a query. Each shape is wrapped in an
 * envelope derived from DTOGenericResponse. A single party sits directly under data, while
 * addresses come as a list under data.Items, so readers of addresses go one level deeper. Both
 * payload classes extend BaseAziendaEntityDto. Each lists the text columns read from joined tables
 * first, then its own columns, so a foreign key such as ImpostaId sits apart from its matching
 * text ImpostaDescrizione.
 */
using System;
using System.Collections.Generic;
using VelroVel.DTO.Zefiro.Anagrafiche;
using static VelroVel.DTO.Zefiro.Anagrafiche.FwkEnumeratori;
using VelroVel.DTO.Zefiro.Base;

namespace VelroVel.DTO.Zefiro.Soggetti
{
    #region SoggettoDto

    /// <summary>
    /// Envelope for a single-party result: data holds one SoggettoDto rather than a list, unlike
    /// the address envelope below.
    /// </summary>
    public class QueryResultDtoOfSoggettoDto : DTOGenericResponse
    {
        public SoggettoDto data { get; set; }
    }

    /// <summary>
    /// Recupera colonne grezze con join di tabelle
    /// </summary>
    public class SoggettoDto: BaseAziendaEntityDto
    {
        /// <summary>
        /// Text columns read from joined tables; each pairs with an id or enum field further down,
        /// such as ListinoDescrizione with ListinoId, or ValutaAcquistoSimbolo and
        /// ValutaAcquistoCodice with ValutaAcquistoId.
        /// </summary>
        public string RecuperoPrezzoListinoTypeDescrizione { get; set; }
        public string SoggettoTypeDescrizione { get; set; }
        public string ImpostaDescrizione { get; set; }
        public string PagamentoDescrizione { get; set; }
        public string ListinoDescrizione { get; set; }
        public string SettoreAttivitaDescrizione { get; set; }
        public string SettoreAttivitaCategoriaAttivitaDescrizione { get; set; }
        public string SettoreAttivitaCategoriaAttivitaCodice { get; set; }
        /// <summary>
        /// Carried as a string, unlike the long? ids among the party's own columns, so comparing it
        /// with a numeric id needs a conversion.
        /// </summary>
        public string SettoreAttivitaCategoriaAttivitaId { get; set; }
        public string FonteProvenienzaDescrizione { get; set; }
        public string GruppoSoggettoDescrizione { get; set; }
        public string ValutaAcquistoSimbolo { get; set; }
        public string ValutaAcquistoCodice { get; set; }
        public string ScontoTypeDescrizione { get; set; }
        public string TagString { get; set; }
        public string Guid { get; set; }
        public string ExternalCustomerIdentifierWebApp { get; set; }
        public string ExternalCustomerIdentifierKreativa { get; set; }


        /// <summary>
        /// Columns of the party itself. Nullable ids (long?) let a link be absent, and null stays
        /// distinct from an id of 0.
        /// </summary>
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public SoggettoType SoggettoType { get; set; }
        /// <summary>
        /// Role flags are independent bools, so one record can be customer, supplier and user at
        /// once; nothing here makes them exclusive.
        /// </summary>
        public bool IsCliente { get; set; }
        public bool IsFornitore { get; set; }
        public bool IsContatto { get; set; }
        public bool IsUtente { get; set; }
        public bool IsAgente { get; set; }
        public bool IsVettore { get; set; }
        public bool IsAzienda { get; set; }
        public bool IsFattorino { get; set; }
        public bool IsFornitoreBuono { get; set; }
        public bool IsUtenteSchedulazione { get; set; }
        public bool IsUtenteNotificaSchedulazione { get; set; }
        public bool IsPersonale { get; set; }
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string RagioneSociale { get; set; }
        public string PartitaIva { get; set; }
        public string CodiceFiscale { get; set; }
        public string Telefono { get; set; }
        public string Telefono2 { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string SitoInternet { get; set; }
        public string Note { get; set; }
        public long? ImpostaId { get; set; }
        public bool IsAttivo { get; set; }
        public long? PagamentoId { get; set; }
        public RecuperoPrezzoListinoType RecuperoPrezzoListinoType { get; set; }
        public long? ListinoId { get; set; }
        public long? SettoreAttivitaId { get; set; }
        public long? FonteProvenienzaId { get; set; }
        public string FatturaElettronicaCodiceUnivoco { get; set; }
        public string FatturaElettronicaCodiceDestinatario { get; set; }
        public string Pec { get; set; }
        public ScontoType ScontoType { get; set; }
        /// <summary>
        /// The discount is held as text beside its ScontoType rather than as a number, so
        /// arithmetic on it needs parsing first.
        /// </summary>
        public string Sconto { get; set; }
        public long? ValutaAcquistoId { get; set; }
        /// <summary>
        /// Each consent is a flag plus an optional start and end date. The three fields are set
        /// separately, and nothing here keeps the dates in step with the flag; the same holds for
        /// the groups below.
        /// </summary>
        public bool IsConsensoNotifiche { get; set; }
        public DateTime? ConsensoNotificheDataInizio { get; set; }
        public DateTime? ConsensoNotificheDataFine { get; set; }
        public bool IsConsensoTrattamentoDati { get; set; }
        public DateTime? ConsensoTrattamentoDatiDataInizio { get; set; }
        public DateTime? ConsensoTrattamentoDatiDataFine { get; set; }
        public bool IsConsensoEmail { get; set; }
        public DateTime? ConsensoEmailDataInizio { get; set; }
        public DateTime? ConsensoEmailDataFine { get; set; }
        public bool IsConsensoSms { get; set; }
        public DateTime? ConsensoSmsDataInizio { get; set; }
        public DateTime? ConsensoSmsDataFine { get; set; }
        public DateTime? DataDiNascita { get; set; }
        public string CodicePortaUnAmico { get; set; }
        public long? GruppoSoggettoId { get; set; }

        public string Matricola { get; set; }

    }
    #endregion
    
    #region SoggettoIndirizzoDto

    /// <summary>
    /// Address results are wrapped twice, data and then Items, so a caller reads
    /// response.data.Items to reach the list.
    /// </summary>
    public class QueryResultDtoOfSoggettoIndirizzoDto : DTOGenericResponse
    {
        public QueryResultDtoOfSoggettoIndirizzoDtoItems data { get; set; }
    }

    public class QueryResultDtoOfSoggettoIndirizzoDtoItems
    {
        public List<SoggettoIndirizzoDto> Items { get; set; }
    }

    /// <summary>
    /// Recupera colonne grezze con join di tabelle
    /// </summary>
    public class SoggettoIndirizzoDto : BaseAziendaEntityDto
    {
        //nel filtro devo mostrare anche la descrizione delle anagrafiche collegate
        public string ComuneDescrizione { get; set; }
        public string ProvinciaDescrizione { get; set; }
        public string StatoDescrizione { get; set; }
        public string ZonaDescrizione { get; set; }

        /// <summary>
        /// SoggettoId ties the address to its party and is nullable, so an address can arrive
        /// without an owner.
        /// </summary>
        public long? SoggettoId { get; set; }
        public string Indirizzo { get; set; }
        public string CAP { get; set; }
        public long? ComuneId { get; set; }
        public long? ProvinciaId { get; set; }
        public long? StatoId { get; set; }
        public string NumeroCivico { get; set; }
        /// <summary>
        /// Default and billing flags are per address; nothing here limits how many addresses in a
        /// list carry either one.
        /// </summary>
        public bool IsIndirizzoPredefinito { get; set; }
        public bool IsIndirizzoFatturazione { get; set; }
        public long? ZonaId { get; set; }
    }

    #endregion
}
