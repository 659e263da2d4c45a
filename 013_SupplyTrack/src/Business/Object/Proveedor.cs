/*
 * Marks a class as serializable; it derives from Entidad and adds no members of its own.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Proveedor : Entidad
    {
    }
}
