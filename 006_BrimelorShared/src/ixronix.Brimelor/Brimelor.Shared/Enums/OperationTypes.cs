/*
 * Maps a string to an OperationType and from that to a direction flag.
 */
using System;

namespace Brimelor.Shared.Enums
{
    public class OperationTypes
    {
        public static OperationType GetEnumOperationType(string StrEnumeration)
        {
            OperationType result;
            try
            {
                // Enum.Parse is case-sensitive here; null, empty or unknown names throw and fall
                // back to None.
                result = (OperationType)Enum.Parse(typeof(OperationType), StrEnumeration);
            }
            catch (Exception)
            {
                result = OperationType.None;
            }

            return result;
        }

        public bool? IsInbound(string strEnum)
        {
            switch (GetEnumOperationType(strEnum))
            {
                case OperationType.Outbound: return false;
                case OperationType.Inbound: return true;                
            }

            // None and every other member give null, so "inbound" in lower case ends here too.
            return null;
        }
    }
}
