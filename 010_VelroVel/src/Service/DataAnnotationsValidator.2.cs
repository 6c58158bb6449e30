/*
 * Validates an object graph with data-annotation attributes. The top object is checked first. Then
 * each readable, non-indexed, reference-type property not marked SkipRecursiveValidation is
 * validated the same way, and so is each element of a collection property. Nested failures are
 * copied into the caller's list with member names prefixed by the property name, and the overall
 * result becomes false when any level fails.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace VelroVel.Service
{
    public class DataAnnotationsValidator : IDataAnnotationsValidator
    {
        /// <summary>
        /// Non default ValidationHelper extension method. Allow to validate child objects recursively
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="results"></param>
        /// <param name="validationContextItems"></param>
        /// <returns></returns>
        public bool TryValidateObject(object obj, ICollection<ValidationResult> results, IDictionary<object, object> validationContextItems = null)
        {
            // validationContextItems is passed on unchanged at every depth, so attributes in
            // nested objects see the same items dictionary as the top object.
            var context = new ValidationContext(obj, serviceProvider: null, items: validationContextItems);
            // validateAllProperties true makes every validation attribute on the properties run,
            // not only Required; errors are appended to the caller's results list.
            var result = Validator.TryValidateObject(obj, context, results, validateAllProperties: true);
            return result;
        }

        public bool TryValidateObjectRecursive<T>(T obj, List<ValidationResult> results, IDictionary<object, object> validationContextItems = null)
        {

            var result = TryValidateObject(obj, results, validationContextItems);


            foreach (var property in obj.GetType()
                    .GetProperties()
                    .Where(prop => prop.CanRead && !prop.GetCustomAttributes(typeof(SkipRecursiveValidation), false).Any() && prop.GetIndexParameters().Length == 0)
                    .ToList())
            {
                // Strings and value types are not descended into; only their own attributes,
                // already checked above, apply to them.
                if (property.PropertyType == typeof(string) || property.PropertyType.IsValueType) continue;

                var value = obj.GetPropertyValue(property.Name);
                if (value == null) continue;

                if (value is System.Collections.IEnumerable asEnumerable)
                {
                    foreach (var valueInEnumerable in asEnumerable)
                    {
                        var validationResults = new List<ValidationResult>();
                        // Each element gets its own result list so its member names can be
                        // rewritten before merging. For example, a failing member Nome in an
                        // element of property Righe is reported as Righe.Nome.
                        var isValid = TryValidateObjectRecursive(valueInEnumerable, validationResults, validationContextItems);
                        if (!isValid)
                        {
                            result = false;
                            foreach (var validationResult in validationResults)
                            {
                                results.Add(new ValidationResult(validationResult.ErrorMessage, validationResult.MemberNames.Select(x => property.Name + "." + x)));
                            }
                        }
                    }
                }
                else
                {
                    var validationResults = new List<ValidationResult>();
                    // Same handling as collections but for a single child object; a deeper failure
                    // comes back already prefixed, giving names such as Cliente.Indirizzo.Via.
                    var isValid = TryValidateObjectRecursive(value, validationResults, validationContextItems);
                    if (!isValid)
                    {
                        result = false;
                        foreach (var validationResult in validationResults)
                        {
                            results.Add(new ValidationResult(validationResult.ErrorMessage, validationResult.MemberNames.Select(x => property.Name + "." + x)));
                        }
                    }


                }
            }

            return result;
        }

    }
}
