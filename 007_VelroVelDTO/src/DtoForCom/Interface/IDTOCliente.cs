namespace VelroVel.DTO.DtoForCom.Interface
{
    public interface IDTOCliente
    {
        //
        // Summary:
        //     Identificatore del record
        int Id { get; set; }
        //
        // Summary:
        //     Identificatore della tabella Cli_TipiPagamenti (TipoPagamento)
        int IdPagamento { get; set; }
        //
        // Summary:
        //     Codice esterno, oppure codice CRM
        string ExtCodice { get; set; }
        //
        // Summary:
        //     Specifica la ragione Sociale del corente inserito in sistema
        string RagioneSociale1 { get; set; }
        //
        // Summary:
        //     Specifica la seconda porzione di Ragione Sociale del corente inserito in sistema
        string RagioneSociale2 { get; set; }
        //
        // Summary:
        //     Via che identifica il cliente
        string Indirizzo { get; set; }
        //
        // Summary:
        //     Specifica il CAP
        string CAP { get; set; }
        //
        // Summary:
        //     Specifica il comune
        string Comune { get; set; }
        //
        // Summary:
        //     Specifica la Provincia
        string Provincia { get; set; }
        //
        // Summary:
        //     Specifica la Nazione
        string Nazione { get; set; }
        //
        // Summary:
        //     Indica la partita Iva
        string PartitaIva { get; set; }
        //
        // Summary:
        //     Indica il codice fiscale
        string CodiceFiscale { get; set; }
        //
        // Summary:
        //     Indica il numero di telefono
        string Telefono { get; set; }
        //
        // Summary:
        //     Specifica il numero di cellulare
        string Telefono2 { get; set; }
        //
        // Summary:
        //     Specifica il numero di Fax
        string Fax { get; set; }
        //
        // Summary:
        //     Specifica l'mail utilizzata per scopi commerciali
        string EMail { get; set; }
        //
        // Summary:
        //     Nome del Pese di residenza
        string Paese { get; set; }
        //
        // Summary:
        //     Specifichiamo lo stato di residenza
        string Stato { get; set; }
        //
        // Summary:
        //     indoirizzo email per utilizzi commerciali, se nulla si utilizza l'email generale
        string EMailCommerciale { get; set; }
        //
        // Summary:
        //     indirizzo email per le fattura, se nulla si utilizza l'email generale
        string EMailAmministrazione { get; set; }
        //
        // Summary:
        //     Indirizzo del sito internet collegato al cliente
        string SitoInternet { get; set; }
        //
        // Summary:
        //     Specifica se il cliente puo' essere potenzialmente un cliente
        bool IsCliente { get; set; }
        //
        // Summary:
        //     Specifica se il cliente puo' essere un fornitore
        bool IsFornitore { get; set; }
        //
        // Summary:
        //     Specifica se il cliente appartiene alla lista dei contatti
        bool IsContatto { get; set; }
        //
        // Summary:
        //     Specifica se il cliente può ricevere email promozionali
        bool ConsensoEMail { get; set; }
        //
        // Summary:
        //     Identifica se il riga cliente è attiva o meno
        bool ConsensoSMS { get; set; }
        //
        // Summary:
        //     Specifica se il cliente è attivo
        bool IsAttivo { get; set; }
        int IdZona { get; set; }
        //
        // Summary:
        //     Sesso: M (masculino), F (femminile)
        string Sesso { get; set; }
        //
        // Summary:
        //     Specifica le coordinate del cliente
        string Coordinata { get; set; }
        //
        // Summary:
        //     Specifica il numero dell'indirizzo del cliente
        //agiunto in quanto registrazione nuovi clienti da addon
        string Civico { get; set; }
        //
        // Summary:
        //     Interno del cliente
        string Interno { get; set; }
        //
        // Summary:
        //     Piano del cliente
        string Piano { get; set; }
        //
        // Summary:
        //     scala del cliente
        string Scala { get; set; }
        //
        // Summary:
        //     annotazioni sul cliente
        string NoteCliente { get; set; }
        //
        // Summary:
        //     Specifica la valuta del documento
        string Valuta { get; set; }
        //
        // Summary:
        //     Indica il codcie listino da utilizzare per il movimento in corso
        int IdListino { get; set; }
        //
        // Summary:
        //     Porvenienza del cliente
        int IdProvenienza { get; set; }
    }
}
