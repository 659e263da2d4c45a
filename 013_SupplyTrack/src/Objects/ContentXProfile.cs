/*
 * Pairs an IdContent with an IdGroup as a serializable Generic record tagged with a
 * SupplyTrackTable attribute naming ST_ContentXProfile. IdContent carries KeyProperty, and both
 * ids default to -1 and are returned as stored.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_ContentXProfile")]
    public class ContentXProfile : Generic
    {
        [KeyProperty]
        public int IdContent
        {
            get { return idContent; }
            set { idContent = value; }
        }

        public int IdGroup
        {
            get { return idGroup; }
            set { idGroup = value; }
        }

        #region Variables privadas


     	protected int idContent = -1;
        protected int idGroup = -1;

        #endregion

        public ContentXProfile()
        {
        }
    }
}
