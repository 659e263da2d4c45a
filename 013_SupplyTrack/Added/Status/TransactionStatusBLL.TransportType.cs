// Written for the build: no file holds the TransportType that TransactionStatusBLL's map drawing uses
// (`TransportType? t = milestone.TransportType; if (t != null && t.Equals(TransportType.Maritime))` and
// `point.TransportType.Equals(TransportType.Maritime)`), neither SupplyTrack.Objects.TransportType (the catalogue class)
// nor XmlV2Class.Transaction.TransportType (the schema type) has a Maritime. The milestones (MilestoneMap) and points
// (TransactionPoint) carry the transport type as a string: the code of the Transaction schema's TransportType (AIR,
// SEA, TRUCK, ...), the same column TransactionStatusBLL writes into the Transaction document's Type attribute.
// Maritime is the schema's sea code; a milestone without a transport type converts to null.
using System;

namespace SupplyTrack.BLL
{
    public partial class TransactionStatusBLL
    {
        [Serializable]
        private struct TransportType
        {
            /// <summary>The code of the maritime transport in the Transaction schema's TransportType.</summary>
            public const string Maritime = "SEA";

            private readonly string code;

            private TransportType(string code)
            {
                this.code = code;
            }

            public static implicit operator TransportType?(string code)
            {
                if (code == null) return null;
                return new TransportType(code.Trim());
            }

            /// <summary>Equal to another TransportType or to a code of the same transport type.</summary>
            public override bool Equals(object obj)
            {
                if (obj is TransportType) return string.Equals(code, ((TransportType)obj).code, StringComparison.OrdinalIgnoreCase);
                string other = obj as string;
                return other != null && string.Equals(code, other.Trim(), StringComparison.OrdinalIgnoreCase);
            }

            public override int GetHashCode()
            {
                return code == null ? 0 : code.ToUpperInvariant().GetHashCode();
            }

            public override string ToString()
            {
                return code;
            }
        }
    }
}
