namespace InventoryEngine.Shared.Communication
{
    /// <summary>
    /// An object sent between the engine's clients and the server in a service stream (requests, responses, synced objects).
    /// </summary>
    public interface ServiceObject
    {
    }
}
