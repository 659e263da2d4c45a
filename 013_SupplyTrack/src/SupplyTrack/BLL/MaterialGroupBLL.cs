/*
 * Business logic for material groups, built on GenericBLL with MaterialGroupDAL as its data
 * access. The plain selects run inside a transaction on the inherited mapper and wrap unexpected
 * errors with login and request details. The mass-loading and lookup helpers just hand the mapper
 * to a new DAL and forward the call. generateRelMaterialByGroup reads a group's English and
 * Spanish names and its row, updates or inserts a ParteModelo, and stores that part's id back on
 * the group. Two methods skip the mapper and call stored procedures through SqlHelper on a
 * connection string the caller supplies.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using System.Web;
using System.ComponentModel;
using log4net;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Web.SessionState;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The entity type is MaterialDescription, so the inherited Select, Insert and Update work on
    /// MaterialDescription rows even though several methods here return MaterialGroup.
    /// </summary>
    public class MaterialGroupBLL : GenericBLL<MaterialDescription, MaterialGroupDAL, int, MaterialDescriptionFinder>
    {
        public MaterialGroupBLL(LoginInfo info)
			: base(info)
		{
		}



        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IList<MaterialGroup> SelectAllGroups(MaterialGroupFinder finder)
		{
			MaterialGroupDAL genDAL = new MaterialGroupDAL();
			// The mapper is assigned before BeginTransaction so that the DAL call runs under that
			// transaction.
			genDAL.Map = mapper;
			IList<MaterialGroup> rows = null;

            try
            {
                mapper.BeginTransaction();
                rows = genDAL.SelectAllGroups(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // The rollback is guarded by IsSessionStarted because the exception may come from
                // BeginTransaction itself, before any session exists.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Application exceptions pass through unwrapped. Anything else is wrapped below
                // with the connection, login and request URL, which needs HttpContext.Current.
                throw ex;
            }
			catch (Exception ex)
			{
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
			}
			return rows;
		}

        /// <summary>
        /// Same transaction and error pattern as SelectAllGroups, but calls the DAL's SelectGroup.
        /// </summary>
        public virtual IList<MaterialGroup> SelectGroup(MaterialGroupFinder finder)
        {
            MaterialGroupDAL genDAL = new MaterialGroupDAL();
            genDAL.Map = mapper;
            IList<MaterialGroup> rows = null;

            try
            {
                mapper.BeginTransaction();
                rows = genDAL.SelectGroup(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return rows;
        }

        /// <summary>
        /// Same pattern again, differing only in returning MaterialDescription rows from
        /// SelectGroup2.
        /// </summary>
        public virtual IList<MaterialDescription> SelectGroup2(MaterialGroupFinder finder)
        {
            MaterialGroupDAL genDAL = new MaterialGroupDAL();
            genDAL.Map = mapper;
            IList<MaterialDescription> rows = null;

            try
            {
                mapper.BeginTransaction();
                rows = genDAL.SelectGroup2(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return rows;
        }


        /// <summary>
        /// The mass-loading helpers give the DAL the shared mapper but open no transaction, and
        /// their exceptions propagate unwrapped.
        /// </summary>
        public IList<DataMassLoading_PartsGroup> SelectDataMassLoadingPartsGroup(DataMassLoading_PartsGroup obj)
        {
            MaterialGroupDAL dalPartesGroup = new MaterialGroupDAL();
            dalPartesGroup.Map = mapper;
            return dalPartesGroup.SelectDataMassLoadingPartsGroup(obj);
        }

        public DataMassLoading_PartsGroup SelectPartsGroupUnprocessedRecord(DataMassLoading_PartsGroup obj)
        {
            MaterialGroupDAL dalPartesGroup = new MaterialGroupDAL();
            dalPartesGroup.Map = mapper;
            return dalPartesGroup.SelectPartsGroupUnprocessedRecord(obj);
        }

        public void UpdateDataMassLoading_PartsGroup(DataMassLoading_PartsGroup obj)
        {
            MaterialGroupDAL dalPartesGroup = new MaterialGroupDAL();
            dalPartesGroup.Map = mapper;
            dalPartesGroup.UpdateDataMassLoading_PartsGroup(obj);
        }

        public void DeleteDataMassLoadingPartsGroup(DataMassLoading_PartsGroup obj)
        {
            MaterialGroupDAL dalPartesGroup = new MaterialGroupDAL();
            dalPartesGroup.Map = mapper;
            dalPartesGroup.DeleteDataMassLoadingPartsGroup(obj);
        }

        /// <summary>
        /// Looks the group up by finder.IdMaterial. getDefaulIdParte treats a null result as no
        /// group.
        /// </summary>
        public MaterialDescription SelectMaterialGroupById(MaterialDescriptionFinder obj)
        {
            MaterialGroupDAL partesGroup = new MaterialGroupDAL();
            partesGroup.Map = mapper;
            
            return partesGroup.SelectMaterialGroupById(obj);
        }
        /// <summary>
        /// Queried by group id. Each run of generateRelMaterialByGroup calls it twice on the update
        /// branch and three times on the insert branch.
        /// </summary>
        public bool IsPartType(int idGroup)
        {
            MaterialGroupDAL partesGroup = new MaterialGroupDAL();
            partesGroup.Map = mapper;

            return partesGroup.IsPartType(idGroup);
        }
        /// <summary>
        /// An idMaterialDefault of int.MinValue means no existing part is given. For example, with
        /// 57 the part with id 57 is overwritten with the group's names and becomes the default.
        /// With int.MinValue a new ParteModelo is inserted and its returned id is used instead.
        /// </summary>
        public void generateRelMaterialByGroup(int idMaterialGroup, int idMaterialDefault)
        {
            String nameEng, nameEsp;
            ParteModeloBLL pmBLL = new ParteModeloBLL(li);
            MaterialGroupLngBLL mGrLngBLL = new MaterialGroupLngBLL(li);
            // One object serves as the query for both cultures. The second lookup passes the
            // object returned by the first with only Culture changed, so it relies on that result
            // still carrying IdMaterial.
            MaterialDescriptionLng mDescNameLngEng = new MaterialDescriptionLng();
            
            mDescNameLngEng.IdMaterial = idMaterialGroup;
            mDescNameLngEng.Culture = "en-US";
            mDescNameLngEng = mGrLngBLL.SelectMaterialGroupLng(mDescNameLngEng);
            // Precondition: an en-US name row must exist, since Description is read from the
            // result with no null check.
            nameEng = mDescNameLngEng.Description;

            mDescNameLngEng.Culture = "es-MX";
            mDescNameLngEng = mGrLngBLL.SelectMaterialGroupLng(mDescNameLngEng);
            nameEsp = mDescNameLngEng.Description;

            MaterialDescriptionFinder finder = new MaterialDescriptionFinder();
            finder.IdMaterial = idMaterialGroup;
            // The group row itself. Its Name becomes both company part numbers, and it is saved at
            // the end with the new default id.
            MaterialDescription mGrNewDefMat = this.SelectMaterialGroupById(finder);
            // Sets IsPartType on the loaded row before that row is passed to Update at the end.
            mGrNewDefMat.IsPartType = IsPartType(idMaterialGroup);
            int idNewDefaultMaterial;
            if (idMaterialDefault != int.MinValue)
            {
                ParteModelo objPM = new ParteModelo();
                idNewDefaultMaterial = idMaterialDefault;
                objPM.IdParte = idMaterialDefault;
                objPM.Activo = true;
                objPM.TipoP = mGrNewDefMat.IsPartType;
                // Tipo is 'P' for a part-type group and 'M' otherwise, while TipoP carries the
                // same answer as a bool.
                objPM.Tipo = (IsPartType(idMaterialGroup) ? 'P' : 'M');
                objPM.DescParte = nameEsp;
                objPM.DescParteIngles = nameEng;
                objPM.IdCompania = li.IdCompany;
                objPM.NumeroParteCompania = mGrNewDefMat.Name;
                objPM.NumeroCompania = mGrNewDefMat.Name;
                pmBLL.updateMaterialDefault(objPM);
                
            }
            else
            {
                // Same field values as the update branch except IdParte, which the insert
                // supplies.
                ParteModelo objPM = new ParteModelo() { Activo = true, IdCompania = li.IdCompany, NumeroCompania = mGrNewDefMat.Name, NumeroParteCompania = mGrNewDefMat.Name, DescParte = nameEsp, DescParteIngles = nameEng, Tipo = (IsPartType(idMaterialGroup) ? 'P' : 'M'), TipoP = IsPartType(idMaterialGroup) };
                idNewDefaultMaterial = pmBLL.Insert(objPM);
            }
            // Both branches meet here, so the group always ends up pointing at the updated or
            // newly inserted part.
            mGrNewDefMat.IdDefaultMaterial = idNewDefaultMaterial;
            this.Update(mGrNewDefMat);
        }

        /// <summary>
        /// Unlike the methods above, this DAL gets no mapper before the call.
        /// </summary>
        public IList<MaterialDescription> SelectMaterialGroupByCompany(MaterialDescriptionFinder obj)
        {
            MaterialGroupDAL dal = new MaterialGroupDAL();
            return dal.SelectMaterialGroupByCompany(obj);
        }

        /// <summary>
        /// Método que actualiza en cascada los datos de la descripción del detalle en lo relacionado a facturación y orden
        /// </summary>
        /// <param name="cNet">Conexión</param>
        /// <param name="idDetalleOrden">IdDetalleOrden</param>
        /// <param name="idMaterialGroup">IdMaterialGroup</param>
        public void UpdateDetalleOrdenDetalleFacturaMaterialNoCoded(String cNet, int idDetalleOrden, int idFactura, int idMaterialGroup)
        {
            // Parameters reach the stored procedure by name, so their order in the array does not
            // matter. idMaterialGroup is sent as @IdDefaultMaterial.
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@IdDetalleOrden", idDetalleOrden);
            param[1] = new SqlParameter("@IdDefaultMaterial", idMaterialGroup);
            param[2] = new SqlParameter("@IdFactura", idFactura);
            SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "UpdateDetalleOrdenDetalleFacturaMaterialNoCoded", param);
        }

        /// <summary>
        /// Método para actualizar un grupo
        /// </summary>
        public void UpdateInformacionArancelariaMaterialGroup(string cNet, MaterialGroupTarifa param)
        {
            // The parameters are created typed but without values. Below, each one gets a value
            // only when its id is positive.
            SqlParameter[] param1 = new SqlParameter[5];
            param1[0] = new SqlParameter("@IdMaterialGroup", SqlDbType.Int);
            param1[1] = new SqlParameter("@IdTipoMaterialNew", SqlDbType.Int);
            param1[2] = new SqlParameter("@IdFraccionNew", SqlDbType.Int);
            param1[3] = new SqlParameter("@IdUMTNew", SqlDbType.Int);
            param1[4] = new SqlParameter("@IdPais", SqlDbType.Int);
            // An id of 0 or less leaves the parameter's Value null, and ADO.NET does not send a
            // parameter whose Value is null, so the procedure's own default applies. For example,
            // IdFraccion 0 leaves @IdFraccionNew unsent.
            if (param.IdMaterialGroup > 0) param1[0].Value = param.IdMaterialGroup;
            if (param.IdTipoMaterial > 0) param1[1].Value = param.IdTipoMaterial;
            if (param.IdFraccion > 0) param1[2].Value = param.IdFraccion;
            if (param.IdUMT > 0) param1[3].Value = param.IdUMT;
            if (param.IdPais > 0) param1[4].Value = param.IdPais;
            SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "UpdateInformacionArancelariaMaterialGroup", param1);
        }

        /// <summary>
        /// Obtiene el idDefaultParte en base al IdMaterialClass
        /// </summary>

        public int getDefaulIdParte(int IdMaterialClass)
        {
            // -1 is returned when no group row is found for IdMaterialClass.
            int idDefault = -1;
            MaterialGroupDAL dal = new MaterialGroupDAL();
            MaterialDescription matDesc = SelectMaterialGroupById(new MaterialDescriptionFinder() { IdMaterial = IdMaterialClass });

            if(matDesc != null)
                idDefault = matDesc.IdDefaultMaterial;

            return idDefault;
        }

        /// <summary>
        /// Metodo que busca la existencia de un nombre de grupo de materiales
        /// </summary>
        /// <param name="obj">GrupoMateriales</param>
        /// <returns>true si existe el registro, de lo contrario false </returns>
        public bool ExistMaterialGroup(MaterialGroup obj)
        {
            MaterialGroupDAL dal = new MaterialGroupDAL();
            return dal.ExistMaterialGroup(obj);
        }
    }
}
