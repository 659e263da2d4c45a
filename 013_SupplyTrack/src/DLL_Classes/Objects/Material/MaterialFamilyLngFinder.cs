/*
 * Adds nothing to MaterialDescriptionLngFinder; its constructor only calls the base constructor,
 * so it behaves exactly like that type.
 */
using System;
using LORRETOR.Library.QBP.CoreBusinessPattern;
using SupplyTrack.Objects;
using Brimelor.Shared;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MaterialFamilyLngFinder : MaterialDescriptionLngFinder
    {
        #region Constructor

        public MaterialFamilyLngFinder()
            : base()
        {
        }

        #endregion
    }
}
