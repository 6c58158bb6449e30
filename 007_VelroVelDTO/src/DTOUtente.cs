/*
 * Declares two classes: a user group as an id and description, and a user with credentials, group
 * id, area id and update time.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOGruppoUtente
    {
        public DTOGruppoUtente()
        {
        }
        public int Id { get; set; }
        public string Descrizione { get; set; }
    }

    public class DTOUtente
    {
        public DTOUtente()
        {
            
        }
        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public int IdGruppo { get; set; }

        public int IdAreaCompetenza { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime DataAgg { get; set; }
    }
}
