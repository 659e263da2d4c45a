/*
 * Searches pickup requests and shows them in a grid user control. On first load it runs the search
 * with the controls' initial values. btnSearch_Click builds a finder from the status radio list,
 * the three autocompletes and the date range, then hands the result to the grid and asks it to
 * fill itself. btnNuevo_Click only resets the filters and does not search again.
 */
using System;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PickupRequest : SupplyTrackPage
    {
        public System.Resources.ResourceManager LocRM;

        #region Events

        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Rebuilt on every request from the executing assembly, with the resource base name
            // read from the AppStrings app setting.
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            if (!IsPostBack)
            {
                btnSearch_Click(btnSearch, new EventArgs());
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            LoginInfo logedInUser = getLoginInfo();
            PickupRequestBLL pickupRequestBLL = new PickupRequestBLL(logedInUser);
            PickupRequestFinder pickupRequestFinder = new PickupRequestFinder();

            // "S" asks for sent requests and "U" for unsent ones. Any other value, such as the "A"
            // set by btnNuevo_Click, leaves Sent null, so status is not filtered.
            if (rblNotificationStatus.SelectedValue == "S")
            {
                pickupRequestFinder.Sent = true;
            }
            else if (rblNotificationStatus.SelectedValue == "U")
            {
                pickupRequestFinder.Sent = false;
            }
            else
            {
                pickupRequestFinder.Sent = null;
            }

            // A null valueID means nothing was picked; a non-numeric value makes Int32.Parse throw
            // a FormatException.
            if (autoCarrier.valueID != null)
                pickupRequestFinder.IdCarrier = Int32.Parse(autoCarrier.valueID);

            if (autoPickUp.valueID != null)
                pickupRequestFinder.IdPickupRequest = Int32.Parse(autoPickUp.valueID);

            if (autoSupplier.valueID != null)
                pickupRequestFinder.IdSupplier = Int32.Parse(autoSupplier.valueID);

            if (txtFrom.Text != string.Empty)
            {
                // Convert.ToDateTime parses with the current culture and throws on text it cannot
                // read.
                DateTime d1 = Convert.ToDateTime(txtFrom.Text);
                pickupRequestFinder.FromDate = d1;
            }

            if (txtTo.Text != string.Empty)
            {
                DateTime d1 = Convert.ToDateTime(txtTo.Text);
                pickupRequestFinder.ToDate = d1;
            }

            grdPickUpRequest.SourcePickupRequest = pickupRequestBLL.SelectPickupRequestByArgs(pickupRequestFinder);
            grdPickUpRequest.FillgrdPickRequestByArgs();
        }

        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            autoCarrier.Text = string.Empty;
            autoPickUp.Text = string.Empty;
            autoSupplier.Text = string.Empty;
            txtFrom.Text = string.Empty;
            txtTo.Text = string.Empty;
            rblNotificationStatus.SelectedValue = "A";
        }
        
        #endregion
    }
}
