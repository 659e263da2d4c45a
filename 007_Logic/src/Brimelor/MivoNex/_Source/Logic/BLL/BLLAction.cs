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
        Update,
        Erased, INSERT, Modify, Physicall_Delete, Registered, UPDATE, insert, update,
    }
}
