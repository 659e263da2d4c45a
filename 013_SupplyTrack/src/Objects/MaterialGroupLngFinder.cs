using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Descripción breve de MaterialGroupLngFinder.
    /// </summary>
    [Serializable]
    public class MaterialGroupLngFinder : MaterialDescriptionLngFinder
    {
        public MaterialGroupLngFinder()
        {
        }
    }
}
