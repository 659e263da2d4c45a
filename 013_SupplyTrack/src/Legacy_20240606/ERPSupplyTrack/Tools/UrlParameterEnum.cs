namespace SupplyTrack.Tools
{
    /// <summary>
    /// Represents a URL parameter of enumeration type.
    /// </summary>
    public class UrlParameterEnum<T> : UrlParameter<T> where T : struct
    {
        /// <summary>
        /// Creates a new instance of the UrlParameterEnum class using the specified parameter name.
        /// </summary>
        /// <param name="name">The name used when serializing the parameter value for a URL and when deserializing the parameter value from the query string.</param>
        public UrlParameterEnum(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Creates a new instance of the UrlParameterEnum class using the specified parameter name and encryption value.
        /// </summary>
        /// <param name="name">The name used when serializing the parameter value for a URL and when deserializing the parameter value from the query string.</param>
        /// <param name="encrypted">true to specify that the parameter value should be encrypted in the query string; otherwise, false to not encrypt the value in query string.</param>
        public UrlParameterEnum(string name, bool encrypted)
            : base(name, encrypted)
        {
        }

        /// <summary>
        /// Parses the specified value to an enumeration value of the enumeration type T.
        /// </summary>
        /// <param name="value">The value to parse. This value must either have the exact same type as the enumeration type T or be a string that holds the name of the enumeration value.</param>
        /// <returns>The enumeration value.</returns>
        public override T Parse(object value)
        {
            if (value is T)
                return (T)value;
            else if (value != null)
            {
                string stringValue = value.ToString().Trim();
                try
                {
                    return (T)System.Enum.Parse(typeof(T), stringValue, true);
                }
                catch
                {
                }
            }

            return default(T);
        }

        /// <summary>
        /// Formats the specified value as the name of the enumeration value.
        /// </summary>
        /// <param name="value">The enumeration value to format.</param>
        /// <returns>A string value that represents the value.</returns>
        public override string Format(T value)
        {
            return System.Enum.GetName(typeof(T), value);
        }
    }
}
