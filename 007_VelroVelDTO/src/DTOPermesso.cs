/*
 * Pairs a group id and a PermessiUtente operation with an enabled flag, a key, a display name and
 * a last-update time, without any validation attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Principal;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO
{
    public class DTOPermesso
    {
        public DTOPermesso()
        {

        }

        public int IdGruppo { get; set; }
        public PermessiUtente Operazione { get; set; }
        public bool IsAbilitato { get; set; }
        public DateTime DataAgg { get; set; }
        public string ChiavePermesso { get; set; }
        public string NomePermesso { get; set; }
    }
}
