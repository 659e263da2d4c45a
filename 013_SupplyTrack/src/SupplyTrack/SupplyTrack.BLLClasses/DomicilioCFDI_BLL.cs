/*
 * Declares an empty business-layer class with no members.
 */
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class DomicilioCFDI_BLL
    {
    }
}
