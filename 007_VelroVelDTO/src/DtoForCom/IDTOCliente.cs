/*
 * COM dispatch contract for one record made of integer ids, text fields such as RagioneSociale1,
 * PartitaIva, CodiceFiscale and the contact strings, and boolean flags. Every property is both
 * readable and writable.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO.DtoForCom
{
    /// <summary>
    /// With InterfaceIsIDispatch, COM callers bind to each property by name at run time, so
    /// renaming or removing a property still compiles in .NET but breaks existing late-bound
    /// clients.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOCliente
    {
        /// <summary>
        /// Id, IdPagamento, IdZona, IdListino and IdProvenienza are plain ints, not nullable, so a
        /// value of null can never cross this interface for them.
        /// </summary>
        int Id { get; set; }
        int IdPagamento { get; set; }
        string ExtCodice { get; set; }
        string RagioneSociale1 { get; set; }
        string RagioneSociale2 { get; set; }
        string Indirizzo { get; set; }
        string CAP { get; set; }
        string Comune { get; set; }
        string Provincia { get; set; }
        string Nazione { get; set; }
        string PartitaIva { get; set; }
        string CodiceFiscale { get; set; }
        string Telefono { get; set; }
        string Telefono2 { get; set; }
        string Fax { get; set; }
        string EMail { get; set; }
        string Paese { get; set; }
        string Stato { get; set; }
        string EMailCommerciale { get; set; }
        string EMailAmministrazione { get; set; }
        string SitoInternet { get; set; }
        /// <summary>
        /// These six bool properties, from IsCliente to IsAttivo, are independent, and the
        /// interface does not make any of them exclusive of another.
        /// </summary>
        bool IsCliente { get; set; }
        bool IsFornitore { get; set; }
        bool IsContatto { get; set; }
        bool ConsensoEMail { get; set; }
        bool ConsensoSMS { get; set; }
        bool IsAttivo { get; set; }
        int IdZona { get; set; }
        string Sesso { get; set; }
        string Coordinata { get; set; }
        string Civico { get; set; }
        string Interno { get; set; }
        string Piano { get; set; }
        string Scala { get; set; }
        string NoteCliente { get; set; }
        string Valuta { get; set; }
        int IdListino { get; set; }
        int IdProvenienza { get; set; }
    }
}
