/*
 * Converts between a list of 32-bit integers and its comma-separated text form for a URL
 * parameter, built on UrlParameter with an optional encrypted flag. Parse and Format are inverses,
 * so formatting a list and parsing the text back gives the same numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SupplyTrack.Tools
{
    public class UrlParameterIntegerList : UrlParameter<IList<Int32>>
    {
        public UrlParameterIntegerList(String name) : base(name) { }

        public UrlParameterIntegerList(String name, Boolean encrypted) : base(name, encrypted) { }

        /// <summary>
        /// A value that is already an IList&lt;Int32&gt; comes back as the same instance, and null
        /// yields null. Anything else goes through ToString and is split on commas.
        /// </summary>
        public override IList<Int32> Parse(Object value)
        {
            var haveValue = (value != null);

            if ((value is IList<Int32>))
            {
                return (value as IList<Int32>);
            }
            else if (haveValue)
            {
                var list = new List<Int32>();
                var valueText = value.ToString();
                var values = valueText.Split(',');

                foreach (var val in values)
                {
                    Int32 intVal;

                    // Pieces that fail TryParse are dropped without an error, so "3,x,7" gives [3,
                    // 7] and an empty string gives an empty list.
                    if (Int32.TryParse(val, out intVal))
                    {
                        list.Add(intVal);
                    }
                }
                return list;
            }
            else
            {
                return (null as IList<Int32>);
            }
        }

        /// <summary>
        /// Null and empty lists both give an empty string, and [3, 7] becomes "3,7" with no spaces.
        /// </summary>
        public override String Format(IList<Int32> value)
        {
            var builder = new StringBuilder();

            if(value != null)
            {         
                for (var i = 0; i < value.Count; i++)
                {
                    if (i > 0)
                    {
                        builder.Append(',');
                    }
                    builder.Append(value[i]);
                }
            }
            return builder.ToString();
        }
    }
}
