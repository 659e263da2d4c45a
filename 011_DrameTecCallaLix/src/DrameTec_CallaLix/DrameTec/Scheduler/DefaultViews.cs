/*
 * Lists the views a user can pick as default, numbered 0 to 5.
 */
namespace DrameTec.Scheduler
{
    public enum DefaultViews
    {
        Day = 0,
        Week = 1,
        Month = 2,
        CustomView = 3,
        Agenda = 4,
        Settings = 5
    }
}
