/*
 * Holds one header record that owns a collection of tabDettaglio rows. Apart from the key
 * idTestata and the Printed flag, every value-type property is nullable, so an unset field stays
 * null instead of defaulting to 0 or false. Payments are held in five fixed numbered slots, each
 * with a type, an amount and an id. Loyalty values use the Fid_ prefix and mix double with
 * decimal.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.ORM
{
    public class tabTestate
    {
        /// <summary>
        /// Creating the collection here means tabDettaglio is an empty set, not null, until a
        /// caller replaces it.
        /// </summary>
        public tabTestate()
        {
            this.tabDettaglio = new HashSet<tabDettaglio>();
        }
    
        /// <summary>
        /// idTestata is the only non-nullable int, so it always has a value, which is 0 unless it
        /// is assigned.
        /// </summary>
        public int idTestata { get; set; }
        public Nullable<int> IdListino { get; set; }
        public Nullable<int> IdCliente { get; set; }
        public Nullable<int> IdFattura { get; set; }
        public Nullable<int> NumScontrino { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public Nullable<System.DateTime> Ora { get; set; }
        public Nullable<int> Operatore { get; set; }
        public Nullable<int> Cassa { get; set; }
        /// <summary>
        /// Printed cannot be null: a new instance reads false until it is set.
        /// </summary>
        public bool Printed { get; set; }
        public Nullable<int> Chiusura { get; set; }
        /// <summary>
        /// There are exactly five TipoPagamento and ImportoPagamento pairs, each matching the
        /// IdPagamento slot with the same number. A sixth payment would need new properties.
        /// </summary>
        public string TipoPagamento1 { get; set; }
        public Nullable<double> ImportoPagamento1 { get; set; }
        public string TipoPagamento2 { get; set; }
        public Nullable<double> ImportoPagamento2 { get; set; }
        public string TipoPagamento3 { get; set; }
        public Nullable<double> ImportoPagamento3 { get; set; }
        public string TipoPagamento4 { get; set; }
        public Nullable<double> ImportoPagamento4 { get; set; }
        public string TipoPagamento5 { get; set; }
        public Nullable<double> ImportoPagamento5 { get; set; }
        public Nullable<int> IdCausale { get; set; }
        public Nullable<int> idScontoListini { get; set; }
        /// <summary>
        /// These discounts are nullable doubles here, while the Sconto fields on
        /// tabStruttreAcquisizioneBarcode are non-nullable.
        /// </summary>
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<bool> ForzaListinoTestata { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> idFidelityCard { get; set; }
        public Nullable<int> IdModoPunti { get; set; }
        public Nullable<double> Fid_SaldoPunti { get; set; }
        public Nullable<double> Fid_SaldoImporto { get; set; }
        public Nullable<double> Fid_PuntiArticoli { get; set; }
        public Nullable<double> Fid_ImportoArticoli { get; set; }
        public Nullable<double> Fid_PuntiOmaggi { get; set; }
        public Nullable<double> Fid_ImportoOmaggi { get; set; }
        public Nullable<double> Fid_PuntiSpesa { get; set; }
        public Nullable<double> Fid_ImportoSpesa { get; set; }
        public Nullable<int> IdPagamento1 { get; set; }
        public Nullable<int> IdPagamento2 { get; set; }
        public Nullable<int> IdPagamento3 { get; set; }
        public Nullable<int> IdPagamento4 { get; set; }
        public Nullable<int> IdPagamento5 { get; set; }
        public Nullable<int> idTransazioneFidelity { get; set; }
        public Nullable<int> idSospeso { get; set; }
        public Nullable<double> TotaleScontoMerce { get; set; }
        public Nullable<int> IdPermuta { get; set; }
        public string CAP { get; set; }
        public Nullable<int> idTestataScontrinoFiscaleAccoppiato { get; set; }
        /// <summary>
        /// These two are decimal, while the other Fid_ values are double, so adding them together
        /// needs an explicit cast in C#.
        /// </summary>
        public Nullable<decimal> Fid_ImportoSconto { get; set; }
        public Nullable<decimal> Fid_PuntiSconto { get; set; }
    
        /// <summary>
        /// The setter is public, so replacing this collection, or setting it to null, bypasses the
        /// empty set created in the constructor.
        /// </summary>
        public virtual ICollection<tabDettaglio> tabDettaglio { get; set; }
    }
}
