/*
 * Holds a take-N, pay-M pair of quantities as two public doubles.
 */
namespace VelroVel.MotorePromo.Services
{
    internal class PrendiNPaghiM
    {

        public double PrendN;
        public double PaghiM;
    }
}
