/*
 * Search page for DODA records. The first request fills the customs and status dropdowns and shows
 * the New button according to the user's role. Every search, and every page change, reads the
 * filter controls into a DODA object, passes it to DODABLL.Select and binds the result to the
 * grid. Choosing a customs office rebinds the patent and customs-section dropdowns, and binding
 * each row turns stored status ids into descriptions. Login info and the "Tipo" and "IdEntidad"
 * values come from Session, and most handlers catch exceptions and show the message in lblError.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Data;
using System.Security;
using System.Net.NetworkInformation;
using MacroSecurity;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Brimelor.Global.GenericClasses;
using Brimelor.Global.GenericFunctions;
using Brimelor.Admin.GenericClasses;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Tools;
using Brimelor.Controller.BLL.BusinessEvents;
using Brimelor.Controller.BLL.BusinessEventRuntimes;
using Brimelor.Controller.MacroEnums;
using SupplyTrack.DAL;


#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchDODA : SupplyTrackPage
    {   
        /// <summary>
        /// Rebuilt on every request, including postbacks, from the resource base name in the
        /// "AppStrings" app setting and the executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Load events
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Dropdowns are filled only on the first request; view state keeps their items across
            // postbacks, and refilling them would reset the user's selections.
            if (!IsPostBack)
            {
                FillCustoms();
                FillStatus();

                SecurityBLL bllSecurity = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // The New button is shown only when the session user has role "1554".
                btnNew.Visible = bllSecurity.IsInRole("1554");
            }

            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            // Cleared on each request so that a message from an earlier postback does not linger;
            // handlers that run later set it again.
            lblError.Text = "";
        }

        #endregion
        #region Events

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            FillGrdDODA();
        }

        /// <summary>
        /// Opens the edit page with no IdDODA, unlike row selection, which passes the chosen
        /// record's id.
        /// </summary>
        protected void AddNewDODA(object sender, EventArgs e)
        {
            Response.Redirect("Pag_DODA.aspx");
        }

        protected void ClearFilters(object sender, EventArgs e)
        {
            LimpiarCampos();
        }

        protected void ddlCustoms_SelectedIndexChanged(object sender, EventArgs e)
        {
            PatentXEntityBLL patentbll = new PatentXEntityBLL(getLoginInfo());
            IList<PatentXEntity> list = new List<PatentXEntity>();

            // A "Tipo" of "A" limits patents to the session's IdEntidad, and "C" passes null for
            // the entity. Any other value leaves the list empty, so only the placeholder is bound.
            if (Session["Tipo"].ToString() == "A")
            {
                int idclient = int.Parse(Session["IdEntidad"].ToString());
                list = patentbll.SelectPatenteXAduana(int.Parse(ddlCustoms.SelectedValue), idclient);
            }
            else if (Session["Tipo"].ToString() == "C")
            {
                list = patentbll.SelectPatenteXAduana(int.Parse(ddlCustoms.SelectedValue), null);
            }

            foreach (PatentXEntity vw in list)
            {
                // Display text becomes "Number / Name"; for example, number 1234 and name X show
                // as "1234 / X".
                vw.Name = vw.Number + " / " + vw.Name;
            }

            // The placeholder goes at index 0 with value -1, the value every placeholder on this
            // page carries. FillGrdDODA parses it into IdPatent like any other choice.
            list.Insert(0, new PatentXEntity() { Name = "(---)", IdPatent = -1 });
            ddlPatentNumber.DataSource = list;
            ddlPatentNumber.DataTextField = "Name";
            ddlPatentNumber.DataValueField = "IdPatent";
            ddlPatentNumber.DataBind();

            // CONTROL DISTRITO ADUANAL
            IList<Catalogo> lcSource = new List<Catalogo>();
            // The customs-section dropdown always ends up with exactly one item: the selected
            // customs office or the placeholder.
            if (ddlCustoms.SelectedValue != "-1")
            {
                // FillCustoms builds each item's text as "StringVar1 / name", so every
                // non-placeholder text has at least three characters. The first three are taken;
                // for example, "ABC / Name" gives "ABC".
                lcSource.Add(new Catalogo() { IdCatalogo = int.Parse(ddlCustoms.SelectedValue), Name = ddlCustoms.SelectedItem.Text.Substring(0, 3) });
            }
            else
            {
                lcSource.Add(new Catalogo() { IdCatalogo = -1, Name = "(---)" });
            }
            ddlCustomsSection.DataSource = lcSource;
            ddlCustomsSection.DataTextField = "Name";
            ddlCustomsSection.DataValueField = "IdCatalogo";
            ddlCustomsSection.DataBind();
        }

        protected void grdDODA_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                // The command argument is taken as an index into the Rows of the grid's current
                // page. The labels are updated in place, without rebinding the grid.
                if (e.CommandName == "UpdateStatus")
                {
                    DODABLL bllDODA = new DODABLL(getLoginInfo());
                    GridViewRow gvr = grdDODA.Rows[int.Parse(e.CommandArgument.ToString())];

                    Label grdLblIdDODA = (Label)gvr.Cells[0].FindControl("grdLblIdDODA");
                    Label grdLblSATStatus = (Label)gvr.Cells[8].FindControl("grdLblSATStatus");
                    Label grdLblIntegrationNumber = (Label)gvr.Cells[2].FindControl("grdLblIntegrationNumber");

                    // Only a Complete result reloads the record and refreshes its SAT status and
                    // integration number; every other result shows the sending error.
                    if (bllDODA.ConsultStatusDODA(int.Parse(grdLblIdDODA.Text)) == EnumErrorMessage.Complete)
                    {
                        StatusDODABLL bllStatus = new StatusDODABLL(getLoginInfo());
                        DODA objDODA = new DODA();

                        objDODA = bllDODA.Select(int.Parse(grdLblIdDODA.Text));

                        // GetValueOrDefault gives 0 when IdStatusSAT is null, so the description
                        // is then looked up for id 0.
                        grdLblSATStatus.Text = bllStatus.SelectStatusDODAById(objDODA.IdStatusSAT.GetValueOrDefault()).Description;
                        grdLblIntegrationNumber.Text = objDODA.IntegrationNumber;
                    }
                    else
                    {
                        lblError.Text = Resources.Errors.ErrorSendingDODA;
                        lblError.ForeColor = System.Drawing.Color.Red;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed int.Parse of a label's text, ends up as this
                // message.
                lblError.Text = ex.Message;
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }

        protected void grdDODA_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow gvr = grdDODA.SelectedRow;
            Label grdLblIdDODA = (Label)gvr.Cells[0].FindControl("grdLblIdDODA");

            // The id comes from the label text of the selected row and is appended to the query
            // string as-is.
            Response.Redirect("Pag_DODA.aspx?IdDODA=" + grdLblIdDODA.Text);
        }

        protected void grdDODA_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Only data rows are processed; header, footer and pager rows are skipped.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    LinkButton grdLblTransactionNumber = (LinkButton)e.Row.Cells[1].FindControl("grdLblTransactionNumber");
                    if (string.IsNullOrEmpty(grdLblTransactionNumber.Text))
                    {
                        grdLblTransactionNumber.Text = Resources.SupplyTrack.WithoutReference;
                    }

                    Label grdLblMLStatus = (Label)e.Row.Cells[9].FindControl("grdLblMLStatus");
                    StatusDODABLL bllStatus = new StatusDODABLL(getLoginInfo());
                    // At bind time the ML status label holds a numeric id, which is replaced by
                    // its description. An empty or non-numeric value makes int.Parse throw, and
                    // the handler's catch handles it.
                    StatusDODA objStatus = bllStatus.SelectStatusDODAById(int.Parse(grdLblMLStatus.Text));

                    LinkButton grdLnkUpdateSATStatus = (LinkButton)e.Row.Cells[10].FindControl("grdLnkUpdateSATStatus");

                    grdLblMLStatus.Text = objStatus.Description;

                    // The update-SAT-status link, and with it the UpdateStatus command, is
                    // available only on rows whose ML status code is "SENTD".
                    if (objStatus.Code == "SENTD")
                    {
                        grdLnkUpdateSATStatus.Visible = true;
                    }
                    else
                    {
                        grdLnkUpdateSATStatus.Visible = false;
                    }

                    Label grdLblOperationType = (Label)e.Row.Cells[7].FindControl("grdLblOperationType");

                    // "1" is shown as Import; any other value, including empty, is shown as
                    // Export.
                    if (grdLblOperationType.Text == "1")
                    {
                        grdLblOperationType.Text = Resources.SupplyTrack.Import;
                    }
                    else
                    {
                        grdLblOperationType.Text = Resources.SupplyTrack.Export;
                    }


                    Label grdLblSATStatus = (Label)e.Row.Cells[7].FindControl("grdLblSATStatus");

                    // An empty or "0" SAT status id hides the label; otherwise the id is replaced
                    // by its description, reusing the same StatusDODABLL.
                    if (string.IsNullOrEmpty(grdLblSATStatus.Text) || grdLblSATStatus.Text == "0")
                    {
                        grdLblSATStatus.Visible = false;
                    }
                    else
                    {
                        objStatus = bllStatus.SelectStatusDODAById(int.Parse(grdLblSATStatus.Text));
                        grdLblSATStatus.Text = objStatus.Description;
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch is inside the per-row handler, so a failing row stops only its own
                // formatting and binding moves on to the next row. lblError keeps the message from
                // the last failing row.
                lblError.Text = ex.Message;
                lblError.ForeColor = System.Drawing.Color.Red;
            }

        }

        protected void grdDODA_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding. The grid keeps no data source
            // between postbacks, so the search runs again with the current filter values.
            grdDODA.PageIndex = e.NewPageIndex;
            FillGrdDODA();
        }

        #endregion

        private void FillCustoms()
        {
            try
            {
                CatalogoFinder Catalogobj = new CatalogoFinder();
                CatalogoBLL bllCatalogo = new CatalogoBLL(getLoginInfo());
                // The customs list is the catalog domain with id 44.
                Catalogobj.IdDominio = 44;
                IList<Catalogo> CatalogoList = new List<Catalogo>();

                CatalogoList = bllCatalogo.Select(Catalogobj);
                foreach (Catalogo cat in CatalogoList)
                {
                    // With culture "en-US" the English Name is used; any other culture uses
                    // Nombre. Both are prefixed with StringVar1 and " / ".
                    if (getLoginInfo().Culture.Equals("en-US"))
                    {
                        cat.Name = cat.StringVar1 + " / " + cat.Name;
                    }
                    else
                    {
                        cat.Name = cat.StringVar1 + " / " + cat.Nombre;
                    }
                }
                CatalogoList.Insert(0, new Catalogo() { IdCatalogo = -1, Name = "(---)" });
                ddlCustoms.DataSource = CatalogoList;
                ddlCustoms.DataTextField = "Name";
                ddlCustoms.DataValueField = "IdCatalogo";
                ddlCustoms.DataBind();
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void FillStatus()
        {
            try
            {
                StatusDODABLL bllStatus = new StatusDODABLL(getLoginInfo());
                StatusDODA objStatus = new StatusDODA();

                IList<StatusDODA> lStatus = new List<StatusDODA>();

                // One filter object serves both lookups: ML = true fills the ML status dropdown,
                // then only ML is changed to false for the SAT dropdown. Active, Culture and the
                // null Code stay the same.
                objStatus.ML = true;
                objStatus.Active = true;
                objStatus.Culture = getLoginInfo().Culture;
                objStatus.Code = null;

                lStatus = bllStatus.Select(objStatus);

                lStatus.Insert(0, new StatusDODA() { IdStatusDODA = -1, Description = "(---)" });
                ddlMLStatus.DataSource = lStatus;
                ddlMLStatus.DataTextField = "Description";
                ddlMLStatus.DataValueField = "IdStatusDODA";
                ddlMLStatus.DataBind();

                objStatus.ML = false;
                lStatus = bllStatus.Select(objStatus);

                lStatus.Insert(0, new StatusDODA() { IdStatusDODA = -1, Description = "(---)" });
                ddlSATStatus.DataSource = lStatus;
                ddlSATStatus.DataTextField = "Description";
                ddlSATStatus.DataValueField = "IdStatusDODA";
                ddlSATStatus.DataBind();
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void FillGrdDODA()
        {
            try
            {
                DODABLL bllDODA = new DODABLL(getLoginInfo());
                DODA objDODA = new DODA();

                // The company and culture come from the login, so results are limited to the
                // user's company whatever the filters say.
                objDODA.IdCompany = getLoginInfo().IdCompany;
                objDODA.culture = getLoginInfo().Culture;

                // Dropdown values are parsed as they are, so a placeholder passes -1 to the
                // business layer.
                objDODA.IdCustoms = int.Parse(ddlCustoms.SelectedValue);
                objDODA.IdPatent = int.Parse(ddlPatentNumber.SelectedValue);
                // An empty text box becomes null rather than an empty string.
                objDODA.TransactionNumber = !string.IsNullOrEmpty(txtTransactionNumber.Text) ? txtTransactionNumber.Text : null;
                objDODA.IntegrationNumber = !string.IsNullOrEmpty(txtIntegrationNumber.Text) ? txtIntegrationNumber.Text : null;
                // int.Parse needs an operation type to be selected; with none, SelectedValue is
                // empty, the parse throws, and the message goes to lblError.
                objDODA.OperationType = int.Parse(rdbOperationType.SelectedValue);
                objDODA.IdStatusML = int.Parse(ddlMLStatus.SelectedValue);
                objDODA.IdStatusSAT = int.Parse(ddlSATStatus.SelectedValue);
                objDODA.FastID = !string.IsNullOrEmpty(txtFastId.Text) ? txtFastId.Text : null;
                objDODA.CAAT = !string.IsNullOrEmpty(txtCAAT.Text) ? txtCAAT.Text : null;
                objDODA.TransporteID = !string.IsNullOrEmpty(txtTransportId.Text) ? txtTransportId.Text : null;
                objDODA.Active = true;
                // Only the pedimento number and badge number are trimmed, so input made only of
                // spaces becomes null here, while other text boxes are passed untrimmed.
                objDODA.NumeroPedimento = !string.IsNullOrEmpty(txtNumeroPedimento.Text.Trim()) ? txtNumeroPedimento.Text.Trim() : null;
                objDODA.NumeroGafeteUnico = !string.IsNullOrEmpty(txtUniqueBadgeNumber.Text.Trim()) ? txtUniqueBadgeNumber.Text.Trim() : null;

                // Only the values "0" and "1" are passed on as the search filter; anything else,
                // including no selection, sends null.
                if (SelectDP.SelectedValue == "0" || SelectDP.SelectedValue == "1")
                    objDODA.sFiltroBusqueda = SelectDP.SelectedValue.ToString();
                else objDODA.sFiltroBusqueda = null;


                IList<DODA> lstDODA = null;
                lstDODA = bllDODA.Select(objDODA);

                grdDODA.DataSource = lstDODA;
                grdDODA.DataBind();
                // The results panel is shown only after a successful bind; when an exception is
                // thrown it keeps its earlier visibility.
                pnlGrdDODA.Visible = true;
            }

            catch (Exception ex)
            {
                lblError.Text = ex.Message;
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void LimpiarCampos()
        {
            // Resets the search form: text boxes are emptied, the dependent dropdowns are rebound
            // to placeholder-only lists, and the grid is emptied and hidden.
            txtCAAT.Text = "";
            txtFastId.Text = "";
            txtIntegrationNumber.Text = "";
            txtTransactionNumber.Text = "";
            txtTransportId.Text = "";
            txtNumeroPedimento.Text = string.Empty;
            // SelectedIndex = -1 clears the selection, so the first item, the placeholder, is
            // shown again.
            ddlCustoms.SelectedIndex = -1;
            IList<PatentXEntity> lPattent = new List<PatentXEntity>();
            lPattent.Insert(0, new PatentXEntity() { Name = "(---)", IdPatent = -1 });
            ddlPatentNumber.DataSource = lPattent;
            ddlPatentNumber.DataTextField = "Name";
            ddlPatentNumber.DataValueField = "IdPatent";
            ddlPatentNumber.DataBind();

            // CONTROL DISTRITO ADUANAL
            IList<Catalogo> lcSource = new List<Catalogo>();
            lcSource.Add(new Catalogo() { IdCatalogo = -1, Name = "(---)" });
            ddlCustomsSection.DataSource = lcSource;
            ddlCustomsSection.DataTextField = "Name";
            ddlCustomsSection.DataValueField = "IdCatalogo";
            ddlCustomsSection.DataBind();

            // Binding a null source removes every row from the grid, so paging cannot bring back
            // old results.
            grdDODA.DataSource = null;
            grdDODA.DataBind();
            pnlGrdDODA.Visible = false;

            ddlSATStatus.SelectedIndex = -1;
            ddlMLStatus.SelectedIndex = -1;
        }
    }
}
