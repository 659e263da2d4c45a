/*
 * Code-behind for a page that creates, edits, closes, reopens and deletes one customer inventory
 * and maintains its detail lines through CustomerInventoryBLL. State is carried between requests
 * in two hidden fields: idInventory holds the inventory id (empty while a new one is being
 * created) and isClose holds "1" or "0", and nearly every handler reads them. Page_Load fills the
 * header from the "inventory" query-string Guid on first load, then PoblarGrid binds the detail
 * grid and decides which buttons are enabled; each detail handler calls PoblarGrid again after
 * changing rows. Saving a new inventory, opening and closing end by redirecting to the inventory's
 * edit URL, so the page reloads from its Guid.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CostumerInventory : SupplyTrackPage
    {
        /// <summary>
        /// Binds the detail lines of the inventory in idInventory, then enables buttons from the
        /// closed flag and the row count; idInventory must already hold a number. Closed gives all
        /// five buttons disabled; open with rows gives Delete disabled and the other four enabled;
        /// open with no rows gives Delete and Apply enabled and DeleteDetails, SettleDetails and
        /// Close disabled, so an inventory can be deleted only while it has no lines.
        /// </summary>
        private void PoblarGrid()
        {
            CustomerInventoryBLL Bll = new CustomerInventoryBLL(getLoginInfo());

            IList<CustomerInventoryDetailView> lstCustomerInventoryDetailView = Bll.SelectDetailViewsByInventory(int.Parse(idInventory.Value));
            tblDetails.DataSource = lstCustomerInventoryDetailView;
            tblDetails.DataBind();
            pnlDetails.Visible = true;

            if (isClose.Value == "0")
            {
                btnDeleteDetails.Enabled = true;
                btnSettleDetails.Enabled = true;
                btnClose.Enabled = true;
                btnDelete.Enabled = true;
                btnApply.Enabled = true;
            }
            else
            {
                btnSettleDetails.Enabled = false;
                btnDeleteDetails.Enabled = false;
                btnClose.Enabled = false;
                btnDelete.Enabled = false;
                btnApply.Enabled = false;
            }

            // These checks run after the general setting above and override it, so their order
            // matters.
            if (lstCustomerInventoryDetailView.Count == 0)
            {
                if (isClose.Value == "0")
                    btnDelete.Enabled = true;
                else
                   btnDelete.Enabled = false;

                btnDeleteDetails.Enabled = false;
                btnSettleDetails.Enabled = false;
                btnClose.Enabled = false;
            }
            else if(isClose.Value == "0" && lstCustomerInventoryDetailView.Count > 0)
            {
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on every request: header and detail data load only on the first request, while the
        /// event-source switch below handles the close-flow postbacks every time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            lblActionDetailsError.Visible = false;
            lblActionDetailsError.Text = "";

            if (!IsPostBack)
            {
                EntidadFinder EFinder = new EntidadFinder();
                // The company header comes from the "IdEntidad" session value, which must be
                // present when the page first loads.
                EFinder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());
                EntidadBLL bLL    = new EntidadBLL(new LoginInfo());
                Entidad entidadObject = bLL.SelectentityObjectById(EFinder);
                lblCompanyName.Text = entidadObject.FullDescription.Replace("|", "<br />");

                if (Request.QueryString["inventory"] != null)
                {
                    try
                    {
                        // The Guid constructor throws on text that is not a Guid, which ends in
                        // the catch below.
                        Guid guid = new Guid(Request.QueryString["inventory"]);
                        CustomerInventoryBLL Bll = new CustomerInventoryBLL(getLoginInfo());
                        CustomerInventoryView objView = Bll.SelectInventoryViewByGuid(guid);

                        if (objView != null)
                        {
                            txtIssueDateStart.Text = objView.IssueDateText;
                            txtNumber.Text = objView.Number;
                            txtCustomer.valueID = objView.IdCustomer.ToString();
                            txtCustomer.Text = objView.CustomerNumber + " / " + objView.CustomerName;

                            // Rellenar reads txtCustomer.valueID, so the customer id has to be
                            // assigned above before this call.
                            Rellenar();
                            idInventory.Value = objView.IdCustomerInventory.ToString();
                            // isClose is set before PoblarGrid binds the grid, because the
                            // RowDataBound handler reads it to hide the add row and selection
                            // columns of a closed inventory.
                            isClose.Value = objView.Closed ? "1" : "0";

                            // Locks header editing for a closed inventory; btnDelete is left to
                            // PoblarGrid, which disables it when closed.
                            if (objView.Closed)
                            {
                                txtIssueDateStart.Enabled = false;
                                txtNumber.Enabled = false;
                                btnApply.Enabled = false;
                                btnClose.Enabled = false;
                                btnDeleteDetails.Enabled = false;
                                btnSettleDetails.Enabled = false;
                                calFechaInicial.Enabled = false;
                                txtCustomer.Enabled(false);
                            }

                            PoblarGrid();
                        }
                        else
                        {
                            // No inventory matches the Guid, so the header fields and Delete are
                            // disabled.
                            txtIssueDateStart.Enabled = false;
                            txtNumber.Enabled = false;
                            btnDelete.Enabled = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        lblActionDetailsError.Text = ex.Message;
                    }
                }
                else
                {
                    // New inventory: the detail panel stays hidden until a save redirects to the
                    // edit URL.
                    pnlDetails.Visible = false;
                    btnDelete.Enabled = false;
                }                
            }

                // Names the source of the postback; these three values drive the close flow
                // through dlgIncompleteDocumentation.
                string eventSourceId = Request.Params[postEventSourceID];
            switch (eventSourceId)
            {
                case "CloseIncompleteDocDialog":
                    this.dlgIncompleteDocumentation.VisibleOnLoad = false;
                    break;
                case "ClosePedimentoIncompleteDocumentation":
                    this.dlgIncompleteDocumentation.VisibleOnLoad = false;
                    Close();
                    break;
                case "ClosePedimento":
                    CustomerInventoryBLL pedBLL = new CustomerInventoryBLL(getLoginInfo());
                    // Closing happens at once when idInventory is empty or ShouldBeClosed returns
                    // true; otherwise the dialog is shown, and its answer returns as one of the
                    // two cases above: ClosePedimentoIncompleteDocumentation closes anyway,
                    // CloseIncompleteDocDialog only hides the dialog.
                    if (idInventory.Value == string.Empty || pedBLL.ShouldBeClosed(int.Parse(idInventory.Value)))                  
                    {
                        Close();
                    }
                    else
                        this.dlgIncompleteDocumentation.VisibleOnLoad = true;
                    break;
            }
        }

        /// <summary>
        /// Deletes the whole inventory and then leaves for the search page; on an exception the
        /// message is shown and the page stays.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                CustomerInventoryBLL Bll = new CustomerInventoryBLL(getLoginInfo());
                Bll.DeleteInventory(int.Parse(idInventory.Value));

                // Called only for its redirect to the search page.
                ButtonConsultar_Click(sender, e);
            }
            catch (Exception ex)
            {
                lblActionDetailsError.Text = ex.Message;
                lblActionDetailsError.Visible = true;
            }
        }

        protected void txtCustomerSelected_Click(object sender, EventArgs e)
        {
            try
            {   
                Rellenar();                
            }
            catch (Exception ex)
            {
                lblActionDetailsError.Text = ex.Message;
                lblActionDetailsError.Visible = true;
            }
        }

        /// <summary>
        /// Loads the entity for txtCustomer.valueID in the user's culture and shows its
        /// FullDescription with each "|" turned into a line break; valueID must parse as an int,
        /// and a null result leaves the label unchanged.
        /// </summary>
        private void Rellenar()
        {                      
            lblCustomerError.Text = "";
            lblCustomerError.Visible = false;            

            EntidadFinder efinder = new EntidadFinder();
            efinder.IdEntidad = int.Parse(txtCustomer.valueID);
            efinder.Culture = getLoginInfo().Culture;
            EntidadBLL bll = new EntidadBLL(getLoginInfo());

            Entidad objEntidad = bll.SelectentityObjectById(efinder);
            if (objEntidad != null)
                lblCustomerInfo.Text = objEntidad.FullDescription.Replace("|", "<br />");
        }

        /// <summary>
        /// Reopens the inventory, then looks it up by id to get its Guid and redirects to its edit
        /// URL, so the page reloads with isClose "0"; if the lookup does not return exactly one
        /// view, no redirect happens. Exceptions are not caught here.
        /// </summary>
        protected void btnOpen_Click(object sender, EventArgs e)
        {
            CustomerInventoryBLL BLL = new CustomerInventoryBLL(getLoginInfo());
            BLL.OpenInventory(int.Parse(idInventory.Value));

            CustomerInventoryFinder finder = new CustomerInventoryFinder();
            finder.IdCustomerInventory = int.Parse(idInventory.Value);
            IList<CustomerInventoryView> ListView = null; 

            ListView = BLL.SelectInventoryViews(finder);

            if (ListView.Count == 1)
                Response.Redirect(Urls.CustomerInventory_Edit(ListView[0].ObjectGuid));    
        }

        #region DetailsMethods
        /// <summary>
        /// Deletes each checked detail line one call at a time, then rebinds. If a delete throws
        /// part way, the rows before it stay deleted and the grid is not rebound before the message
        /// shows.
        /// </summary>
        protected void btnDeleteDetails_Click(object sender, EventArgs e)
        {
            lblActionDetailsError.Visible = false;
            lblActionDetailsError.Text = "";

            CustomerInventoryBLL Bll = new CustomerInventoryBLL(getLoginInfo());
            
            try
            {
                // Throws SupplyTrackValidationException when nothing is checked, so the loop never
                // runs on an empty selection.
                Validar_Seleccionados();

                for (int i = 0; i < tblDetails.Rows.Count; i++)
                {
                    // Cells[6] holds the selection checkbox and Cells[0] the detail id label;
                    // GridView.Rows holds only data rows, so header and footer are not visited.
                    // Reordering the grid's columns moves these indexes.
                    CheckBox ckdSeleccionado = (CheckBox)tblDetails.Rows[i].Cells[6].FindControl("ckdSeleccionado");
                    if (ckdSeleccionado.Checked)
                    {
                        Label id = (Label)tblDetails.Rows[i].Cells[0].FindControl("IdCustomerInventoryDetail");
                        Bll.DeleteDetail(int.Parse(id.Text));
                    }
                }                
                               
                PoblarGrid();
            }
            catch (Exception ex)
            {
                lblActionDetailsError.Visible = true;
                lblActionDetailsError.Text = ex.Message;
            }
        }              

        /// <summary>
        /// Same close-then-redirect pattern as btnOpen_Click; idInventory must hold a number.
        /// Called from Page_Load's close-flow cases.
        /// </summary>
        public void Close()
        {
            CustomerInventoryBLL BLL = new CustomerInventoryBLL(getLoginInfo());
            BLL.CloseInventory(int.Parse(idInventory.Value));

            CustomerInventoryFinder finder = new CustomerInventoryFinder();
            finder.IdCustomerInventory = int.Parse(idInventory.Value);
            IList<CustomerInventoryView> ListView = null;

            ListView = BLL.SelectInventoryViews(finder);

            if (ListView.Count == 1)
                Response.Redirect(Urls.CustomerInventory_Edit(ListView[0].ObjectGuid));           
        }

        /// <summary>
        /// Passes as soon as one data row's checkbox is found checked; otherwise throws the
        /// validation exception with the SeleccioneResultadosDescarga text.
        /// </summary>
        void Validar_Seleccionados()
        {
            bool b = false;
            for (int i = 0; i < tblDetails.Rows.Count; i++)
            {
                CheckBox ckdSeleccionado = (CheckBox)tblDetails.Rows[i].Cells[6].FindControl("ckdSeleccionado");
                if (ckdSeleccionado.Checked)
                {
                    b = true;
                    break;
                }
            }

            if (!b)
                throw new SupplyTrackValidationException(Resources.SupplyTrack.SeleccioneResultadosDescarga);
        }

        /// <summary>
        /// Settles each checked line; ban records whether SettleDetail returned true for at least
        /// one. Example: three rows checked and all three calls return false, so
        /// NoProcessInventaryDetail is shown and the grid is still rebound.
        /// </summary>
        protected void btnSettleDetails_Click(object sender, EventArgs e)
        {
            lblActionDetailsError.Visible = false;
            lblActionDetailsError.Text = "";

            CustomerInventoryBLL Bll = new CustomerInventoryBLL(getLoginInfo());

            bool ban = false;
            try
            {
                Validar_Seleccionados();                
               
                for (int i = 0; i < tblDetails.Rows.Count; i++)
                {
                    CheckBox ckdSeleccionado = (CheckBox)tblDetails.Rows[i].Cells[6].FindControl("ckdSeleccionado");
                    if (ckdSeleccionado.Checked)
                    {
                        Label id = (Label)tblDetails.Rows[i].Cells[0].FindControl("IdCustomerInventoryDetail");
                        if (Bll.SettleDetail(int.Parse(id.Text)))
                        {
                            ban = true;
                        }
                    }
                }

                if (!ban)
                {
                    lblActionDetailsError.Text = Resources.SupplyTrack.NoProcessInventaryDetail;
                    lblActionDetailsError.Visible = true;
                }
                
                PoblarGrid();
            }
            catch (Exception ex)
            {
                lblActionDetailsError.Visible = true;
                lblActionDetailsError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Saves the header. The nested try blocks route errors: a ValidateNumber failure shows
        /// under the number field, and anything thrown later (date validation, parsing, insert or
        /// update) shows under the issue date field.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            lblIssueDateError.Text = "";
            lblIssueDateError.Visible = false;
            
            lblNumberError.Text = "";
            lblNumberError.Visible = false;

            lblCustomerError.Text = "";
            lblCustomerError.Visible = false;

            CustomerInventoryBLL BLL = new CustomerInventoryBLL(getLoginInfo());

            try
            {
                BLL.ValidateNumber(txtNumber.Text);

                try
                {
                    // An empty date gets IncorrectDateFormat without ValidateIssueDate being
                    // called.
                    if (txtIssueDateStart.Text != "")
                    {
                        BLL.ValidateIssueDate(txtIssueDateStart.Text);

                        if (ValidateCustomerSelected())
                        {

                            CustomerInventory objInventory = new CustomerInventory();
                            IList<CustomerInventoryView> ListView = null;

                            // An empty idInventory means a new inventory: it is inserted and the
                            // page redirects to its edit URL; otherwise the existing one is
                            // updated with no redirect.
                            if (string.IsNullOrEmpty(idInventory.Value))
                            {
                                if (txtCustomer.valueID != null && txtCustomer.valueID != "0")
                                {
                                    objInventory.IdCompany = getLoginInfo().IdCompany;
                                    objInventory.IdCustomer = int.Parse(txtCustomer.valueID);
                                    objInventory.Number = txtNumber.Text;
                                    objInventory.CreatedBy = getLoginInfo().Login;
                                    // The date is parsed, formatted with the resource DateFormat
                                    // and parsed again, so only what that format keeps reaches
                                    // IssueDate; both parses use the current culture.
                                    objInventory.IssueDate = Convert.ToDateTime(Convert.ToDateTime(txtIssueDateStart.Text).ToString(Resources.SupplyTrack.DateFormat));

                                    CustomerInventoryFinder finder = new CustomerInventoryFinder();
                                    // The value returned by InsertInventory is used as the id for
                                    // the lookup that yields the Guid for the redirect.
                                    finder.IdCustomerInventory = BLL.InsertInventory(objInventory);
                                    ListView = BLL.SelectInventoryViews(finder);

                                    if (ListView.Count == 1)
                                        Response.Redirect(Urls.CustomerInventory_Edit(ListView[0].ObjectGuid));
                                }
                                else
                                {
                                    lblCustomerError.Text = Resources.SupplyTrack.IngresaSeleccionaCliente;
                                    lblCustomerError.Visible = true;
                                }
                            }
                            else
                            {
                                // The update sets only id, customer, number and date; IdCompany
                                // and CreatedBy are not sent.
                                objInventory.IdCustomerInventory = int.Parse(idInventory.Value);
                                objInventory.IdCustomer = int.Parse(txtCustomer.valueID);
                                objInventory.Number = txtNumber.Text;
                                objInventory.IssueDate = Convert.ToDateTime(Convert.ToDateTime(txtIssueDateStart.Text).ToString(Resources.SupplyTrack.DateFormat));
                                BLL.UpdateInventory(objInventory);
                            }
                        }
                        else
                        {
                            lblCustomerError.Text = Resources.SupplyTrack.IngresaSeleccionaCliente;
                            lblCustomerError.Visible = true;
                        }
                    }
                    else
                    {
                        lblIssueDateError.Text = Resources.SupplyTrack.IncorrectDateFormat;
                        lblIssueDateError.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    lblIssueDateError.Text = ex.Message;
                    lblIssueDateError.Visible = true;
                }
            }
            catch (Exception ex)
            {
                lblNumberError.Text = ex.Message;
                lblNumberError.Visible = true;
            }

        }

        /// <summary>
        /// A customer counts as selected when valueID is non-null and not "0"; an empty string also
        /// counts as selected.
        /// </summary>
        private bool ValidateCustomerSelected()
        {
            return (txtCustomer.valueID != null && txtCustomer.valueID != "0") ? true : false;
        }
        #endregion

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
             Response.Redirect(Urls.CustomerInventory_Search());
        }
        /// <summary>
        /// Adds one detail line from the model autocomplete and quantity box in the grid's footer.
        /// </summary>
        protected void btnAddNew_Click(object sender, EventArgs e)
        {
            lblTableDetailsError.Visible = false;
            lblTableDetailsError.Text = "";

            SupplyTrackAutocompleteAdd txtModel;
            TextBox txtQuantity;

            CustomerInventoryBLL Bll = new CustomerInventoryBLL(getLoginInfo());

            // With no data rows the GridView renders its empty-data row instead of a footer, so
            // the same controls are looked up in the first row of its inner table; the empty-data
            // template must declare txtModelFooter and txtQuantityFooter too.
            if (tblDetails.Rows.Count > 0)
            {
                txtModel = tblDetails.FooterRow.FindControl("txtModelFooter") as SupplyTrackAutocompleteAdd;
                txtQuantity = tblDetails.FooterRow.FindControl("txtQuantityFooter") as TextBox;
            }
            else
            {
                txtModel = tblDetails.Controls[0].Controls[0].FindControl("txtModelFooter") as SupplyTrackAutocompleteAdd;
                txtQuantity = tblDetails.Controls[0].Controls[0].FindControl("txtQuantityFooter") as TextBox;
            }
        
            if (txtModel.valueID != null && txtModel.valueID != "0")
            {
                float value = 0;

                // The quantity must parse as a float in the current culture and be above zero:
                // "abc" gives CantidadInvalida, while "0" or "-2" gives CantidadCero.
                if (float.TryParse(txtQuantity.Text, out value))
                {
                    if (value > 0)
                    {
                        CustomerInventoryDetail obj = new CustomerInventoryDetail();
                        obj.IdCustomerInventory = int.Parse(idInventory.Value);
                        obj.IdModel = int.Parse(txtModel.valueID);
                        obj.Quantity = float.Parse(txtQuantity.Text);

                        ParteBLL bll = new ParteBLL(getLoginInfo());
                        Parte finder = new Parte();
                        finder.IdParte = int.Parse(txtModel.valueID);

                        // The unit comes from the part's IdUMP; the line is inserted only when
                        // exactly one part matches and IdUMP is not -1, and otherwise the grid is
                        // rebound with no message.
                        IList<Parte> list = bll.SelectPartById(finder);
                        if (list.Count == 1)
                        {
                            if (list[0].IdUMP != -1)
                            {
                                obj.IdUnit = list[0].IdUMP;
                                Bll.InsertDetail(obj);
                            }
                        }

                        PoblarGrid();
                    }
                    else
                    {
                        lblTableDetailsError.Text = Resources.SupplyTrack.CantidadCero;
                        lblTableDetailsError.Visible = true;
                    }
                    
                }
                else
                {
                    lblTableDetailsError.Text = Resources.SupplyTrack.CantidadInvalida;
                    lblTableDetailsError.Visible = true;
                }
            }
            else
            {
                lblTableDetailsError.Text = Resources.SupplyTrack.ModelNotFound;
                lblTableDetailsError.Visible = true;
            }
        }

        public void tblDetails_RowCommand(object sender, GridViewCommandEventArgs e)
        {         
            // Only the "Edit" and "View" commands navigate, both to the detail edit URL built from
            // the row's Guid.
            if (e.CommandName == "Edit" || e.CommandName == "View")
            {
                //El valor el Index de la fila donde se activo el evento               
                int rowIndex = Convert.ToInt32(e.CommandArgument);

                //Referencia a la fila del GridView  
                GridViewRow row = tblDetails.Rows[rowIndex];

                //Referencia al Label en la fila
                Label lblID = (Label)row.Cells[1].FindControl("guid");
                // Throws FormatException when the label text is not a Guid; nothing in this
                // handler catches it.
                Guid id = new Guid(lblID.Text);

                Response.Redirect(Urls.CustomerInventoryDetail_Edit(id));
            }
        }

        /// <summary>
        /// Adjusts each row as it binds, using isClose: a closed inventory hides the add row
        /// (footer or empty-data row) and columns 6 and 7 and shows column 8; an open one does the
        /// reverse. Column 6 is the checkbox column the detail handlers read.
        /// </summary>
        protected void tblDetails_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.Footer || e.Row.RowType == DataControlRowType.EmptyDataRow)
                {
                    if (isClose.Value == "1")
                    {
                        e.Row.Visible = false;
                    }
                    else
                    {
                        e.Row.Visible = true;
                    }
                }
                //Validar cruz verde y la basura en linea de edición y footer
                if (e.Row.RowType == DataControlRowType.Footer || e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
                {
                    if (isClose.Value == "0")
                    {
                        e.Row.Cells[6].Visible = true;
                        e.Row.Cells[7].Visible = true;
                        e.Row.Cells[8].Visible = false;
                    }
                    else
                    {
                        e.Row.Cells[6].Visible = false;
                        e.Row.Cells[7].Visible = false;
                        e.Row.Cells[8].Visible = true;
                    }
                }
            }
            catch (SupplyTrackValidationException) {}
        }

        /// <summary>
        /// Redirects to a blank new-inventory page.
        /// </summary>
        protected void btnNueva_Click(object sender, EventArgs e)
        {
            Response.Redirect(Urls.CustomerInventory_New());
        }
    }
}
