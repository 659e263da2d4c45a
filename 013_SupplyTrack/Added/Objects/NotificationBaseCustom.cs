// Written for the build: no first-commit file holds NotificationBaseCustom; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NotificationBaseCustom
    {
        public bool Active { get; set; }
        public int IdNotificationBaseCustom { get; set; } = -1;
        public int IdNotificationTemplateBase { get; set; } = -1;
        public int IdNotificationTemplateCustom { get; set; } = -1;
    }
}
