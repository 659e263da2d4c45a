// Written for the build: no first-commit file holds NotificationTemplate; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NotificationTemplate
    {
        public bool Active { get; set; }
        public int IdNotificationTemplate { get; set; } = -1;
        public int? IdNotificationTemplateFather { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string TemplateCode { get; set; }
    }
}
