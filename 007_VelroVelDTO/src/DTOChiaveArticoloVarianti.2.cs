/*
 * Holds the key of an article and its three variant ids. It has no equality override, so instances
 * compare by reference.
 */
using VelroVel.ORM.Interfaces;
using System.Web;

namespace VelroVel.DTO
{
    public class DTOChiaveArticoloVarianti 
    {
        public int IdArticolo { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
    }
}
