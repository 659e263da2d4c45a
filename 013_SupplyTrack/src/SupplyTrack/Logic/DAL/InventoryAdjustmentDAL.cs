/*
 * Data access for InventoryAdjustment through iBATIS.NET. The constructor names the statements for
 * the generic select, insert, physical delete and update. Further methods query pending
 * adjustments and read, update, insert and delete mass-loading rows. Some methods use the
 * inherited Map member. Others use mapper, which they fill from Mapper.Instance() when it is null.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Web.BaseEvent.DAL;
using System.Collections;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class InventoryAdjustmentDAL : GenericDAL<InventoryAdjustment, int, InventoryAdjustment>
    {
        public InventoryAdjustmentDAL()
        {
            selectString = "SelectObjectsInventoryAdjustment";
            insertString = "InsertObjectInventoryAdjustment";
            physicalDeleteObjectString = "DeleteObjectInventoryAdjustment";
            updateString = "UpdateObjectInventoryAdjustment";
        }

        /// <summary>
        /// The company number string is passed directly as the statement parameter. Rows come back
        /// as InventoryAdjustmentSchema rather than InventoryAdjustment.
        /// </summary>
        public IList<InventoryAdjustmentSchema> SelectOBRILIOPendingItems(string obrilioCompanyNumber)
        {
            IList<InventoryAdjustmentSchema> list;
            try
            {                
                list = Map.QueryForList<InventoryAdjustmentSchema>("SelectOBRILIOPendingInventoryAdjustments", 
                    obrilioCompanyNumber);
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a new Exception that names the statement and appends
                // the original message. Only the message text is carried over, not the original
                // exception.
                throw new Exception("ERROR InventoryAdjustmentDAL :: SelectOBRILIOPendingInventoryAdjustments " +  e.Message);
            }
            return list;
        }

        public IList<InventoryAdjustment> SelectPendingItems()
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            IList<InventoryAdjustment> list;
            try
            {                                    
                // The statement gets a null parameter, so it filters on nothing supplied by the
                // caller.
                list = mapper.QueryForList<InventoryAdjustment>("SelectPendingItems", null);
            }
            catch (Exception e)
            {
                throw new Exception("ERROR InventoryAdjustmentDAL :: SelectPendingItems " + e.Message);

               
            }
            return list;
        }


        public DataMassLoading_InventoryAdjustments SelectDataMassLoading_InventoryAdjusments(DataMassLoading_InventoryAdjustments obj)
        {
            // Returns a single mass-loading row matched by the fields of obj.
            return Map.QueryForObject<DataMassLoading_InventoryAdjustments>("SelectDataMassLoading_InventoryAdjusments", obj);   
        }

        public void UpdateDataMassLoading_InventoryAdjusment(DataMassLoading_InventoryAdjustments param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_InventoryAdjusment", param);
        }

        public void InsertInventoryAdjustmentOrigin(InventoryAdjustment obj)
        {
            // Any value returned by Insert is ignored.
            Map.Insert("InsertInventoryAdjustmentOrigin", obj); 
        }

        public IList<DataMassLoading_InventoryAdjustments> SelectDMLInventoryAdjusmentsByIdProcessinFile(DataMassLoading_InventoryAdjustments obj)
        {
            // Returns a list of mass-loading rows, where the method above returns only one.
            return Map.QueryForList<DataMassLoading_InventoryAdjustments>("SelectDMLInventoryAdjusmentsByIdProcessinFile", obj);             
        }

        public void DeleteDataMassLoading_InventoryAdjusments(DataMassLoading_InventoryAdjustments obj)
        {
            Map.Delete("DeleteDataMassLoading_InventoryAdjusments", obj);
        }
    }
}
