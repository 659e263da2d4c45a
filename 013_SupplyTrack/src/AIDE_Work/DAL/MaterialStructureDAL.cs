/*
 * Holds the material-structure queries and commands that the generic catalog base does not
 * provide. Each method forwards its finder or entity to a named IBatisNet statement and returns
 * mapped rows, a single object, a scalar or nothing. Every method first creates the inherited
 * mapper from Mapper.Instance() if it is still null, so the methods can be called in any order and
 * then share that one mapper. The constructor replaces only the base select statement name. The
 * methods cover structure elements and their parents, substitutes and their priorities, OBRILIO
 * log and send-date updates, and bulk-loading records for substitutes and standard BOMs.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MaterialStructureDAL : GenericCatalogDAL<MaterialStructure, int, MaterialStructureFinder>
    {
        public MaterialStructureDAL()
		{
            // Only the select statement name is set here; any other statement names the base holds
            // are left unchanged.
            selectString = "SelectMaterialStructure";
		}
        
        public IList<MaterialStructure> selectElementsOfBOM(MaterialStructureFinder Finder)
        {
            // This null check recurs in every method because the mapper field is inherited and may
            // not be set yet; without it, the first call would dereference null.
            if (mapper == null)
                mapper = Mapper.Instance();            
            // Returns every mapped row for the finder, whereas selectInfoElementOfBOM below maps
            // its statement into a single object.
            return mapper.QueryForList<MaterialStructure>("selectElementsOfBOM", Finder);
        }

        public MaterialStructure selectMaterialStructure(MaterialStructureFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // QueryForObject maps the result into one MaterialStructure instead of a list, so the
            // finder has to narrow the statement to a single record.
            return mapper.QueryForObject<MaterialStructure>("selectMaterialStructure", Finder);
        }

        public MaterialStructure selectMaterialStructureDataMass(MaterialStructureFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MaterialStructure>("selectMaterialStructureDataMass", Finder);
        }

        public int insertElemenOfBOM(MaterialStructure Param)
        {
            if (mapper == null) 
                mapper = Mapper.Instance();
            // Insert returns an object; the int cast succeeds only when the statement yields a
            // boxed int key, and a null or differently typed result makes the cast throw.
            return (int)mapper.Insert("insertElemenOfBOM", Param);
        }

        public void updateElementOfBOM(MaterialStructure Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Receives the whole MaterialStructure; which of its properties are written is decided
            // by the mapped statement, not by this code.
            mapper.Update("updateElementOfBOM", Param);
        }

        public void updateParentOfMaterialStructure(MaterialStructure Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("updateParentOfMaterialStructure", Param);
        }

        public void deleteElementOfBOM(MaterialStructure Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("deleteElementOfBOM", Param);
        }

        public string selectDescriptionParent(MaterialStructureFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement name is selectParentDescription, which differs from this method's
            // name, and only a string is mapped back.
            return mapper.QueryForObject<string>("selectParentDescription", Finder);
        }

        public MaterialStructure selectInfoElementOfBOM(MaterialStructureFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MaterialStructure>("selectInfoElementOfBOM", Finder);
        }

        #region Material Substitute
        public IList<MaterialSubstitute> selectMaterialSubstituteForMaterialStructure(MaterialStructureFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MaterialSubstitute>("selectMaterialSubstituteForMaterialStructure", Finder);
        }

        public int insertMaterialSubstitute(MaterialSubstitute Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The same cast rule as insertElemenOfBOM applies: the key must come back as a boxed
            // int.
            return (int)mapper.Insert("insertMaterialSubstitute", Param);
        }

        public void updateMaterialSubstitute(MaterialSubstitute Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("updateMaterialSubstitute", Param);
        }

        public void deleteMaterialSubstitute(MaterialSubstitute Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("deleteMaterialSubstitute", Param);
        }

        public void deleteAllMaterialSubstituteByMaterialStructuture(MaterialStructure Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Takes a MaterialStructure rather than a MaterialSubstitute, unlike the other deletes
            // in this region.
            mapper.Delete("deleteAllMaterialSubstituteByMaterialStructuture", Param);
        }

        public int? SelectMaxPrioriytByIdMaterialStructure(MaterialStructureFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The result type is int?, so a missing value can come back as null rather than 0;
            // callers must handle null before doing arithmetic on it.
            return mapper.QueryForObject<int?>("SelectMaxPrioriytByIdMaterialStructure", Finder);
        }

        public void updatePriorityMaterialSubstitute(MaterialSubstitute Param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Priority changes go through their own statement, separate from
            // updateMaterialSubstitute, but they take the same MaterialSubstitute parameter.
            mapper.Update("updatePriorityMaterialSubstitute", Param);
        }

        public MaterialSubstitute selectMaterialSubstituteByID(MaterialStructureFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MaterialSubstitute>("selectMaterialSubstituteByID", Finder);
        }

        public IList<MaterialSubstitute> selectMaterialSubstituteForMoveLast(MaterialStructureFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MaterialSubstitute>("selectMaterialSubstituteForMoveLast", Finder);
        }

        public MaterialSubstitute selectMaterialSubstituteByPrority(MaterialStructureFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns a single substitute, so the finder must single out one priority value.
            return mapper.QueryForObject<MaterialSubstitute>("selectMaterialSubstituteByPrority", Finder);
        }

        public DateTime? SelectLogOBRILIOMostRecentDateByCompany(string idCompaniaOBRILIO)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Passes the company id string itself as the statement parameter; the nullable
            // DateTime lets a missing log row come back as null.
            return mapper.QueryForObject<DateTime?>("SelectLogOBRILIOMostRecentDateByCompany", idCompaniaOBRILIO);
        }

        public void InsertLogOBRILIONotConfirmedWithCurrentDate(string idCompaniaOBRILIO)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Only the company id is sent, so any date that gets stored must come from the
            // statement itself. The value returned by Insert is discarded.
            mapper.Insert("InsertLogOBRILIONotConfirmedWithCurrentDate", idCompaniaOBRILIO);
        }

        public void UpdateLogOBRILIOMostRecentConfirmed(string idCompaniaOBRILIO)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Update("UpdateLogOBRILIOMostRecentConfirmed", idCompaniaOBRILIO);
        }

        public IList<MaterialStructure> SelectElementsOfBOMByMaxDate(MaterialStructureFinder Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<MaterialStructure>("SelectElementsOfBOMByMaxDate", Finder);
        }
        #endregion
        /// <summary>
        /// Unlike the other substitute selects, this one filters with a MaterialSubstitute instead
        /// of a MaterialStructureFinder.
        /// </summary>
        public IList<MaterialSubstitute> selectMaterialSubstitute(MaterialSubstitute param) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<MaterialSubstitute>("selectMaterialSubstitute", param);
        }

        public MaterialStructure SelectElementOfBOMByPartNumber(MaterialStructure Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForObject<MaterialStructure>("SelectElementOfBOMByPartNumber", Finder);
        }

        /// <summary>
        /// The string p is passed unchanged as the statement parameter, and the rows map to
        /// MaterialStructureSchema rather than MaterialStructure.
        /// </summary>
        public IList<MaterialStructureSchema> SelectOBRILIOItemsBOM(string p)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<MaterialStructureSchema>("SelectOBRILIOItemsBOM", p);
        }

        /// <summary>
        /// Reports the outcome as a bool: true once Update returns, and false when any exception is
        /// thrown, including one from Mapper.Instance(). The exception itself is not passed on to
        /// the caller.
        /// </summary>
        public bool UpdateDateSend(int p_idCompany)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();

                mapper.Update("UpdateDateSend", p_idCompany);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike UpdateDateSend, this method lets failures reach the caller as exceptions instead
        /// of turning them into a return value.
        /// </summary>
        public void UpdateERPEnable(MaterialStructure param)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();

                mapper.Update("UpdateERPEnable", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<MaterialStructure> SelectElementsOfBOMByPartNumberAndParent(MaterialStructure Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Takes a MaterialStructure as the filter and returns a list, unlike
            // SelectElementOfBOMByPartNumber, which maps a single object.
            return mapper.QueryForList<MaterialStructure>("SelectElementsOfBOMByPartNumberAndParent", Finder);
        }

        public IList<MaterialStructure> selectMaterialStructurePhysicalInventory(MaterialStructureFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<MaterialStructure>("selectMaterialStructurePhysicalInventory", finder);
        }

        /// <summary>
        /// Get's number of children
        /// </summary>
        /// <param name="IdMaterialStructure">Parent to get children</param>
        /// <returns>Number of children</returns>
        public int SelectNumberOfChildren(int IdMaterialStructure)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // The parent id goes to the statement as a bare int, and the scalar result is returned
            // as an int.
            return mapper.QueryForObject<int>("SelectNumberOfChildren", IdMaterialStructure);
        }

        
        /// <summary>
        /// Retrieves material structure records from database where RetrievedFromDataBase_DataMassLoadingFlag=0
        /// </summary>
        /// <param name="objDataMassLoading_MaterialSubstitute">Input parameters</param>
        /// <returns>A record (first one) found with DataBase_DataMassLoadingFlag=0</returns>
        public DataMassLoading_MaterialSubstitute SelectDataMassLoading_MaterialSubstitute(DataMassLoading_MaterialSubstitute objDataMassLoading_MaterialSubstitute)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_MaterialSubstitute>("SelectDataMassLoading_MaterialSubstitute", objDataMassLoading_MaterialSubstitute);
        }

        /// <summary>
        /// Given a Process File id, retrieves an object where data mass loading has been processed
        /// </summary>
        /// <param name="IdProcessFile">Process file id</param>
        /// <returns>Return an instance of DataMassLoading_MaterialSubstitute</returns>
        public DataMassLoading_MaterialSubstitute SelectProcessedRecord_MaterialSubstitute(int IdProcessFile)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_MaterialSubstitute>("SelectProcessedRecord_MaterialSubstitute", IdProcessFile);
        }

        /// <summary>
        /// Deletes bulk data templates
        /// </summary>
        /// <param name="IdDataMassLoading_MaterialSubstitute">DataMassLoading_MaterialSubstitute id</param>
        public void DeleteDataMassLoading_MaterialSubstitute(int IdDataMassLoading_MaterialSubstitute)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_MaterialSubstitute", IdDataMassLoading_MaterialSubstitute);
        }

        /// <summary>
        /// Given a process file id, gets all data mass load templates contained in mentioned process file
        /// </summary>
        /// <param name="IdProcessFile">Process file id</param>
        /// <returns>A list of DataMassLoading_MaterialSubstitute objects</returns>
        public IList<DataMassLoading_MaterialSubstitute> SelectDataMassLoading_MaterialSubstitute2(int IdProcessFile)
        {
            if (mapper == null) mapper = Mapper.Instance();            
            // This list variant takes a process-file id, whereas
            // SelectDataMassLoading_MaterialSubstitute above takes a template object and returns
            // one record.
            return mapper.QueryForList<DataMassLoading_MaterialSubstitute>("SelectDataMassLoading_MaterialSubstitute2", IdProcessFile);
        }

        /// <summary>
        /// Updates a DataMassLoading_MaterialSubstitute record passed as parameter
        /// </summary>
        /// <param name="obj">Object reference which contains all columns to update</param>
        public void UpdateDataMassLoading_MaterialSubstitute(DataMassLoading_MaterialSubstitute obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The whole object is handed to the statement, so every property that the mapped
            // update reads must already hold its intended value.
            mapper.Update("UpdateDataMassLoading_MaterialSubstitute", obj);
        }

        #region Data Mass Loading Standard BOM

        /// <summary>
        /// Select a data mass loading standard BOM record where it has not been processed
        /// </summary>
        /// <param name="obj">Data mass loading for standard BOM records</param>
        /// <returns>A data mass loading for standard BOM record</returns>
        public DataMassLoading_StandardBOM SelectUnprocessRecordStandardBOMDataMassLoading(DataMassLoading_StandardBOM obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_StandardBOM>("SelectUnprocessRecordStandardBOMDataMassLoading", obj);
        }

        /// <summary>
        /// After processing the unprocessed record, updates the flag for the record passed as parameter
        /// </summary>
        /// <param name="obj">Instance of type DataMassLoading_StandardBOM</param>
        public void UpdateStandardBOMDataMassLoading(DataMassLoading_StandardBOM obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateStandardBOMDataMassLoading", obj);
        }

        /// <summary>
        /// Given the standard BOM data mass loading record id, updates data mass load standard BOM record as deleted
        /// </summary>
        /// <param name="IdDataMassLoading_StandardBOM">Data mass loading standard BOM id</param>
        public void DeleteDataMassLoadingStandardBOM(int IdDataMassLoading_StandardBOM)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Issued with mapper.Update rather than Delete, so the statement named here must be
            // mapped as an update in the statement map.
            mapper.Update("DeleteDataMassLoadingStandardBOM", IdDataMassLoading_StandardBOM);
        }

        /// <summary>
        /// Given the id processing file, selects data mass loading records
        /// </summary>
        /// <param name="IdProcessingFile">Processing file id</param>
        /// <returns>A list of objects DataMassLoading_StandardBOM </returns>
        public IList<DataMassLoading_StandardBOM> SelectDataMassLoadingStandardBOMByIdProcessingFile(int IdProcessingFile)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Shares the id-only parameter style of SelectDataMassLoading_MaterialSubstitute2,
            // here for the standard BOM records.
            return mapper.QueryForList<DataMassLoading_StandardBOM>("SelectDataMassLoadingStandardBOMByIdProcessingFile", IdProcessingFile);
        }

        #endregion Data Mass Loading Standard BOM
    }
}
