// Written for the build: the column and cell of VGrid/VGridRow (first-commit), with the members they and 013 use.
using System;

namespace SupplyTrack.Tools
{
    [Serializable]
    public class VGridColumn
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public int CharLength { get; set; }
        public bool Editable { get; set; }
        public bool Hidden { get; set; }
        public AlignStyle TextAlign { get; set; }
        public FormatStyle Format { get; set; }

        /// <summary>True when the column answers to that key (compared without regard to case).</summary>
        public bool IsKey(string key)
        {
            return string.Equals(Key, key, StringComparison.OrdinalIgnoreCase);
        }
    }

    [Serializable]
    public class VGridCell
    {
        public object Value { get; set; }
        public bool Dirty { get; set; }
        public bool? Editable { get; set; }
    }
}
