/*
 * Holds one row's worth of values as public get/set auto-properties, with no logic or validation
 * of its own. Because the class is partial, another part with the same name can add members
 * without editing this one. Nothing here gives a starting value, so on a plain new instance
 * idConsegna is 0 and the other members declared here are null. Most members are Nullable, so code
 * reading them must handle a missing value separately from 0, false or a real date.
 */
using System;

namespace VelroVel.ORM
{
    public partial class PIZ_tabTestateComandeTrasferite
    {
        /// <summary>
        /// The only non-nullable member declared here, so it can never be null, and 0 cannot be
        /// told apart from a value that was never assigned.
        /// </summary>
        public int idConsegna { get; set; }
        public Nullable<int> idZona { get; set; }
        public Nullable<int> idComanda { get; set; }
        public Nullable<int> idPony { get; set; }
        public Nullable<int> idCentroProduzione { get; set; }
        public Nullable<System.DateTime> oraPreparazione { get; set; }
        public Nullable<System.DateTime> oraConsegna { get; set; }
        public Nullable<System.DateTime> durataConsegna { get; set; }
        /// <summary>
        /// These Nullable&lt;bool&gt; members have three states: true, false and null. Test them
        /// with == true, because a bare if (stampatoPreconto) does not compile.
        /// </summary>
        public Nullable<bool> stampatoPreconto { get; set; }
        public Nullable<bool> stampata { get; set; }
        public Nullable<bool> Consegnata { get; set; }
        public Nullable<int> meter_oraConsegna { get; set; }
        public Nullable<int> meter_minutiConsegna { get; set; }
        public Nullable<int> meter_durataSfornata { get; set; }
        public string codiceFidelity { get; set; }
        /// <summary>
        /// Held as double, while Peso below is decimal. C# has no implicit conversion between the
        /// two, so arithmetic that mixes them needs an explicit cast.
        /// </summary>
        public Nullable<double> importoComanda { get; set; }
        public Nullable<int> idCliente { get; set; }
        public string ragioneSociale { get; set; }
        public Nullable<int> tipoConsegna { get; set; }
        public Nullable<double> nComandeAsporto { get; set; }
        public Nullable<bool> trasferita { get; set; }
        public Nullable<bool> ricevuta { get; set; }
        public Nullable<System.DateTime> oraInvio { get; set; }
        public Nullable<int> idDestinatario { get; set; }
        public Nullable<bool> IsPagata { get; set; }
        public Nullable<int> IdTestataDocEmesso { get; set; }
        public Nullable<bool> isDocumentoEmesso { get; set; }
        public string TipoDocEmesso { get; set; }
        public Nullable<int> OrigineComanda { get; set; }
        public Nullable<System.DateTime> oraProduzione { get; set; }
        public Nullable<int> meter_oraProduzione { get; set; }
        public Nullable<int> meter_minutiProduzione { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        /// <summary>
        /// The SMSNotifica_ members are independent: nothing in this class ties the flag, the two
        /// timestamps, the id, the text and the number together, and each can be null on its own.
        /// </summary>
        public Nullable<bool> SMSNotifica_IsRichiesto { get; set; }
        public Nullable<System.DateTime> SMSNotifica_RichiestoIl { get; set; }
        public Nullable<System.DateTime> SMSNotifica_CreatoIl { get; set; }
        public Nullable<int> SMSNotifica_IdMessaggio { get; set; }
        public string SMSNotifica_Testo { get; set; }
        public string SMSNotifica_NumeroDestinatario { get; set; }
        public Nullable<decimal> Peso { get; set; }
        public Nullable<int> IdDestinazione { get; set; }
        public Nullable<int> ExtIdOrdine { get; set; }
        public Nullable<int> TipoDocumentoPrenotato { get; set; }
        public Nullable<System.DateTime> OraTrasferimento { get; set; }
        public Nullable<int> idMagazzinoDestinazione { get; set; }
        public Nullable<int> idUtenteCheEffettuaIlTrasferimento { get; set; }
        public string Note { get; set; }
        public Nullable<int> IdMagazzinoPartenza { get; set; }
        public Nullable<System.DateTime> OraArrivo { get; set; }
        public Nullable<bool> IsEliminata { get; set; }
        public string IdClienteJustEat { get; set; }
        public string IdExternalOrder { get; set; }
        public string EmailCliente { get; set; }
        public Nullable<bool> IsElaborata { get; set; }
    }
}
