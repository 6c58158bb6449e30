/*
 * Holds one KM header row: idMonitor, idComanda, idSala, idTavolo, idCameriere and idStatoRiga,
 * with Sala and Tavolo as text, an optional Posizione, and creation, update and closing times.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class PIZ_KM_Testate
    {
        public int ID { get; set; }
        public int idMonitor { get; set; }
        public int idComanda { get; set; }
        public int idSala { get; set; }
        public int idTavolo { get; set; }
        public int idCameriere { get; set; }
        /// <summary>
        /// idStatoRiga shares its name with PIZ_KM_StatiRiga.IdStatoRiga, though no link is
        /// declared here.
        /// </summary>
        public int idStatoRiga { get; set; }
        public string Sala { get; set; }
        public string Tavolo { get; set; }
        public Nullable<int> Posizione { get; set; }
        public System.DateTime DataOraCreazione { get; set; }
        public Nullable<System.DateTime> DataOraAggiornamento { get; set; }
        /// <summary>
        /// DataChiusura is nullable, so a header with no closing time holds null.
        /// </summary>
        public Nullable<System.DateTime> DataChiusura { get; set; }
    }
}
