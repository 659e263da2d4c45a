// Written for the build: data access of Parte (its statements in the Parte SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Part data access over the Parte SqlMap. It is built on GenericCatalogDAL rather than
    /// GenericDAL and searched with ParteModeloFinder. Besides part queries and existence checks,
    /// it handles the staged DataMassLoading_Material rows of a processing file. Each method runs
    /// one named statement on the inherited Map and returns the mapped result unchanged.
    /// </summary>
    public class ParteDAL : GenericCatalogDAL<Parte, int, ParteModeloFinder>
    {
        public ParteDAL()
        {
            selectString = "SelectParte";
            selectObjectString = "SelectObjectParte";
            insertString = "InsertObjectParte";
            updateString = "UpdateObjectParte";
            physicalDeleteString = "PhysicalDeleteParte";
            // Of the classes in this document, only this one also sets physicalDeleteObjectString,
            // an extra inherited field that the GenericCatalogDAL base provides.
            physicalDeleteObjectString = "PhysicalDeleteObjectParte";
        }

        public IList<Parte> SelectPartById(Parte parte)
        {
            // Takes a Parte but returns a list, which is empty rather than null when nothing
            // matches.
            return Map.QueryForList<Parte>("SelectPartById", parte);
        }

        public IList<Parte> SelectAnexoFromParte(ParteModeloFinder finder)
        {
            return Map.QueryForList<Parte>("SelectAnexoFromParte", finder);
        }

        public IList<Parte> SelectServicePartSearch(ParteModeloFinder finder)
        {
            return Map.QueryForList<Parte>("SelectServicePartSearch", finder);
        }

        public decimal SelectPartByIdp(int idParte)
        {
            // Returns a single decimal, whatever the name suggests; when no row matches, the value
            // is 0.
            return Map.QueryForObject<decimal>("SelectPartByIdp", idParte);
        }

        public IList<Parte> SelectPartsForAffidavit(ParteModeloFinder finder)
        {
            return Map.QueryForList<Parte>("SelectPartsForAffidavit", finder);
        }

        public IList<Parte> SelectPartXNumber(ParteModeloFinder finder)
        {
            return Map.QueryForList<Parte>("SelectPartXNumber", finder);
        }

        public IList<Parte> SelectModelXNumber(ParteModeloFinder finder)
        {
            return Map.QueryForList<Parte>("SelectModelXNumber", finder);
        }

        public int InsertObjectPart2(Parte part)
        {
            // Unboxes the inserted key, so InsertObjectPart2 must yield an int; a null key throws.
            return (int)Map.Insert("InsertObjectPart2", part);
        }

        public IList<Parte> SelectOnlyId(Parte finder)
        {
            return Map.QueryForList<Parte>("SelectOnlyId", finder);
        }

        public IList<Parte> SelectPartForCrossDockByPartNumber(ParteModeloFinder finder)
        {
            return Map.QueryForList<Parte>("SelectPartForCrossDockByPartNumber", finder);
        }

        public bool IsRelatedToDocuments(int idParte)
        {
            // Bool query: when no row comes back, the result is false, so the part counts as
            // unrelated.
            return Map.QueryForObject<bool>("IsRelatedToDocuments", idParte);
        }

        public bool existAsModelo(ParteModeloFinder finder)
        {
            // This check and existAsParte take the same finder but run separate statements. Each
            // returns false when its statement gives no row.
            return Map.QueryForObject<bool>("existAsModelo", finder);
        }

        public bool existAsParte(ParteModeloFinder finder)
        {
            return Map.QueryForObject<bool>("existAsParte", finder);
        }

        public IList<Parte> SelectParteForProductionLine(Parte param)
        {
            return Map.QueryForList<Parte>("SelectParteForProductionLine", param);
        }

        public DataMassLoading_Material SelectDataMassLoadingMaterial(DataMassLoading_Material obj)
        {
            // Returns a single staged row, or null when none matches.
            return Map.QueryForObject<DataMassLoading_Material>("SelectDataMassLoadingMaterial", obj);
        }

        public void UpdateDataMassLoadingMaterial(DataMassLoading_Material obj)
        {
            Map.Update("UpdateDataMassLoadingMaterial", obj);
        }

        /// <summary>
        /// Lists every staged material row of one processing file; an unknown id gives an empty
        /// list.
        /// </summary>
        public IList<DataMassLoading_Material> SelectDMLMaterialByIdProcessingFile(int idProcessingFile)
        {
            return Map.QueryForList<DataMassLoading_Material>("SelectDMLMaterialByIdProcessingFile", idProcessingFile);
        }

        public void DeleteDataMassLoadingMaterial(int idDataMassLoadingMaterial)
        {
            Map.Delete("DeleteDataMassLoadingMaterial", idDataMassLoadingMaterial);
        }

        public IList<ObjectWS> GetListPartNumber(Parte param)
        {
            // Maps into ObjectWS rather than Parte.
            return Map.QueryForList<ObjectWS>("GetListPartNumber", param);
        }

        public IList<Parte> SelectListParts(Parte param)
        {
            return Map.QueryForList<Parte>("SelectListParts", param);
        }
    }
}
