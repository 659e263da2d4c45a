// Written for the build: the code and description of a reason for transfer (SAT's c_MotivoTraslado) that
// Pop_CFDIComplementoComercioExterior binds its list to (DataValueField "Codigo", DataTextField "Descripcion").
namespace SupplyTrack.Objects
{
    public partial class MotivoTrasladoOBJ
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
