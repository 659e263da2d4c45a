using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objeto Planificador.
    /// </summary>
    [Serializable]
    public class Planner : User
    {
    }
}
