/*
 * Holds one detail row as public auto-properties with no behaviour. Amounts are mostly double?,
 * but Quantita and Quantita2 are decimal?, and C# has no implicit conversion between double and
 * decimal, so any arithmetic mixing them needs an explicit cast. The three non-nullable members,
 * IdDettaglio, QuantitaConSegno and PrezzoValorizzazione, start at 0, and the rest start null.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioMagazzino
    {
        public int IdDettaglio { get; set; }
        public Nullable<int> IdTestata { get; set; }
        public Nullable<int> IdMagazzino { get; set; }
        public Nullable<int> NumeroOrdine { get; set; }
        public Nullable<int> RigaOrdine { get; set; }
        public string Barcode { get; set; }
        public string Descrizione { get; set; }
        public string UM { get; set; }
        public Nullable<double> PrezzoVendita { get; set; }
        public Nullable<double> PrezzoVenditaNettoIva { get; set; }
        public Nullable<double> Totale { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<double> ImportoSconto { get; set; }
        public Nullable<double> TotaleNettoSconto { get; set; }
        public Nullable<double> Iva { get; set; }
        public Nullable<double> Imponibile { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// IdDettaglioPrimario, IdDettaglioSecondario, IdDettaglioFattura and
        /// IdDettaglioRiferimento are plain int? values; no reference object accompanies them and
        /// nothing here checks them.
        /// </summary>
        public Nullable<int> IdDettaglioPrimario { get; set; }
        public Nullable<int> IdDettaglioSecondario { get; set; }
        public Nullable<int> IdDettaglioFattura { get; set; }
        public Nullable<int> IdArticolo { get; set; }
        public Nullable<int> Riga { get; set; }
        public string CodiceIva { get; set; }
        public string NumeroScontrino { get; set; }
        public Nullable<System.DateTime> DataScontrino { get; set; }
        public Nullable<int> IdDettaglioRiferimento { get; set; }
        public string UM2 { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public Nullable<int> IdReparto { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Annotazioni { get; set; }
        public Nullable<double> ProvvigionePercentuale { get; set; }
        public Nullable<double> ProvvigioneImporto { get; set; }
        public Nullable<bool> isVuoto { get; set; }
        public Nullable<int> IdRifDettaglioVuoto { get; set; }
        public Nullable<double> CostoTotale { get; set; }
        public Nullable<int> idMultiRow { get; set; }
        public Nullable<double> CostoImponibile { get; set; }
        public Nullable<double> CostoImporto { get; set; }
        public string CostoCodiceIva { get; set; }
        public Nullable<double> CostoSconto1 { get; set; }
        public Nullable<double> CostoSconto2 { get; set; }
        public Nullable<double> CostoSconto3 { get; set; }
        public Nullable<double> CostoSconto4 { get; set; }
        public Nullable<double> CostoTotaleImponibile { get; set; }
        public Nullable<double> CostoTotaleIva { get; set; }
        public Nullable<double> CostoTotaleImporto { get; set; }
        public Nullable<double> MarginalitaEuro { get; set; }
        public Nullable<double> MarginalitaPercen { get; set; }
        public Nullable<double> Volume { get; set; }
        public Nullable<double> Peso { get; set; }
        public Nullable<double> ImponibileSpesaExtra { get; set; }
        /// <summary>
        /// QuantitaConSegno is a non-nullable double, separate from the decimal? Quantita; it reads
        /// 0 until set and is not derived from Quantita or TipoMovimento here.
        /// </summary>
        public double QuantitaConSegno { get; set; }
        public Nullable<System.DateTime> DataDocumento { get; set; }
        public string TipoMovimento { get; set; }
        public string DescrizioneEstesa { get; set; }
        /// <summary>
        /// PrezzoValorizzazione is also non-nullable, so an unset value reads 0.0 and cannot be
        /// told from a real zero; ValutaValorizzazione is free text with no check.
        /// </summary>
        public double PrezzoValorizzazione { get; set; }
        public string ValutaValorizzazione { get; set; }
        public Nullable<double> QuantitaFatturata { get; set; }
        public Nullable<int> idDettaglioScontrino { get; set; }
        /// <summary>
        /// Quantita is decimal? while PrezzoVendita is double?: for Quantita 2.5m and PrezzoVendita
        /// 4.0, (double)Quantita.Value * PrezzoVendita.Value gives 10.0, and calling .Value on a
        /// null throws InvalidOperationException.
        /// </summary>
        public Nullable<decimal> Quantita { get; set; }
        public Nullable<decimal> Quantita2 { get; set; }
        /// <summary>
        /// ScontiPersonalizzati is a string stored alongside the numeric Sconto1 to Sconto4;
        /// nothing here parses it or keeps the two in step.
        /// </summary>
        public string ScontiPersonalizzati { get; set; }
        public Nullable<bool> IsPrioritaPrezziNettoIva { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
