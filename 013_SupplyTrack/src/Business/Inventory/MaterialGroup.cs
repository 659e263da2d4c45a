using System;

namespace SupplyTrack.Objects
{
    #region MaterialGroup
    /// <summary>
    /// MaterialGroup
    /// </summary>  
    [Serializable]
    public class MaterialGroup : MaterialDescription
    {
	

	    #region Constructores	

	    // Constructor sin parametros (necesario para serializacion a objeto ligero)
	    public MaterialGroup() {}

	    #endregion

    }
    #endregion
}
