// Written for the build: no first-commit file holds ErrorCatalogMovementNotice; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ErrorCatalogMovementNotice
    {
        public string ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public int ErrorType { get; set; }
    }
}
