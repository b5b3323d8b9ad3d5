using System;
using System.Reflection;

namespace Veltano.DataTypes
{
    /// <summary>
    /// Reads the [StringValue] text (the wire tag) of an enum member.
    /// </summary>
    static class StringEnum
    {
        /// <summary>The member's [StringValue] text, or null when it has none.</summary>
        public static string GetStringValue(this Enum prm_eValue)
        {
            if (prm_eValue == null)
                return null;
            FieldInfo xField = prm_eValue.GetType().GetField(prm_eValue.ToString());
            if (xField == null)
                return null;
            StringValueAttribute[] attribs = xField.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
            return attribs != null && attribs.Length > 0 ? attribs[0].strValue : null;
        }

        /// <summary>The member with its type's full name, e.g. "Veltano.DataTypes.Enums+FLOPPY_REQUEST_FIELDS_ECHO.PROCESS_NUMBER".</summary>
        public static string GetFullName(this Enum prm_eValue)
        {
            return String.Format("{0}.{1}", prm_eValue.GetType().FullName, prm_eValue);
        }
    }
}
