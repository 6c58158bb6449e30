/*
 * Holds one quote detail line as independent properties. Sales figures are doubles and cost and
 * margin figures are decimals, and the class computes no totals, discounts or margins itself, so
 * each stored value is only as consistent as its writer made it.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabDettaglioPreventivi
    {
        /// <summary>
        /// Both ids are non-nullable ints and default to 0; the class has no single Id property.
        /// </summary>
        public int IdTestata { get; set; }
        public int IdDettaglio { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public string Descrizione { get; set; }
        public Nullable<double> Quantita { get; set; }
        public string UM { get; set; }
        /// <summary>
        /// Sales amounts are doubles; C# has no implicit conversion between double and decimal, so
        /// mixing them with the Costo* decimals below needs an explicit cast.
        /// </summary>
        public Nullable<double> PrezzoVenditaNettoIva { get; set; }
        public Nullable<double> PrezzoVendita { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        /// <summary>
        /// ImponibileNettoSconti, TotaleNettoSconto, Imponibile and Iva are stored values; nothing
        /// here derives them from price, quantity or Sconto1–Sconto4.
        /// </summary>
        public Nullable<double> ImponibileNettoSconti { get; set; }
        public string Note { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        /// <summary>
        /// Both DataCreaz and OraCreaz are full DateTime values, so each can carry both a date and
        /// a time part.
        /// </summary>
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<int> Riga { get; set; }
        public string CodiceIva { get; set; }
        public Nullable<double> TotaleNettoSconto { get; set; }
        public Nullable<double> Imponibile { get; set; }
        public Nullable<double> Iva { get; set; }
        public string UM2 { get; set; }
        public Nullable<double> Quantita2 { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Annotazioni { get; set; }
        public Nullable<int> idMultiRow { get; set; }
        public Nullable<int> Accettazione { get; set; }
        public Nullable<int> idOrdine { get; set; }
        public string OrdineRiferimento { get; set; }
        public Nullable<double> Volume { get; set; }
        public Nullable<double> Peso { get; set; }
        public Nullable<decimal> CostoImponibile { get; set; }
        public Nullable<decimal> CostoImporto { get; set; }
        public string CostoCodiceIva { get; set; }
        public Nullable<decimal> CostoSconto1 { get; set; }
        public Nullable<decimal> CostoSconto2 { get; set; }
        public Nullable<decimal> CostoSconto3 { get; set; }
        public Nullable<decimal> CostoSconto4 { get; set; }
        public Nullable<decimal> CostoTotaleImponibile { get; set; }
        public Nullable<decimal> CostoTotaleIva { get; set; }
        public Nullable<decimal> CostoTotaleImporto { get; set; }
        /// <summary>
        /// Margins are stored, not calculated from the cost fields.
        /// </summary>
        public Nullable<decimal> MarginalitaEuro { get; set; }
        public Nullable<decimal> MarginalitaPercen { get; set; }
    }
}
