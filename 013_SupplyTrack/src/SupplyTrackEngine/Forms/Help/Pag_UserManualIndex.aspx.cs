/*
 * Lists user manual entries for the signed-in user. On first load, it builds a finder from the
 * login's culture, the VersionELearning setting and a comma-joined list of the user's non-empty
 * rights, excludes video entries, and binds the result to a data list.
 */
using System.Configuration;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.ManualService;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UserManualIndex : SupplyTrackPage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Cleared on every request so an earlier error message does not stay on later
            // postbacks.
            lblMessages.Text = string.Empty;

            if (!IsPostBack)
            {
                loadUserManualIndex();
            }
        }

        private void loadUserManualIndex()
        {
            var objLoginInfo = getLoginInfo();
            UserManualEntryFinder userManualEntryFinder = new UserManualEntryFinder();
            try
            {
                userManualEntryFinder.Culture = objLoginInfo.Culture;
                userManualEntryFinder.IncludesVideo = false;
                userManualEntryFinder.Version = ConfigurationSettings.AppSettings["VersionELearning"];
                userManualEntryFinder.LstIdObject = string.Join(",", objLoginInfo.Rights.Where(r => !string.IsNullOrEmpty(r)).ToArray());
                // A null result is bound as an empty list.
                dlUserManualParentEntries.DataSource = UserManualEntryBLL.SelectManual(userManualEntryFinder) ?? new System.Collections.Generic.List<UserManualEntry>();
                dlUserManualParentEntries.DataBind();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
