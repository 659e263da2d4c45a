/*
 * Empty class: only a public parameterless constructor, no fields or properties.
 */
using System.Web;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
    public class CuotasFinder
    {
        public CuotasFinder()
        {}
    }
}
