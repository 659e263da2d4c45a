/*
 * Drives a search-and-export screen for customs declarations. The mode comes from the query
 * string: a validation file, which also shows the consolidated filter, or an opening file. On
 * first load, four lookup lists are filled, each with a "(---)" entry worth -1. The customs list
 * depends on the broker chosen, through the hidden field hdnBrokerNumberValue. loadGrid turns the
 * filter controls into a PedimentoFinder and binds the matching rows. The generate button sends
 * the ticked rows to PedimentoBLL and starts a client download named by the returned GUID.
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
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Collections.Generic;
using System.Resources;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GenerateValidationFile : SupplyTrackPage
    {
        #region Properties
        /// <summary>
        /// Codigo recibido en QS
        /// </summary>
        protected int ValidationType
        {
            get
            {
                // When the query string has no ValidationType the value is -1, which matches
                // neither mode, so loadGrid binds an empty list. A non-numeric value makes
                // int.Parse throw.
                return int.Parse(Request.QueryString["ValidationType"] ?? "-1");
            }
        }
        public int IdEntidad
        {
            get
            {
                // Throws if the session has no IdEntidad entry, because ToString is called on
                // null.
                return Int32.Parse(Session["IdEntidad"].ToString());
            }
        }
        public string SessionType
        {
            get
            {
                return Session["Tipo"].ToString();
            }
        }
        #endregion

        #region Page Event
        protected void Page_Load(object sender, EventArgs e)
        {
            // The title and the consolidated controls are set on every request, so each postback
            // shows the same mode as the query string.
            if (ValidationType == (int)Utility.ValidationType.ValidationFile)
            {
                lblTitle.Text = Resources.SupplyTrack.GenerateValidationFile;
                lblConsolidated.Visible = true;
                rblConsolidated.Visible = true;
            }
            else
            {
                lblTitle.Text = Resources.SupplyTrack.GenerateOpeningFile;
            }
            // The lists are filled only on the first load because each fill resets its selection
            // to -1, which would wipe the user's choices on a postback.
            if (!IsPostBack)
            {
                ddlBrokerNumberFill();
                ddlGALDARIOCodeFill();
                ddlRegimeFill();
                // Must be set before ddlCustomNumberFill, which passes this field to int.Parse; on
                // first load the customs list is queried with patent 0.
                hdnBrokerNumberValue.Value = "0";
                ddlCustomNumberFill();
            }
        }
        #endregion

        #region FillDll
        protected void ddlBrokerNumberFill()
        {
            int? IdEntity = null;
            // Session type "C" passes a null entity id; every other type limits the patents to the
            // session entity.
            if (SessionType != "C")
            {
                IdEntity = IdEntidad;
            }

            DataTable dt = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPatentesXEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdEntity, true, getLoginInfo().Culture).Tables[0];
            ddlBrokerNumber.DataTextField = "DisplayPatente";
            ddlBrokerNumber.DataValueField = "IdPatente";
            ddlBrokerNumber.DataSource = dt;
            ddlBrokerNumber.DataBind();
            string sel = "(---)";
            // The placeholder is inserted after DataBind, because binding replaces the existing
            // items. Its value -1 is what loadGrid sends as "no filter chosen".
            ddlBrokerNumber.Items.Insert(0, sel);
            ddlBrokerNumber.Items[0].Value = "-1";
            ddlBrokerNumber.SelectedValue = "-1";
        }

        protected void ddlBrokerNumber_SelectedIndexChange(object sender, EventArgs e)
        {
            // The selected broker is kept in the hidden field so the customs refill and the later
            // patent lookup in btnGenerateValidationFile_Click both use it.
            hdnBrokerNumberValue.Value = ddlBrokerNumber.SelectedValue;
            ddlCustomNumberFill();
        }

        protected void ddlCustomNumberFill()
        {
            DataTable dt = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarAduanasXPatente(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(hdnBrokerNumberValue.Value), getLoginInfo().Culture).Tables[0];
            ddlCustomNumber.DataTextField = "Clave";
            ddlCustomNumber.DataValueField = "IdAduana";
            ddlCustomNumber.DataSource = dt;
            ddlCustomNumber.DataBind();
            string sel = "(---)";
            ddlCustomNumber.Items.Insert(0, sel);
            ddlCustomNumber.Items[0].Value = "-1";
            ddlCustomNumber.SelectedValue = "-1";
        }

        protected void ddlGALDARIOCodeFill()
        {
            string lstArrTipoPrep = null;
            DataTable dt = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ConsultarClavesPedimentoXEntidad(SupplyTrack.Tools.ApplicationSettings.ConnectionString, getLoginInfo().IdCompany, lstArrTipoPrep, null, null, null).Tables[0];
            ddlGALDARIOCode.DataTextField = "Clave";
            ddlGALDARIOCode.DataValueField = "IdClave";
            ddlGALDARIOCode.DataSource = dt;
            ddlGALDARIOCode.DataBind();
            string sel = "(---)";
            ddlGALDARIOCode.Items.Insert(0, sel);
            ddlGALDARIOCode.Items[0].Value = "-1";
            ddlGALDARIOCode.SelectedValue = "-1";
        }

        protected void ddlRegimeFill()
        {
            string valor = null;
            DataTable dt = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarCatalogosXClavePedimento(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.MinValue, (int)Utility.Dominio.Regimen, valor, getLoginInfo().Culture).Tables[0];
            ddlRegime.DataTextField = "Clave";
            ddlRegime.DataValueField = "IdCatalogo";
            ddlRegime.DataSource = dt;
            ddlRegime.DataBind();
            string sel = "(---)";
            ddlRegime.Items.Insert(0, sel);
            ddlRegime.Items[0].Value = "-1";
            ddlRegime.SelectedValue = "-1";
        }
        #endregion


        #region LoadGrid
        protected void loadGrid()
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
            IList<Pedimento> pedimentos = new List<Pedimento>();
            PedimentoFinder finder = new PedimentoFinder();
            finder.IdPatente = Convert.ToInt32(ddlBrokerNumber.SelectedValue);
            finder.IdAduanaDespacho = Convert.ToInt32(ddlCustomNumber.SelectedValue);
            finder.NumeroPedimento = txtGALDARIONumber.Text;
            // Operation type "0" means any type and becomes null; other values are passed through
            // unchanged.
            if (rblOperationType.SelectedValue == "0")
            {
                finder.OperationType = null;
            }
            else
            {
                finder.OperationType = rblOperationType.SelectedValue;
            }
            finder.IdClavePedimento = Convert.ToInt32(ddlGALDARIOCode.SelectedValue);
            finder.IdRegimen = Convert.ToInt32(ddlRegime.SelectedValue);
            finder.ValidationType = ValidationType;

            // Consolidated is filled only in validation-file mode. "0" gives null (no filter), "1"
            // gives true, and any other value gives false.
            if (ValidationType == (int)Utility.ValidationType.ValidationFile)
            {
                if (rblConsolidated.SelectedValue == "0")
                {
                    finder.Consolidated = null;
                }
                else if (rblConsolidated.SelectedValue == "1")
                {
                    finder.Consolidated = true;
                }
                else
                {
                    finder.Consolidated = false;
                }
            }
            // Session type "C" searches by operating company with the dispatch entity set to -1.
            // Other types search by the session entity as dispatcher and leave IdEntidadOperacion
            // unset.
            if (SessionType == "C")
            {
                finder.IdEntidadDespacho = -1;
                finder.IdEntidadOperacion = getLoginInfo().IdCompany;
            }
            else
            {
                finder.IdEntidadDespacho = IdEntidad;
            }

            if (ValidationType == (int)Utility.ValidationType.ValidationFile)
            {
                pedimentos = pedimentoBLL.SelectPedimentosForValidationFile(finder);
            }
            else if (ValidationType == (int)Utility.ValidationType.Opening)
            {
                pedimentos = pedimentoBLL.SelectPedimentosForOpeningFile(finder);
            }

            grdResults.Visible = true;
            grdResults.DataSource = pedimentos;
            grdResults.DataBind();
            // The count goes before the resource text, so 3 rows give "3 " followed by
            // ResultsFound. The generate button is shown only when rows exist.
            if (pedimentos.Count > 0)
            {
                btnGenerateSaaim3.Visible = true;
                lblErrorMessage.Text = pedimentos.Count + " " + Resources.SupplyTrack.ResultsFound;
            }
            else
            {
                btnGenerateSaaim3.Visible = false;
                lblErrorMessage.Text = Resources.SupplyTrack.NoRecords;
            }
        }
        #endregion

        #region

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            loadGrid();
        }

        protected void grdResults_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (grdResults.Rows.Count > 0)
            {
                string request;

                int gvidx = grdResults.Rows.Count - 1;

                int id = (int)grdResults.DataKeys[gvidx].Values["IdPrepedimento"];
                request = "../../Formas/Prepedimento.aspx?IdPrepedimento=" + id;

                // The link opens the declaration in a separate window, and "return false" stops
                // the click from also posting back.
                LinkButton lkbSeleccionar = (LinkButton)grdResults.Rows[gvidx].FindControl("lkbPedimento");
                if (lkbSeleccionar != null) lkbSeleccionar.OnClientClick = "window.open('" + request + "', 'Prepedimento', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=530'); return false;";
            }

        }
        protected void grdResults_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdResults.PageIndex = e.NewPageIndex;
            // Paging runs the query again from the current filter controls, so filters changed
            // since the last search take effect on the new page.
            loadGrid();
        }

        protected void btnGenerateValidationFile_Click(object sender, EventArgs e)
        {
            PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
            IList<Pedimento> lstPedimentos = new List<Pedimento>();
            Pedimento p = new Pedimento();

            // Only the rows of the current grid page are scanned. DataKeys[i] lines up with
            // Rows[i], so each ticked row supplies its IdPrepedimento.
            for (int i = 0; i < grdResults.Rows.Count; i++)
            {
                CheckBox chk = (CheckBox)grdResults.Rows[i].Cells[6].FindControl("chkPedimento");
                if (chk.Checked)
                {
                    p = new Pedimento();
                    p.IdPrepedimento = (int)grdResults.DataKeys[i].Values["IdPrepedimento"];
                    lstPedimentos.Add(p);
                }
            }
            // When no row is ticked, nothing is generated and no script is registered.
            if (lstPedimentos.Count > 0)
            {
                string outMessage;

                PatentXEntityBLL oPatentEntityExtBLL = new PatentXEntityBLL(getLoginInfo());

                int IdPatent = Convert.ToInt32(hdnBrokerNumberValue.Value);
                // Maps the selected broker patent and the login company to the patent id that
                // GenerateMultipleValidationFile expects.
                int NewIdPatent = (int)oPatentEntityExtBLL.SelectIdPatentebyIdPantenteAndIdCompany(new PatentXEntity { IdPatent = IdPatent, IdCompany = getLoginInfo().IdCompany }).IdPatent;

                Guid PedimentoIELOGGUID = new Guid();

                PedimentoIELOGGUID = pedimentoBLL.GenerateMultipleValidationFile(lstPedimentos, NewIdPatent, ValidationType, txtPrevalidatorCode.Text.Trim(), out outMessage);
                // The script is registered through ScriptManager so it also runs after a partial
                // postback. It calls the client function DownLoadFile with the GUID returned for
                // the generated file.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "DownLoadFile", "DownLoadFile('" + PedimentoIELOGGUID + "');", true);
            }
        }
        #endregion

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Reset to "0" before ddlCustomNumberFill, which parses it; the customs list then
            // returns to its first-load state.
            hdnBrokerNumberValue.Value = "0";
            txtGALDARIONumber.Text = string.Empty;
            txtPrevalidatorCode.Text = string.Empty;
            ddlBrokerNumber.SelectedValue = "-1";
            ddlCustomNumberFill();
            ddlGALDARIOCode.SelectedValue = "-1";
            ddlRegime.SelectedValue = "-1";
            rblOperationType.SelectedValue = "0";
            rblConsolidated.SelectedValue = "0";
            grdResults.Visible = false;
            btnGenerateSaaim3.Visible = false;
            lblErrorMessage.Text = string.Empty;
        }
    }
}
