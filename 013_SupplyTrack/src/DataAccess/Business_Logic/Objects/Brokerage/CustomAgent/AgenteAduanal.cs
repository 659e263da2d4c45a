using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Representa un Agente Aduanal
    /// </summary>
    [Serializable()]
    public class AgenteAduanal : Entidad
    {
        #region "Constructor"
        public AgenteAduanal()
            : base() { }
        #endregion

    }
}
