/*
 * Maps the ST_RelModelWMSLocation table as a pair of keys, one model id and one WMS location id.
 */
using System;


namespace SupplyTrack.Objects
{
    [SupplyTrackTable("ST_RelModelWMSLocation")]
    public class RelModelWMSLocation : Generic
    {
        [KeyProperty(false)]
        public int IdModel
        {
            set { idModel = value; }
            // A non-positive id reads as -1, so 0 returns -1. The same rule applies to
            // IdWMSLocation.
            get { return idModel > 0 ? idModel : -1; }
        }

        [KeyProperty(false)]
        public int IdWMSLocation
        {
            set { idWMSLocation = value; }
            get { return idWMSLocation > 0 ? idWMSLocation : -1; }
        }

        protected Int32 idModel = -1;
        protected Int32 idWMSLocation = -1;
    }
}
