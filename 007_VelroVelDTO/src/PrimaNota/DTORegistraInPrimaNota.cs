using System;
using System.Collections.Generic;

namespace VelroVel.DTO.PrimaNota
{
    public class DTORegistraInPrimaNota
    {

        #region "Costruttori"

        public DTORegistraInPrimaNota()
        {
            this.ImportiLiberi = new List<decimal>();
            IdScadenze = new List<int>();
        }

        #endregion


        #region "Proprieta"


        /// <summary>
        /// Scelta la causale su cui impostare le registrazioni in primanota
        /// </summary>
        public Int32 IdCausaleContabile { get; set; }

        /// <summary>
        /// ID del cliente da impostare per le registrazioni in primanota
        /// </summary>
        public Int32 IdCliente { get; set; }

        /// <summary>
        /// Una serie di importi se sono specificati più importi liberi nella causale contabile scelta
        /// I valori da inserire dovrebbero essere a 2 decimali, in questa maniera non si specifica la modalità di arrotondamento da utilizzare 
        /// </summary>
        public ICollection<decimal> ImportiLiberi { get; set; }

        public ICollection<Int32> IdScadenze { get; set; }



        #endregion


    }
}
