/*
 * Bundles a DTODatoUlterioreGruppo, a DTODatoUlterioreDato and a DTODatoUlterioreDefinizioneDato
 * in one object, each as a settable property.
 */
using VelroVel.DTO;
using VelroVel.DTO.DatiUlteriori;

namespace VelroVel.Service
{
    public class DatoUlteriore
    {
        public DTODatoUlterioreGruppo DTODatoUlterioreGruppo { get; set; }
        public DTODatoUlterioreDato DTODatoUlterioreDato { get; set; }
        public DTODatoUlterioreDefinizioneDato DTODatoUlterioreDefinizioneDato { get; set; }
    }
}
