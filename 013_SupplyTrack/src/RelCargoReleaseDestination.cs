/*
 * Links a cargo release to a destination location for the ST_RelCargoReleaseDestination table.
 * Both ids carry KeyProperty(false), and each getter turns a zero or negative id into -1.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_RelCargoReleaseDestination")]
    public class RelCargoReleaseDestination : Generic
    {
        protected int idCargoRelease = -1;
        protected int idDestinationLocation = -1;

        [KeyProperty(false)]
        public int IdCargoRelease
        {
            get { return this.idCargoRelease > 0 ? this.idCargoRelease : -1; }
            set { this.idCargoRelease = value; }
        }

        [KeyProperty(false)]
        public int IdDestinationLocation
        {
            get { return this.idDestinationLocation > 0 ? this.idDestinationLocation : -1; }
            set { this.idDestinationLocation = value; }
        }
    }
}
