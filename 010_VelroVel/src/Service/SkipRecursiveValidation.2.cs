using System;

namespace VelroVel.Service
{
    /// <summary>
    /// Custom atribute identify field to skip during recursive validation.
    /// </summary>
    public class SkipRecursiveValidation : Attribute
    {
        /// <summary>
        /// Checked without inheritance, so it must be placed directly on the property.
        /// </summary>
        public SkipRecursiveValidation()
        {
        }
    }
}
