// Written for the build: data access of MainCode (its statements in the MainCode SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Serves two parallel statement sets of the MainCode SqlMap, one for measurement units and one
    /// for package types. Each set has a general list, a per-catalog list, and per-catalog insert,
    /// update and delete. Every method runs one named statement on the inherited Map and takes a
    /// MainCode parameter, except the two deletes, which take only a catalog id.
    /// </summary>
    public class MainCodeDAL : GenericDAL<MainCode, int, MainCode>
    {
        public MainCodeDAL()
        {
            selectString = "SelectMainCode";
            selectObjectString = "SelectObjectMainCode";
            insertString = "InsertObjectMainCode";
            updateString = "UpdateObjectMainCode";
            physicalDeleteString = "PhysicalDeleteMainCode";
        }

        public IList<MainCode> SelectMeasurementUnits(MainCode param)
        {
            // Both this list and the per-catalog lists return an empty list when nothing matches.
            return Map.QueryForList<MainCode>("SelectMeasurementUnits", param);
        }

        public IList<MainCode> SelectPackageTypes(MainCode param)
        {
            return Map.QueryForList<MainCode>("SelectPackageTypes", param);
        }

        public IList<MainCode> SelectMeasurementUnitXCatalogo(MainCode param)
        {
            return Map.QueryForList<MainCode>("SelectMeasurementUnitXCatalogo", param);
        }

        public IList<MainCode> SelectPackageTypeXCatalogo(MainCode param)
        {
            return Map.QueryForList<MainCode>("SelectPackageTypeXCatalogo", param);
        }

        public void insertMeasurementUnitXCatalogo(MainCode param)
        {
            // Any key that Insert returns is discarded, so the caller keeps no new id from this
            // call or from the package-type insert.
            Map.Insert("insertMeasurementUnitXCatalogo", param);
        }

        public void insertPackageTypeXCatalogo(MainCode param)
        {
            Map.Insert("insertPackageTypeXCatalogo", param);
        }

        public void updateMeasurementUnitXCatalogo(MainCode param)
        {
            // The affected-row count is discarded, so an update that matches no row raises no
            // error.
            Map.Update("updateMeasurementUnitXCatalogo", param);
        }

        public void updatePackageTypeXCatalogo(MainCode param)
        {
            Map.Update("updatePackageTypeXCatalogo", param);
        }

        public void deletePackageTypeXCatalogo(int idCatalogo)
        {
            // Only the catalog id reaches the statement, not a MainCode. The deleted-row count is
            // discarded.
            Map.Delete("deletePackageTypeXCatalogo", idCatalogo);
        }

        public void deleteMeasurementUnitXCatalogo(int idCatalogo)
        {
            Map.Delete("deleteMeasurementUnitXCatalogo", idCatalogo);
        }

        public MainCode SelectMAINCodeByCode(MainCode objCode)
        {
            // Single-row lookup by the values the object carries; when no row matches, it yields
            // null.
            return Map.QueryForObject<MainCode>("SelectMAINCodeByCode", objCode);
        }
    }
}
