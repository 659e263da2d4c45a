/*
 * Searches tracking records for the transport document chosen in the search control, optionally
 * limited to a date range, and shows them in a paged grid. The search handler stores the result
 * list in session, and the paging handler rebinds from that stored list instead of querying again,
 * so a search has to run before paging works. On each load, when the session value Tipo is "T",
 * the search control's IdTransportista filter is fixed to the session's entity id. As each row
 * binds, a pipe-delimited location text is split into a company name, a popup link and a location
 * detail.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ServiceModel;
using System.Resources;
using System.Reflection;
using System.Collections.Generic;
using System.Configuration;
using Resources;
using SupplyTrack.BLL;
using SupplyTrack.Common;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Utils;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Tracking : SupplyTrackPage
    {
        #region Events
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {

            // Rebuilt on every request from the resource base name in the AppStrings app setting,
            // using this assembly.
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            if (Session["Tipo"].ToString() == "T")
            {
                // Pins the search control's filter to the entity id held in session, so the
                // document lookup is restricted to that value.
                ctrlSearchBLTracking.FilterParameters["IdTransportista"] = int.Parse(Session["IdEntidad"].ToString());
            }

        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo oLoginInfo = getLoginInfo();
                TrackingBLL _trackingBLL = new TrackingBLL(oLoginInfo);

                IList<Tracking> lstTracking = new List<Tracking>();
                TrackingFinder ofinder = new TrackingFinder();
                ofinder.IdCompany = oLoginInfo.IdCompany;
                // The range applies only when both boxes are filled; with one box blank, no date
                // filter is sent.
                if (txtFromDateTracking.Text != String.Empty && txtToDateTracking.Text != String.Empty)
                {
                    ofinder.DateFrom = DateTime.Parse(txtFromDateTracking.Text);
                    ofinder.DateTo = DateTime.Parse(txtToDateTracking.Text);
                }
                ofinder.IdDocumentoTransporte = ctrlSearchBLTracking.ObjectId;
                ofinder.Culture = oLoginInfo.Culture;
                lstTracking = _trackingBLL.SelectTracking(ofinder);
                // Overwrites the list of any earlier search; grdTracking_PageIndexChanging reads
                // it back under this key.
                Session.Add("lstToFillTracking", lstTracking);

                // The result panel becomes visible once a search succeeds.
                upTracking.Visible = true;
                this.grdTracking.DataSource = lstTracking;
                this.grdTracking.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions become a page message; any other exception
                // propagates.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        public void grdTracking_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                HiddenField hdnIdEntity = (HiddenField)e.Row.Cells[2].FindControl("hdnIdEntity");
                Panel pnlCompanyName = (Panel)e.Row.Cells[2].FindControl("pnlCompanyName");
                Label lblCompanyName = (Label)e.Row.Cells[2].FindControl("lblCompanyName");
                Label lblLocation = (Label)e.Row.Cells[2].FindControl("lblLocation");
                Label lblLocationComp = (Label)e.Row.Cells[2].FindControl("lblLocationComp");
                HtmlAnchor hrefCompany = (HtmlAnchor)e.Row.Cells[2].FindControl("hrefCompany");

                // An id above zero means the row has a linked entity; otherwise the company panel
                // is hidden and the raw location label stays visible.
                if (int.Parse(hdnIdEntity.Value) > 0)
                {
                    // The label text needs at least three pipe-separated parts: for
                    // "Name|X|Place", the name shows "Name", the popup URL gets Tipo=X, and the
                    // detail label shows "Place".
                    lblCompanyName.Text = lblLocation.Text.Split('|')[0];
                    string url = "../../formas/Entidades.aspx?Tipo=" + lblLocation.Text.Split('|')[1] + "&idEntidad=" + hdnIdEntity.Value + "&Ventana=1&&OcultarCampos=Si";
                    hrefCompany.Attributes["onclick"] = string.Format("javascript:Openpopup('{0}')", url);
                    lblLocationComp.Text = lblLocation.Text.Split('|')[2];
                    lblLocation.Visible = false;
                }
                else
                {
                    pnlCompanyName.Visible = false;
                }
            }
        }

        public void grdTracking_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdTracking.PageIndex = e.NewPageIndex;

            // The cast works because btnSearch_Click stored a List; the list is the one from the
            // last search in this session.
            var stracking = (List<Tracking>)Session["lstToFillTracking"];
            this.grdTracking.DataSource = stracking;
            this.grdTracking.DataBind();
        }

        #endregion
    }
}
