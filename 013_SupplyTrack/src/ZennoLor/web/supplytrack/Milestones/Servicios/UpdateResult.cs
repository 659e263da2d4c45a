/*
 * Result of a milestone update. By default it reports no error, an empty message list and zero
 * milestones updated, so callers can add messages without a null check.
 */
using System.Collections.Generic;
using System.Web;

namespace SupplyTrack.Servicios.Milestones
{
    public class UpdateResult
    {
        public bool Error { get { return error; } set { error = value; } }
        public List<string> Message { get { return message; } 
            set { message = value; } }
        public int MilestonesUpdated { get { return milestonesupdated; } 
            set { milestonesupdated = value; } }
        bool error = false;
        private int milestonesupdated = 0;
        private List<string> message = new List<string>();
    }
}
