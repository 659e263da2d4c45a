/*
 * Business-layer entry point for material permits and their mass-loading staging records. Each
 * method creates a new PermisosXMaterialDAL, forwards its argument and returns the DAL's result
 * unchanged. No state is shared between calls, and any validation or transaction handling rests
 * with the DAL.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class PermisosXMaterialBLL : GenericBLL<PermisosXMaterial, PermisosXMaterialDAL, int, PermisosXMaterial>
    {
        public PermisosXMaterialBLL(LoginInfo li) : base(li)
        { }

        public IList<PermisosXMaterial> SelectPermisosXMaterial(PermisosXMaterial obj)
        {
            PermisosXMaterialDAL _DAL = new PermisosXMaterialDAL();
            return _DAL.SelectPermisosXMaterial(obj);
        }


        /// <summary>
        /// Returns the integer the DAL insert yields, with no change at this layer.
        /// </summary>
        public int InsertPermisosXMaterial(PermisosXMaterial obj)
        {
            PermisosXMaterialDAL _DAL = new PermisosXMaterialDAL();
            return _DAL.InsertPermisosXMaterial(obj);
        }

        public void DeletePermisosXMaterial(PermisosXMaterial obj)
        {
            PermisosXMaterialDAL _DAL = new PermisosXMaterialDAL();
            _DAL.DeletePermisosXMaterial(obj);
        }

        public void UpdatePermisosXMaterial(PermisosXMaterial obj)
        {
            PermisosXMaterialDAL _DAL = new PermisosXMaterialDAL();
            _DAL.UpdatePermisosXMaterial(obj);
        }

        /// <summary>
        /// Takes a staging record as the criteria and returns a single staging record, whereas
        /// SelectDataMassLoadingPermisosXMaterial returns a list.
        /// </summary>
        public DataMassLoading_PermisosXMaterial SelectUnprocessedRecord(DataMassLoading_PermisosXMaterial obj)
        {
            PermisosXMaterialDAL _DAL = new PermisosXMaterialDAL();
            return _DAL.SelectUnprocessedRecord(obj);
        }

        /// <summary>
        /// This and the next method delete or update rows of the mass-loading staging data, not the
        /// permits themselves.
        /// </summary>
        public void DeleteDataMassLoading_PermisosXMaterial(DataMassLoading_PermisosXMaterial obj)
        {
            PermisosXMaterialDAL _DAL = new PermisosXMaterialDAL();
             _DAL.DeleteDataMassLoading_PermisosXMaterial(obj);
        }

        public void UpdateDataMassLoading_PermisosXMaterial(DataMassLoading_PermisosXMaterial obj)
        {
            PermisosXMaterialDAL _DAL = new PermisosXMaterialDAL();
            _DAL.UpdateDataMassLoading_PermisosXMaterial(obj);
        }

        public IList<DataMassLoading_PermisosXMaterial> SelectDataMassLoadingPermisosXMaterial(DataMassLoading_PermisosXMaterial obj)
        {
            PermisosXMaterialDAL _DAL = new PermisosXMaterialDAL();
            return _DAL.SelectDataMassLoadingPermisosXMaterial(obj);
        }

        /// <summary>
        /// Looks up permits by an integer prepedimento identifier rather than by a criteria object;
        /// SelectPermisosXMaterialByIdParte does the same by part identifier.
        /// </summary>
        public IList<PermisosXMaterial> SelectPermisosXMaterialByIdPrepedimento(int param)
        {
            PermisosXMaterialDAL obj = new PermisosXMaterialDAL();
            return obj.SelectPermisosXMaterialByIdPrepedimento(param);
        }

        public IList<PermisosXMaterial> SelectPermisosXMaterialByIdParte(int IdParte)
        {
            PermisosXMaterialDAL obj = new PermisosXMaterialDAL();
            return obj.SelectPermisosXMaterialByIdParte(IdParte);
        }

    }
}
