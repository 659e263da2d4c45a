/*
 * Serves as the finder type argument of SATPedimentoBLL's generic base, and declares no properties
 * or state beyond a parameterless constructor.
 */
using SupplyTrack.Objects.Common;

namespace SupplyTrack.Objects
{
    #region Class Definition

    public class SATPedimentoFinder
    {
        #region Constructors
        public SATPedimentoFinder()
        {
        }
        #endregion

        #region Properties
        #endregion
        #region Private properties
        #endregion
    }

    #endregion
}
