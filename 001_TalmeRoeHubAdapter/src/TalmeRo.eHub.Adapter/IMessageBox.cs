/*
 * Contract for an enumerable collection of messages that reports its count and total stream size
 * and can be emptied.
 */
using System.Collections.Generic;
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    public interface IMessageBox : IEnumerable<IeHubMessage>
    {
        long SizeInKiloBytes { get; }
        int Count { get; }
        void Clear();
    }
}
