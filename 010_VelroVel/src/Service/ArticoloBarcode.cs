/*
 * Pairs a tabArticoli row with a tabBarcode row.
 */
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class ArticoloBarcode
    {
        public tabArticoli TabArticoli { get; set; }
        public tabBarcode TabBarcode { get; set; }
    }
}
