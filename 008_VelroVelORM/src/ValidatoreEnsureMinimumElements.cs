/*
 * Validation attribute requiring the value to be an IList with at least a configured number of
 * elements, and putting that number in its error message.
 */
namespace VelroVel.ORM
{
    using System;
    using System.Collections;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ValidatoreEnsureMinimumElements : ValidationAttribute
    {
        private readonly int _minElements;
        
        /// <summary>
        /// The default of 1 rejects empty lists; 0 or less accepts any non-null IList, empty
        /// included.
        /// </summary>
        public ValidatoreEnsureMinimumElements(int minElements = 1)
        {
            this._minElements = minElements;
        }
        
        public override bool IsValid(object value)
        {
            var valueAsList = value as IList;
            // Null and non-IList values fail. With a minimum of 2, a one-element list fails and a
            // two-element list passes.
            return valueAsList != null && valueAsList.Count >= _minElements;
        }
        
        public override string FormatErrorMessage(string name)
        {
            return string.Format(CultureInfo.CurrentCulture, ErrorMessageString + " [L'array deve contenere almeno " + this._minElements.ToString() + " elementi] ", name);
        }
    }
}
