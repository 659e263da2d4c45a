/*
 * Data access for glosa files; it only sets the inherited select, insert, update and latest-select
 * statement names.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class GlosaFileDAL : GenericDAL<GlosaFile, int, GlosaFile>
    {
        public GlosaFileDAL()
        {
            selectString = "SelectGlosaFiles";
            insertString = "InsertGlosaFile";
            updateString = "UpdateGlosaFile";
            selectLatest = "SelectLatestGlosaFile";
        }
    }
}
