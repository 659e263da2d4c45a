/*
 * Popup that reads IdLoad from the query string, keeps it in the idLoad hidden field and lists
 * that load's error rows from TemporalLoadReleaseDAL in a grid. Each time it binds, it calls
 * PhysicalDeleteTemporalData for the same load right after DataBind. Paging reads the load id back
 * from the hidden field, because the query string is checked only on the first request. As each
 * row is bound, its five validity flags are turned into a space-separated list of localized error
 * messages.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Sql;
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ErrorsResultsLayoutLoaded : System.Web.UI.Page
    {
        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack == false)
            {
                // Without IdLoad, the table is not made visible and nothing is bound. A
                // non-numeric IdLoad makes int.Parse throw.
                if (Request.QueryString["IdLoad"] != null)
                {
                    this.idLoad.Value = Request.QueryString["IdLoad"].ToString();
                    this.tableErrorsResultsReleaseEvents.Visible = true;
                    getErrorsResultsReleaseEvents(int.Parse(this.idLoad.Value));
                }
            }

        }

        protected void grdErrorsResultsReleaseEvents_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.grdErrorsResultsReleaseEvents.PageIndex = e.NewPageIndex;
            // Rebinding is needed after changing PageIndex because the grid's data source is set
            // by hand on each request.
            getErrorsResultsReleaseEvents(int.Parse(this.idLoad.Value.ToString()));
        }


        /// <summary>
        /// Sends a TemporalLoadRelease carrying only IdLoad as the filter for SelectErrorResults,
        /// and passes the same object to PhysicalDeleteTemporalData once the grid is bound.
        /// </summary>
        protected void getErrorsResultsReleaseEvents(Int32 idLoad)
        {
            TemporalLoadReleaseDAL temporalLoadReleaseDAL = new TemporalLoadReleaseDAL();
            IList<TemporalLoadRelease> temporalLoadReleaseList = new List<TemporalLoadRelease>();
            TemporalLoadRelease temporalLoadRelease = new TemporalLoadRelease();

            temporalLoadRelease.IdLoad = idLoad;

            temporalLoadReleaseList = temporalLoadReleaseDAL.SelectErrorResults(temporalLoadRelease);
            this.grdErrorsResultsReleaseEvents.DataSource = temporalLoadReleaseList;
            this.grdErrorsResultsReleaseEvents.DataBind();

            temporalLoadReleaseDAL.PhysicalDeleteTemporalData(temporalLoadRelease);
        }

        /// <summary>
        /// Each label whose text is exactly "False" appends its message after a space, in the order
        /// date, quantity, accumulated, time, type. For example, a row with invalid date and time
        /// gets " " + InvalidDate + " " + InvalidTime.
        /// </summary>
        protected void grdErrorsResultsReleaseEvents_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblIsValidDate = (Label)e.Row.FindControl("lblIsValidDate");
                Label lblIsValidQuantity = (Label)e.Row.FindControl("lblIsValidQuantity");
                Label lblIsValidAccumulated = (Label)e.Row.FindControl("lblIsValidAccumulated");
                Label lblIsValidType = (Label)e.Row.FindControl("lblIsValidType");
                Label lblIsValidTime = (Label)e.Row.FindControl("lblIsValidTime");
                Label lblErrores = (Label)e.Row.FindControl("lblErrores");

                String validDate = Resources.SupplyTrack.InvalidDate;
                String validQuanty = Resources.SupplyTrack.InvalidQuantity;
                String validAccumulated = Resources.SupplyTrack.InvalidAccumulated;
                String validTime = Resources.SupplyTrack.InvalidTime;
                String validType = Resources.SupplyTrack.InvalidType;

                lblErrores.Text = string.Empty;

                if(lblIsValidDate.Text=="False")
                    lblErrores.Text = lblErrores.Text + " " + validDate;

                if (lblIsValidQuantity.Text == "False")
                    lblErrores.Text = lblErrores.Text + " " + validQuanty;

                if (lblIsValidAccumulated.Text == "False")
                    lblErrores.Text = lblErrores.Text + " " + validAccumulated;

                if (lblIsValidTime.Text == "False")
                    lblErrores.Text = lblErrores.Text + " " + validTime;

                if (lblIsValidType.Text == "False")
                    lblErrores.Text = lblErrores.Text + " " + validType;

            }
        }

        #endregion
    }
}
