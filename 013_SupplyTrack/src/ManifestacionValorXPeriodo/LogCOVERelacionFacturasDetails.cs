/*
 * Holds four auto-implemented integer identifiers, all defaulting to zero, with no behavior or
 * validation.
 */
namespace SupplyTrack.Objects
{
    public class LogCOVERelacionFacturasDetails
    {
        public int IdLogCOVERelacionFacturasDetails { get; set; }
        public int IdLogCoveRelacionFacturas { get; set; }
        public int IdCoveInfo { get; set; }
        public int IdFactura { get; set; }
    }
}
