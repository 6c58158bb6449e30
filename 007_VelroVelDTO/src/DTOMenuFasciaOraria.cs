/*
 * One menu time slot: a day number, an optional start time and an optional length in minutes.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace VelroVel.DTO
{
    public class DTOMenuFasciaOraria
    {
        public DTOMenuFasciaOraria()
        {

        }
        public int Id { get; set; }
        public int Giorno { get; set; }
        public DateTime? OraInizio { get; set; }
        public int? DurataMinuti { get; set; }

    }
}
