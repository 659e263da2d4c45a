using System;

namespace SupplyTrack.Objects.Discharge
{
    /// <summary>
    /// Descripción breve de DUnitMaterial.
    /// </summary>
    public class DUnitMaterial
    {
        public String Unit;
        public DUnitMaterial()
        {
        }
    }
}
