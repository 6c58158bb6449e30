using System;
using System.ComponentModel;
using System.Linq;

namespace VelroVel.Service
{
    public static class EnumDescriptionExtensions
    {
        /// <summary>
        /// The text of the member's [Description], or its name when it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var campo = value.GetType().GetField(value.ToString());
            return campo?.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().FirstOrDefault()?.Description ?? value.ToString();
        }
    }
}
