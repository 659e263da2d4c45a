using System.Collections.Generic;
using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// this class do the actions related to YMSInOutDetail
    /// </summary>
    public class YMSInOutDetailDAL : GenericDAL<YMSInOutDetail, int, YMSInOutDetail>
    {
        #region Constructor

        public YMSInOutDetailDAL():base()
        {
            selectString = "selectYMSInOutDetail";
            selectObjectString = "selectObjectYMSInOutDetail";
            insertString = "InsertYMSInOutDetail";
            updateString = "UpdateDetail";
            physicalDeleteString = "DeleteYMSInOutDetail";

        }
        #endregion

       

        /// <summary>
        /// This method gets all equipment type record
        /// </summary>
        /// <returns>
        ///List
        /// </returns>
        public IList<YMSInOutDetail> SelectEquipmentType(YMSInOutDetail obj)
        {
            string query = string.Empty;
            if(mapper == null)
                mapper = Mapper.Instance();
            query = "SelectEquipmentTyp";
           return mapper.QueryForList<YMSInOutDetail>(query, obj);
        }
           

        /// <summary>
        /// This method gets all YMSinoutdetail information
        /// </summary>
        /// <returns>
        ///List
        /// </returns>
        public IList<YMSInOutDetail> SelectYMSInOutDetail(int idYMSInOut)
        {
            string query = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();
            query = "SelectYMSInOutEquipment";
           return mapper.QueryForList<YMSInOutDetail>(query, idYMSInOut);
        }

       

    }
}
