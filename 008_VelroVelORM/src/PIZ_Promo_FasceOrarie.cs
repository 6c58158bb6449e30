/*
 * Data holder for one time slot: a day number, a start DateTime and a length in minutes. It is
 * linked to both a PIZ_Promo_Caratteristiche and a PIZ_Promo_Testate.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class PIZ_Promo_FasceOrarie
    {
        public int ID { get; set; }
        public int idPromo { get; set; }
        public int idCaratteristicaPromo { get; set; }
        public int Giorno { get; set; }
        public System.DateTime OraInizio { get; set; }
        /// <summary>
        /// No end time is stored, and no range is checked on DurataMinuti or Giorno.
        /// </summary>
        public int DurataMinuti { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    
        public virtual PIZ_Promo_Caratteristiche PIZ_Promo_Caratteristiche { get; set; }
        public virtual PIZ_Promo_Testate PIZ_Promo_Testate { get; set; }
    }
}
