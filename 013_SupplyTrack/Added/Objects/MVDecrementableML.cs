// Written for the build: no first-commit file holds MVDecrementableML; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVDecrementableML
    {
        public int IdMVDecrementableML { get; set; }
        public string DescripcionDefault { get; set; }
    }

    /// <summary>
    /// A COVE line's decrement as the value manifest's dialog lists it (SelectMVDecrementablesByIdInformacionCove): its type's name, read after the
    /// Spanish one (TipoDecrementable), is the English one (Description) when the signed-in user's culture is English, as the dialog's
    /// list of types names it.
    /// </summary>
    [Serializable]
    public class MVDecrementablesML : MVDecrementables
    {
        public string Description
        {
            set { if (value != null && LoginInfo.CurrentLoginInfo.Culture.StartsWith("en")) TipoDecrementable = value; }
        }
    }
}
