// Written for the build: no first-commit file holds PaymentErrorCatalog; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PaymentErrorCatalog
    {
        public string ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
    }
}
