/*
 * Wraps a list of DTOInfoCollo entries, which the constructor creates empty so callers can add to
 * it without a null check.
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
