/*
 * Links an idPromo to one filter, given as an int tipoFiltro and an int ValoreFiltro.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabPromoApplicazione
    {
        public int idPromo { get; set; }
        public int tipoFiltro { get; set; }
        public int ValoreFiltro { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
