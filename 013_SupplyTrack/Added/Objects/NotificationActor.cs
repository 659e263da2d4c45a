// Written for the build: no first-commit file holds NotificationActor; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class NotificationActor
    {
        public string Email { get; set; }
        public string NotificationLanguage { get; set; }
    }
}
