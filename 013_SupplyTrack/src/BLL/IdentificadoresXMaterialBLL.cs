/*
 * Business layer for identifier-to-material records: each public method opens a new
 * IdentificadoresXMaterialDAL, forwards its argument and returns the DAL result. Insert, update
 * and delete also write an action-log entry through LogActionBLL, tagged with the table name
 * "ST_IdentificadoresXMaterial" and the record id. The login given to the constructor goes to the
 * base class and is also kept in a field; that field's culture is read only by the lookup by part.
 * Mass-loading rows are read and deleted through the same DAL but never produce a log entry.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    public class IdentificadoresXMaterialBLL : GenericBLL<IdentificadoresXMaterial, IdentificadoresXMaterialDAL, int, IdentificadoresXMaterial>
    {
        /// <summary>
        /// Same LoginInfo handed to the base constructor, kept here so
        /// SelectIdentificadoresXMaterialByIdParte can read its Culture.
        /// </summary>
        LoginInfo login;
        public IdentificadoresXMaterialBLL(LoginInfo li)
            : base(li) 
        {
            login = li;
        }


        public int InsertIdentificadoresXMaterial(IdentificadoresXMaterial param)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();
            int id = odal.InsertIdentificadoresXMaterial(param);
            // A zero or negative id means the DAL reported no new row, so no INSERT entry is
            // logged; the id is still returned, so callers must check it themselves.
            if (id > 0)
            {
                LogActionBLL objActionLogBLL = new LogActionBLL(li);
                objActionLogBLL.InsertLogAction((int)Brimelor.Shared.Enums.TypeAction.INSERT, "ST_IdentificadoresXMaterial", id);
            }
            return id;
        }

        public void UpdateIdentificadoresXMaterial(IdentificadoresXMaterial param)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();
             // The UPDATE entry is logged only after the DAL call returns, so a throwing update
             // leaves no log; the logged id comes from the parameter and must already be set.
             odal.UpdateIdentificadoresXMaterial(param);
             LogActionBLL objActionLogBLL = new LogActionBLL(li);
             objActionLogBLL.InsertLogAction((int)Brimelor.Shared.Enums.TypeAction.UPDATE, "ST_IdentificadoresXMaterial", param.IdIdentificadorXMaterial);
        }

        public void DeleteIdentificadoresXMaterial(IdentificadoresXMaterial param)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();
            // Same order as the update: the row is deleted first, then a DELETE entry keyed by
            // param.IdIdentificadorXMaterial is logged.
            odal.DeleteIdentificadoresXMaterial(param);

            LogActionBLL objActionLogBLL = new LogActionBLL(li);
            objActionLogBLL.InsertLogAction((int)Brimelor.Shared.Enums.TypeAction.DELETE, "ST_IdentificadoresXMaterial", param.IdIdentificadorXMaterial);
        }

        public void DeleteDataMassLoading_IdentificadoresXMaterial(DataMassLoading_IdentificadoresXMaterial obj)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();
            // Unlike DeleteIdentificadoresXMaterial, removing mass-loading rows writes no
            // action-log entry.
            odal.DeleteDataMassLoading_IdentificadoresXMaterial(obj);
        }

        public IList<DataMassLoading_IdentificadoresXMaterial> SelectDataMassLoadingIdentificadoresXMaterial(DataMassLoading_IdentificadoresXMaterial obj)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();
            return odal.SelectDataMassLoadingIdentificadoresXMaterial(obj);
        }

        public IList<IdentificadoresXMaterial> SelectIdentificadoresXMaterial(IdentificadoresXMaterial param)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();
            return odal.SelectIdentificadoresXMaterial(param);

        }

        public IList<IdentificadoresXMaterial> SelectIdentificadoresXMaterialByIdParte(int idParte)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();            
            // The filter carries only IdParte and the login's Culture, so the result is the part's
            // identifiers in the current user's language.
            IdentificadoresXMaterial param = new IdentificadoresXMaterial() { IdParte = idParte,Culture = login.Culture};
            return odal.SelectIdentificadoresXMaterialByIdParte(param);
        }

        public IList<IdentificadoresXMaterial> SelectAllIdentificadores(int IdIdentificador)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();
            return odal.SelectAllIdentificadores(IdIdentificador);

        }

        public IdentificadoresXMaterial SelectIdentificadoresXMaterialById(int IdIdentificadoresXMaterial)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();
            return odal.SelectIdentificadoresXMaterialById(IdIdentificadoresXMaterial);

        }

        public IList<IdentificadoresXMaterial> ValidateIXMExist(IdentificadoresXMaterial param)
        {
            IdentificadoresXMaterialDAL odal = new IdentificadoresXMaterialDAL();
            return odal.ValidateIXMExist(param);
        }
    }
}
