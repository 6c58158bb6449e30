using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    /// <summary>
    /// Emissione Conto
    /// </summary>
    public class DTOEmissioneConto
    {
        public DTOEmissioneConto()
        {
        }

        [StringLength(30, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String CfPivaScontrinoParlante { get; set; }
    }

    /// <summary>
    /// Propreità relative alla gestione dell'interfaccia utente per l'inserimento ordini di Asporto.
    /// </summary>
    public class DTOAsportoUI
    {
        public DTOAsportoUI()
        {
        }

        /// <summary>
        /// Ora indicata come avvisamento per la preparazione dell'ordine.
        /// </summary>
        public System.Nullable<DateTime> OraPreparazione { get; set; }

        /// <summary>
        /// Ora indicata di sfornata.
        /// </summary>
        public System.Nullable<DateTime> OraProduzione { get; set; }

        /// <summary>
        /// Durata di consegna.
        /// </summary>
        public System.Nullable<DateTime> DurataConsegna { get; set; }

        /// <summary>
        /// Prestampato preconto.
        /// </summary>
        public Boolean IsStampatoPreconto { get; set; }

        /// <summary>
        /// Stampato
        /// </summary>
        public Boolean IsStampata { get; set; }

        /// <summary>
        /// Consegnato
        /// </summary>
        public Boolean IsConsegnata { get; set; }

        /// <summary>
        /// Inviato
        /// </summary>
        public Boolean IsTrasferita { get; set; }

        /// <summary>
        /// Ricevuto
        /// </summary>
        public Boolean IsRicevuta { get; set; }

        /// <summary>
        /// Eliminato
        /// </summary>
        public Boolean IsEliminata { get; set; }

        /// <summary>
        /// Ordine già emesso.
        /// </summary>
        public Boolean IsDocEmesso { get; set; }

        /// <summary>
        /// Documento Emesso
        /// </summary>
        public string TipoDocEmesso { get; set; }

        /// <summary>
        /// Nr. Documento Emesso
        /// </summary>
        public System.Nullable<int> IdDocEmesso { get; set; }

        /// <summary>
        /// Ora di trasferimento al KDS.
        /// </summary>
        public System.Nullable<DateTime> OraInvio { get; set; }

        /// <summary>
        /// Richiesta notifica SMS
        /// </summary>
        public Boolean SmsNotificaIsRichiesto { get; set; }

        /// <summary>
        /// Richiesta notifica SMS su data/ora.
        /// </summary>
        public System.Nullable<DateTime> SmsNotificaRichiestoIl { get; set; }

        /// <summary>
        /// Notifica SMS inviata data/ora.
        /// </summary>
        public System.Nullable<DateTime> SmsNotificaCreatoIl { get; set; }

        /// <summary>
        /// Identificativo messaggio.
        /// </summary>
        public System.Nullable<int> SmsNotificaMessaggioId { get; set; }

        /// <summary>
        /// Testo del messaggio
        /// </summary>
        public string SmsNotificaMessaggio { get; set; }

        /// <summary>
        /// Numero del destinatario
        /// </summary>
        public string SmsNotificaNumeroDestinatario { get; set; }
        public System.Nullable<int> meter_oraConsegna { get; set; }

        public System.Nullable<int> meter_minutiConsegna { get; set; }

        public System.Nullable<int> meter_durataSfornata { get; set; }
        public System.Nullable<int> meter_oraProduzione { get; set; }
        public System.Nullable<int> meter_minutiProduzione { get; set; }
    }

    public class DTOAvanzamentoMarce
    {
        public DTOAvanzamentoMarce()
        {
        }

        public EnumeratoriDTO.EnumTipoTurno Turno { get; set; }
        public Boolean Stampato { get; set; }
    }

    public class DTOAsporto
    {
        public DTOAsporto()
        {
            AsportoUI = new DTOAsportoUI();
            Destinazione = new DTODestinazione();
            JustEatData = new DTOJustEatData();
        }

        public int Id { get; set; }
        public EnumeratoriDTO.EnumTipoConsegna TipoConsegna { get; set; }
        public System.Nullable<double> SpeseTrasporto { get; set; }
        public Boolean IsPagata { get; set; }
        public System.Nullable<int> IdZona { get; set; }
        public System.Nullable<int> IdTipologiaConsegna { get; set; }
        public System.Nullable<int> IdPony { get; set; }

        public EnumeratoriDTO.EnumOrigineConsegna OrigineConsegna { get; set; }

        /// <summary>
        /// Ora di consegna.
        /// </summary>
        public DateTime OraConsegna { get; set; }

        /// <summary>
        /// Peso complessivo in gr dell'asporto. 
        /// </summary>
        public decimal Peso { get; set; }

        /// <summary>
        /// Note specifiche per asporto.
        /// </summary>
        [StringLength(200, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String Note { get; set; }

        /// <summary>
        /// Chiave esterna per ordini di provenenza con canale dedicato (Just Eat &amp;/o Deliveryband)
        /// </summary>
        public Nullable<int> ExtOrderId { get; set; }

        /// <summary>
        /// Data di creazione.
        /// </summary>
        public System.DateTime DataCreaz { get; set; }

        /// <summary>
        /// Data di aggiornamento.
        /// </summary>
        public System.DateTime DataAgg { get; set; }

        /// <summary> 
        /// Destinazione cliente per Asporto.
        /// </summary>
        public DTODestinazione Destinazione { get; set; }

        /// <summary>
        /// Ora ch eè stata indicatata negli operatori per il trasferimento verso destinazione (cucina o busta).
        /// </summary>
        public Nullable<DateTime> OraTrasferimento { get; set; }

        /// <summary>
        /// Ora di ricezione.
        /// </summary>
        public Nullable<DateTime> OraArrivo { get; set; }

        public Nullable<int> IdMagazzinoPartenza { get; set; }

        public Nullable<int> IdMagazzinoDestinazione { get; set; }

        public Nullable<int> idUtenteCheEffettuaIlTrasferimento { get; set; }

        public Nullable<int> TipoDocumentoPrenotato { get; set; }

        /// <summary>
        /// Importo della comanda di asporto.
        /// </summary>
        public Nullable<double> importoComanda { get; set; }

        /// <summary>
        /// Numero di comande da stampare per questa comanda asporto.
        /// </summary>
        public Nullable<double> nComandeAsporto { get; set; }

        public DTOAsportoUI AsportoUI { get; set; }

        public DTOJustEatData JustEatData { get; set; }
    }
}
