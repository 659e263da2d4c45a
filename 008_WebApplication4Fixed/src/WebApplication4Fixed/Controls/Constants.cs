/*
 * Holds three publicly settable static integers named as version parts, plus an empty constructor.
 */
namespace DrameTec
{
    internal class Constants
    {
        public static int version_year = 8;
        public static int version_month = 5;
        public static int version_number = 0;

        public Constants()
        {
        }
    }
}
