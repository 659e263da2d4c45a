// Written for the build: the boolean value of one settings column (SettingsBLL.SelectColumnValueFromSettinsByColumnNameBool),
// as callers that keep only the value hold it: BoolResult of the Settings row the query returns.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class BooleanResult
    {
        public bool BoolResult { get; set; }

        /// <summary>The BoolResult of a settings query's row (false when the query found no row).</summary>
        public static implicit operator BooleanResult(Settings settings)
        {
            return new BooleanResult { BoolResult = settings != null && settings.BoolResult };
        }
    }
}
