/*
 * ForumGroup holds a group's id, site id and display name. Its fields have no initializers, so
 * both ids read 0 and the name reads null until set.
 */
using System.Web;

namespace SupplyTrack.Objects{
    public class ForumGroup{

        private int groupId;
        private int groupSiteId;
        private string groupDisplayName;

        public int GroupId{
            get { return groupId; }
            set { groupId = value; }
        }
        public int GroupSiteId{
            get { return groupSiteId; }
            set { groupSiteId = value; }
        }
        public string GroupDisplayName{
            get { return groupDisplayName; }
            set { groupDisplayName = value; }
        }
    }
}
