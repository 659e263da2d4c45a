// Written for the build: no first-commit file holds Purchase_Order_Item_Reference; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Purchase_Order_Item_Reference
    {
        public SupplyTrack.Objects.WSV2.Purchase_Order_Item Purcharse_Order_Item { get; set; }
    }
}
