/*
 * Links an IdPromo to an IdTipoTesseraFidelity, with navigation to its tabTestatePromo.
 */
using System;

namespace VelroVel.ORM
{
    public class tabDettaglioPromoFidelity
    {
        public int IdPromo { get; set; }
        public int IdTipoTesseraFidelity { get; set; }
        /// <summary>
        /// DataScadenza is non-nullable here, so it reads as DateTime.MinValue when unset.
        /// </summary>
        public System.DateTime DataScadenza { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    
        public virtual tabTestatePromo tabTestatePromo { get; set; }
    }
}
