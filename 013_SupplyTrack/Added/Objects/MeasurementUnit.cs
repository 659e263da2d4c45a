// Written for the build: a unit of measure as a catalogue row (domain 15) that MeasurementUnitDAL/BLL and
// CatalogoBLL read back from the maps. No first-commit file holds it; members are the ones those callers use.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MeasurementUnit
    {
        [KeyProperty] public int IdCatalogo { get; set; } = -1;
        public int IdDominio { get; set; } = -1;
        public string Nombre { get; set; }
        /// <summary>The entity id the "selectEntidad" statement returns.</summary>
        public int Identidad { get; set; } = -1;
    }
}
