/*
 * Plain data class for an extra-data entry of a given type (idTipoDato), with description,
 * creation and update dates and last-access user.
 */
using System;

namespace VelroVel.ORM
{
    public class PIZ_tabPietanzeDatiExtra
    {
        public int id { get; set; }
        public int idTipoDato { get; set; }
        public string Descrizione { get; set; }
        public DateTime? dataCreaz { get; set; }
        public DateTime? dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }

    }
}
