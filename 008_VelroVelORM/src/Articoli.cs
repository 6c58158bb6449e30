/*
 * Holds one article row as a flat property bag: id, code, texts, one main and four extra image
 * paths, a PDF path, three flags, category fields, UM, tax code, price, update time and a
 * Posizione order value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class Articoli
    {
        public int ID { get; set; }
        public string Codice { get; set; }
        public string Titolo { get; set; }
        public string Descrizione { get; set; }
        public string PathImmagine_Princ { get; set; }
        public string PathImmagine_Extra1 { get; set; }
        public string PathImmagine_Extra2 { get; set; }
        public string PathImmagine_Extra3 { get; set; }
        public string PathImmagine_Extra4 { get; set; }
        public string PathPdf { get; set; }
        public bool isNovita { get; set; }
        public bool isOfferta { get; set; }
        public bool isSempreDisponibile { get; set; }
        public Nullable<int> ID_Categoria { get; set; }
        public string Categoria { get; set; }
        /// <summary>
        /// ID_SottoCategoria and SottoCategoria are both nullable ints, while Categoria is a
        /// string; ArticoliByBarcode types this pair as strings instead.
        /// </summary>
        public Nullable<int> ID_SottoCategoria { get; set; }
        public Nullable<int> SottoCategoria { get; set; }
        public string UM { get; set; }
        public string CodiceIva { get; set; }
        public Nullable<bool> isOnline { get; set; }
        /// <summary>
        /// PrezzoVendita is a nullable double, so a missing price is null rather than 0, and binary
        /// floating point can turn 0.1 + 0.2 into 0.30000000000000004.
        /// </summary>
        public Nullable<double> PrezzoVendita { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public int Posizione { get; set; }
    }
}
