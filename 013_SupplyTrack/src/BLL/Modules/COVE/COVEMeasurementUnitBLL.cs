/*
 * Forwards COVE measurement unit catalog inserts, lookups, deletes and updates to
 * COVEMeasurementUnitDAL. It creates a new DAL instance for every call and holds no state between
 * calls. Each method checks its input first and skips the database when that check fails.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;


namespace SupplyTrack.BLL
{
    public class COVEMeasurementUnitBLL
    {
        public int InsertCOVEMeasurementUnit(COVEMeasurementUnit objCOVEMeasurementUnit)
        {
            // The result stays -1 when the object is null, and the DAL is never called in that
            // case; otherwise the DAL's result is returned as is.
            int intResult = -1;
            if (objCOVEMeasurementUnit != null)
            {
                COVEMeasurementUnitDAL ObjCOVEMeasurementUnit = new COVEMeasurementUnitDAL();
                intResult = ObjCOVEMeasurementUnit.InsertCOVEMeasurementUnit(objCOVEMeasurementUnit);
            }
            return intResult;
        }

        public IList<COVEMeasurementUnit> SelectCatalogoUMCOVE(int IdCatalogo)
        {
            // An id of zero or less returns null, not an empty list, so callers must check for
            // null before iterating.
            IList<COVEMeasurementUnit> lstCOVEMeasurementUnit = null;
            if (IdCatalogo > 0)
            {
                COVEMeasurementUnitDAL ObjCOVEMeasurementUnit = new COVEMeasurementUnitDAL();
                lstCOVEMeasurementUnit = ObjCOVEMeasurementUnit.SelectCatalogoUMCOVE(IdCatalogo);
            }
            return lstCOVEMeasurementUnit;
        }

        /// <summary>
        /// Método que busca los detaller de un registro segun su primary key
        /// </summary>
        /// <param name="IdCatalogo"></param>
        public COVEMeasurementUnit SelectCatalogoUMCOVEByIdCatalogo(int IdCatalogo)
        {
            // Stays null for an id of zero or less without querying, which matches what the DAL
            // may give for an id with no record.
            COVEMeasurementUnit objCOVEMeasurementUnit = null;

            if (IdCatalogo > 0)
            {
                COVEMeasurementUnitDAL ObjCOVEMeasurementUnit = new COVEMeasurementUnitDAL();
                objCOVEMeasurementUnit = ObjCOVEMeasurementUnit.SelectCatalogoUMCOVEByIdCatalogo(IdCatalogo);
            }
            return objCOVEMeasurementUnit;
        }

        public void DeleteCOVEMeasurementUnit(int IdCatalogo)
        {
            // A non-positive id is ignored silently with no error, just as the update below
            // ignores a null object.
            if (IdCatalogo > 0)
            {
                COVEMeasurementUnitDAL ObjCOVEMeasurementUnit = new COVEMeasurementUnitDAL();
                ObjCOVEMeasurementUnit.DeleteCOVEMeasurementUnit(IdCatalogo);
            }
        }

        public void UpdateCOVEMeasurementUnit(COVEMeasurementUnit objCOVEMeasurementUnit)
        {
            if (objCOVEMeasurementUnit != null)
            {
                COVEMeasurementUnitDAL ObjCOVEMeasurementUnit = new COVEMeasurementUnitDAL();
                ObjCOVEMeasurementUnit.UpdateCOVEMeasurementUnit(objCOVEMeasurementUnit);
            }
        }
    }
}
