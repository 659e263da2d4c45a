/*
 * Writes LogCfdiUpdate records through the "InsertLogCfdiUpdate" mapped statement, getting the
 * shared iBATIS.NET mapper first if the inherited field is null.
 */
using SupplyTrack.Objects;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class LogCfdiUpdateDAL : GenericDAL<LogCfdiUpdate, int, LogCfdiUpdate>
    {
        #region Constructor - Finalizador

        public LogCfdiUpdateDAL()
            : base()
        {
        }
        #endregion

        public void InsertLogCfdiUpdate(LogCfdiUpdate obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Any generated key that Insert returns is ignored.
            mapper.Insert("InsertLogCfdiUpdate", obj);
        }


	
    }
}
