/*
 * Maps between AttachmentTypeKey values and their names; GetEnum and GetCode are near inverses,
 * and Unknown round-trips through an empty code.
 */
using System;

namespace SupplyTrack.Enums
{
    public static class AttachmentTypeDocument
    {
        public static AttachmentTypeKey GetEnum(string StrEnumeration)
        {
            AttachmentTypeKey Enumeration;

            try
            {
                Enumeration = (AttachmentTypeKey)Enum.Parse(typeof(AttachmentTypeKey), StrEnumeration);
                return Enumeration;
            }
            catch
            {
                // Null, empty or unmatched text makes Enum.Parse throw, and each such case yields
                // Unknown.
                Enumeration = (AttachmentTypeKey)Enum.Parse(typeof(AttachmentTypeKey), "Unknown");
                return Enumeration;
            }
        }

        public static string GetCode(this AttachmentTypeKey type)
        {
            if (type != AttachmentTypeKey.Unknown)
                return type.ToString();
            return string.Empty;
        }
    }
}
