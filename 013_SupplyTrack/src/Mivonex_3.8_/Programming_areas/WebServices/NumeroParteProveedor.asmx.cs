/*
 * Exposes an autocomplete lookup as a script-callable ASMX web method: it parses a JSON query,
 * signs in with credentials from application settings rather than the caller's, asks the business
 * layer for the company's supplier part numbers, and returns at most eight whose text contains the
 * query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Services.Protocols;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Newtonsoft.Json;
using System.Configuration;

namespace SupplyTrack.Reportes.Autocomplete {
    /// <summary>
    /// Summary description for NumeroParteProveedor
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [System.ComponentModel.ToolboxItem(false)]
    public class NumeroParteProveedor : System.Web.Services.WebService {

        /// <summary>
        /// Both credentials are read once, when the class is initialized, and are shared by every
        /// request.
        /// </summary>
        private static  string log = System.Configuration.ConfigurationSettings.AppSettings["WebServiceCN_User"];
        private static string pwd = System.Configuration.ConfigurationSettings.AppSettings["WebServiceCN_Password"];

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> SelectNumParteProveedor(string value) {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo loginInfo = WebServiceClass.GetLoginInfo(log, pwd);
            SupplyTrack.BLL.PartsXSupplierBLL pxsBLL = new PartsXSupplierBLL(loginInfo);
            PartsXSupplierFinder pxsFinder = new PartsXSupplierFinder();
            pxsFinder.IdCompania = loginInfo.IdCompany;
            
            // Matching is case-sensitive against the upper-cased query: input ab12 becomes AB12
            // and matches XAB123, but not an entry stored as xab123; query.Value must not be null.
            var list = pxsBLL.SelectNumParteProveedorWS(pxsFinder)
                         .Where(m => m.Value.Contains(query.Value.ToUpper()));
            // Take(8) keeps the first eight matches in the order the business layer returned them.
            var result = list
                         .Take(8).ToList();

            return result;
        }
    }
}
