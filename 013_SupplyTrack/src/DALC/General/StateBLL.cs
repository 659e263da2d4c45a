/*
 * Business layer for State records keyed by int and searched with StateFinder. It adds nothing to
 * GenericBLL beyond passing the caller's login info to the base constructor.
 */
#region Using Statements
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using eHub.Entities;
using eHub.Common;
using System.Transactions;
using System.Xml.XPath;
using SupplyTrack.Objects;
using XmlV2Class.Purchase_Order;
using XmlV2Class.Release_Order;
using XmlV2Class.Transport_Document;
using Microsoft.Web;
using Microsoft.SqlServer.Dts.Runtime;
using SupplyTrack.BLL.Util;
#endregion


namespace SupplyTrack.BLL
{
    public class StateBLL : BLL.GenericBLL<Objects.State, StateDAL, int, Objects.StateFinder> 
    {
        public StateBLL(Objects.LoginInfo li)
            : base(li)
        {

        }
    }
}
