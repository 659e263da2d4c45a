/*
 * Lets a user review package level settings for packing list lines and generate package
 * identifiers for them in a popup opened from another window. Page_Load gates access by role. On
 * the first load it builds a two-level grid from comma-separated query lists: one outer row per
 * line, each holding a nested table of settings from PackageSettingsBLL. The generate button reads
 * the edited prefix and start values back from the nested grids, calls BLPackageBLL.CreatePackages
 * for each outer row and updates the packing list totals. When every row succeeds, it passes the
 * new identifier ids to the opener and closes the popup. The query lists are read again on
 * postback and matched to grid rows by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

using System.Data;

namespace SupplyTrack.WEB
{
    public class Pop_AddPackages : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpPage;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected GridView grdPackages;
        protected Label lblMessage;
        protected Button btnGenPackages;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            SecurityBLL securityBLL = new SecurityBLL(((Objects.LoginInfo)Session["objLoginInfo"]));
            // Users holding neither role 895 nor 1086 are redirected to the no-access page;
            // Response.Redirect ends the request, so nothing below runs for them.
            if (!securityBLL.IsInRole("895") && !securityBLL.IsInRole("1086"))
                Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
            // Generation is a separate permission: without role 1067 the button is hidden, though
            // the grid still loads.
            btnGenPackages.Visible = securityBLL.IsInRole("1067");
            // Culture comes from the session before any parsing, so the decimal quantities and
            // capacities read later use that culture's separators.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["Culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["Culture"]);
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Cleared on every request so that a message from an earlier postback does not linger.
            lblMessage.Text = string.Empty;
            if (!IsPostBack)
            {
                // Load del label de la pagina
                loadlabels();
                loadgrid();
            }
        }

        #region Carga de Etiquetas

        protected void loadlabels()
        {
            lblTitulo.InnerText = LocRM.GetString("IdentificadoresdeEmpaques");
            btnGenPackages.Text = LocRM.GetString("GenEmpaques");
        }

        #endregion

        /// <summary>
        /// Builds the outer DataTable bound to grdPackages: column 0 holds a nested DataTable of
        /// settings, column 1 the part text and column 2 the quantity.
        /// </summary>
        protected void loadgrid()
        {
            PackageSettingsBLL settingsBLL = new PackageSettingsBLL(
                new SupplyTrack.Objects.LoginInfo()
                {
                    Culture = Session["culture"].ToString(),
                    Login = Session["Login"].ToString(),
                    IdCompany = int.Parse(Session["IdCompania"].ToString())
                });
            IList<PackageSettings> settings = new List<PackageSettings>();

            string ListaPLS = Request.QueryString["ListaPLS"];
            string ListaPLD = Request.QueryString["ListaPLD"];
            string Qtys = Request.QueryString["Qtys"];
            string Partes = Request.QueryString["Partes"];
            string value;
            IList<int> listaPLS = new List<int>();
            IList<int> listaPLD = new List<int>();
            IList<decimal> qtys = new List<decimal>();
            IList<string> partes = new List<string>();
            // The lists are parallel: entry i of ListaPLS, Partes and Qtys describes the same
            // line, so Partes and Qtys need at least as many entries as ListaPLS. A missing
            // parameter makes Split fail on null and a non-numeric entry makes Parse throw;
            // neither is caught here. Example: ListaPLS=4,9 with Qtys=10,20 and Partes=A,B gives
            // two rows, the second with part B and quantity 20.
            foreach (string data in ListaPLS.Split(',')) { value = data; listaPLS.Add(int.Parse(value)); }
            foreach (string data in ListaPLD.Split(',')) { value = data; listaPLD.Add(int.Parse(value)); }
            foreach (string data in Qtys.Split(',')) { value = data; qtys.Add(decimal.Parse(value)); }
            foreach (string data in Partes.Split(',')) { value = data; partes.Add(value); }

            DataTable grid = new DataTable();
            DataRow row, dataTablerow;
            grid.Columns.Add(new DataColumn("lstpackagesettings", typeof(DataTable)));
            grid.Columns.Add(new DataColumn("PartModelNumber", typeof(string)));
            grid.Columns.Add(new DataColumn("PackQuantity", typeof(decimal)));

            for (int i = 0; i < listaPLS.Count; i++)
            {
                row = grid.NewRow();
                // Each outer row gets its own nested table, and the index writes below fill
                // columns 0 to 7 in this order.
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("Level", typeof(string)));
                dt.Columns.Add(new DataColumn("PackageType", typeof(string)));
                dt.Columns.Add(new DataColumn("Capacity", typeof(string)));
                dt.Columns.Add(new DataColumn("Total", typeof(string)));
                dt.Columns.Add(new DataColumn("CUM", typeof(string)));
                dt.Columns.Add(new DataColumn("Prefix", typeof(string)));
                dt.Columns.Add(new DataColumn("StartsIn", typeof(int)));
                dt.Columns.Add(new DataColumn("IdPackageSetting", typeof(int)));

                try
                {
                    // A -1 entry means no level was chosen: the message is set and continue skips
                    // that row, so the outer grid has fewer rows than ListaPLS.
                    if (listaPLS[i] != -1) settings = settingsBLL.SelectPreviousSettings(listaPLS[i]);
                    else
                    {
                        lblMessage.Text = LocRM.GetString("NivelSinSeleccionar");
                        continue;
                    }
                }
                catch (SupplyTrackValidationException ex) { lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }

                foreach (PackageSettings setting in settings)
                {
                    dataTablerow = dt.NewRow();
                    dataTablerow[0] = setting.Level;
                    dataTablerow[1] = setting.PackageType;
                    dataTablerow[2] = setting.Capacity;
                    dataTablerow[3] = setting.Total;
                    dataTablerow[4] = setting.CUM;
                    dataTablerow[5] = setting.Prefix;
                    dataTablerow[6] = setting.StartsIn;
                    dataTablerow[7] = setting.IdPackageSetting;
                    dt.Rows.Add(dataTablerow);
                }
                // Cells are set by position: 0 the nested settings, 1 the part and 2 the quantity,
                // both of the latter taken at index i of their lists.
                row[0] = dt;
                row[1] = partes[i];
                row[2] = qtys[i];
                grid.Rows.Add(row);
            }
            //Se despliega el Grid del Resultado
            grdPackages.DataSource = grid;
            grdPackages.DataBind();
            // Generation is only enabled when at least one row was built.
            btnGenPackages.Enabled = (grid.Rows.Count > 0) ? true : false;
        }
        /// <summary>
        /// Only the header row is changed: its eight cells get localized labels, and cells 3 and 5
        /// both use the UMC key.
        /// </summary>
        protected void GridView2_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("Nivel");
                e.Row.Cells[1].Text = LocRM.GetString("Empaque");
                e.Row.Cells[2].Text = LocRM.GetString("CantidadporEmpaque");
                e.Row.Cells[3].Text = LocRM.GetString("UMC");
                e.Row.Cells[4].Text = LocRM.GetString("Total");
                e.Row.Cells[5].Text = LocRM.GetString("UMC");
                e.Row.Cells[6].Text = LocRM.GetString("Prefijo");
                e.Row.Cells[7].Text = LocRM.GetString("IniciarEn");
            }
        }
        /// <summary>
        /// Runs on postback from the generate button, after Page_Load has skipped loadgrid, so the
        /// rows are those restored by the postback and the ids and quantities come from the query
        /// string again.
        /// </summary>
        protected void btnGenPackages_Click(object sender, EventArgs e)
        {
            LoginInfo login = new LoginInfo();
            login.Culture = Session["culture"].ToString();
            login.Login = Session["Login"].ToString();
            login.IdCompany = int.Parse(Session["IdCompania"].ToString());

            BLPackageBLL packageBLL = new BLPackageBLL(login);
            string ListaPLD = Request.QueryString["ListaPLD"];
            string Qtys = Request.QueryString["Qtys"];
            string value;
            IList<int> listaPLD = new List<int>();
            IList<decimal> qtys = new List<decimal>();

            // Row i of grdPackages is paired with listaPLD[i] and qtys[i] by position.
            foreach (string data in ListaPLD.Split(',')) { value = data; listaPLD.Add(int.Parse(value)); }
            foreach (string data in Qtys.Split(',')) { value = data; qtys.Add(decimal.Parse(value)); }
            int count = 0;

            List<int> idsIndentifiers = new List<int>();
            for (int i = 0; i < grdPackages.Rows.Count; i++)
            {
                // Each outer row's nested grid supplies one PackageSettings per row. The id comes
                // from the label, prefix and start number from the text boxes, and capacity is
                // parsed from the text of cell 2 in the current culture.
                GridView gvChild = grdPackages.Rows[i].FindControl("GridView2") as GridView;
                var packages = new List<PackageSettings>();
                for (int j = 0; j < gvChild.Rows.Count; j++)
                {
                    var package = new PackageSettings();
                    Label lblIdPSetting = gvChild.Rows[j].FindControl("lblIdPackageSetting") as Label;
                    TextBox txtPrefix = gvChild.Rows[j].FindControl("txtPrefix") as TextBox;
                    TextBox txtStartsIn = gvChild.Rows[j].FindControl("txtStartsIn") as TextBox;
                    package.IdPackageSetting = int.Parse(lblIdPSetting.Text);
                    package.Prefix = txtPrefix.Text;
                    package.Capacity = decimal.Parse(gvChild.Rows[j].Cells[2].Text);
                    package.StartsIn = int.Parse(txtStartsIn.Text);

                    packages.Add(package);
                }
                try
                {
                    // CreatePackages returns the ids of the identifiers it created; a null or
                    // empty result adds nothing.
                    List<int> result = packageBLL.CreatePackages(listaPLD[i], qtys[i], packages);
                    if (result != null && result.Count > 0)
                    {
                        idsIndentifiers.AddRange(result.GetRange(0, result.Count));

                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    // A validation failure is shown and counted, and the loop moves on to the
                    // remaining rows; only the last such message stays in the label.
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    count++;
                }
                catch (Exception ex)
                {
                    // Any other exception leaves the loop and the handler, so totals are not
                    // updated and no script is registered.
                    count++;
                    throw ex;
                }
            }
            PackingListBLL packingListBLL = new PackingListBLL(login);
            // Totals are refreshed even when some rows failed; without idPackingList the value -1
            // is passed.
            packingListBLL.UpdateTotals(int.Parse((Request.QueryString["idPackingList"] != null) ? Request.QueryString["idPackingList"] : "-1"));
            string ids = "";
            // Joins the ids with commas and no trailing comma; for example, 12 and 15 give
            // "12,15".
            for (int i = 0; i < idsIndentifiers.Count; i++)
            {
                ids += idsIndentifiers[i] + ((i < idsIndentifiers.Count - 1) ? "," : "");
            }
            string reloadControlID = (Request.QueryString["reloadControlId"] != null) ? Request.QueryString["reloadControlId"] : "ctl00$ContentPlaceHolder1$btnReload";
            // Only a fully successful run hands the ids and the reload control id to the opener's
            // openWindowIdentifiers and closes the popup. Registering on udpPage lets the script
            // run after an UpdatePanel partial postback. After any failure the popup stays open
            // showing the message.
            if (count == 0) ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "Actualizar", "window.opener.openWindowIdentifiers('" + ids + "', '" + HttpUtility.JavaScriptStringEncode(reloadControlID) + "');window.close();", true);
        }
    }
}
