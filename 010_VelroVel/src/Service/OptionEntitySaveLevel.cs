/*
 * Carries three independent boolean flags, one each for the Magazzino, Cassa and Utente save
 * levels, and holds no logic.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public class OptionEntitySaveLevel
    {
        public bool IsSaveForMagazzino { get; set; }
        public bool IsSaveForCassa { get; set; }        
        public bool IsSaveForUtente { get; set; }

    }

}
