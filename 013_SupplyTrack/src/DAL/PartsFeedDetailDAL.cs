/*
 * Runs the PartsFeedDetail select, insert, update and delete statements through IBatisNet without
 * a generic base class, keeping its own mapper field. Each method fills that field from
 * Mapper.Instance() when it is null and then issues one named statement. The insert and update
 * methods discard whatever the statement returns.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PartsFeedDetailDAL
    {
        /// <summary>
        /// Starts null and is assigned on the first call of any method. Because it is protected, a
        /// subclass can set it beforehand to use another mapper.
        /// </summary>
        protected ISqlMapper mapper = null;

        public PartsFeedDetail SelectPartsFeedDetailByIdPartsFeedDetail(int IdPartsFeedDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<PartsFeedDetail>("SelectPartsFeedDetailByIdPartsFeedDetail", IdPartsFeedDetail);
        }

        public IList<PartsFeedDetail> SelectPartsFeedDetailByIdPartsFeed(int IdPartsFeed)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PartsFeedDetail>("SelectPartsFeedDetailByIdPartsFeed", IdPartsFeed);
        }
        public void InsertPartsFeedDetail(PartsFeedDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Insert("InsertPartsFeedDetail", obj);
        }
        public void UpdatePartsFeedDetail(PartsFeedDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdatePartsFeedDetail", obj);
        }
        public void DeletePartsFeedDetailByIdPartsFeedDetail(int IdPartsFeedDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeletePartsFeedDetailByIdPartsFeedDetail", IdPartsFeedDetail);
        }

        /// <summary>
        /// Deletes by the parent IdPartsFeed, which can remove several details at once, unlike the
        /// method above that deletes a single detail by its own id.
        /// </summary>
        public void DeletePartsFeedDetailByIdPartsFeed(int IdPartsFeed)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeletePartsFeedDetailByIdPartsFeed", IdPartsFeed);
        }

        public IList<PartsFeedDetail> SelectPartsFeedDetailPriorityByIdPartsFeed(int IdPartsFeed)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PartsFeedDetail>("SelectPartsFeedDetailPriorityByIdPartsFeed", IdPartsFeed);
        }

        /// <summary>
        /// Runs the separate UpdatePartsFeedDetailLog statement with the same object, distinct from
        /// UpdatePartsFeedDetail.
        /// </summary>
        public void UpdatePartsFeedDetailLog(PartsFeedDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdatePartsFeedDetailLog", obj);
        }
    }
}
