// Written for the build: no first-commit file holds ShippingNoticeHistory; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShippingNoticeHistory
    {
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public int IdShippingNoticeDetail { get; set; } = -1;
        public string Login { get; set; }
    }
}
