/*
 * Lookup record whose Codice is a nullable double, so codes compare as numbers rather than text.
 * CodiceISO and CodiceContabilita are strings.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabStati
    {
        public int ID { get; set; }
        public Nullable<double> Codice { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string CodiceISO { get; set; }
        public string CodiceContabilita { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
