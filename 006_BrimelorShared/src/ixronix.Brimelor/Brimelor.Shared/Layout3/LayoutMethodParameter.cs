/*
 * Wraps a reflected method parameter so incoming values can be matched to it by name and coerced
 * to its type. Validate tries direct assignment first, then a few string conversions, then
 * Convert.ChangeType, and wraps any failure in one exception naming both types.
 */
using System;
using System.Reflection;

namespace Brimelor.Shared.Layout3
{
    public class LayoutMethodParameter
    {
        public readonly ParameterInfo Parameter;
        public readonly String Name;
        public readonly Type DataType;

        public LayoutMethodParameter(ParameterInfo parameterInfo)
        {
            Parameter = parameterInfo;
            Name = parameterInfo.Name;
            DataType = parameterInfo.ParameterType;
        }

        public Boolean MatchName(String name)
        {
            // Case-insensitive; a null name compares as an empty string.
            return Name.Equals(name ?? "", StringComparison.OrdinalIgnoreCase);
        }

        public Object Validate(Object value)
        {
            // Database nulls become plain null before any type check; a plain null is returned
            // unchanged.
            if (value == DBNull.Value) return null;
            else if (value != null)
            {
                Type o_type = value.GetType();
                try
                {
                    if (DataType.IsAssignableFrom(o_type)) return value;
                    else if ((value is String) && (DataType == typeof(int?)))
                    {
                        var str = value as String;
                        // An empty string means no value for the nullable int and date targets.
                        if (String.IsNullOrEmpty(str)) return null;
                        return Int32.Parse(str);
                    }
                    else if ((value is String) && (DataType == typeof(DateTime?)))
                    {
                        var str = value as String;
                        if (String.IsNullOrEmpty(str)) return null;
                        return DateTime.Parse(str);
                    }
                    else if ((value is String) && (DataType == typeof(bool)))
                    {
                        var str = value as String;
                        int number;
                        // Numeric strings map to nonzero is true, so "0" gives false and "2" gives
                        // true; otherwise Boolean.Parse accepts "true" or "false" and throws on
                        // anything else, including an empty string.
                        if (Int32.TryParse(str, out number)) return number != 0;
                        else return Boolean.Parse(str);
                    }
                    else return Convert.ChangeType(value, DataType);
                }
                catch (Exception e)
                {
                    // The original error is kept as the inner exception.
                    throw new Exception(String.Format("Conversion not available from '{0}' to '{1}'", o_type.FullName, DataType.FullName), e);
                }
            }
            else return value;
        }
    }
}
