// Written for the build: no first-commit file holds EventsType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EventsType
    {
        public List<XmlV2Class.Purchase_Order.Release_Item> Event2 { get; set; }
    }
}
