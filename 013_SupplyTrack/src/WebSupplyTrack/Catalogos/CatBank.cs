using SupplyTrack;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
namespace SupplyTrack.Objects
{
    public partial class CatBank : Catalog
    {

    }


 
}
