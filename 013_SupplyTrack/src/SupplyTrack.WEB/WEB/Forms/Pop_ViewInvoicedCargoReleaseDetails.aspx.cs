/*
 * Shows in a popup the header and detail lines of one cargo release, limited to the invoice
 * details named in the query string. On the first request it loads the release from
 * CargoReleaseBLL with both query values, fills the number, date and location labels and binds the
 * grid. A validation error from the business layer is shown in the message label instead.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_ViewInvoicedCargoReleaseDetails : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected HtmlGenericControl lblTitle;
        protected UpdatePanel udpMessage;
        protected Label lblMessage;
        protected Label lblCargoReleaseNumber;
        protected Label lblDate;
        protected Label lblLocation;
        protected GridView grdDetails;

        #region Properties

        protected Int32 IdCargoRelease
        {
            // A missing value becomes -1; a non-numeric value makes Int32.Parse throw.
            get { return Int32.Parse(Request.QueryString["IdCargoRelease"] ?? "-1"); }
        }

        protected String LstIdInvoiceDetails
        {
            // Passed as-is to the business layer; empty when missing.
            get { return Request.QueryString["LstIdInvoiceDetails"] ?? String.Empty; }
        }

        #endregion

        #region Page Events

        /// <summary>
        /// Load information of cargo release and its details that are asociated in the given invoice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                loadCargoReleaseInformation();
            }
        }

        private void loadCargoReleaseInformation()
        {
            LoginInfo loginInfo = getLoginInfo();
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(loginInfo);

            try
            {
                // Only SupplyTrackValidationException is caught below; other exceptions propagate.
                CargoRelease cargoRelease = cargoReleaseBLL.SelectWithDetailsRelatedToInvoice(IdCargoRelease, LstIdInvoiceDetails);

                // A null result leaves the labels and grid empty without any message.
                if (cargoRelease != null)
                {
                    loadCargoReleaseHeader(cargoRelease);
                    
                    // Only the details of the first detail group are bound to the grid.
                    grdDetails.DataSource = cargoRelease.LstCargoReleaseDetailGroup[0].LstCargoReleaseDetails;
                    grdDetails.DataBind();
                }
            }
            catch (SupplyTrackValidationException stVEx)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(stVEx.Message);
            }
        }
        #endregion

        #region Private methods

        private void loadCargoReleaseHeader(CargoRelease cargoRelease)
        {
            lblCargoReleaseNumber.Text = cargoRelease.Number;
            lblDate.Text = cargoRelease.Date.ToString();
            lblLocation.Text = cargoRelease.Location;
        }

        #endregion
    }
}
