/*
 * Plain data class for one tabTestateRicevute row: ids such as IdCausale, idMagazzino and
 * idCliente, document number and date, name, address and bank text, totals and discounts, and
 * asporto, tessera and sala fields. Only idTestata and idTestataChiusura are non-nullable value
 * types, so both read 0 on a new instance; every other value-type property is nullable.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabTestateRicevute
    {
        public int idTestata { get; set; }
        public Nullable<int> IdCausale { get; set; }
        public Nullable<int> idMagazzino { get; set; }
        public Nullable<int> IdBanca { get; set; }
        public Nullable<int> IdPagamento { get; set; }
        public Nullable<int> idCliente { get; set; }
        public Nullable<int> IdFatturaRiferimento { get; set; }
        public Nullable<int> numeroDocumento { get; set; }
        public Nullable<System.DateTime> DataDocumento { get; set; }
        /// <summary>
        /// Kept as separate text properties; nothing in this class keeps them in line with the row
        /// idCliente refers to.
        /// </summary>
        public string RagioneSociale1 { get; set; }
        public string RagioneSociale2 { get; set; }
        public string Indirizzo { get; set; }
        public string Paese { get; set; }
        public string CAP { get; set; }
        public string Provincia { get; set; }
        public string Stato { get; set; }
        public string Referente { get; set; }
        public string partitaIva { get; set; }
        public string codiceFiscale { get; set; }
        public string DescrizionePagamento { get; set; }
        public string Banca { get; set; }
        public string Agenzia { get; set; }
        public string ABI { get; set; }
        public string cab { get; set; }
        public string ContoCorrente { get; set; }
        public string CIN { get; set; }
        public string note { get; set; }
        /// <summary>
        /// Totals are double while Peso and NumPietanzeAsporto are decimal, so arithmetic mixing
        /// them needs an explicit cast.
        /// </summary>
        public Nullable<double> TotImponibile { get; set; }
        public Nullable<double> TotIva { get; set; }
        public Nullable<double> TotIvato { get; set; }
        public Nullable<bool> STAMPATO { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string Locked { get; set; }
        public Nullable<int> idListino { get; set; }
        public Nullable<int> IdScontoListini { get; set; }
        /// <summary>
        /// Four separate nullable discounts; C# lifted arithmetic with a null one yields null, not
        /// zero, so 10 + sconto1 is null when sconto1 is unset.
        /// </summary>
        public Nullable<double> sconto1 { get; set; }
        public Nullable<double> sconto2 { get; set; }
        public Nullable<double> sconto3 { get; set; }
        public Nullable<double> sconto4 { get; set; }
        public Nullable<bool> ForzaListinoTestata { get; set; }
        public string Bollettario { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<System.DateTime> DataChiusura { get; set; }
        public Nullable<int> idZona { get; set; }
        public Nullable<int> idPony { get; set; }
        public Nullable<int> tipoAsporto { get; set; }
        public Nullable<System.DateTime> oraConsegna { get; set; }
        public Nullable<int> idUtente_Creazione { get; set; }
        public Nullable<int> idTessera { get; set; }
        /// <summary>
        /// Current and initial tessera balances are independent doubles; nothing here derives one
        /// from the other.
        /// </summary>
        public Nullable<double> saldoTessera { get; set; }
        public Nullable<double> saldoTessera_iniziale { get; set; }
        public Nullable<int> idTransazioneFidelity { get; set; }
        /// <summary>
        /// tavolo and sala are text while idSala and idTavolo are nullable ids; this class does not
        /// keep the pairs consistent.
        /// </summary>
        public string tavolo { get; set; }
        public string sala { get; set; }
        public Nullable<int> cassa { get; set; }
        public Nullable<int> idSala { get; set; }
        public Nullable<int> idTavolo { get; set; }
        public Nullable<decimal> Peso { get; set; }
        public Nullable<decimal> NumPietanzeAsporto { get; set; }
        public Nullable<bool> AsportoIncassatoInAnticipo { get; set; }
        public int idTestataChiusura { get; set; }
        public Nullable<bool> isAutoConsumo { get; set; }
        public string Valuta { get; set; }
        /// <summary>
        /// IdCloud is long, wider than the int ids, so putting it into an int needs an explicit
        /// cast.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
    }
}
