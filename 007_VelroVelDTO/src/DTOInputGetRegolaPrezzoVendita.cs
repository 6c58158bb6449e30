using System;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOInputGetRegolaPrezzoVendita
    {
        /// <summary>
        /// Id cliente
        /// </summary>
        public int? IdCliente { get; set; }
        /// <summary>
        /// Id articolo
        /// </summary>
        public int? IdArticolo { get; set; }
        /// <summary>
        /// Applica sconto fidelity 
        /// </summary>
        public bool IsApplyFidelity { get; set; }

        /// <summary>
        /// Quantita
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Data documento
        /// </summary>
        public DateTime? DataDocumento { get; set; }


        /// <summary>
        /// Listino
        /// </summary>
        public int? IdListino { get; set; }
    }
}
