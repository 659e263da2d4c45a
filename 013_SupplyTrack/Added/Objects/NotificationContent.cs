// Written for the build: no first-commit file holds NotificationContent; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NotificationContent
    {
        public bool Active { get; set; }
        public string Body { get; set; }
        public string Culture { get; set; }
        public int IdNotificationTemplate { get; set; } = -1;
        public bool? IsDefault { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string Subject { get; set; }
        public int IdNotificationContent { get; set; }
    }
}
