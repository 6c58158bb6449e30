/*
 * Pairs a CDP id with its name.
 */
namespace VelroVel.DTO.CentriProduzione
{
    public class DTONomeCDP
    {
        public DTONomeCDP() { }

        public int IdCdp { get; set; }
        public string NomeCdp { get; set; }
    }
}
