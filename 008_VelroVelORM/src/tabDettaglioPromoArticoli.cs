/*
 * Holds one promotion detail row for an article: IdPromo, Costo, PrezzoIvato, expiry and barcode,
 * plus article and variant references. Each id sits beside a text field of the same kind:
 * idArticolo with CodiceArticolo, idVariante1 to 3 with Variante1 to 3, and idTipoPromo with
 * tipoPromo. Nothing here keeps these pairs in step.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioPromoArticoli
    {
        public int IdPromo { get; set; }
        public Nullable<double> Costo { get; set; }
        public Nullable<double> PrezzoIvato { get; set; }
        public Nullable<int> idTipoPromo { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> DataScadenza { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> idArticolo { get; set; }
        public Nullable<int> idVariante1 { get; set; }
        public Nullable<int> idVariante2 { get; set; }
        public Nullable<int> idVariante3 { get; set; }
        public string primaryHash { get; set; }
        public int idDettaglio { get; set; }
        public string Applicazione { get; set; }
        public string CodiceArticolo { get; set; }
        public string Variante1 { get; set; }
        public string Variante2 { get; set; }
        public string Variante3 { get; set; }
        public string tipoPromo { get; set; }
        public string Promozione { get; set; }
    }
}
