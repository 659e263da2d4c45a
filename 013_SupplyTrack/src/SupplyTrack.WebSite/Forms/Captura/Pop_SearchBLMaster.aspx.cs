/*
 * Shows a popup grid of BL masters for the logged-in company, loaded only on the first request.
 * loadGrid builds a BLMasterFinder from the login info and the query string, selects through
 * BLMasterBLL, optionally sets a prefix filter, and fills the Obout grid. Validation failures are
 * shown in lblMessages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using ObjectosSupplyTrack = SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using CWEhubCommon = TalmeRo.eHub.Common;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchBLMaster : SupplyTrackPage
    {
        #region Methods

        #region Events

        #region Page

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                loadGrid();
            }
        }

        #endregion

        #endregion

        #region Auxiliary

        private void loadGrid()
        {
            ObjectosSupplyTrack.LoginInfo oLoginInfo = SupplyTrackPage.getLoginInfo();
            BLMasterBLL oBLMasterBLL = new BLMasterBLL(oLoginInfo);

            ObjectosSupplyTrack.BLMasterFinder oBLMasterFinder = new ObjectosSupplyTrack.BLMasterFinder();
            oBLMasterFinder.IdCompany = oLoginInfo.IdCompany;
            oBLMasterFinder.Culture = oLoginInfo.Culture;
            // A missing idLocation becomes -1. A non-numeric value makes int.Parse throw before
            // the try block is reached.
            oBLMasterFinder.IdDestinationLocation = int.Parse(Request.QueryString["idLocation"] ?? "-1");
            // WMS only has to be present and its value is ignored, so even WMS=0 sets
            // PendingForWMS to true.
            oBLMasterFinder.PendingForWMS = Request.QueryString["WMS"] != null;

            IList<ObjectosSupplyTrack.BLMaster> BLMasterList = new List<ObjectosSupplyTrack.BLMaster>();

            try
            {
                BLMasterList = oBLMasterBLL.Select(oBLMasterFinder);

                // Keeps rows whose BLMasterNumber starts with filterParam. Single quotes are
                // doubled so the value stays inside the quoted literal; for example, O'B becomes
                // like 'O''B%'.
                if (Request.QueryString["filterParam"] != null)
                    grdBLMaster.FilterExpression = "BLMasterNumber like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";

                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdBLMaster, BLMasterList, oLoginInfo.Culture);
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
