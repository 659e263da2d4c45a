// Written for the build: no first-commit file holds NotificationRecipient; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The ids come in two forms. Those with -1 initializers are plain ints, while IdBusinessEvent,
    /// IdCause, IdMilestoneConfig, IdMilestoneConfigCustom and IdNotificationTemplateFather are
    /// nullable and start at null.
    /// </summary>
    [Serializable]
    public class NotificationRecipient
    {
        public bool Active { get; set; }
        public int? IdBusinessEvent { get; set; }
        public int? IdCause { get; set; }
        public int IdCauseFactor { get; set; } = -1;
        public int IdDistributionList { get; set; } = -1;
        public int? IdMilestoneConfig { get; set; }
        public int? IdMilestoneConfigCustom { get; set; }
        public int IdNotificationRecipient { get; set; } = -1;
        public int IdNotificationTemplate { get; set; } = -1;
        /// <summary>
        /// SendEmail, SendInbox and SendUpdate are independent flags, all false on a new instance.
        /// Nothing in this class stops all three from being off at once.
        /// </summary>
        public bool SendEmail { get; set; }
        public string SenderType { get; set; }
        public string SenderTypeCode { get; set; }
        public bool SendInbox { get; set; }
        public bool SendUpdate { get; set; }
        public int? IdNotificationTemplateFather { get; set; }
    }
}
