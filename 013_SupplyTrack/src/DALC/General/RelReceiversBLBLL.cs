/*
 * Business layer for the receiver links attached to transport documents, searched with RelFinder.
 * All of its behaviour comes from GenericBLL; the obsolete creation path inserts and physically
 * deletes these records through it.
 */
#region Using Statements

using System;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using eHub.Entities;
using eHub.Common;
using System.Transactions;
using System.Xml.XPath;
using SupplyTrack.Objects;
using Microsoft.Web;
using Microsoft.SqlServer.Dts.Runtime;

#endregion


namespace SupplyTrack.BLL
{
    /// <summary>
    /// RelReceiversBL BLL
    /// </summary>
    public class RelReceiversBLBLL : BLL.GenericBLL<Objects.RelReceiversBL, RelReceiversBLDAL, Int32, RelFinder>
    {
        #region Ctor

        public RelReceiversBLBLL(Objects.LoginInfo li)
            : base(li)
        {
        }
        #endregion
    }
}
