/*
 * Extends the generic business class for temporal load releases with a query for loaded releases
 * that is stamped with the session culture.
 */
using System;
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class TemporalLoadReleaseBLL : GenericBLL<TemporalLoadRelease, TemporalLoadReleaseDAL, int, TemporalLoadRelease>
    {
        public TemporalLoadReleaseBLL(LoginInfo info)
            : base(info)
        {
        }



        /// <summary>
        /// Returns a list with all the loaded releases.
        /// </summary>
        /// <param name="param"> with object values to use as table filters</param>
        public IList<TemporalLoadRelease> SelectLoadedReleases(TemporalLoadRelease param)
        {

            IList<TemporalLoadRelease> ls = new List<TemporalLoadRelease>();
            // Overwrites the caller's Culture with li.Culture on the passed object itself. The
            // query therefore always receives that culture, whatever the caller set.
            param.Culture = li.Culture;

            // No Map is assigned here, so unlike SsPKYKSolutionBLL, this DAL is not handed this
            // class's mapper.
            SupplyTrack.DAL.TemporalLoadReleaseDAL FDAL = new TemporalLoadReleaseDAL();
            try
            {
                ls = FDAL.SelectLoadedReleases(param);
            }
            catch (System.Exception ex)
            {
                // Puts a newline between the location tag and the original message.
                throw new Exception("Error - Tier:DAL; Location:TemporalLoadReleaseBLL.cs; Class:TemporalLoadReleaseDAL; Method:SelectLoadedReleases;\n" + ex.Message); ;
            }
            return ls;
        }
    }
}
