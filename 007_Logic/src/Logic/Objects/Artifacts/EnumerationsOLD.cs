/*
 * Converts MapDrawingType values to and from their enum names, and falls back to
 * MapDrawingType.NONE when a conversion throws.
 */
namespace SupplyTrack.Enums
{
    public static class MapDrawingTypeParse
    {
        private static System.Type _ENUM_TYPE = System.Type.GetType("MapDrawingType");

        public static string Code(MapDrawingType value)
        {
            try
            {
                return System.Enum.GetName(_ENUM_TYPE, value);
            }
            catch (System.Exception ex)
            {
                return System.Enum.GetName(_ENUM_TYPE, MapDrawingType.NONE);
            }
        }

        public static MapDrawingType Parse(string code)
        {
            try
            {
                // Enum.Parse throws on null, empty or unmatched text and matches case-sensitively,
                // so for example "bogus" lands in the catch and yields NONE.
                return (MapDrawingType)System.Enum.Parse(_ENUM_TYPE, code);
            }
            catch (System.Exception ex)
            {
                return MapDrawingType.NONE;
            }
        }
    }
}
