/*
 * Shows the document links for a record in a popup. The type and id come from the query string,
 * and the type's module name becomes the title when the BLL returns one. The rows from
 * GetDisplayList are bound to the Obout grid using the session culture.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Scripts;
using Resources;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_DocumentReports : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo login = getLoginInfo();

            SupplyTrack.BLL.URLDocumentBLL urlBLL = new SupplyTrack.BLL.URLDocumentBLL(login);

            string type = Request.QueryString["type"];

            string moduleName = urlBLL.GetModuleName(type);

            int PK = 0;

            // The grid stays empty when the type is missing or the id is not an integer; PK stays
            // 0 then.
            if (!string.IsNullOrEmpty(type) && int.TryParse(Request.QueryString["id"], out PK))
            {
                IList<URLDocument> results = urlBLL.GetDisplayList(type, PK);

                FillObjects.FillOboutGrid(grdLinks, results, Session["culture"].ToString());
            }

            if (moduleName != null)
            {
                lblTitle.Text = moduleName;
            }
        }
    }
}
