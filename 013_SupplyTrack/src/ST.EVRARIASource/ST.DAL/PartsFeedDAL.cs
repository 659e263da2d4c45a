using SupplyTrack.Objects;
using System.Data.SqlClient;


namespace SupplyTrack.DAL
{
    public class PartsFeedDAL
    {
        protected IBatisNet.DataMapper.ISqlMapper mapper = null;

        public PartsFeedDAL()
        {
        }

        /*READ METHODS*/
        #region

        /// <summary>
        /// Selects the PartsFeed by IdPartsFeed
        /// </summary>
        /// <param name="IdPartsFeed">IdPartsFeed</param>
        /// <returns>PartsFeed</returns>
        public PartsFeed SelectPartsFeedByIdPartsFeed(int IdPartsFeed)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (PartsFeed)this.mapper.QueryForObject("SelectPartsFeedByIdPartsFeed", IdPartsFeed);
        }

        #endregion

        /*INSERT METHODS*/
        #region

        /// <summary>
        /// Inserts the PartsFeed
        /// </summary>
        /// <param name="obj">PartsFeed</param>
        /// <returns></returns>
        public int InsertPartsFeed(PartsFeed obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (int)mapper.Insert("InsertPartsFeed", obj);

        }

        #endregion
        /*UPDATE METHODS*/
        #region

        /// <summary>
        /// updates the PartsFeed
        /// </summary>
        /// <param name="obj">PartsFeed</param>
        /// <returns></returns>
        public void UpdatePartsFeed(PartsFeed obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdatePartsFeed", obj);
        }

        #endregion

        /*DELETE METHODS*/
        #region

        /// <summary>
        /// Deletes the PartsFeed
        /// </summary>
        /// <param name="IdPartsFeed">IdPartsFeed</param>
        /// <returns></returns>
        public void DeletePartsFeed(int IdPartsFeed)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeletePartsFeed", IdPartsFeed);

        }

        #endregion
    }
}
