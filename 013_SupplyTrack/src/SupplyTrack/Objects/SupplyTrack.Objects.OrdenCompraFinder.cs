namespace SupplyTrack.Objects {
    
    
    /// <summary>
    /// Finder object for the OrdenCompra object.
    /// </summary>
    public partial class OrdenCompraFinder : OrdenFinder {
    }
}
