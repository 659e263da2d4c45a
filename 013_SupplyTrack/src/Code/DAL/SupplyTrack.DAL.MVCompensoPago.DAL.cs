/*
 * Data access for MVCompensoPago records over IBatisNet. The constructor names only the update
 * statement, and the methods insert, list by MVInformacionCove id, fetch one by id and delete by
 * id. Each of them fetches the mapper on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Represents the access to the database.
    /// </summary>
    public class MVCompensoPagoDAL : GenericDAL<SupplyTrack.Objects.MVCompensoPago, Int32, SupplyTrack.Objects.MVCompensoPago>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MVCompensoPagoDAL()
        {
            // Only the update statement name is set; insert and delete go through the explicit
            // methods below.
            this.updateString = "UpdateMVCompensoPago";
        }

        public Int32 InsertMVCompensoPago(SupplyTrack.Objects.MVCompensoPago obj)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The insert result is turned into text and parsed, so a whole-number key of any
            // integer type works. A null result fails at ToString, and text with a fraction fails
            // in Convert.ToInt32.
            return Convert.ToInt32(mapper.Insert("InsertMVCompensoPago", obj).ToString());
        }

        public IList<SupplyTrack.Objects.MVCompensoPago> SelectMVCompensoPagoByIdMVInformacionCove(Int32 param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<SupplyTrack.Objects.MVCompensoPago>("SelectMVCompensoPagoByIdMVInformacionCove", param);
        }

        public SupplyTrack.Objects.MVCompensoPago SelectMVCompensoPagoById(Int32 param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<SupplyTrack.Objects.MVCompensoPago>("SelectMVCompensoPagoByID", param);
        }

        public void DeleteMVCompensoPagoById(Int32 param)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Delete("DeleteMVCompensoPagoById", param);
        }
    }
}
