namespace SupplyTrack.BLL
{
    /// <summary>
    /// Represents a BLL action.
    /// </summary>
    public enum BLLAction
    {
        Apply,
        Delete,
        Insert,
        Update
    }
}
