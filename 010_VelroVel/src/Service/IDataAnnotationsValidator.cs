using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.Service
{
    /// <summary>
    ///     Servizio di validazione
    /// </summary>
    public interface IDataAnnotationsValidator
    {
        /// <returns>
        ///     True if the object is valid; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to validate.</param>
        /// <param name="results">A collection to hold each failed validation.</param>
        /// <param name="validationContextItems">
        ///     A dictionary of key/value pairs to make available to the service
        ///     consumers.
        /// </param>
        bool TryValidateObject(object obj, ICollection<ValidationResult> results,
                IDictionary<object, object> validationContextItems = null);

        /// <returns>
        ///     True if the object is valid; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to validate.</param>
        /// <param name="results">A list to hold each failed validation.</param>
        /// <param name="validationContextItems">
        ///     A dictionary of key/value pairs to make available to the service
        ///     consumers.
        /// </param>
        bool TryValidateObjectRecursive<T>(T obj, List<ValidationResult> results,
                IDictionary<object, object> validationContextItems = null);
    }
}
