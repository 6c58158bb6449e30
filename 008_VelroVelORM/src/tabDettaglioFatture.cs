/*
 * Holds one detail row as public auto-properties, with no constructor, methods or validation.
 * Every member except IdDettaglio is nullable or a string, so a fresh instance has IdDettaglio 0
 * and everything else null. Price, Sconto, cost and margin members are stored values; none is
 * recomputed here when another changes.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioFatture
    {
        public int IdDettaglio { get; set; }
        public Nullable<int> IdTestata { get; set; }
        public Nullable<int> IdDettaglioMagazzino { get; set; }
        /// <summary>
        /// DataDocumentoRiferimento is a string, not a DateTime, so no parsing or format check
        /// happens here; any text, including an empty one, is kept as given.
        /// </summary>
        public string DocumentoRiferimento { get; set; }
        public string DataDocumentoRiferimento { get; set; }
        public Nullable<int> IdArticolo { get; set; }
        public Nullable<int> idMagazzino { get; set; }
        public string BarCode { get; set; }
        public string Descrizione { get; set; }
        public string UM { get; set; }
        public Nullable<double> Quantita { get; set; }
        public Nullable<double> PrezzoVendita { get; set; }
        public Nullable<double> PrezzoVenditaNettoIva { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public Nullable<double> Totale { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<double> ImportoSconto { get; set; }
        public Nullable<double> TotaleNettoSconto { get; set; }
        public Nullable<double> Imponibile { get; set; }
        public Nullable<double> Iva { get; set; }
        /// <summary>
        /// DataCreaz and OraCreaz are two separate DateTime? values; nothing here keeps them on the
        /// same day or combines them.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public string Note { get; set; }
        public Nullable<int> Riga { get; set; }
        public Nullable<int> idConto { get; set; }
        public string DescrizioneConto { get; set; }
        public string CodiceIva { get; set; }
        public string UM2 { get; set; }
        public Nullable<double> Quantita2 { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Annotazioni { get; set; }
        public Nullable<double> ProvvigionePercentuale { get; set; }
        public Nullable<double> ProvvigioneImporto { get; set; }
        /// <summary>
        /// isVuoto is bool? while isSconto below is int?; test isVuoto with == true, and treat
        /// isSconto as any integer, not just 0 or 1.
        /// </summary>
        public Nullable<bool> isVuoto { get; set; }
        public Nullable<int> IdRifDettaglioVuoto { get; set; }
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
        /// <summary>
        /// MarginalitaEuro and MarginalitaPercen are stored, not derived from the cost and price
        /// members; a Totale of 120 with a CostoTotaleImporto of 90 does not set MarginalitaEuro to
        /// 30 here.
        /// </summary>
        public Nullable<double> MarginalitaEuro { get; set; }
        public Nullable<double> MarginalitaPercen { get; set; }
        /// <summary>
        /// The two DataCompetenza bounds are independent; no check here ensures DataCompetenzaDa is
        /// not after DataCompetenzaA.
        /// </summary>
        public Nullable<System.DateTime> DataCompetenzaDa { get; set; }
        public Nullable<System.DateTime> DataCompetenzaA { get; set; }
        public Nullable<double> Volume { get; set; }
        public Nullable<double> Peso { get; set; }
        public Nullable<int> idPietanza { get; set; }
        public Nullable<int> idUtente_Comanda { get; set; }
        public Nullable<int> isSconto { get; set; }
        public Nullable<bool> isOmaggio { get; set; }
        public Nullable<double> importoOmaggio { get; set; }
        public Nullable<double> TotaleScontoRigaEasypos { get; set; }
        public Nullable<int> IdDettaglioMagazzinoContoVendita { get; set; }
        public Nullable<int> idDettaglio_RifMPF { get; set; }
        public Nullable<int> TipoRiga { get; set; }
        public Nullable<bool> IsPrioritaPrezziNettoIva { get; set; }
        public Nullable<int> idConvenzione { get; set; }
        /// <summary>
        /// IdCloud is long? while the other keys are int?; narrowing it to int needs an explicit
        /// cast and, in an unchecked context, silently wraps values above 2147483647.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
        public Nullable<int> idMovCaricoFranchising { get; set; }
        public Nullable<int> idDetMovCaricoFranchising { get; set; }
    }
}
