/*
 * Manages a material group's tariff configuration: the group's tariff record, its identifiers and
 * permissions, which parts or models belong to it, and the HTS codes those members carry. Each
 * call creates its own DAL or BLL object, and the data-access methods pass along the login info
 * `li` and the `mapper` that come from the generic base class. UpdateRelatedParts is the core
 * path. For each country/HTS pair linked to the group, or for the pair already on the parameter
 * when none are linked, it reassigns the code on every member part. It skips parts whose existing
 * code for that country is blocked and collects a message for each blocked conflict. Both update
 * methods record their action through insertarHistorial, which calls a stored procedure.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

#endregion

namespace SupplyTrack.BLL
{
    
    /// <summary>
    /// Estructura de la Clase MaterialGroupTarifaBLL para control Facciones por material
    /// </summary>
    public class MaterialGroupTarifaBLL : GenericBLL<MaterialGroupTarifa, MaterialGroupTarifaDAL, Int32, MaterialGroupTarifa>
    {
        public MaterialGroupTarifaBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Returns null when the group has no tariff record, and only a found record gets its
        /// permission and identifier lists filled, so callers must check for null.
        /// </summary>
        public MaterialGroupTarifa GetGroupTariffConfiguration(int idGroup)
        {
            var result = GetGroupFraction(idGroup);
            if (result != null)
            {
                result.permisos =  GetGroupPermissions(idGroup);
                result.identificadores = GetGroupIdentifiers(idGroup);
            }
            
            return result;
        }
        /// <summary>
        /// The DAL receives a template object that carries only the group id, which serves as the
        /// filter.
        /// </summary>
        public IList<IdentificadoresXGrupo> GetGroupIdentifiers(int idGroup)
        {
            var dao = new IdentificadoresXGrupoDAL();
            var result = dao.Select(new IdentificadoresXGrupo {IdMaterialGroup = idGroup});
            return result;
        }
        /// <summary>
        /// Same filtering pattern as GetGroupIdentifiers: the template holds only the group id.
        /// </summary>
        public IList<PermisosXMaterialGroup> GetGroupPermissions(int idGroup)
        {
            var dao = new PermisosXMaterialGroupDAL();
            var result = dao.Select(new PermisosXMaterialGroup {IdMaterialGroup = idGroup});
            return result;
        }
        /// <summary>
        /// The filter is a Parte used as a ParteModelo and carries both the group id and the
        /// company of the current login.
        /// </summary>
        public IList<ParteModelo> GetGroupMaterials(int IdGroup)
        {
            ParteModelo o = new Parte();
            o.IdGroup = IdGroup;
            o.IdCompania = li.IdCompany;
            var oParteModeloBLL = new ParteModeloBLL(li);
            IList<ParteModelo> iListMateriales = oParteModeloBLL.SelectPartModelByGroup(o);
            return iListMateriales;
        }


        /// <summary>
        /// Obtiene la información de Facciones por material
        /// </summary>
        /// <param name="idGroup">Llave numérica del grupo</param>
        /// <returns>Datos del elemento seleccionado</returns>
        public MaterialGroupTarifa GetGroupFraction(int idGroup)
        {
            MaterialGroupTarifa materialTarifa = null;
            var dao = new MaterialGroupTarifaDAL();
            materialTarifa = dao.Select(idGroup);
            return materialTarifa;
        }


        /// <summary>
        /// The -1 is overwritten by whatever the DAL insert returns, and this DAL is given the
        /// inherited mapper.
        /// </summary>
        public int InsertGroupTariffConfiguration(MaterialGroupTarifa param)
        {
            var materialTarifa = -1;
            var dao = new MaterialGroupTarifaDAL {Map = mapper};
            materialTarifa = dao.Insert(param);
            return materialTarifa;
        }

        /// <summary>
        /// Group membership is stored on the part itself, so adding a material means updating that
        /// part's group id.
        /// </summary>
        public void InsertMaterialXGroup(int idMaterial, int idGroup)
        {

            ParteModeloBLL partModelBLL = new ParteModeloBLL(li);
            Parte oParte = new Parte();

            oParte.IdParte = idMaterial;
            oParte.IdGroup = idGroup;

            partModelBLL.UpdateGroup(oParte);
        }

        /// <summary>
        /// Removing a material writes -1 as its group id rather than deleting a row.
        /// </summary>
        public void DeleteMaterialXGroup(int idMaterial)
        {
            ParteModeloBLL partModelBLL = new ParteModeloBLL(li);
            Parte oParte = new Parte();

            oParte.IdParte = idMaterial;
            oParte.IdGroup = -1;
            
            partModelBLL.UpdateGroup(oParte);
        }
        
        public int? GetGroupByMaterial(int IdMaterial)
        {
            var idGroup = -1;
            return idGroup;
        }


        public int InsertIdentificadoresXGroups(IdentificadoresXGrupo param)
        {
            var res = -1;
            var dao = new IdentificadoresXGrupoDAL();
            res = dao.Insert(param);
            return res;
        }
        /// <summary>
        /// Only the row key IdIdentificadoresXMaterialGroup is used, and the other fields of param
        /// are ignored.
        /// </summary>
        public void DeleteIdentificadoresXGroups(IdentificadoresXGrupo param)
        {
            var dao = new IdentificadoresXGrupoDAL();
            dao.PhysicalDelete(param.IdIdentificadoresXMaterialGroup);
        }
        public void UpdateIdentificadoresXGroups(IdentificadoresXGrupo param)
        {
            var dao = new IdentificadoresXGrupoDAL();
            dao.Update(param);
        }
        public int InsertPermisosXGroups(int idPermiso, int idGrupo)
        {
            var res = -1;
            var dao = new PermisosXMaterialGroupDAL();
            res = dao.Insert(new PermisosXMaterialGroup { IdPermiso = idPermiso, IdMaterialGroup = idGrupo});
            return res;
        }
        /// <summary>
        /// The delete receives a template holding both the permission id and the group id.
        /// </summary>
        public void DeletePermisosXGroups(int idPermiso, int idGrupo)
        {
            var dao = new PermisosXMaterialGroupDAL();
            dao.PhysicalDelete(new PermisosXMaterialGroup { IdPermiso = idPermiso, IdMaterialGroup = idGrupo });
        }
        /// <summary>
        /// Touches no invoice data here and only writes a history row with the option
        /// "ActualizarFacturas".
        /// </summary>
        public void UpdateRelatedInvoices(MaterialGroupTarifa param)
        {
            insertarHistorial(param,"ActualizarFacturas");
        }
        /// <summary>
        /// Returns the concatenated conflict messages, each ending in "&lt;br&gt;" plus a newline,
        /// or an empty string when no blocked part conflicts.
        /// </summary>
        public string UpdateRelatedParts(MaterialGroupTarifa param)
        {
            StringBuilder HTSCodeErrors = new StringBuilder();

            var relatedHTSCodes = new GroupHTSCodeBLL(li).SelectListGroupHTSCode(new GroupHTSCode { IdMaterialGroup = param.IdMaterialGroup });
            // When linked HTS codes exist, each one drives a full pass over the members. Otherwise
            // the single IdFraccion/IdPais already on param is used.
            if (relatedHTSCodes.Count > 0)
            {
                foreach (var relatedHTSCode in relatedHTSCodes)
                {

                    // This mutates the caller's object: after the loop, param holds the country
                    // and code of the last linked entry, and each history row reads these values.
                    param.IdPais = relatedHTSCode.IdPais;
                    param.IdFraccion = relatedHTSCode.IdHTSCode;

                    var parteModeloBLL = new ParteModeloBLL(li);

                    //Get related materials or models to update the relations according the new configurations.
                    param.partesModelos = GetGroupMaterials(param.IdMaterialGroup);

                    // The new PartHTSCode is only a placeholder and is replaced on the first
                    // lookup.
                    PartHTSCode o = new PartHTSCode();
                    PartHTSCodeBLL oPartHTSCodeBLL = new PartHTSCodeBLL(li);

                    foreach (ParteModelo oParteModelo in param.partesModelos)
                    {
                        var parteModelo = oParteModelo;

                        o = oPartHTSCodeBLL.GetObjectHTSCodeByCountry(parteModelo.IdParte, param.IdPais);

                        // The code is reassigned when the part has no record for that country or
                        // its record is not blocked. A blocked record is never overwritten.
                        if ( o == null || o != null && !o.Blocked)
                        {
                            parteModeloBLL.UpdateRelMaterialHTSCodeV2(parteModelo.IdParte, param.IdFraccion, param.IdPais);                                                    
                        }
                        else if (o != null && o.Blocked)
                        {
                            // A blocked part that already has the target code is not a conflict
                            // and produces no message.
                            if (o.IdHTSCode != param.IdFraccion)
                            {
                                // TipoP true selects the part message template and false selects
                                // the model template. Both are filled with the stored HTS text,
                                // country and company part number.
                                if (parteModelo.TipoP)
                                {
                                    HTSCodeErrors.AppendLine(String.Format(Resources.SupplyTrack.HTSBlockedPart, o.HTS, o.Country, parteModelo.NumeroParteCompania) + "<br>");
                                }
                                else
                                {
                                    HTSCodeErrors.AppendLine(String.Format(Resources.SupplyTrack.HTSBlockedModel, o.HTS, o.Country, parteModelo.NumeroParteCompania) + "<br>");
                                }
                            }
                        }
                    }
                    // One history row is written per linked HTS code after its members are
                    // processed, so three linked codes give three rows.
                    insertarHistorial(param, "ActualizarPartes");
                }
            }
            else
            {
                var parteModeloBLL = new ParteModeloBLL(li);
                //Get related materials or models to update the relations according the new configurations.
                param.partesModelos = GetGroupMaterials(param.IdMaterialGroup);

                PartHTSCode o = new PartHTSCode();
                PartHTSCodeBLL oPartHTSCodeBLL = new PartHTSCodeBLL(li);

                // Without linked codes, members are updated only when both ids are positive, but
                // the history row below is still written.
                if(param.IdFraccion > 0 && param.IdPais > 0)
                { 
                    foreach (ParteModelo oParteModelo in param.partesModelos)
                    {
                        var parteModelo = oParteModelo;

                        o = oPartHTSCodeBLL.GetObjectHTSCodeByCountry(parteModelo.IdParte, param.IdPais);

                        if (o == null || o != null && !o.Blocked)
                        {
                            parteModeloBLL.UpdateRelMaterialHTSCodeV2(parteModelo.IdParte, param.IdFraccion, param.IdPais);                                                        
                        }
                        else if (o != null && o.Blocked)
                        {
                            // The HTS number and country name are looked up for every blocked
                            // record, even when the codes match and no message results.
                            var HTSNumber = new FraccionBLL(li).Select(o.IdHTSCode).Fraccion_Number;
                            // An "en-US" culture uses the catalog's Name, and any other culture
                            // uses Nombre.
                            var country = li.Culture == "en-US" ? new CatalogoBLL(li).Select(o.IdCountry).Name : new CatalogoBLL(li).Select(o.IdCountry).Nombre;

                            if (o.IdHTSCode != param.IdFraccion)
                            {
                                if (parteModelo.TipoP)
                                {
                                    HTSCodeErrors.AppendLine(String.Format(Resources.SupplyTrack.HTSBlockedPart, HTSNumber, country, parteModelo.NumeroParteCompania) + "<br>");
                                }
                                else
                                {
                                    HTSCodeErrors.AppendLine(String.Format(Resources.SupplyTrack.HTSBlockedModel, HTSNumber, country, parteModelo.NumeroParteCompania) + "<br>");
                                }
                            }
                        }
                    }
                }
                // This history row is written even when no part was updated.
                insertarHistorial(param, "ActualizarPartes");
            }

            return HTSCodeErrors.ToString();
             
        }

        public void UpdateGroupTariffConfiguration(MaterialGroupTarifa param)
        {
            // Unlike GetGroupFraction, the DAL here receives the inherited mapper before updating.
            var dao = new MaterialGroupTarifaDAL {Map = mapper};
            dao.Update(param);
        }



        /// <summary>
        /// Obtiene la información de IdentificadoresXGrupos
        /// </summary>
        /// <param name="idIdentificadorXMaterialGroup">Llave numérica</param>
        /// <returns>Datos del elemento seleccionado</returns>
        public IdentificadoresXGrupo SelectIdentificadoresXGrupoById(int idIdentificadorXMaterialGroup)
        {
            IdentificadoresXGrupo item = null;
            var dao = new IdentificadoresXGrupoDAL();
            item = dao.Select(idIdentificadorXMaterialGroup);
            return item;
        }

        /// <summary>
        /// Returns the DAL's list of rows matching the given identifier-group object, and the
        /// initial null is always replaced.
        /// </summary>
        public IList<IdentificadoresXGrupo> ValidateIXMGExist(IdentificadoresXGrupo objIdentificadoresXGrupo)
        {
            IList<IdentificadoresXGrupo> lst = null;
            
            IdentificadoresXGrupoDAL oIdentificadoresXGrupoDAL = new IdentificadoresXGrupoDAL();
            lst = oIdentificadoresXGrupoDAL.ValidateIXMGExist(objIdentificadoresXGrupo);

            return lst;
        }

        #region GetGroupInfoByIdMaterial
        /// <summary>
        /// Obtiene la información Grupo tipo de material por Id de Material
        /// </summary>
        /// <param name="idMaterial">Id del material</param>
        /// <returns>Grupo tipo de material del material indicado</returns>
        public MaterialGroupTarifa SelectGroupTarifaByIdParte(int idMaterial)
        {
            // The lookup goes from a part id to its group's tariff record and relies on the DAL
            // for the join.
            return new MaterialGroupTarifaDAL { Map = mapper }.SelectGroupTarifaByIdParte(idMaterial);
            
        }
        #endregion
       
        /// <summary>
        /// Id parameters get a value only when they are positive, so zero or negative ids are left
        /// without a value instead of being sent as real keys.
        /// </summary>
        private void insertarHistorial(MaterialGroupTarifa param, string Option)
        {
            #region SQLParameters
            SqlParameter[] parametros = new SqlParameter[10];
            parametros[0] = new SqlParameter("@IdMaterialGroup", SqlDbType.Int);
            parametros[1] = new SqlParameter("@IdTipoMaterialNew", SqlDbType.Int);
            parametros[2] = new SqlParameter("@IdFraccionNew", SqlDbType.Int);
            parametros[3] = new SqlParameter("@IdUMTNew", SqlDbType.Int);
            parametros[4] = new SqlParameter("@IdPais", SqlDbType.Int);
            parametros[5] = new SqlParameter("@UserLogin", SqlDbType.VarChar);            
            parametros[6] = new SqlParameter("@Option", SqlDbType.VarChar);            
            parametros[7] = new SqlParameter("@IdPartType", SqlDbType.Int);
            parametros[8] = new SqlParameter("@IdTipoMaterialMLNew", SqlDbType.Int);
            
            if (param.IdMaterialGroup > 0) parametros[0].Value = param.IdMaterialGroup;
            if (param.IdTipoMaterial > 0) parametros[1].Value = param.IdTipoMaterial;
            if (param.IdFraccion > 0) parametros[2].Value = param.IdFraccion;
            if (param.IdUMT > 0) parametros[3].Value = param.IdUMT;
            if (param.IdPais > 0) parametros[4].Value = param.IdPais;
            // Login and option are always set, so every history row records who acted and which
            // action ran.
            parametros[5].Value = li.Login;
            parametros[6].Value = Option;
            if (param.IdPartType > 0) parametros[7].Value = param.IdPartType;
            if (param.IdTipoMaterialML > 0) parametros[8].Value = param.IdTipoMaterialML;

            #endregion
            #region SqlHelper

            // There is no error handling here, so a failing stored procedure call throws back to
            // the calling update method after its part updates have already run.
            SqlHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_InsertMaterialGroupHistoric", parametros);
            #endregion
        }
    }
}
