/*
 * Links an article to up to three variants and a status, holding both the ids and the related
 * objects.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOArticoloVariante
    {
        public DTOArticoloVariante()
        {
            
        }

        public int IdArticolo { get; set; } 
        public DTOArticolo DTOArticolo { get; set; }



        /// <summary>
        /// The id and the object are separate properties, and nothing here keeps IdVariante1 in
        /// step with DTOVariante1, so code that sets one must set the other.
        /// </summary>
        public int IdVariante1 { get; set; }
        public DTOVariante DTOVariante1 { get; set; }



        public int IdVariante2 { get; set; }
        public DTOVariante DTOVariante2 { get; set; }


        public int IdVariante3 { get; set; }
        public DTOVariante DTOVariante3 { get; set; }


        public EnumeratoriDTO.TipoStatoVariante? IdStatoVariante { get; set; }

        public DateTime? DataCreaz { get; set; }

        public DateTime? DataAgg { get; set; }

        public string UtenteUltimoAccesso { get; set; }
    }
}
