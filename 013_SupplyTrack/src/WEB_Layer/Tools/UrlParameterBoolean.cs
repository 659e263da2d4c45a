/*
 * Converts a nullable boolean URL parameter to and from text: Parse hands the raw value to
 * Transform.ToBoolean, Format writes "on" for true, "off" for false and an empty string for null,
 * and TryValue returns the given default when Value is null.
 */
using System;
using Brimelor.Shared.Tools;


namespace SupplyTrack.Tools
{
    public class UrlParameterBoolean : UrlParameter<Boolean?>
    {
        public UrlParameterBoolean(string name)
            : base(name)
        {

        }
        public UrlParameterBoolean(string name, bool encrypted)
            : base(name, encrypted)
        {

        }
        public override Boolean? Parse(Object value)
        {
            return Transform.ToBoolean(value);
        }

        public override String Format(Boolean? value)
        {
            if (value != null)
            {
                if (value.Value)
                {
                    return "on";
                }
                return "off";
            }
            return String.Empty;
        }

        public bool TryValue(bool defaultValue)
        {
            return Value.GetValueOrDefault(defaultValue);
        }
    }
}
