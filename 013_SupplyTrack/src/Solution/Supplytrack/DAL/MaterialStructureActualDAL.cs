using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Data Access Layer: Class used to access the data base to execute the operations related with the 'MaterialStructureActual' object
    /// </summary>
    public class MaterialStructureActualDAL : GenericDAL<MaterialStructureActual, int, MaterialStructureActualFinder>
    {
        /// <summary>
        /// Constructor: Initializes the instance
        /// </summary>
        public MaterialStructureActualDAL()
        {
            selectString = "SelectMaterialStructureActual";
            selectObjectString = "SelectObjectMaterialStructureActual";
            insertString = "InsertMaterialStructureActual";
            physicalDeleteString = "DeleteMaterialStructureActual";
            physicalDeleteObjectString = "DeleteObjectMaterialStructureActual";
            updateString = "UpdateMaterialStructureActual";
        }

        /// <summary>
        /// SelectActualBOM Select the actual BOM that matches the given object
        /// </summary>
        /// <param name="objMaterialStructureActual">Object used as filter</param>
        /// <returns>MaterialStructureActual</returns>
        public MaterialStructureActual SelectActualBOM(MaterialStructureActual objMaterialStructureActual)
        {
            return Map.QueryForObject<MaterialStructureActual>("SelectActualBOM", objMaterialStructureActual);
        }


         /// <summary>
        /// SelectElementsMaterialStructureActual
        /// </summary>
        /// <returns>IList of MaterialStructure</returns>
        public IList<MaterialStructure> SelectElementsMaterialStructureActual(int? Id)
        {
            return Map.QueryForList<MaterialStructure>("SelectElementsMaterialStructureActual", Id);        
        }

        /// <summary>
        /// SelectBOMPendingCreateConsumption
        /// </summary>
        /// <returns>IList of MaterialStructureActual</returns>
        public IList<MaterialStructureActual> SelectBOMPendingCreateConsumption(int MaxAttemptCountGenerateConsumption)
        {
            return Map.QueryForList<MaterialStructureActual>("SelectBOMPendingCreateConsumption", MaxAttemptCountGenerateConsumption);
        }

        /// <summary>
        /// UpdateBOMConsumption
        /// </summary>
        /// <returns>Number of rows affected</returns>
        public int UpdateBOMConsumption(int p_IdMaterialStructureActual)
        {
            return Map.Update("UpdateBOMConsumption", p_IdMaterialStructureActual);
        }

        /// <summary>
        /// SelectDataMassLoading_ActualBOM
        /// </summary>
        /// <param name="obj">Object related to the table DataMassLoading_ActualBOM</param>
        public SupplyTrack.Objects.DataMassLoading_ActualBOM SelectDataMassLoading_ActualBOM(SupplyTrack.Objects.DataMassLoading_ActualBOM obj)
        {
            return Map.QueryForObject<SupplyTrack.Objects.DataMassLoading_ActualBOM>("SelectDataMassLoading_ActualBOM", obj);
        }

        /// <summary>
        /// InsertDataMassLoading_ActualBOM
        /// </summary>
        /// <param name="obj">Object related to the table DataMassLoading_ActualBOM</param>
        public void InsertDataMassLoading_ActualBOM(SupplyTrack.Objects.DataMassLoading_ActualBOM obj)
        {
            Map.Insert("InsertDataMassLoading_ActualBOM", obj);
        }

        /// <summary>
        /// UpdateDataMassLoading_ActualBOM
        /// </summary>
        /// <param name="obj">Object related to the table DataMassLoading_ActualBOM</param>
        public void UpdateDataMassLoading_ActualBOM(SupplyTrack.Objects.DataMassLoading_ActualBOM obj)
        {
            Map.Update("UpdateDataMassLoading_ActualBOM", obj);
        }

        /// <summary>
        /// SelectNotValidDataMassLoading_ActualBOM
        /// </summary>
        /// <param name="id">Identifier of the DataMassLoading process</param>
        /// <returns>List with all DataMassLoading_ActualBOM objects not valid for an specific process</returns>
        public IList<SupplyTrack.Objects.DataMassLoading_ActualBOM> SelectNotValidDataMassLoading_ActualBOM(int id)
        {
            return Map.QueryForList<SupplyTrack.Objects.DataMassLoading_ActualBOM>("SelectNotValidDataMassLoading_ActualBOM", id);
        }

        /// <summary>
        /// SelectDataMassLoadingByIdProcessingFile
        /// </summary>
        /// <param name="id">Identifier of the file processed</param>
        /// <returns>List with all DataMassLoading_ActualBOM objects for an specific file</returns>
        public IList<SupplyTrack.Objects.DataMassLoading_ActualBOM> SelectDataMassLoadingByIdProcessingFile(int id)
        {
            return Map.QueryForList<SupplyTrack.Objects.DataMassLoading_ActualBOM>("SelectDataMassLoadingByIdProcessingFile", id);
        }

        /// <summary>
        /// DeleteDataMassLoading
        /// </summary>
        /// <param name="obj">Object related to the table DataMassLoading_ActualBOM</param>
        public void DeleteDataMassLoading(SupplyTrack.Objects.DataMassLoading_ActualBOM obj)
        {
            Map.Delete("DeleteDataMassLoading", obj);
        }

        /// <summary>
        /// InsertMaterialStructureActualDataMassLoading
        /// </summary>
        /// <param name="obj">Object related to the table MaterialStructureActual</param>
        public void InsertMaterialStructureActualDataMassLoading(MaterialStructureActual obj)
        {
            Map.Insert("InsertMaterialStructureActualDataMassLoading", obj);
        }

        /// <summary>
        /// SelectDataMassLoading_ActualBOMCByInvoice
        /// </summary>
        /// <param name="obj">Object related to the table DataMassLoading_ActualBOMConsumptionsByInvoice</param>
        public SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice SelectDataMassLoading_ActualBOMCByInvoice(SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice obj)
        {
            return Map.QueryForObject<SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice>("SelectDataMassLoading_ActualBOMCByInvoice", obj);
        }

        /// <summary>
        /// InsertDataMassLoading_ActualBOMCByInvoice
        /// </summary>
        /// <param name="obj">Object related to the table DataMassLoading_ActualBOMConsumptionsByInvoice</param>
        public void InsertDataMassLoading_ActualBOMCByInvoice(SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice obj)
        {
            Map.Insert("InsertDataMassLoading_ActualBOMCByInvoice", obj);
        }

        /// <summary>
        /// UpdateDataMassLoading_ActualBOMCByInvoice
        /// </summary>
        /// <param name="obj">Object related to the table DataMassLoading_ActualBOMConsumptionsByInvoice</param>
        public void UpdateDataMassLoading_ActualBOMCByInvoice(SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice obj)
        {
            Map.Update("UpdateDataMassLoading_ActualBOMCByInvoice", obj);
        }

        /// <summary>
        /// SelectMaterialStructure_ActualBOMCByInvoice
        /// </summary>
        /// <param name="obj">Object related to the table MaterialStructureActual</param>
        public IList<MaterialStructureActual> SelectMaterialStructure_ActualBOMCByInvoice(MaterialStructureActual obj)
        {
            return Map.QueryForList<MaterialStructureActual>("SelectMaterialStructure_ActualBOMCByInvoice", obj);
        }


        /// <summary>
        /// InsertMaterialStructureActualDataMassLoadingByInvoice
        /// </summary>
        /// <param name="obj">Object related to the table MaterialStructureActual</param>
        public int InsertMaterialStructureActualDataMassLoadingByInvoice(MaterialStructureActual obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            int IdMaterialStructureActual = (int)Map.Insert("InsertMaterialStructureActualDataMassLoadingByInvoice", obj);

            BLL.LogActionBLL.InsertLogAction(BLL.BLLAction.insert, typeof(MaterialStructureActual), IdMaterialStructureActual);

            return IdMaterialStructureActual;
        }

        /// <summary>
        /// DeleteDataMassLoading_ActualBOMConsumptionsByInvoice
        /// </summary>
        /// <param name="obj">Object related to the table DataMassLoading_ActualBOMConsumptionsByInvoice</param>
        public void DeleteDataMassLoading_ActualBOMConsumptionsByInvoice(SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice obj)
        {
            Map.Delete("DeleteDataMassLoading_ActualBOMConsumptionsByInvoice", obj);
        }

        /// <summary>
        /// SelectDMLConsumptionsInvoiceByIdProcessingFile
        /// </summary>
        /// <returns>List with all DataMassLoading_ActualBOMConsumptionsByInvoice objects for an specific file</returns>
        public IList<SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice> SelectDMLConsumptionsInvoiceByIdProcessingFile(SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice obj)
        {
            return Map.QueryForList<SupplyTrack.Objects.DataMassLoading_ActualBOMConsumptionsByInvoice>("SelectDMLConsumptionsInvoiceByIdProcessingFile", obj);
        }

        /// <summary>
        /// SelectMaterialStructureActualByID
        /// </summary>
        /// <param name="obj">Identifier of the MaterialStructureActual</param>
        public MaterialStructureActual SelectMaterialStructureActualByID(int obj)
        {
            return Map.QueryForObject<MaterialStructureActual>("SelectMaterialStructureActualByID", obj);
        }
    }
}
