/*
 * Static helpers for test pages that read yes/no text and render strings, booleans, integers and
 * decimals as SQL literal text. Each ToSQL overload writes NULL for a missing value.
 */
using System;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.EventManager;

namespace SupplyTrack.Test
{
    public partial class TestMilestoneConfig : TestPage
    {
        protected static bool ToBoolean(string text)
        {
            // "1" or any text starting with Y or y is true, so "yes" gives true; null, "" and "0"
            // give false.
            return text != null && (text.Equals("1") || text.StartsWith("Y") || text.StartsWith("y"));
        }

        protected static String ToSQL(string text)
        {
            return ToSQL(text, false);
        }

        protected static string ToSQL(string text, bool emptyIsNull)
        {
            // Quotes are doubled, so it's becomes 'it''s'; null gives NULL, and "" gives '' unless
            // emptyIsNull is set, in which case it gives NULL.
            if (text == null || (emptyIsNull && text.Length == 0))
                return "NULL";
            else return "'" + text.Replace("'", "''") + "'";
        }

        protected static string ToSQL(bool? value)
        {
            // True renders as 1 and false as 0, matching a bit column.
            if (value == null)
                return "NULL";
            else return value.Value ? "1" : "0";
        }

        protected static string ToSQL(int? value)
        {
            if (value == null)
                return "NULL";
            else return value.Value.ToString();
        }

        protected static string ToSQL(Decimal? value)
        {
            if (value == null)
                return "NULL";
            else return value.Value.ToString();
        }

 

    }
}
