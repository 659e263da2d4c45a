/*
 * Data access for ParteXProveedorXLinea that names only the iBATIS list-select and insert
 * statements; no other GenericDAL operation gets a statement name here.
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
    public class ParteXProveedorXLineaDAL : GenericDAL<ParteXProveedorXLinea, Int32, ParteXProveedorXLineaFinder>
    {
        #region Ctor
        public ParteXProveedorXLineaDAL()
            : base()
        {
            this.selectString = "SelectParteXProveedorXLinea";
            this.insertString = "InsertParteXProveedorXLinea";

        }
        #endregion
    }
}
