// Written for the build: no first-commit file holds NotificationContentFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NotificationContentFinder
    {
        public string Culture { get; set; }
        public int IdNotificationTemplate { get; set; } = -1;
    }
}
