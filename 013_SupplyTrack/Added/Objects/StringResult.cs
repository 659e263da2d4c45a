// Written for the build: no first-commit file holds StringResult; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class StringResult
    {
        public bool BoolResult { get; set; }

        /// <summary>The result of a settings column read (SettingsBLL.SelectColumnValueFromSettinsByColumnNameBool).</summary>
        public static implicit operator StringResult(Settings settings)
        {
            return settings == null ? null : new StringResult { BoolResult = settings.BoolResult };
        }
    }
}
