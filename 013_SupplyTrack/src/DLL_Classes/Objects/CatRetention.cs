/*
 * Declares a subtype of Catalog that adds no members and inherits everything unchanged.
 */
using SupplyTrack.TypeFactory;
using Brimelor.Shared;
using LORRETOR.Library.QBP.CoreBusinessPattern;

namespace SupplyTrack.Objects
{
    public class CatRetention : Catalog
    {
       
    }
}
