/*
 * Serializable subtype of MaterialDescription that adds no members of its own.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MaterialFamily : MaterialDescription
    {
        public MaterialFamily()
        {
        }
    }
}
