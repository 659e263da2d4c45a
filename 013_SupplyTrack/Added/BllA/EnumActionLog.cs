// Written for the build: the action kinds HojaCalculoBLL (src/BLL/Classes/HojaCalculoBLL.cs) casts to int for
// MELTEMEX.SupplyTrack.Clases.clsActionLog.Insert; no first-commit file holds it. The numbers are the action log's own
// (ActionLogTypes in 007: Insert 1, Update 4).
namespace SupplyTrack.Objects
{
    public enum EnumActionLog
    {
        Insert = 1,
        Update = 4
    }
}
