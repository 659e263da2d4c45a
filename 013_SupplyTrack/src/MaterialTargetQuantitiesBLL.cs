/*
 * Business logic for material target quantities and their mass-loading staging rows.
 * UpdateInsertTargetQuantiy is the only method with logic of its own: it asks the DAL whether a
 * matching record exists, then either updates that record or inserts a new one through the generic
 * base. Every other method creates a fresh MaterialTargetQuantitiesDAL and forwards its argument,
 * so calls share no in-memory state.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
	public class MaterialTargetQuantitiesBLL : GenericBLL<MaterialTargetQuantity, MaterialTargetQuantitiesDAL, int, MaterialTargetQuantity>
	{
		public MaterialTargetQuantitiesBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Works as an upsert. A null lookup result means no match, so the object is inserted.
        /// Otherwise the existing row is updated with the caller's values. In the update case the
        /// caller's object is modified, because it receives the id of the matched row.
        /// </summary>
        public void UpdateInsertTargetQuantiy(MaterialTargetQuantity objMaterialTargetQuantity)
        {
            try
            {
                MaterialTargetQuantity objTargetQuantity = new MaterialTargetQuantity();

                objTargetQuantity = SelectTargetQuantitiesExist(objMaterialTargetQuantity);

                if (objTargetQuantity != null)
                {
                    // Copying the found id makes the update hit the matched row; without it the
                    // update would use whatever id the caller's object already carried.
                    objMaterialTargetQuantity.IdMaterialTargetQuantity = objTargetQuantity.IdMaterialTargetQuantity;
                    UpdateMaterialTargetQuantities(objMaterialTargetQuantity);
                }
                else
                {
                    Insert(objMaterialTargetQuantity);
                }
            }
            catch (Exception ex)
            {
                // A failure in the lookup, the update or the insert is written to the error log
                // first and then thrown again, so the caller still sees it.
                Objects.ErrorLog.Insert(ex);
                throw ex;
            }
        }

        public MaterialTargetQuantity SelectTargetQuantitiesExist(MaterialTargetQuantity obj)
        {
            MaterialTargetQuantitiesDAL oMaterialTargetQuantitiesDAL = new MaterialTargetQuantitiesDAL();
            return oMaterialTargetQuantitiesDAL.SelectTargetQuantitiesExist(obj);
        }

        public void UpdateMaterialTargetQuantities(MaterialTargetQuantity obj)
        {
            MaterialTargetQuantitiesDAL oMaterialTargetQuantitiesDAL = new MaterialTargetQuantitiesDAL();
            oMaterialTargetQuantitiesDAL.UpdateMaterialTargetQuantities(obj);
        }

        public IList<DataMassLoading_MaterialTargetQuantities> SelectDataMassLoadingMaterialTargetQuantities(DataMassLoading_MaterialTargetQuantities obj)
        {
            MaterialTargetQuantitiesDAL oMaterialTargetQuantitiesDAL = new MaterialTargetQuantitiesDAL();
            return oMaterialTargetQuantitiesDAL.SelectDataMassLoadingMaterialTargetQuantities(obj);
        }

        /// <summary>
        /// Unlike the list query above, this returns a single staging object for the given filter.
        /// </summary>
        public DataMassLoading_MaterialTargetQuantities SelectDataMassLoadingMaterialTargetQuantitiesUnprocess(DataMassLoading_MaterialTargetQuantities obj)
        {
            MaterialTargetQuantitiesDAL oMaterialTargetQuantitiesDAL = new MaterialTargetQuantitiesDAL();
            return oMaterialTargetQuantitiesDAL.SelectDataMassLoadingMaterialTargetQuantitiesUnprocess(obj);
        }

        public void UpdateDataMassLoadingMaterialTargetQuantities(DataMassLoading_MaterialTargetQuantities obj)
        {
            MaterialTargetQuantitiesDAL oMaterialTargetQuantitiesDAL = new MaterialTargetQuantitiesDAL();
            oMaterialTargetQuantitiesDAL.UpdateDataMassLoadingMaterialTargetQuantities(obj);
        }

        public void DeleteDataMassLoading_MaterialTargetQuantities(DataMassLoading_MaterialTargetQuantities obj)
        {
            MaterialTargetQuantitiesDAL oMaterialTargetQuantitiesDAL = new MaterialTargetQuantitiesDAL();
            oMaterialTargetQuantitiesDAL.DeleteDataMassLoading_MaterialTargetQuantities(obj);
        }
	}
}
