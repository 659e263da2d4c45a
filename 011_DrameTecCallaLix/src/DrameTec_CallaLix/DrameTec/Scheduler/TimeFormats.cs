/*
 * Names the two clock styles; UserSettings stores them as text codes.
 */
namespace DrameTec.Scheduler
{
    public enum TimeFormats
    {
        TwelveHours = 0,
        TwentyFourHours = 1
    }
}
