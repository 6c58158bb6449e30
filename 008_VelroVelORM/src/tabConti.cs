/*
 * Plain record of public auto-properties with no constructor or checks; ID starts at 0 and the
 * rest at null, so an unset TipoConto reads as null rather than 0.
 */
using System;

namespace VelroVel.ORM
{
    public class tabConti
    {
        public int ID { get; set; }
        public string Conto { get; set; }
        public Nullable<int> TipoConto { get; set; }
        public string Chiave1 { get; set; }
        public string Chiave2 { get; set; }
        public string Chiave3 { get; set; }
        public string DescrizioneTipoConto { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string CodiceContabilita { get; set; }
        public Nullable<int> idCDC { get; set; }
    }
}
