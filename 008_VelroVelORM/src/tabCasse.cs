/*
 * Holds one row of settings and timestamps. Most members are nullable, while a few plain bool or
 * int members always have a value. The constructor creates an empty set for
 * tabAccessoGruppiUtenti, and each tabAccessoGruppiUtenti in turn has a tabCasse property. Nothing
 * here keeps the collection and those back references in step, and the class has no other logic.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public partial class tabCasse
    {
        public tabCasse()
        {
            // Starting with an empty set lets callers add entries to a new instance without a null
            // check. The public setter can still replace it, including with null.
            this.tabAccessoGruppiUtenti = new HashSet<tabAccessoGruppiUtenti>();
        }
    
        public int idCassa { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// Locked is a string, not a bool, so an empty string and null are distinct values here.
        /// </summary>
        public string Locked { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> Driver_Tipo { get; set; }
        public string Driver_Modello { get; set; }
        public string Driver_Protocollo { get; set; }
        public string Driver_IP { get; set; }
        /// <summary>
        /// The Driver_ port and speed settings are nullable ints, so each can be left unset
        /// independently of Driver_IP.
        /// </summary>
        public Nullable<int> Driver_COM { get; set; }
        public Nullable<int> Driver_BaudRate { get; set; }
        public Nullable<int> Driver_Porta { get; set; }
        public Nullable<System.DateTime> DataUltimoInvio { get; set; }
        public Nullable<System.DateTime> DataUltimaRicezione { get; set; }
        public Nullable<System.DateTime> DataUltimaChiusura { get; set; }
        public Nullable<int> idMagazzino { get; set; }
        public Nullable<int> Ingenico_ConnType { get; set; }
        public string Ingenico_ConnLAN_IP { get; set; }
        public Nullable<int> Ingenico_ConnLAN_Port { get; set; }
        public Nullable<int> Ingenico_ConnCOM_Port { get; set; }
        /// <summary>
        /// The Ingenico_ConnCOM_Enum members are stored as nullable ints. Turning one into an enum
        /// value needs a cast, and null has to be handled first.
        /// </summary>
        public Nullable<int> Ingenico_ConnCOM_EnumBaudRate { get; set; }
        public Nullable<int> Ingenico_ConnCOM_EnumDataBit { get; set; }
        public Nullable<int> Ingenico_ConnCOM_EnumParityBit { get; set; }
        public Nullable<int> Ingenico_ConnCOM_EnumStopBit { get; set; }
        public string Ingenico_TerminalID { get; set; }
        public string Ingenico_ECRID { get; set; }
        public Nullable<bool> Ingenico_TicketOnECR { get; set; }
        public Nullable<int> Ingenico_Timeout { get; set; }
        public Nullable<bool> Ingenico_StampaTicketCorpoScontrino { get; set; }
        public Nullable<bool> Ingenico_ErrTicketOnECR { get; set; }
        public string CodiceCassa { get; set; }
        public string SerialeCassa { get; set; }
        /// <summary>
        /// isFondoCassaObbligatorio and AttesaPush are plain bools, so they default to false and
        /// cannot record a missing value.
        /// </summary>
        public bool isFondoCassaObbligatorio { get; set; }
        public string PostazioneAssociata { get; set; }
        public bool AttesaPush { get; set; }
        public Nullable<System.DateTime> DataUltimoPush { get; set; }
        public Nullable<int> idAreaCompetenza { get; set; }
        /// <summary>
        /// IdCloud is a nullable long, wider than the int ids above.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
    
        public virtual ICollection<tabAccessoGruppiUtenti> tabAccessoGruppiUtenti { get; set; }
    }
}
