namespace SupplyTrack.Controls
{
    /// <summary>
    /// Handles an event that carries a string value.
    /// </summary>
    public delegate void StringEventHandler(object sender, string value);
}
