/*
 * Data access for LogWebService entries, which also serve as their own finder type. Only the
 * select-by-id, insert and update statements are named, so no list select is set up here.
 */
#region Using Statements
using System;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
#endregion
namespace SupplyTrack.DAL
{
    public class LogWebServiceDAL : GenericDAL<SupplyTrack.Objects.LogWebService, Int32, SupplyTrack.Objects.LogWebService>
    {
        #region Ctor
        public LogWebServiceDAL()
            : base()
        {
            this.selectObjectString = "SelectObjectLogWebService";
            this.insertString = "InsertObjectLogWebService";
            this.updateString = "UpdateObjectLogWebService";
        }
        #endregion
    }
}
