/*
 * Carries a stock level for a dish and variation pair, with a string id and the threshold and
 * quantity as doubles.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOGiacenzaLight
    {
        public DTOGiacenzaLight()
        {

        }


        public string Id { get; set; }
        public int IdPietanza { get; set; }
        public int IdVariazione { get; set; }
        public double Soglia { get; set; }
        public double Giacenza { get; set; }
    }
}
