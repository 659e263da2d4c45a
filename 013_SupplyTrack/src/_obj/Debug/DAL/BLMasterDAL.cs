// SUPPLYTRACK - AGENTES v1.0
//DAL de BLMaster, para acceso a datos

#region using

using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Brimelor.Shared.ErrorLog;
using Microsoft.ApplicationBlocks.Data;
using Brimelor.Shared.Auxiliares;

#endregion

#region namespace

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Bill-of-lading master data access: the constructor names the mapped statements, and the
    /// other methods call iBATIS.NET statements directly.
    /// </summary>
    public class BLMasterDAL : GenericDAL<BLMaster, int, SupplyTrack.Objects.BLMasterFinder>
    {
        #region constructor

        /// <summary>
        /// Besides the select, insert and update names it sets physicalDeleteString and
        /// selectAsCatalogue; no logical-delete name is assigned.
        /// </summary>
        public BLMasterDAL()
        {
            selectString = "SelectBLMaster";
            selectObjectString = "SelectObjectBLMaster";
            insertString = "InsertObjectBLMaster";
            updateString = "UpdateObjectBLMaster";
            physicalDeleteString = "PhysicalDeleteObjectBLMaster";
            selectAsCatalogue = "SelectAutoCompleteBillOfLading";
        }
        #endregion

        #region methods

        //Sobrescritura de select
        public override IList<BLMaster> Select(BLMasterFinder param)
        {
            // When no mapper has been supplied, falls back to the default iBATIS.NET
            // Mapper.Instance(); every method below repeats this check before its statement.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            string mapperSelectStr = "SelectBLMaster";

            // The finder picks the statement: PendingForWMS = true runs
            // SelectBLMasterPendingForWMS, while null or false keeps SelectBLMaster. param must
            // not be null, because this property is read before any query.
            if (param.PendingForWMS.HasValue && param.PendingForWMS.Value)
                mapperSelectStr = "SelectBLMasterPendingForWMS";           

            return mapper.QueryForList<BLMaster>(mapperSelectStr, param);
        }

        public void InsertRelBLMaster(BLMaster obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The object returned by Insert is discarded, so callers get no generated key back.
            mapper.Insert("InsertRelBLMaster", obj);
        }
        
        /// <summary>
        /// Runs SelectBLMaster directly, so unlike Select it never switches to the pending-for-WMS
        /// statement, whatever PendingForWMS holds.
        /// </summary>
        public IList<Objects.BLMaster> SelectBLMasterForSearch(BLMasterFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Objects.BLMaster>("SelectBLMaster", finder);
        }

        public IList<Objects.BLMaster> SelectBLHouse_V2(SupplyTrack.Objects.BLMasterFinder obj)
        {

            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<BLMaster>("SelectBLHouse_V2", obj);
        }


        //Delete a link of BL House with a BL Master
        public void DeleteLinkWithBLHouse(int idBLMaster)
        {
            BLMasterFinder finder = new BLMasterFinder();
            // Only LinkedBL is filled, with the master id; the delete statement receives a finder
            // whose other fields keep their defaults.
            finder.LinkedBL = idBLMaster;

            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteLinkWithBLHouse", finder);
        }

        //Get link of BLMaster with HAWB  
        public IList<Objects.BLMaster> SelectRelBLMaster(Objects.BLMaster param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Objects.BLMaster>("SelectRelBLMaster", param);
        }
        #endregion
    }
}
#endregion
