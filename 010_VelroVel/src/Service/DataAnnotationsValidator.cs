/*
 * Validates an object against its data-annotation attributes, then walks its reference-type
 * properties and validates nested objects and collection items the same way. Failures found below
 * the top level are copied into the caller's list with member names prefixed by the property path,
 * so an error on Descrizione inside Tavoli reports as Tavoli.Descrizione, and deeper levels chain
 * further.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace VelroVel.Service
{
	public class DataAnnotationsValidator : IDataAnnotationsValidator
	{
		/// <summary>
		/// Computes whether or not the object passes all validations defined by data annotations.
		/// </summary>
		/// <param name="results">List of validation results from which to add validation failures</param>
		public bool TryValidateObject(object obj, ICollection<ValidationResult> results, IDictionary<object, object> validationContextItems = null)
		{
			// Passing true makes Validator check every attribute on every property, not only
			// Required; failures are appended to results.
			return Validator.TryValidateObject(obj,
					new ValidationContext(obj, serviceProvider: null, items: validationContextItems), results, true);
		}

		public bool TryValidateObjectRecursive<T>(T obj, List<ValidationResult> results, IDictionary<object, object> validationContextItems = null)
		{
			var result = TryValidateObject(obj, results, validationContextItems);

			foreach (var property in obj.GetType()
					.GetProperties()
					.Where(prop => prop.CanRead
						&& !prop.GetCustomAttributes(typeof(SkipRecursiveValidation), false).Any()
						&& prop.GetIndexParameters().Length == 0)
					.ToList())
			{
				// Strings are excluded although they are enumerable, and value types are never
				// descended into.
				if (property.PropertyType != typeof(string) &&
							 !property.PropertyType.IsValueType)
				{
					var value = obj.GetPropertyValue(property.Name);
					if (value == null) continue;
					if (value is System.Collections.IEnumerable asEnumerable)
					{
						foreach (var enumObj in asEnumerable)
						{
							// Each item gets its own list, so only the prefixed copies reach the
							// caller; items carry the collection's name without an index.
							var nestedResults = new List<ValidationResult>();
							if (!TryValidateObjectRecursive(enumObj, nestedResults, validationContextItems))
							{
								result = false;

								foreach (var validationResult in nestedResults)
								{
									results.Add(new ValidationResult(validationResult.ErrorMessage,
											validationResult.MemberNames.Select(x => property.Name + "." + x)));
								}
							}
						}
					}
					else
					{
						var nestedResults = new List<ValidationResult>();
						if (!TryValidateObjectRecursive(value, nestedResults, validationContextItems))
						{
							result = false;
							foreach (var validationResult in nestedResults)
							{
								results.Add(new ValidationResult(validationResult.ErrorMessage,
										validationResult.MemberNames.Select(x => property.Name + "." + x)));
							}
						}
					}
				}
			}

			return result;
		}
	}
}
