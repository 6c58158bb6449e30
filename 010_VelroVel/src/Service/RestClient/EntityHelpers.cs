using System;

namespace VelroVel.Service
{
    /// <summary>
    /// Dates the entity code stores for "no limit" (a fidelity card with no deactivation date).
    /// </summary>
    public static class EntityHelpers
    {
        public static readonly DateTime MaximumDate = new DateTime(9999, 12, 31);
    }
}
