/*
 * Holds one rule row whose only required value is the int ID. Every filter field, from IdCliente
 * through idFornitore, idCli_Categoria and idCli_Settore, is nullable. Matching and applying a
 * rule happen elsewhere, and that code must decide what a null filter means.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabRegolePrezziVendita
    {
        public int ID { get; set; }
        public Nullable<int> IdCliente { get; set; }
        public Nullable<int> idReparto { get; set; }
        public Nullable<int> idSottoReparto { get; set; }
        public Nullable<int> idCategoria { get; set; }
        public Nullable<int> idSottoCategoria { get; set; }
        public Nullable<int> idProduttore { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public Nullable<double> Quantita { get; set; }
        public Nullable<int> idListino { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<int> IdScontoListini { get; set; }
        public string TipoRegola { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> idFornitore { get; set; }
        public Nullable<double> Imponibile { get; set; }
        public Nullable<double> Importo { get; set; }
        /// <summary>
        /// Both ends of the range are optional, and nothing here checks that DataInizio comes
        /// before DataFine.
        /// </summary>
        public Nullable<System.DateTime> DataInizio { get; set; }
        public Nullable<System.DateTime> DataFine { get; set; }
        /// <summary>
        /// For a null isAttiva, both isAttiva == true and GetValueOrDefault() give false, so null
        /// behaves like false under either test.
        /// </summary>
        public Nullable<bool> isAttiva { get; set; }
        public Nullable<int> idCli_Categoria { get; set; }
        public Nullable<int> idCli_Settore { get; set; }
        public Nullable<bool> MoveImportoToImponibile { get; set; }
        public Nullable<double> QuantitaMassima { get; set; }
        public Nullable<bool> isClienteFidelity { get; set; }
        public string Stagione_Anno { get; set; }
        public string Stagione_Periodicita { get; set; }
    }
}
