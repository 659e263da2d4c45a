/*
 * Pass-through business layer for parts-feed detail rows: each method calls the same
 * PartsFeedDetailDAL with its argument and returns whatever the DAL returns, with no login and no
 * action logging.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Shared.ExportExcel;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    public class PartsFeedDetailBLL
    {
        public PartsFeedDetail SelectPartsFeedDetailByIdPartsFeedDetail(int IdPartsFeedDetail)
        {
            return dal.SelectPartsFeedDetailByIdPartsFeedDetail(IdPartsFeedDetail);
        }
        public IList<PartsFeedDetail> SelectPartsFeedDetailByIdPartsFeed(int IdPartsFeed)
        {
            return dal.SelectPartsFeedDetailByIdPartsFeed(IdPartsFeed);
        }
        public void InsertPartsFeedDetail(PartsFeedDetail obj)
        {
             dal.InsertPartsFeedDetail(obj);
        }
        public void UpdatePartsFeedDetail(PartsFeedDetail obj)
        {
             dal.UpdatePartsFeedDetail(obj);
        }
        public void DeletePartsFeedDetailByIdPartsFeedDetail(int IdPartsFeedDetail)
        {
             dal.DeletePartsFeedDetailByIdPartsFeedDetail(IdPartsFeedDetail);
        }
        /// <summary>
        /// Deletes by the parent parts-feed id rather than by the detail id used in the method
        /// above.
        /// </summary>
        public void DeletePartsFeedDetailByIdPartsFeed(int IdPartsFeed)
        {
             dal.DeletePartsFeedDetailByIdPartsFeed(IdPartsFeed);
        }

        public IList<PartsFeedDetail> SelectPartsFeedDetailPriorityByIdPartsFeed(int IdPartsFeed)
        {
            return dal.SelectPartsFeedDetailPriorityByIdPartsFeed(IdPartsFeed);
        }

        public void UpdatePartsFeedDetailLog(PartsFeedDetail obj)
        {
            dal.UpdatePartsFeedDetailLog(obj);
        }

        /// <summary>
        /// Created with each PartsFeedDetailBLL and shared by all of its methods, so one instance
        /// uses a single DAL for its whole lifetime.
        /// </summary>
        PartsFeedDetailDAL dal = new PartsFeedDetailDAL();
    }
}
