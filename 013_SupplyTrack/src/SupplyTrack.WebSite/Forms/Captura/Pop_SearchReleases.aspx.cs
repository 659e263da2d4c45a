/*
 * Shows releases in a popup grid for the session company, loaded only on the first request.
 * Page_Load relabels the part/model column from the first character of Type. loadGridReleases then
 * builds a ReleaseFinder from optional query values, selects through ReleaseBLL, applies an
 * optional prefix filter on Number, and fills the Obout grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObjectosSupplyTrack = SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using CWEhubCommon = TalmeRo.eHub.Common;
using Obout.Grid;

namespace SupplyTrack
{
    public partial class Pop_SearchReleases : SupplyTrackPage
    {
        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A missing Type counts as P. P and S choose their own labels, and any other
                // letter gets the combined part/model label.
                char tipo = (Request.QueryString["Type"] ?? "P").Trim()[0];
                grdReleases.Columns.GetColumnByDataField("PartModelNumber").HeaderText = (tipo == 'P'? Resources.SupplyTrack.PartNumber : tipo == 'S'? Resources.SupplyTrack.ModelNumber : Resources.SupplyTrack.PartModelNumber);
                this.loadGridReleases();
            }
        }

        #region Aux

        private void loadGridReleases()
        {
            ObjectosSupplyTrack.LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            ObjectosSupplyTrack.ReleaseFinder oReleaseFinder = new ObjectosSupplyTrack.ReleaseFinder();
            IList<ObjectosSupplyTrack.Release> oRelease = null;
            ReleaseBLL oReleaseBLL = new ReleaseBLL(oLoginInfo);
            int idDestinationLocation = 0;

            // PendingForWMS is set only when WMS is given, and it is true only for exactly 1.
            if (Request.QueryString["WMS"] != null) 
                oReleaseFinder.PendingForWMS = (Request.QueryString["WMS"] == "1");
            oReleaseFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
            oReleaseFinder.Culture = oLoginInfo.Culture;
            // Type is passed only when it is non-empty; a value made only of spaces passes that
            // check, trims to empty, and throws on [0].
            if (!string.IsNullOrEmpty(Request.QueryString["Type"])) oReleaseFinder.Type = Request.QueryString["Type"].Trim()[0];
            
            // Only a positive IdDestinationLocation is used as a filter; a missing, non-numeric,
            // zero or negative value leaves it unset.
            if (int.TryParse(Request.QueryString["IdDestinationLocation"], out idDestinationLocation) && idDestinationLocation > 0)
                oReleaseFinder.IdDestinationLocation = idDestinationLocation;

            // Val supplies the supplier id; malformed text throws FormatException before the try
            // block.
            if (!string.IsNullOrEmpty(Request.QueryString["Val"]))
                oReleaseFinder.IdSupplier = int.Parse(Request.QueryString["Val"]);

            try
            {
                oRelease = oReleaseBLL.Select(oReleaseFinder);

                // Keeps releases whose Number starts with filterParam, with single quotes doubled
                // so the value stays inside the quoted literal.
                if (Request.QueryString["filterParam"] != null)
                    grdReleases.FilterExpression = "Number like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";

                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdReleases, oRelease, oLoginInfo.Culture);
            }
            catch (SupplyTrackValidationException oSupplyTrackValidationException)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(oSupplyTrackValidationException.Message);
            }
        }

        #endregion

        #endregion
    }
}
