/*
 * Describes one printer by id, type and name, with nullable fields for its last status and error
 * level, which stay null until set.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOStampante
    {
        public int Id { get; set; }
        public EnumeratoriDTO.TipoStampante TipoStampante { get; set; }
        public string NomeStampante { get; set; }
        public int? LastStatusId { get; set; }
        public DateTime? LastStatusDate { get; set; }
        public string LastStatusFrom { get; set; }
        public int? LastErrLevelId { get; set; }
        public string LastStatusDescription { get; set; }
    }
}
