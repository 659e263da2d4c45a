/*
 * Serves a page for registering CFD folio ranges against a supplier and listing the ranges already
 * stored for that supplier. On first load it prepares the form, shows or hides the supplier row
 * based on the session's Tipo value, may lock the supplier search to the logged-in entity, and
 * fills the grid. Apply runs the page validators and then validateInformation, builds a FoliosCFD
 * from the text boxes and session, inserts it, clears the form and rebinds the grid. Search,
 * paging and apply all rebind through LoadGrid with the supplier search's ObjectId, and picking a
 * grid row for update copies its values back into the form.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using DrameTec.Calendar2;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_AddFoliosCFD : SupplyTrackPage
    {
        /// <summary>
        /// These control fields are matched by ID to the page markup, so renaming a field or its
        /// markup element breaks the link between them.
        /// </summary>
        protected System.Web.UI.UpdatePanel UpdateTexts;
        protected System.Web.UI.WebControls.Label lblTitulo;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Button btnClearFields;
        protected System.Web.UI.HtmlControls.HtmlTableRow trSupplier;
        protected SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity searchSupplier;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.Label lblinicialFolio;
        protected System.Web.UI.WebControls.TextBox txtInicialFolio;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected System.Web.UI.WebControls.Label lblFinalFolio;
        protected System.Web.UI.WebControls.TextBox txtFinalFolio;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected System.Web.UI.WebControls.Label lblSerie;
        protected System.Web.UI.WebControls.TextBox txtSerie;
        protected System.Web.UI.WebControls.Label lblApDate;
        protected System.Web.UI.WebControls.TextBox txtApprov;
        protected MaskedEditExtender mskTxtApprov;
        protected DrameTec.Calendar2.Calendar calendarDate;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected MaskedEditValidator mevtxtApprov;
        protected System.Web.UI.WebControls.CompareValidator cmptxtApprov;
        protected System.Web.UI.WebControls.Label lblApYear;
        protected System.Web.UI.WebControls.TextBox txtAppYear;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected System.Web.UI.WebControls.Label lblAppNumber;
        protected System.Web.UI.WebControls.TextBox txtAppNumber;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected System.Web.UI.WebControls.Label lblFormatDate;
        protected System.Web.UI.WebControls.Label lblVigencia;
        protected System.Web.UI.WebControls.TextBox txtValidity;
        protected MaskedEditExtender mskTxtValidity;
        protected DrameTec.Calendar2.Calendar calendar1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected MaskedEditValidator mevtxtValidity;
        protected System.Web.UI.WebControls.CompareValidator cmptxtValidity;
        protected System.Web.UI.WebControls.Label lblFormatDate0;
        protected System.Web.UI.WebControls.Label lblMessages;
        protected System.Web.UI.WebControls.Button btnApply;
        protected System.Web.UI.UpdatePanel updateGrid;
        protected System.Web.UI.WebControls.GridView grdFolios;

        /// <summary>
        /// The supplier lookup runs on every request, postbacks included, but its result is read
        /// only on first load, where a non-empty list is what allows the initial grid bind.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) 
        {
            LoginInfo li = new LoginInfo();
            EntidadFinder finder = new EntidadFinder();
            finder.NumeroEntidad = Convert.ToString(Session["NumeroEntidad"]);
            ProveedorBLL oTRBL = new ProveedorBLL(li);
            IList<Proveedor> ProvInfo = oTRBL.selectSupplierInfo(finder);

            if (!IsPostBack)
            {

                // Setup runs only on the first request, not on postbacks.
                searchSupplier.Type = UserControls.SupplyTrackEntityType.AllSuppliers;
                ClearFileds();
                // Convert.ToChar needs the session value to be a char or a one-character string; a
                // longer string throws.
                if (Convert.ToChar(Session["Tipo"]) == 'C')
                {
                    trSupplier.Visible = true;
                }
                else
                {
                    trSupplier.Visible = false;
                }
                // Runs before LoadGrid so that anything it fills into searchSupplier is in place
                // when ObjectId is read on the next lines.
                llenaProveedor();
                if (ProvInfo.Count > 0)
                {
                    LoadGrid(searchSupplier.ObjectId);
                }
            }
        }
        /// <summary>
        /// Acts only for Tipo "P": it looks up the logged-in entity by IdEntidad and, if the first
        /// match has a NumeroEntidad, fills the supplier search with that entity and disables it so
        /// no other supplier can be picked. Session["Tipo"] and Session["IdEntidad"] must be set,
        /// and the lookup must return at least one row, or ToString or the [0] index throws.
        /// </summary>
        protected void llenaProveedor() 
        {
            if (Session["Tipo"].ToString() == "P")
            {
                LoginInfo li = new LoginInfo();
                EntidadFinder finder = new EntidadFinder();
                finder.IdEntidad = Convert.ToInt32(Session["IdEntidad"].ToString());
                EntidadBLL entidad = new EntidadBLL(li);
                IList<Entidad> lstEntidad = entidad.SelectentityById(finder);
                if (lstEntidad[0].NumeroEntidad != null)
                {
                    this.searchSupplier.ValidateAndFill(Convert.ToInt32(Session["IdEntidad"].ToString()));
                    this.searchSupplier.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Copies the seven label values of the chosen row into the matching input boxes so the
        /// form shows that range; it stores nothing, and saving still goes through btnApply_Click,
        /// which inserts. Each FindControl ID must match the grid template, or the cast yields null
        /// and reading Text throws.
        /// </summary>
        protected void grd_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int rowIndice = e.RowIndex;
            Label lblInitialFolio;
            lblInitialFolio = (Label)grdFolios.Rows[rowIndice].FindControl("lblInitialFolio");
            txtInicialFolio.Text = lblInitialFolio.Text;
            Label lblFinalFolio;
            lblFinalFolio = (Label)grdFolios.Rows[rowIndice].FindControl("lblFinalFolio");
            txtFinalFolio.Text = lblFinalFolio.Text;
            Label lblSerie;
            lblSerie = (Label)grdFolios.Rows[rowIndice].FindControl("lblSerie");
            txtSerie.Text = lblSerie.Text;
            Label lblApprovalDate;
            lblApprovalDate = (Label)grdFolios.Rows[rowIndice].FindControl("lblApprovalDate");
            // Dates are copied as displayed text, so Apply later parses them again with
            // Convert.ToDateTime under the current culture.
            txtApprov.Text = lblApprovalDate.Text;
            Label lblApprovalYear;
            lblApprovalYear = (Label)grdFolios.Rows[rowIndice].FindControl("lblApprovalYear");
            txtAppYear.Text = lblApprovalYear.Text;
            Label lblApprovalNumber;
            lblApprovalNumber = (Label)grdFolios.Rows[rowIndice].FindControl("lblApprovalNumber");
            txtAppNumber.Text = lblApprovalNumber.Text;
            Label lblVigencia;
            lblVigencia = (Label)grdFolios.Rows[rowIndice].FindControl("lblVigencia");
            txtValidity.Text = lblVigencia.Text;
        }
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            ClearFileds();
        }

        /// <summary>
        /// When validators fail, the only message set here is the supplier one, shown when the
        /// search has no selection (ObjectId -1); otherwise the label is emptied.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            if (!this.Page.IsValid)
            {
                if (searchSupplier.ObjectId == -1)
                    lblMessages.Text = Resources.Errors.NeedSpeciftySupplier;
                else
                    lblMessages.Text = "";

                return;
            }
            // validateInformation writes its own message to lblMessages, so nothing is set here on
            // failure.
            if (!validateInformation())
                return;
            FoliosCFD folios = new FoliosCFD();
            FoliosCFDBLL foliosBLL = new FoliosCFDBLL();
            // The company comes from session and the supplier from the search control; the numeric
            // and date conversions assume the validators accepted the text and throw on anything
            // they let through.
            folios.IdCompany = Convert.ToInt32(Session["idCompania"]);
            folios.IdEntidad = Convert.ToInt32(searchSupplier.ObjectId);
            folios.InitialFolio = Convert.ToInt32(txtInicialFolio.Text);
            folios.FinalFolio = Convert.ToInt32(txtFinalFolio.Text);
            folios.Serie = txtSerie.Text;
            folios.ApprovalDate = Convert.ToDateTime(txtApprov.Text);
            folios.ApprovalYear = Convert.ToInt32(txtAppYear.Text);
            folios.ApprovalNumber = Convert.ToInt32(txtAppNumber.Text);
            folios.Vigencia = Convert.ToDateTime(txtValidity.Text);
            // Clearing and rebinding happen only after a successful insert; an exception from the
            // BLL leaves the form filled.
            foliosBLL.InsertObjectFolios(folios);
            ClearFileds();
            LoadGrid(Convert.ToInt32(searchSupplier.ObjectId));
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            int idEntidad;
            idEntidad = searchSupplier.ObjectId;
            LoadGrid(idEntidad);

        }

        /// <summary>
        /// Runs both checks before returning so every failure is reported at once. Example: initial
        /// 500 and final 500 fails, because the initial folio must be strictly below the final; 100
        /// to 500 passes. The approval year box must equal the year parsed from the approval date.
        /// Messages are joined with a space, so when only the year check fails the text begins with
        /// one.
        /// </summary>
        protected bool validateInformation()
        {
            bool valid = true;
            string message = "";
            if (!(Convert.ToInt32(txtInicialFolio.Text) < Convert.ToInt32(txtFinalFolio.Text)))
            {
                message = Resources.Errors.InvalidInitialFinalFolio;
                valid = false;
            }
            if (!(Convert.ToInt32(txtAppYear.Text) == Convert.ToDateTime(txtApprov.Text).Year))
            {
                message = message + " " + Resources.Errors.InvalidApprovalDate;
                valid = false;
            }
            // Assigned even when valid, which clears any earlier message.
            lblMessages.Text = message;
            return valid;
        }
        /// <summary>
        /// Filters with a FoliosCFD whose only set value is IdEntidad, binds the result and makes
        /// the grid visible; an empty result still binds and shows the grid.
        /// </summary>
        protected void LoadGrid(int idEntidad)
        {
            FoliosCFD folios = new FoliosCFD();
            folios.IdEntidad = idEntidad;
            FoliosCFDBLL foliosBLL = new FoliosCFDBLL();
            IList<FoliosCFD> lstFoliosCFD = foliosBLL.SelectFoliosCFD(folios);
            grdFolios.DataSource = lstFoliosCFD;
            grdFolios.DataBind();
            grdFolios.Visible = true;
        }
        protected void ClearFileds()
        {
            txtInicialFolio.Text = string.Empty;
            txtFinalFolio.Text = string.Empty;
            txtSerie.Text = string.Empty;
            txtAppNumber.Text = string.Empty;
            txtAppYear.Text = string.Empty;
            txtApprov.Text = string.Empty;
            // new DateTime(0) is DateTime.MinValue, the value both calendars are reset to
            // alongside their text boxes.
            calendarDate.SelectedDate = new DateTime(0);
            calendar1.SelectedDate = new DateTime(0);

            txtValidity.Text = string.Empty;

        }
       
        /// <summary>
        /// The grid has no data source control, so after the page index changes it must be bound
        /// again with the same supplier's ranges for the new page to appear.
        /// </summary>
        protected void grdFolios_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {

            grdFolios.PageIndex = e.NewPageIndex;
            LoadGrid(this.searchSupplier.ObjectId);
        }
	}
}
