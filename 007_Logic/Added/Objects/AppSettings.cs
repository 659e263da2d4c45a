// Written for the build: the AppSettings row (key/value settings kept in the database) and its finder.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AppSettings
    {
        public int IdAppSettings { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Category { get; set; }
        public bool Active { get; set; } = true;
        /// <summary>When the setting was last changed (UTC), and that date as yyyy-MM-dd for the grid of Pag_AppSettings.</summary>
        public DateTime ModifiedDateUTC { get; set; }
        public string ModifiedDateShort { get; set; }
    }

    [Serializable]
    public class AppSettingsFinder
    {
        public string Text { get; set; }
        public string Category { get; set; }
        public bool? Active { get; set; }
    }
}
