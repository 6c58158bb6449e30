using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Class di tipo DTO (Data Transfer Object) ma non generata dal progetto entity Propel
    /// </summary>
    public class DTOScortaArticolo
    {
        public int idArticolo { get; set; }
        public int idMagazzino { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
        public double? ScortaMinima { get; set; }
        public double? ScortaMassima { get; set; }
        public double? LottoRiordino { get; set; }
        public bool? NonOrdinabileAlFornitore { get; set; }
    }
}
