/*
 * Business-layer class for StatusWMS records that adds no logic and takes all behavior from
 * GenericBLL, with an Int32 key and StatusWMSFinder filters.
 */
namespace SupplyTrack.BLL
{
    #region Using Directives
    using System;
    using SupplyTrack.DAL;
    using Brimelor.Shared.Security;
    using IBatisNet.DataMapper.Exceptions;

    #endregion

    public class StatusWMSBLL : GenericBLL<Objects.StatusWMS, StatusWMSDAL, Int32, Objects.StatusWMSFinder>
    {
        #region Constructores
        public StatusWMSBLL(Objects.LoginInfo info)
            : base(info)
        {
        }
        #endregion


    }
}
