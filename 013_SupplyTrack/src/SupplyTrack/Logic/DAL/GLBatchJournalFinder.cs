using SupplyTrack.Objects;

using IBatisNet.DataMapper;
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
    public class GLBatchJournalFinder : GLBatchJournal
    {
        public GLBatchJournalFinder()
            : base()
        {}
    }
}
