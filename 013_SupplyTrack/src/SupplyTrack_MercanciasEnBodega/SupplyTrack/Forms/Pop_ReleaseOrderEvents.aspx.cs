/*
 * Shows a release's details in a grid. The page stores IdRelease from the query string in session,
 * then on every load queries the release details for it and binds them to grdReleases, reporting
 * validation failures in lblMessages.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.DAL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ReleaseOrderEvents : SupplyTrackPage
    {
        /// <summary>
        /// Handles the page load
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //GET Release Id from query
            if (Request.QueryString["IdRelease"] != null)
            {
                // Storing the id in session keeps the release selected on postbacks, which carry
                // no query string.
                Session["IdRelease"] = Request.QueryString["IdRelease"];
            }

            loadGridReleases();
        }

        /// <summary>
        /// Loads Grid with the details of the Release
        /// </summary>
        private void loadGridReleases()
        {
            LoginInfo info = getLoginInfo();            
            ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            IList<ReleaseDetail> listReleaseDetail = null;
            ReleaseDetailBLL releaseDetailBLL = new ReleaseDetailBLL(info);
            ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();

            //if Session Contains Id Release
            if (Session["IdRelease"] != null)
            {
                // Without a session id the finder keeps its default IdRelease; a non-numeric value
                // throws here, outside the try.
                releaseDetailFinder.IdRelease = int.Parse(Session["IdRelease"].ToString());
            }

            try
            {
                // Queries the DAL directly and formats the grid with the user's culture.
                listReleaseDetail = releaseDetailDAL.SelectReleaseDetailSearch(releaseDetailFinder);
                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdReleases, listReleaseDetail, info.Culture);
            }
            catch (SupplyTrackValidationException exc)
            {
                // Only SupplyTrackValidationException is caught; its message is mapped to display
                // text.
                lblMessages.Text = getSupplyTrackErrorMessage(exc.Message);
            }
        }
    }
}
