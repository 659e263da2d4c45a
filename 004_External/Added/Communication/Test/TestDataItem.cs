using System;

namespace InventoryEngine.Shared.Communication.Test
{
    /// <summary>
    /// A block of data of the link test: the client sends blocks (waiting Delay milliseconds each on the server) and gets them back.
    /// </summary>
    [Serializable]
    public class TestDataItem : ServiceObject
    {
        public int Delay { get; set; }
        public byte[] BlockData { get; set; }
        /// <summary>Total length of the data the blocks carry.</summary>
        public long TargetLength { get; set; }
    }
}
