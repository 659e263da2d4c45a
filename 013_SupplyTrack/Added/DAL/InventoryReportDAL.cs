// Written for the build: data access of InventoryReport (its statements in the InventoryReport SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Handles InventoryReport rows and the staged DataMassLoading_InventarioFisico rows through
    /// the InventoryReport SqlMap. The report methods pass an InventoryReport as the statement
    /// parameter. The mass-loading methods read, update and delete staged rows, singly or per
    /// processing file. Each method is a single statement call on the inherited Map, with no logic
    /// of its own.
    /// </summary>
    public class InventoryReportDAL : GenericDAL<InventoryReport, int, InventoryReport>
    {
        public InventoryReportDAL()
        {
            selectString = "SelectInventoryReport";
            selectObjectString = "SelectObjectInventoryReport";
            insertString = "InsertObjectInventoryReport";
            updateString = "UpdateObjectInventoryReport";
            physicalDeleteString = "PhysicalDeleteInventoryReport";
        }

        public InventoryReport selectTargetInventoryReport(InventoryReport obj)
        {
            // Single-row lookup by the values the object carries; when no row matches, it yields
            // null.
            return Map.QueryForObject<InventoryReport>("selectTargetInventoryReport", obj);
        }

        public void insertInventoryReport(InventoryReport obj)
        {
            // Any key that Insert returns is discarded here, so the caller gets no new id from
            // this call.
            Map.Insert("insertInventoryReport", obj);
        }

        public void updateTargetInventoryReport(InventoryReport obj)
        {
            // The affected-row count from Update is discarded, so an update that matches no row
            // passes silently.
            Map.Update("updateTargetInventoryReport", obj);
        }

        public IList<InventoryReport> selectInventoryReportExplode(InventoryReport obj)
        {
            return Map.QueryForList<InventoryReport>("selectInventoryReportExplode", obj);
        }

        public IList<InventoryReport> selectInventoryReport(InventoryReport obj)
        {
            return Map.QueryForList<InventoryReport>("selectInventoryReport", obj);
        }

        public IList<InventoryReport> selectExplodeReport(InventoryReport obj)
        {
            return Map.QueryForList<InventoryReport>("selectExplodeReport", obj);
        }

        public void updateInventoryReport(InventoryReport obj)
        {
            Map.Update("updateInventoryReport", obj);
        }

        public void deleteInventoryReport(InventoryReport obj)
        {
            Map.Delete("deleteInventoryReport", obj);
        }

        public IList<InventoryReport> SelectStorageLocation()
        {
            // Passes null as the parameter object, so the statement must take no parameters.
            return Map.QueryForList<InventoryReport>("SelectStorageLocation", null);
        }

        public void deleteInventoryReportByCompanyStorageLocationUbicacion(InventoryReport obj)
        {
            // Deletes by whichever properties of obj the statement reads. The deleted-row count is
            // discarded.
            Map.Delete("deleteInventoryReportByCompanyStorageLocationUbicacion", obj);
        }

        public DataMassLoading_InventarioFisico SelectDataMassLoading_InventarioFisico(DataMassLoading_InventarioFisico obj)
        {
            return Map.QueryForObject<DataMassLoading_InventarioFisico>("SelectDataMassLoading_InventarioFisico", obj);
        }

        public void UpdateDataMassLoading_InventarioFisico(DataMassLoading_InventarioFisico obj)
        {
            Map.Update("UpdateDataMassLoading_InventarioFisico", obj);
        }

        public IList<DataMassLoading_InventarioFisico> SelectDMLInventarioByIdProcessingFile(int idProcessingFile)
        {
            // Lists every staged row of one processing file. An unknown id yields an empty list,
            // not null.
            return Map.QueryForList<DataMassLoading_InventarioFisico>("SelectDMLInventarioByIdProcessingFile", idProcessingFile);
        }

        public void DeleteDataMassLoading_InventarioFisico(int idDataMassLoadingInventarioFisico)
        {
            Map.Delete("DeleteDataMassLoading_InventarioFisico", idDataMassLoadingInventarioFisico);
        }

        public void DeleteInventoryReportForDataMassLoading(InventoryReport obj)
        {
            Map.Delete("DeleteInventoryReportForDataMassLoading", obj);
        }

        public IList<DataMassLoading_InventarioFisico> SelectDataMassLoading_InventarioFisico_IsValid(DataMassLoading_InventarioFisico obj)
        {
            // Returns a list, not a flag, whatever the name suggests; the result for no rows is an
            // empty list.
            return Map.QueryForList<DataMassLoading_InventarioFisico>("SelectDataMassLoading_InventarioFisico_IsValid", obj);
        }
    }
}
