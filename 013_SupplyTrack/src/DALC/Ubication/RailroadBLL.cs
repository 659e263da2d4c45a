/*
 * Business layer for Railroad records keyed by Int32; it passes the caller's login info to
 * GenericBLL and adds nothing else.
 */
#region Using Statements
using System;
using SupplyTrack.DAL;
using System.Transactions;
using SupplyTrack.Objects;
using System.Xml.XPath;
#endregion

namespace SupplyTrack.BLL
{
    public class RailroadBLL : GenericBLL<Objects.Railroad , DAL.RailroadDAL , Int32, Objects.RailroadFinder > 
    {
        #region Ctor

        public RailroadBLL(Objects.LoginInfo li)
            : base(li)
        {
        }
        #endregion
    }
}
