/*
 * Holds one row as public auto-properties with no logic. idOrdine and idRiga are both non-nullable
 * ints, so an unassigned instance carries 0 and 0. Prices use double?, while the cost, margin and
 * Quantita members use decimal?, and C# will not mix the two in arithmetic without an explicit
 * cast.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioOrdiniCliente
    {
        public int idOrdine { get; set; }
        public int idRiga { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public string DescrizioneArticolo { get; set; }
        public string UM { get; set; }
        public Nullable<double> PrezzoNettoIva { get; set; }
        public Nullable<double> Prezzo { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<double> PrezzoUnitario { get; set; }
        public string DettaglioNota { get; set; }
        /// <summary>
        /// Evasa is a string, not a bool, and Consegnato is a separate double?; nothing here
        /// updates one from the other.
        /// </summary>
        public string Evasa { get; set; }
        public Nullable<double> Consegnato { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataArrivo { get; set; }
        public Nullable<int> Riga { get; set; }
        public string CodiceIva { get; set; }
        public string UM2 { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Annotazioni { get; set; }
        public Nullable<int> idMultiRow { get; set; }
        public Nullable<double> TotaleNettoSconto { get; set; }
        public Nullable<double> Imponibile { get; set; }
        public Nullable<double> Iva { get; set; }
        public Nullable<double> Volume { get; set; }
        public Nullable<double> Peso { get; set; }
        /// <summary>
        /// The members from here to MarginalitaPercen are decimal?, so with CostoImponibile 10m and
        /// a double? Imponibile of 12.5, a difference needs (decimal)Imponibile.Value -
        /// CostoImponibile.Value = 2.5m; the class does not store that result itself.
        /// </summary>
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
        public Nullable<decimal> MarginalitaEuro { get; set; }
        public Nullable<decimal> MarginalitaPercen { get; set; }
        public Nullable<decimal> Quantita { get; set; }
        public Nullable<decimal> Quantita2 { get; set; }
        /// <summary>
        /// IsRigaDescrittiva and IsRigaDaApp are non-nullable and start false; IdRigaPadre is an
        /// int? with no reference object, so nothing here checks it against idRiga values.
        /// </summary>
        public bool IsRigaDescrittiva { get; set; }
        public bool IsRigaDaApp { get; set; }
        public Nullable<int> IdRigaPadre { get; set; }
        public Nullable<long> AssociationId { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
