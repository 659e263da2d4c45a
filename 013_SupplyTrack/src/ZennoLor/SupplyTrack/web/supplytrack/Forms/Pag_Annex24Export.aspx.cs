/*
 * An export page for annex 24 data. Every load checks that the logged-in user holds role 1706. On
 * a click it checks the chosen sections and the date range, fills an A24Export request, and has
 * A24ExportBLL write the CSV output. It then streams the resulting zip to the browser and deletes
 * it from the server. On the first load, and again when the filters are cleared, a client script
 * runs CheckAll on the all/none box.
 */
using System; 
using System.Web;
using System.Web.Security; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.WebControls.WebParts; 
using System.Web.UI.HtmlControls; 
using DrameTec.Flyout2;
using DrameTec.Calendar2;
using System.IO;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Annex24Export : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks as well, so every button click is checked for the role.
            bAccessToForm();
            if (!IsPostBack)
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, GetType(), "JavaScript", "CheckAll("+ chkAllNone.ClientID + ");", true);
            }
        }
        protected void btnGenerate_Click(object sender, EventArgs e)
        {
            // At least one section has to be chosen. Partidas counts only when partida detail is
            // also checked, so partidas alone is rejected.
            if (chkGALDARIOHeader.Checked || chkInvoiceHeader.Checked || chkInvoiceDetails.Checked || (chkPartidas.Checked && chkPartidaDetail.Checked) || chkMaterials.Checked || chkCTMHeader.Checked || chkCTMDetail.Checked)
			{
				// The calendar comparison is skipped when either date text is empty, which allows
				// a range open on one side.
				if (dteEndDate.SelectedDate >= dteStartDate.SelectedDate || txtEndDate.Text == "" || txtStartDate.Text == "")
				{
                    lblMessage.Text = string.Empty;
                    Objects.A24Export a24 = new global::SupplyTrack.Objects.A24Export();
                    BLL.A24ExportBLL Annex24BLL = new global::SupplyTrack.BLL.A24ExportBLL(getLoginInfo());

                    DateTime? StartDate = null;
                    DateTime? EndDate = null;

                    DateTime t;
                    System.Globalization.CultureInfo invar = System.Globalization.CultureInfo.InvariantCulture;

                    if (!string.IsNullOrEmpty(txtStartDate.Text))
                    {
                        // The text must match the resource date format exactly. If it fails to
                        // parse, the date stays null and is treated as open, just like an empty
                        // box.
                        if (DateTime.TryParseExact(txtStartDate.Text, Resources.SupplyTrack.DateFormat, invar, System.Globalization.DateTimeStyles.None, out t))
                            StartDate = t;
                    }

                    if (!string.IsNullOrEmpty(txtEndDate.Text))
                    {
                        if (DateTime.TryParseExact(txtEndDate.Text, Resources.SupplyTrack.DateFormat, invar, System.Globalization.DateTimeStyles.None, out t))
                            EndDate = t;
                    }

                    a24.StartDate = StartDate;
                    a24.EndDate = EndDate;
                    a24.ExportingGALDARIOHeader = chkGALDARIOHeader.Checked;
                    a24.ExportingInvoiceHeader = chkInvoiceHeader.Checked;
                    a24.ExportingInvoiceDetail = chkInvoiceDetails.Checked;
                    a24.ExportingPartidas = chkPartidas.Checked;
                    a24.ExportingPedimentoDetail = chkPartidaDetail.Checked;
                    a24.ExportingMaterials = chkMaterials.Checked;
                    a24.ExportingCTMHeader = chkCTMHeader.Checked;
                    a24.ExportingCTMDetail = chkCTMDetail.Checked;

                    // The export folder lives under the site root. GetSelectedCSV receives this
                    // folder and the Range suffix.
                    string filepath = Server.MapPath("~") + "/Layout/ExportInformationForA24/";

                    string Range = "";

                    if (StartDate != null)
                    {
                        // Builds yyyyMMdd with a zero pad on month and day, so month 3 and day 7
                        // give "0307". With both dates set, Range is "_" + start + "_" + end; with
                        // no start it begins "__"; with no end nothing is added.
                        Range = Range + "_" + StartDate.Value.Year.ToString() + (StartDate.Value.Month < 10 ? "0" : "") + StartDate.Value.Month.ToString() + (StartDate.Value.Day < 10 ? "0" : "") + StartDate.Value.Day.ToString() + "_";
                    }
                    else
                    {
                        Range = Range + "__";
                    }
                    if (EndDate != null)
                    {
                        Range = Range + EndDate.Value.Year.ToString() + (EndDate.Value.Month < 10 ? "0" : "") + EndDate.Value.Month.ToString() + (EndDate.Value.Day < 10 ? "0" : "") + EndDate.Value.Day.ToString();
                    }

                    string ziptemppath = Resources.SupplyTrack.Files + "_A24.zip";
                    string zippath = Resources.SupplyTrack.Files + "_A24" + Range + ".zip";

                    Annex24BLL.GetSelectedCSV(a24, filepath, Range);

                    Response.Clear();
                    Response.ContentType = "application/zip";
                    Response.AddHeader("Content-Disposition", "attachment; filename=" + zippath);
                    // Reads the file under the fixed temp name; only the name the browser sees
                    // (zippath) carries Range.
                    Response.WriteFile(filepath + ziptemppath);
                    Response.Flush();

                    // The file is deleted before Response.End, because Response.End stops the
                    // request and no code after it runs.
                    File.Delete(filepath + ziptemppath);

                    Response.End();
                }
                else
                {
                    // Reached when both dates are given and the end comes before the start.
                    lblMessage.Text = Resources.Errors.BLL231;
                }
            }
            else
            {
                lblMessage.Text = Resources.SupplyTrack.SelectFiles;
            }
		}
		public void bAccessToForm()
		{
			global::SupplyTrack.BLL.SecurityBLL SecurityBLL1 = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);

            if (!SecurityBLL1.IsInRole("1706"))
			{
				// The session LoginInfo is passed as is; a user without role 1706 is redirected
				// before the page does any work.
				Response.Redirect("~/formas/noacceso.aspx");
			}
		}
        /// <summary>
        /// Clears filters
        /// </summary>
        protected void ClearFilters(object sender, EventArgs e)
        {
            LimpiarCampos();
        }
        public void LimpiarCampos()
        {
            // MinValue serves as the cleared state for both calendars.
            dteStartDate.SelectedDate = DateTime.MinValue;
            dteEndDate.SelectedDate = DateTime.MinValue;
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            lblMessage.Text = string.Empty;
            // The script is only registered if the box was unchecked; it uses the same key as
            // Page_Load, so every section box ends up checked on the client.
            if (!chkAllNone.Checked)
            {
                chkAllNone.Checked = true;
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, GetType(), "JavaScript", "CheckAll(" + chkAllNone.ClientID + ");", true);
            }
        }
    }
}
