using System;

namespace SupplyTrack.Objects
{
    /// <summary> 
    /// Summary description for DataDictionary.
    ///</summary>
    [Serializable()]
    public abstract class DataDictionary
    {
        #region Abstract methods
        #endregion
    }
}
