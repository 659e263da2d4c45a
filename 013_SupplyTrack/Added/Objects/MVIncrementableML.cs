// Written for the build: no first-commit file holds MVIncrementableML; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVIncrementableML
    {
        public int IdMVIncrementableML { get; set; }
        public string DescripcionDefault { get; set; }
    }

    /// <summary>
    /// A COVE line's increment as the value manifest's dialog lists it (SelectMVIncrementablesByIdInformacionCove): its type's name, read after the
    /// Spanish one (TipoIncrementable), is the English one (Description) when the signed-in user's culture is English, as the dialog's
    /// list of types names it.
    /// </summary>
    [Serializable]
    public class MVIncrementablesML : MVIncrementables
    {
        public string Description
        {
            set { if (value != null && LoginInfo.CurrentLoginInfo.Culture.StartsWith("en")) TipoIncrementable = value; }
        }
    }
}
