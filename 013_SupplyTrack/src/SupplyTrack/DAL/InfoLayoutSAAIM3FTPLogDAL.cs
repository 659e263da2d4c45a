/*
 * Data access for InfoLayoutSAAIM3FTPLog records. Its constructor only names the
 * InsertInfoLayoutSAAIM3FTPLog statement.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class InfoLayoutSAAIM3FTPLogDAL : GenericDAL<InfoLayoutSAAIM3FTPLog, int, InfoLayoutSAAIM3FTPLog>
    {
        public InfoLayoutSAAIM3FTPLogDAL()
        {
            insertString = "InsertInfoLayoutSAAIM3FTPLog";
        }

    }//CLASS: InfoLayoutSAAIM3FTPLogDAL
}
