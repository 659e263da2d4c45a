/*
 * Finder type that inherits GLBatchJournal unchanged and has only a parameterless constructor.
 */
using SupplyTrack.Objects;

using IBatisNet.DataMapper;
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
    public partial class GLBatchJournalFinder : GLBatchJournal
    {
        public GLBatchJournalFinder()
            : base()
        {}
    }
}
