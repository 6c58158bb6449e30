using System.Reflection;

namespace VelroVel.Service
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Return property value
        /// </summary>
        /// <param name="o"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static object GetPropertyValue(this object o, string propertyName)
        {
            // A missing property yields an empty string rather than null, so callers cannot tell a
            // missing property from an empty one.
            object objPropertyValue = string.Empty;
            var propertyInfo = o.GetType().GetProperty(propertyName);
            if (propertyInfo != null)
            {
                objPropertyValue = propertyInfo.GetValue(o, null);
            }
            return objPropertyValue;
        }

        /// <summary>
        /// Set property with the value specified
        /// </summary>
        /// <param name="o"></param>
        /// <param name="propertyName"></param>
        /// <param name="valore"></param>
        public static void SetPropertyValue(this object o, string propertyName, object valore)
        {
            var propertyInfo = o.GetType().GetProperty(propertyName);
            if (propertyInfo != null)
            {
                // A property that is not found is ignored without any error.
                propertyInfo.SetValue(o, valore);
            }
        }
    }
}
