/*
 * Holds one row as public auto-properties with no behaviour; amounts are double? and combine under
 * lifted arithmetic, so a null Prezzo or Quantita makes any product of the two null.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioColli
    {
        public int idDettaglio { get; set; }
        public Nullable<int> IdTestata { get; set; }
        public Nullable<int> IdListino { get; set; }
        /// <summary>
        /// ListinoGenerico is the only bool and is non-nullable, so it reads false until set.
        /// </summary>
        public bool ListinoGenerico { get; set; }
        public string BarCode { get; set; }
        public string Descrizione { get; set; }
        public Nullable<double> Prezzo { get; set; }
        public Nullable<double> Quantita { get; set; }
        public Nullable<double> Aiva { get; set; }
        public Nullable<double> Totale { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public Nullable<double> ImportoSconto { get; set; }
        public Nullable<double> TotaleNettoSconto { get; set; }
        public Nullable<double> Imponibile { get; set; }
        public Nullable<double> Iva { get; set; }
        public string CodiceIva { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// PrezzoNettoIva is stored beside Prezzo and Aiva; this class does not derive one from the
        /// others, so a caller changing one must update the rest.
        /// </summary>
        public Nullable<double> PrezzoNettoIva { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public Nullable<double> Peso { get; set; }
        public Nullable<double> Volume { get; set; }
        public Nullable<int> idOperatore_Riga { get; set; }
    }
}
