// Written for the build: MELTEMEX.SupplyTrack.Clases.Attributes, the attributes TransferProofDetail puts on its fields
// (no first-commit file holds them): the database column a field maps to, and the resource keys of its field name and
// label.
using System;

namespace MELTEMEX.SupplyTrack.Clases.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DataMemberAttribute : Attribute
    {
        public DataMemberAttribute(string column) { Column = column; }
        public string Column { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DisplayAttribute : Attribute
    {
        public DisplayAttribute(string fieldKey, string labelKey) { FieldKey = fieldKey; LabelKey = labelKey; }
        public string FieldKey { get; private set; }
        public string LabelKey { get; private set; }
    }
}
