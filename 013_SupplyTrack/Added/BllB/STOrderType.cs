// Written for the build: the kind of order OrdenBLL.IsValidOrder looks for (any order, a purchase order or a sales
// order). No first-commit file holds the enum.
namespace SupplyTrack.Objects
{
    public enum STOrderType
    {
        /// <summary>Any order (OrdenBLL).</summary>
        All,
        /// <summary>A purchase order (OrdenCompraBLL).</summary>
        Purchase,
        /// <summary>A sales order (OrdenVentaBLL).</summary>
        Sales
    }
}
