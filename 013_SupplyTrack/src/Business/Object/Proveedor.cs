using System;
using SupplyTrack.Objects.Abstract;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Proveedor : Entidad
    {
    }
}
