using VelroVel.DTO.DtoForCom.Interface;
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO.DtoForCom
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class CDTOCliente:  IDTOCliente
    {
        public CDTOCliente() {

            this.DTOCliente = new DTOCliente();

        }

        //
        // Summary:
        //     Identificatore del record
        public int Id
        {
            get
            {
                return this.DTOCliente.Id;
            }
            set
            {
                this.DTOCliente.Id = value;
            }
        }
        //
        // Summary:
        //     Identificatore della tabella Cli_TipiPagamenti (TipoPagamento)
        public int IdPagamento
        {
            get
            {
                return this.DTOCliente.IdPagamento ?? -1;
            }
            set
            {
                this.DTOCliente.IdPagamento = value == -1 ? default(Nullable<Int32>) : value;
            }
        }
        //
        // Summary:
        //     Codice esterno, oppure codice CRM
        public string ExtCodice
        {
            get
            {
                return this.DTOCliente.ExtCodice;
            }
            set
            {
                this.DTOCliente.ExtCodice = value;
            }
        }
        //
        // Summary:
        //     Specifica la ragione Sociale del corente inserito in sistema
        public string RagioneSociale1
        {
            get
            {
                return this.DTOCliente.RagioneSociale1;
            }
            set
            {
                this.DTOCliente.RagioneSociale1 = value;
            }
        }
        //
        // Summary:
        //     Specifica la seconda porzione di Ragione Sociale del corente inserito in sistema
        public string RagioneSociale2
        {
            get
            {
                return this.DTOCliente.RagioneSociale2;
            }
            set
            {
                this.DTOCliente.RagioneSociale2 = value;
            }
        }
        //
        // Summary:
        //     Via che identifica il cliente
        public string Indirizzo
        {
            get
            {
                return this.DTOCliente.Indirizzo;
            }
            set
            {
                this.DTOCliente.Indirizzo = value;
            }
        }
        //
        // Summary:
        //     Specifica il CAP
        public string CAP
        {
            get
            {
                return this.DTOCliente.CAP;
            }
            set
            {
                this.DTOCliente.CAP = value;
            }
        }
        //
        // Summary:
        //     Specifica il comune
        public string Comune
        {
            get
            {
                return this.DTOCliente.Comune;
            }
            set
            {
                this.DTOCliente.Comune = value;
            }
        }
        //
        // Summary:
        //     Specifica la Provincia
        public string Provincia
        {
            get
            {
                return this.DTOCliente.Provincia;
            }
            set
            {
                this.DTOCliente.Provincia = value;
            }
        }
        //
        // Summary:
        //     Specifica la Nazione
        public string Nazione
        {
            get
            {
                return this.DTOCliente.Nazione;
            }
            set
            {
                this.DTOCliente.Nazione = value;
            }
        }
        //
        // Summary:
        //     Indica la partita Iva
        public string PartitaIva
        {
            get
            {
                return this.DTOCliente.PartitaIva;
            }
            set
            {
                this.DTOCliente.PartitaIva = value;
            }
        }
        //
        // Summary:
        //     Indica il codice fiscale
        public string CodiceFiscale
        {
            get
            {
                return this.DTOCliente.CodiceFiscale;
            }
            set
            {
                this.DTOCliente.CodiceFiscale = value;
            }
        }
        //
        // Summary:
        //     Indica il numero di telefono
        public string Telefono
        {
            get
            {
                return this.DTOCliente.Telefono;
            }
            set
            {
                this.DTOCliente.Telefono = value;
            }
        }
        //
        // Summary:
        //     Specifica il numero di cellulare
        public string Telefono2
        {
            get
            {
                return this.DTOCliente.Telefono2;
            }
            set
            {
                this.DTOCliente.Telefono2 = value;
            }
        }
        //
        // Summary:
        //     Specifica il numero di Fax
        public string Fax
        {
            get
            {
                return this.DTOCliente.Fax;
            }
            set
            {
                this.DTOCliente.Fax = value;
            }
        }
        //
        // Summary:
        //     Specifica l'mail utilizzata per scopi commerciali
        public string EMail
        {
            get
            {
                return this.DTOCliente.EMail;
            }
            set
            {
                this.DTOCliente.EMail = value;
            }
        }
        //
        // Summary:
        //     Nome del Pese di residenza
        public string Paese
        {
            get
            {
                return this.DTOCliente.Paese;
            }
            set
            {
                this.DTOCliente.Paese = value;
            }
        }
        //
        // Summary:
        //     Specifichiamo lo stato di residenza
        public string Stato
        {
            get
            {
                return this.DTOCliente.Stato;
            }
            set
            {
                this.DTOCliente.Stato = value;
            }
        }
        //
        // Summary:
        //     indoirizzo email per utilizzi commerciali, se nulla si utilizza l'email generale
        public string EMailCommerciale
        {
            get
            {
                return this.DTOCliente.EMailCommerciale;
            }
            set
            {
                this.DTOCliente.EMailCommerciale = value;
            }
        }
        //
        // Summary:
        //     indirizzo email per le fattura, se nulla si utilizza l'email generale
        public string EMailAmministrazione
        {
            get
            {
                return this.DTOCliente.EMailAmministrazione;
            }
            set
            {
                this.DTOCliente.EMailAmministrazione = value;
            }
        }
        //
        // Summary:
        //     Indirizzo del sito internet collegato al cliente
        public string SitoInternet
        {
            get
            {
                return this.DTOCliente.SitoInternet;
            }
            set
            {
                this.DTOCliente.SitoInternet = value;
            }
        }
        //
        // Summary:
        //     Specifica se il cliente puo' essere potenzialmente un cliente
        public bool IsCliente
        {
            get
            {
                return this.DTOCliente.IsCliente;
            }
            set
            {
                this.DTOCliente.IsCliente = value;
            }
        }
        //
        // Summary:
        //     Specifica se il cliente puo' essere un fornitore
        public bool IsFornitore
        {
            get
            {
                return this.DTOCliente.IsFornitore;
            }
            set
            {
                this.DTOCliente.IsFornitore = value;
            }
        }
        //
        // Summary:
        //     Specifica se il cliente appartiene alla lista dei contatti
        public bool IsContatto
        {
            get
            {
                return this.DTOCliente.IsContatto;
            }
            set
            {
                this.DTOCliente.IsContatto = value;
            }
        }
        //
        // Summary:
        //     Specifica se il cliente può ricevere email promozionali
        public bool ConsensoEMail
        {
            get
            {
                return this.DTOCliente.ConsensoEMail;
            }
            set
            {
                this.DTOCliente.ConsensoEMail = value;
            }
        }
        //
        // Summary:
        //     Identifica se il riga cliente è attiva o meno
        public bool ConsensoSMS
        {
            get
            {
                return this.DTOCliente.ConsensoEMail;
            }
            set
            {
                this.DTOCliente.ConsensoEMail = value;
            }
        }

        //
        // Summary:
        //     Specifica se il cliente è attivo
        public bool IsAttivo
        {
            get
            {
                return this.DTOCliente.IsAttivo;
            }
            set
            {
                this.DTOCliente.IsAttivo = value;
            }
        }

        public int IdZona
        {
            get
            {
                return this.DTOCliente.IdZona ?? -1;
            }
            set
            {
                this.DTOCliente.IdZona = value == -1 ? default(Nullable<Int32>) : value;
            }
        }
        //
        // Summary:
        //     Sesso: M (masculino), F (femminile)
        public string Sesso
        {
            get
            {
                return this.DTOCliente.Sesso;
            }
            set
            {
                this.DTOCliente.Sesso = value;
            }
        }
        //
        // Summary:
        //     Specifica le coordinate del cliente
        public string Coordinata
        {
            get
            {
                return this.DTOCliente.Coordinata;
            }
            set
            {
                this.DTOCliente.Coordinata = value;
            }
        }
        //
        // Summary:
        //     Specifica il numero dell'indirizzo del cliente
        //agiunto in quanto registrazione nuovi clienti da addon
        public string Civico
        {
            get
            {
                return this.DTOCliente.Civico;
            }
            set
            {
                this.DTOCliente.Civico = value;
            }
        }
        //
        // Summary:
        //     Interno del cliente
        public string Interno
        {
            get
            {
                return this.DTOCliente.Interno;
            }
            set
            {
                this.DTOCliente.Interno = value;
            }
        }
        //
        // Summary:
        //     Piano del cliente
        public string Piano
        {
            get
            {
                return this.DTOCliente.Piano;
            }
            set
            {
                this.DTOCliente.Piano = value;
            }
        }
        //
        // Summary:
        //     scala del cliente
        public string Scala
        {
            get
            {
                return this.DTOCliente.Scala;
            }
            set
            {
                this.DTOCliente.Scala = value;
            }
        }
        //
        // Summary:
        //     annotazioni sul cliente
        public string NoteCliente
        {
            get
            {
                return this.DTOCliente.NoteCliente;
            }
            set
            {
                this.DTOCliente.NoteCliente = value;
            }
        }
        //
        // Summary:
        //     Specifica la valuta del documento
        public string Valuta
        {
            get
            {
                return this.DTOCliente.Valuta;
            }
            set
            {
                this.DTOCliente.Valuta = value;
            }
        }
        //
        // Summary:
        //     Indica il codcie listino da utilizzare per il movimento in corso
        public int IdListino
        {
            get
            {
                return this.DTOCliente.IdListino ?? -1;
            }
            set
            {
                this.DTOCliente.IdListino = value == -1 ? default(Nullable<Int32>) : value;
            }
        }
        //
        // Summary:
        //     Porvenienza del cliente
        public int IdProvenienza
        {
            get
            {
                return this.DTOCliente.IdProvenienza ?? -1;
            }
            set
            {
                this.DTOCliente.IdProvenienza = value == -1 ? default(Nullable<Int32>) : value;
            }
        }

        public DTOCliente DTOCliente { get; set; }
    }



}
