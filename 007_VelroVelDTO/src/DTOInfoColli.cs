/*
 * Wraps a list of DTOInfoCollo that the constructor creates empty, so a fresh instance never holds
 * null there.
 */
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOInfoColli
    {
        public DTOInfoColli()
        {
           DTOInfosColli = new List<DTOInfoCollo>();
        }
        public List<DTOInfoCollo> DTOInfosColli { get; set; }
    }
}
