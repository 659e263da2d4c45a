// Written for the build: the key of a customs-entry key (clave de pedimento, e.g. "A1", "V1"), which the forecast
// simulator report sorts the keys by and shows in its list (DataTextField "Clave", DataValueField "IdClave").
namespace SupplyTrack.Objects
{
    public partial class ClavePedimento
    {
        public string Clave { get; set; }
    }
}
