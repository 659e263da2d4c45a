/*
 * Data access for YMSInOut records through iBATIS.NET, using YMSInOut itself as both entity and
 * finder type. Besides the statement ids set in the constructor, each extra method lazily creates
 * the shared mapper and runs one named statement.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    public class YMSInOutDAL : GenericDAL<YMSInOut, int, YMSInOut>
    {
        public YMSInOutDAL()
        {
            this.selectString = "selectYMSInOut";
            this.selectObjectString = "selectObjectYMSInOut";
            this.insertString = "InsertYMSInOut";
            this.updateString = "UpdateYMSInOut";
            this.physicalDeleteString = "DeleteYMSInOut";
        }

        /// <summary>
        /// The cult string is the only statement parameter.
        /// </summary>
        public IList<YMSInOut> SelectTransportType(String cult)
        {
            string strConsult = string.Empty;

            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            strConsult = "SelectTransportType";
            return mapper.QueryForList<YMSInOut>(strConsult, cult);
        }

        /// <summary>
        /// Runs SelectYMSInOutTransport, not the constructor's selectYMSInOut, with a bare
        /// reception id as parameter.
        /// </summary>
        public IList<YMSInOut> SelectYMSInOut(int idReception)
        {
            string strConsult = string.Empty;

            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            strConsult = "SelectYMSInOutTransport";
            return mapper.QueryForList<YMSInOut>(strConsult, idReception);
        }

        public IList<YMSInOut> SelectTransportTypeXCode(YMSInOut finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<YMSInOut>("SelectTransportTypeXCode", finder);
        }



        /// <summary>
        /// Wraps the id in a new YMSInOut because the statement takes an object parameter; only
        /// IdYMSReception is set, and the other properties keep their defaults.
        /// </summary>
        public void DeleteYMSInOutByReceptionYMS(int IdYMSReception)
        {
            YMSInOut obj = new YMSInOut();
            obj.IdYMSReception = IdYMSReception;

            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteYMSInOutByReceptionYMS", obj);
        }
    }
}
