/*
 * Holds one grouping key with its summed quantity; IdMagazzino defaults to -1.
 */
using System;

namespace VelroVel.MotorePromo.Services
{
    public class QtaHash
    {
        public string HashCode { get; set; }
        public double Quantita { get; set; }
        public int IdMagazzino { get; set; } = -1;
    }
}
