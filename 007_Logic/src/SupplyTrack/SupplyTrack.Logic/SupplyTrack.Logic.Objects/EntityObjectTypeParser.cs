/*
 * Maps EntityObjectType values to and from one-character codes, where the character is the
 * member's numeric value. Unknown maps to an empty string, and a null, empty or unmatched code
 * maps back to Unknown.
 */
using System;

namespace SupplyTrack.Objects {
    public static class EntityObjectTypeParser {
        public static string GetCode(this EntityObjectType type) {
            return type != EntityObjectType.Unknown ? new string( new char[] { (char)type } ) : string.Empty;
        }

        public static EntityObjectType GetValue(string code) {
            if( code != null && code.Length > 0 ) {
                // Only the first character counts, after upper-casing, so "ab" and "A" parse to
                // the same member.
                char c = code.ToUpper()[ 0 ];
                
                foreach( EntityObjectType item in Enum.GetValues( typeof( EntityObjectType ) ) ) {
                    if( c == (ushort)item ) {
                        return item;
                    }
                }
            }

            return EntityObjectType.Unknown;
        }
    }
}
