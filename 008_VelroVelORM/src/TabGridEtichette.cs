/*
 * Holds one row of label-printing data as plain settable properties with no logic, so anything
 * read here is exactly what a caller or loader stored. Text fields and numeric fields sit side by
 * side, and no conversion between them happens in this class.
 */
using System;

namespace VelroVel.ORM
{
    public partial class TabGridEtichette
    {
        public int Id { get; set; }
        public int IdUtente { get; set; }
        public string Barcode { get; set; }
        public string CodiceArticolo { get; set; }
        public string Descrizione1 { get; set; }
        public string Descrizione2 { get; set; }
        public string Variante1 { get; set; }
        public string Variante2 { get; set; }
        public string Variante3 { get; set; }
        /// <summary>
        /// Importo, Quantita and Sconto are strings, not numbers, unlike the nullable double
        /// Sconto1–Sconto4 below, so code that calculates with them must parse them first and
        /// handle empty or malformed text itself.
        /// </summary>
        public string Importo { get; set; }
        public string Quantita { get; set; }
        public string Sconto { get; set; }
        /// <summary>
        /// Each nullable double lets null mean "not set", which is different from 0.
        /// </summary>
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        /// <summary>
        /// DaData and AData are strings, while Lotto_DataScadenza is a nullable DateTime, so
        /// comparing them needs explicit parsing, and no date format is enforced here.
        /// </summary>
        public string DaData { get; set; }
        public string AData { get; set; }
        public Nullable<double> OrdinamentoVariante1 { get; set; }
        public Nullable<double> OrdinamentoVariante2 { get; set; }
        public Nullable<double> OrdinamentoVariante3 { get; set; }
        public string NomeEtichetta { get; set; }
        public string FormatoEtichetta { get; set; }
        public string NomeStampante { get; set; }
        public Nullable<double> TipoStampante { get; set; }
        public string Magazzino { get; set; }
        public string PeriodoOrdineFornitore { get; set; }
        public string Imponibile { get; set; }
        public Nullable<double> ImportoListino { get; set; }
        public string ImportoNettoSconto { get; set; }
        public Nullable<System.DateTime> Lotto_DataScadenza { get; set; }
        public string Lotto { get; set; }
        public Nullable<double> Lotto_Quantita_Carico { get; set; }
        public Nullable<double> Lotto_Quantita_Magazzino { get; set; }
        public string Lotto_UM_Carico { get; set; }
        public string Lotto_UM_Magazzino { get; set; }
        /// <summary>
        /// Kept as text, unlike the typed expiry date above.
        /// </summary>
        public string Lotto_DataDocCarico { get; set; }
        public Nullable<double> Lotto_Quantita { get; set; }
        /// <summary>
        /// Both promo links are nullable, so a row with no promotion carries null rather than 0.
        /// </summary>
        public Nullable<int> IdPromo { get; set; }
        public Nullable<int> IdPromoDettaglio { get; set; }
    }
}
