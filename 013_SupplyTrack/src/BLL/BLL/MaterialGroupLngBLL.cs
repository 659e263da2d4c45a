/*
 * Business-layer access to material group language descriptions and to the material group
 * mass-loading records. Generic operations come from GenericBLL, built with the caller's
 * LoginInfo. Each added method creates a new MaterialGroupLngDAL, gives it the inherited mapper
 * and forwards a single query or command. None of these methods opens or commits a transaction
 * itself.
 */
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using System.Web;

namespace SupplyTrack.BLL
{
    public class MaterialGroupLngBLL : GenericBLL <MaterialDescriptionLng, MaterialGroupLngDAL, int, MaterialDescriptionLngFinder>
    {
        public MaterialGroupLngBLL(LoginInfo info) : base(info)
        {
        }

        public IList<DataMassLoading_MaterialGroup> SelectMaterialGroupLngDataMassLoading(DataMassLoading_MaterialGroup obj)
        {
            MaterialGroupLngDAL dal = new MaterialGroupLngDAL();
            // The DAL receives the inherited mapper before its call, so its work runs through the
            // same mapper instance this BLL was built with; every method below repeats this step.
            dal.Map = mapper;
            return dal.SelectMaterialGroupLngDataMassLoading(obj);
        }

        /// <summary>
        /// Unlike the list query above, this returns a single record straight from the DAL, with no
        /// count or null check here.
        /// </summary>
        public DataMassLoading_MaterialGroup SelectUnprocessRecordMaterialGroupDataMassLoading(DataMassLoading_MaterialGroup obj)
        {
            MaterialGroupLngDAL dal = new MaterialGroupLngDAL();
            dal.Map = mapper;
            return dal.SelectUnprocessRecordMaterialGroupDataMassLoading(obj);
        }
        
        public void UpdateMaterialGroupDataMassLoading(DataMassLoading_MaterialGroup obj)
        {
            MaterialGroupLngDAL dal = new MaterialGroupLngDAL();
            dal.Map = mapper;
            dal.UpdateMaterialGroupDataMassLoading(obj);
        }

        public void DeleteMaterialGroupDataMassLoading(DataMassLoading_MaterialGroup obj)
        {
            MaterialGroupLngDAL dal = new MaterialGroupLngDAL();
            dal.Map = mapper;
            dal.DeleteMaterialGroupDataMassLoading(obj);
        }

        /// <summary>
        /// The whole description object is passed as the query parameter, so the DAL decides which
        /// of its fields filter the rows.
        /// </summary>
        public IList<MaterialDescriptionLng> SelectMaterialGroupLngByCulture(MaterialDescriptionLng obj)
        {
            MaterialGroupLngDAL dal = new MaterialGroupLngDAL();
            dal.Map = mapper;
            return dal.SelectMaterialGroupLngByCulture(obj);
        }

        public IList<MaterialDescriptionLng> SelectMaterialGroupLngByFields(MaterialDescriptionLng obj)
        {
            MaterialGroupLngDAL dal = new MaterialGroupLngDAL();
            dal.Map = mapper;
            return dal.SelectMaterialGroupLngByFields(obj);
        }

        public MaterialDescriptionLng SelectMaterialGroupLng(MaterialDescriptionLng obj)
        {
            MaterialGroupLngDAL dal = new MaterialGroupLngDAL();
            dal.Map = mapper;
            return dal.SelectMaterialGroupLng(obj);
        }
    }
}
