/*
 * Reflection helpers that read or write a public instance property of any object by name; the
 * recursive validator uses GetPropertyValue to fetch nested values.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace VelroVel.Service
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// Helper which gets the value of the current (non-static) property for 
		/// a specified object.
		/// </summary>
		/// <param name="o">Object from which to get the property value.</param>
		/// <param name="propertyName">Name of the property which we want to fetch a value for.</param>
		public static object GetPropertyValue(this object o, string propertyName)
		{
			// Starting from string.Empty means a property name that is not found yields an empty
			// string rather than null.
			object value = string.Empty;
			var propInfo = o.GetType().GetProperty(propertyName);
			if (propInfo != null)
			{
				value = propInfo.GetValue(o, null);
			}
			return value;
		}

		/// <summary>
		/// Helper which sets the value of the current (non-static) property for 
		/// a specified object.
		/// </summary>
		/// <param name="o">Object on which to set the property value.</param>
		/// <param name="propertyName">Name of the property which we want to set a value for.</param>
		public static void SetPropertyValue(this object o, string propertyName, object valore)
		{
			PropertyInfo propertyInfo = o.GetType().GetProperty(propertyName);
			// An unknown property name is ignored without error.
			if (propertyInfo != null)
			{
				propertyInfo.SetValue(o, valore);
			}
		}
	}
}
