/*
 * Carries one note record with its ids, a Descrizione and audit data; every id and date is
 * non-nullable, so an unset one reads as 0 or DateTime.MinValue.
 */
using System;

namespace VelroVel.DTO
{
    public class DTONoteScontrino
    {
        public DTONoteScontrino()
        {
        }

        public int Id { get; set; }

        public int IdPromoAttivata { get; set; }

        public int IdTestataScontrino { get; set; }

        public int IdPriorita { get; set; }

        public string Descrizione { get; set; }

        public DateTime DataCreaz { get; set; }

        public DateTime DataAgg { get; set; }

        public string UtenteUltimoAccesso { get; set; }
    }
}
