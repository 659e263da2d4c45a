/*
 * Data access for PartesProveedorUMT. List select and insert go through GenericDAL's named
 * statements, and one extra query fetches a single record by supplier.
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
    public class PartesProveedorUMTDAL : GenericDAL<SupplyTrack.Objects.PartesProveedorUMT, Int32, PartesProveedorUMTFinder>
    {
        #region Ctor
        public PartesProveedorUMTDAL()
            : base()
        {
            this.selectString = "SelectObjectPartesProveedorUMT";
            this.insertString = "InsertObjectPartesProveedorUMT";
        }

        /// <summary>
        /// Takes the shared mapper when none is assigned and returns the single record matched by
        /// the supplier fields of the object passed in.
        /// </summary>
        public SupplyTrack.Objects.PartesProveedorUMT SelectPartesProveedorUMTByIdSupplier(SupplyTrack.Objects.PartesProveedorUMT partesProveedorUMT)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<SupplyTrack.Objects.PartesProveedorUMT>("SelectPartesProveedorUMTByIdSupplier", partesProveedorUMT);
        }
        #endregion
    }
}
