/*
 * Script-callable web service that suggests pickup requests for typed text. Each call reads a
 * service user and password from app settings, turns them into login info, loads every pickup
 * request through the business layer, and returns the first eight whose Value starts with the
 * text.
 */
using BrimelorD.Logic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BrimelorD.Logic.Bll;
using BrimelorD.Logic.Controllers;
using SupplyTrack.BLL;
using SupplyTrack.Controllers;
using SupplyTrack.Objects;

namespace SupplyTrack.WS
{
    /// <summary>
    /// Suggests pickup requests for the typed text
    /// </summary>
    [WebService(Namespace = "urn:samplevendor:MLD.WS.PickupRequest")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class PickupRequest : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListPickupRequest(string value)
        {
            

            // Missing settings come back as null and are passed on to GetLoginInfo unchanged.
            var webServiceCNUser = System.Configuration.ConfigurationSettings.AppSettings["WebServiceCN_User"];
            var webServiceCNPassword = System.Configuration.ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            var LoginInfo = WebServiceClass.GetLoginInfo(webServiceCNUser, webServiceCNPassword);
            var PickupRequestBLL = new PickupRequestBLL(LoginInfo);
            var ListPickupRequestWS = PickupRequestBLL.SelectPickupRequestWS();
            // StartsWith is case-sensitive and culture-sensitive, so "ab" does not match "AB1". A
            // null value throws ArgumentNullException, while an empty string matches every item.
            // At most eight results are returned, in the order the business layer lists them.
            var filter = ListPickupRequestWS.Where(m => m.Value.StartsWith(value)).ToList().Take(8).ToList();
            return filter;
        }
    }
}
