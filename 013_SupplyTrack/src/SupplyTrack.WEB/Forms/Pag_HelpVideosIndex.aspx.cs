/*
 * Shows a list of user manual entries that include videos and opens a chosen entry's URL in the
 * browser. On first load it filters entries by the user's culture, the configured e-learning
 * version and the user's rights, then binds them to a DataList. An item command reads the URL from
 * the clicked item's label and registers a startup script that passes it to the client function
 * showPage. Validation errors from either step are shown in lblMessages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.ManualService;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_HelpVideosIndex : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so a message from an earlier postback does not stay on
            // screen.
            lblMessages.Text = string.Empty;
            // Binding happens only on the first request; postbacks, such as item clicks, reuse the
            // list already rendered.
            if (!IsPostBack)
            {
                loadUserManualIndex();
            }
        }

        /// <summary>
        /// Loads the parent entries of the User Manual index
        /// </summary>
        private void loadUserManualIndex()
        {
            LoginInfo usuario = getLoginInfo();
            UserManualEntryFinder finder = new UserManualEntryFinder();
            try
            {
                // The finder asks only for entries with video, for the version in the
                // VersionELearning setting (null if the setting is absent), and for the user's
                // non-empty rights joined by commas, e.g. rights "12", "" and "7" become "12,7".
                finder.Culture = usuario.Culture;                                   // Session language
                finder.IncludesVideo = true;
                finder.Version = ConfigurationManager.AppSettings["VersionELearning"];
                // Get rights from usermanager service and Concatenates to LstIdObject
                finder.LstIdObject = string.Join(",", usuario.Rights.Where(r => !string.IsNullOrEmpty(r)).ToArray()); 

                IEnumerable<UserManualEntry> uManualEntries = UserManualEntryBLL.SelectManual(finder);
                // A null result is replaced by an empty list so DataBind still runs and renders an
                // empty list.
                dlUserManualParentEntries.DataSource = uManualEntries == null ? new List<UserManualEntry>() : uManualEntries ;
                dlUserManualParentEntries.DataBind();

            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are caught and shown; any other exception propagates
                // out of the page.
                this.lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void DataListItem(object sender, DataListCommandEventArgs e)
        {
            try
            {
                // Each DataList item carries its target URL in a Label with ID LabelURL;
                // FindControl looks only inside the clicked item.
                var identifier = (Label)e.Item.FindControl("LabelURL");
                if (identifier.Text != null)
                {
                    var url = identifier.Text;
                    // The script runs on the client after the response loads and passes the label
                    // text to showPage.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "myscript", "showPage('" + url + "');", true);
                    
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
