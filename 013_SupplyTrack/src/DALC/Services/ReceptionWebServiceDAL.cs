/*
 * Data access for ReceptionWebService, searched with ReceptionFinder. It names only the
 * list-select statement, with no insert or update.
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
    public class ReceptionWebServiceDAL : GenericDAL<Objects.ReceptionWebService, Int32, Objects.ReceptionFinder>
    {
        #region Ctor
        public ReceptionWebServiceDAL()
            : base()
        {
            this.selectString = "SelectReceptionWebService";
        }
        #endregion
    }
}
