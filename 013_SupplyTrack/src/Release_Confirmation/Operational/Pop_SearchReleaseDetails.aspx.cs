/*
 * A popup page that lists release details in an Obout grid, built only on the first request.
 * setPage picks the part-number column header from the Type query value. loadGridDetails then
 * builds a finder from the session company, the user's culture and the optional query-string
 * filters, runs the search and fills the grid. Validation errors from the search are shown in
 * lblMessages.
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
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;

namespace SupplyTrack
{
    public partial class Pop_SearchReleaseDetails : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                this.setPage();
        }

        private void setPage()
        {
            // Type defaults to P when absent, and only its first character after trimming is used,
            // so "S " gives S.
            char Type = (Request.QueryString["Type"] ?? "P").Trim()[0];

            Column col = this.grdReleaseDetails.Columns.GetColumnByDataField("PartNumber");
            // P shows the part number header, S the model number header, and any other character
            // the combined part/model header.
            col.HeaderText = (Type == 'P') ? Resources.SupplyTrack.PartNumber : (Type == 'S') ? Resources.SupplyTrack.ModelNumber : Resources.SupplyTrack.PartModelNumber;


            this.loadGridDetails();
        }

        private void loadGridDetails()
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            ReleaseDetailFinder finder = new ReleaseDetailFinder();
            IList<ReleaseDetail> arrDetails = null;
            ReleaseDetailBLL objBLL = new ReleaseDetailBLL(li);

            // IdCompania must be present in session, because it is read and parsed without a
            // check.
            finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
            finder.Culture = li.Culture;
            // Each optional filter is set only when its query value is present.
            // IdDestinationLocation must also parse and be above zero, so 0 or text leaves it
            // unset. Val, NotRelated and IdOrderDetail are parsed before the try, so a malformed
            // value is not reported through lblMessages.
            if (!string.IsNullOrEmpty(Request.QueryString["Type"])) finder.Type = (char)Request.QueryString["Type"].Trim()[0];
            int idDestinationLocation;
            if (Int32.TryParse(Request.QueryString["IdDestinationLocation"], out idDestinationLocation) && idDestinationLocation > 0) finder.IdDestinationLocation = idDestinationLocation;
            if (!string.IsNullOrEmpty(Request.QueryString["Val"])) finder.IdSupplier = int.Parse(Request.QueryString["Val"]);
            if (!string.IsNullOrEmpty(Request.QueryString["PartNumber"])) finder.PartNumber = Request.QueryString["PartNumber"];
            if (!string.IsNullOrEmpty(Request.QueryString["NotRelated"])) finder.NotRelated = bool.Parse(Request.QueryString["NotRelated"]);
            if (!string.IsNullOrEmpty(Request.QueryString["IdOrderDetail"])) finder.IdOrderDetail = int.Parse(Request.QueryString["IdOrderDetail"]);
            try
            {
                arrDetails = objBLL.SelectReleaseDetailSearch(finder);

                // filterParam becomes a prefix match on Number with single quotes doubled, so O'Br
                // gives Number like 'O''Br%'.
                if (Request.QueryString["filterParam"] != null)
                    grdReleaseDetails.FilterExpression = "Number like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";

                FillObjects.FillOboutGrid(this.grdReleaseDetails, arrDetails, li.Culture);
            }
            catch (SupplyTrackValidationException stex)
            {
                // Only validation exceptions are caught and turned into a message; other
                // exceptions propagate out of the page.
                lblMessages.Text = this.getSupplyTrackErrorMessage(stex.Message);
            }
        }
    }
}
