/*
 * Business-layer class for RelFacturaMovimiento records that adds no logic and inherits all
 * behavior from GenericBLL, keyed by Int32 and filtered with RelFinder.
 */
namespace SupplyTrack.BLL
{
    #region Using Directives
    using System;
    using SupplyTrack.DAL;
    using Brimelor.Shared.Security;
    using IBatisNet.DataMapper.Exceptions;

    #endregion

    public class RelFacturaMovimientoBLL : GenericBLL<Objects.RelFacturaMovimiento, RelFacturaMovimientoDAL, Int32, Objects.RelFinder>
    {
        #region Constructores
        public RelFacturaMovimientoBLL(Objects.LoginInfo info)
            : base(info)
        {
        }
        #endregion



    }
}
