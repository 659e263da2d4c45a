// Written for the build: no first-commit file holds RelReceiversBL; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelReceiversBL
    {
        public int IdCity { get; set; } = -1;
        public int IdReceiver { get; set; } = -1;
        public int IdReceiverLocation { get; set; } = -1;
        public int IdTransportDocument { get; set; } = -1;
    }
}
