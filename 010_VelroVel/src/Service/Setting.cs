/*
 * Declares a Setting class with no members beyond a parameterless, empty constructor.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.Entity;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public class Setting
    {
        public Setting()
        {
        }
    }
}
