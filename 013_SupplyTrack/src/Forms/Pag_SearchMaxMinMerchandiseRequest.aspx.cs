/*
 * Searches max/min merchandise request events by number, date range, supplier or customer, part or
 * model, origin and destination location, and status, showing them in a paged grid with localized
 * status text. For two session user types, Page_Load fills the supplier control with the session's
 * own supplier and disables it on every request. The first load checks a role and redirects users
 * without it, attaches client-side date sync to the textboxes, and defaults the end date to today.
 * Validating a supplier or customer stores its id in the part/model control's FilterParameters,
 * and clearing it resets that entry to -1. Search and paging both build the query in
 * getMaxMinEvents from the current control state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchMaxMinMerchandiseRequest : SupplyTrackPage
    {

        #region _Properties
        /// <summary>
        /// True when the first item of rblType is selected; the handlers elsewhere test for value
        /// "0" instead, so the two agree only while the first item carries "0".
        /// </summary>
        private bool IsPartSupplier
        {
            get { return this.rblType.SelectedIndex == 0; }
        }

        /// <summary>
        /// Session user type code, read again on each request in Page_Load.
        /// </summary>
        protected string tipoUsuario = string.Empty;
        /// <summary>
        /// When non-empty it triggers LoadSupplierFilter and replaces Session["NumeroEntidad"] as
        /// the supplier lookup key.
        /// </summary>
        protected string supplierNumber = string.Empty;
        #endregion

        #region Events
        /// <summary>
        /// Verifies if the user has permissons to access the page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs outside the try and on every request, including postbacks, so the supplier
            // control is filled and locked again each time; Session["Tipo"] must be set or
            // ToString throws.
            tipoUsuario = Session["Tipo"].ToString();
            if (tipoUsuario.Equals("P") || tipoUsuario.Equals("2") ||
                supplierNumber != string.Empty)
                this.LoadSupplierFilter(this, seSupplierCustomer.ClientID);

            try
            {
                this.lblMessages.Text = string.Empty;

                if (!this.IsPostBack)
                {
                    // The security check runs first; Response.Redirect with true ends the
                    // response, so a user without access never reaches the control setup.
                    this.setSecuritySettings();
                    this.setControlsAttributes();

                    this.calEndDate.SelectedDate = DateTime.Now;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sets the controls visibility and options according to the kind of part
        /// selected by the user.
        /// </summary>
        protected void rblType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Values other than "0" and "1" leave both control types as they were, but the
                // supplier/customer selection below is still cleared.
                switch (this.rblType.SelectedValue)
                {
                    case "0":
                        this.seSupplierCustomer.Type = SupplyTrackEntityType.Supplier;
                        this.spmPartModel.Type = SupplyTrackSearchPartModelType.Part;
                        this.seSupplierCustomer.ReferenceNumberLabelText = Resources.SupplyTrack.Supplier;
                        this.spmPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.Part;
                        break;
                    case "1":
                        this.seSupplierCustomer.Type = SupplyTrackEntityType.Customer;
                        this.spmPartModel.Type = SupplyTrackSearchPartModelType.Model;
                        this.seSupplierCustomer.ReferenceNumberLabelText = Resources.SupplyTrack.Customer;
                        this.spmPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.Model;
                        break;
                }

                // Only the supplier/customer selection is cleared; the part/model selection is
                // kept.
                this.seSupplierCustomer.Clear();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Executes when part or model is validated.
        /// </summary>
        protected void spmPartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try
            {
                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblMessages.Text = base.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblMessages.Text = this.rblType.SelectedValue == "0" 
                                              ? Resources.Errors.PartNotFound 
                                              : Resources.Errors.ModelNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Executes when the supplier or customer is validated.
        /// </summary>
        protected void seSupplierCustomer_Validated(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            try
            {
                Entidad entity = e.SupplyTrackObject;

                // On success the entity id goes under "IdProveedor" in part mode or "IdCliente" in
                // model mode, so part/model lookups are limited to that entity; on failure the
                // previous filter value is left in place.
                if (e.Exception == null && e.ObjectFound)
                {
                    if (this.IsPartSupplier)
                        this.spmPartModel.FilterParameters["IdProveedor"] = entity.IdEntidad;
                    else
                        this.spmPartModel.FilterParameters["IdCliente"] = entity.IdEntidad;
                }
                else
                {
                    if (e.Exception != null)
                        this.lblMessages.Text = base.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                    {
                        if (this.IsPartSupplier)
                            this.lblMessages.Text = Resources.Errors.SupplierNotFound;
                        else
                            this.lblMessages.Text = Resources.Errors.CustomerNotFound;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Executes when the supplier or customer is cleared.
        /// </summary>
        protected void seSupplierCustomer_Cleared(object sender, EventArgs e)
        {
            try
            {
                // -1 marks "no filter", the same value the search controls report as ObjectId when
                // nothing is selected.
                if (this.IsPartSupplier)
                    this.spmPartModel.FilterParameters["IdProveedor"] = -1;
                else
                    this.spmPartModel.FilterParameters["IdCliente"] = -1;
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Executed when the origin or destination location is validated.
        /// </summary>
        protected void locations_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                Ubicacion location = e.SupplyTrackObject;

                if (e.Exception != null || !e.ObjectFound)
                {
                    if (e.Exception != null)
                        this.lblMessages.Text = base.getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        this.lblMessages.Text = Resources.Errors.LocationNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Executes the process of locating the objects that
        /// fulfill the specified search conditions.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // IsValid reflects the page validators, such as the masked date validators, so
                // invalid dates stop the search without writing a message here.
                if (!this.IsValid) return;

                this.loadSearchResults();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Clears all the filter fields.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the filter controls in place rather than reloading the page; "X" in
                // rblStatus means any status (see getMaxMinEvents), and the date fields are left
                // unchanged.
                this.txtNumber.Text = string.Empty;
                this.rblType.SelectedValue = "0";
                this.seSupplierCustomer.Clear();
                this.slOriginLocation.Clear();
                this.slDestinationLocation.Clear();
                this.spmPartModel.Clear();
                this.rblStatus.SelectedValue = "X";
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sets the page index and loads the matching data.
        /// </summary>
        protected void grdMaxMinEvents_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            try
            {
                // Sets the page index, then reruns the full query with the current filter values
                // before rebinding.
                this.grdMaxMinEvents.PageIndex = e.NewPageIndex;

                this.grdMaxMinEvents.DataSource = this.getMaxMinEvents();
                this.grdMaxMinEvents.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Changes the records layout.
        /// </summary>
        protected void grdMaxMinEvents_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow row = e.Row;

                if (row.RowType == DataControlRowType.DataRow)
                {
                    Label lblStatus = row.FindControl("lblStatus") as Label;
                    MaxMinEvent maxMinEvent = row.DataItem as MaxMinEvent;

                    // Maps the status code to localized text: 'N' New, 'C' Confirmed, 'A'
                    // Authorized, 'R' Rejected; 'B' and any other code keep whatever the label's
                    // markup binding produced.
                    switch (maxMinEvent.Status)
                    {
                        case 'B':

                            break;
                        case 'N':
                            lblStatus.Text = Resources.SupplyTrack.New;
                            break;
                        case 'C':
                            lblStatus.Text = Resources.SupplyTrack.Confirmed;
                            break;
                        case 'A':
                            lblStatus.Text = Resources.SupplyTrack.Authorized;
                            break;
                        case 'R':
                            lblStatus.Text = Resources.SupplyTrack.Rejected;
                            break;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

        #region Privates
        /// <summary>
        /// Sets the page security.
        /// </summary>
        private void setSecuritySettings()
        {
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());

            // Users who lack the role checked here go to the no-access page, and endResponse true
            // stops the rest of the request.
            if (!securityBLL.IsInRole("1159"))
                Response.Redirect("~/Formas/noacceso.aspx", true);
        }

        /// <summary>
        /// Sets the date and time pickers client demand.
        /// </summary>
        private void setControlsAttributes()
        {
            // The chained assignment gives both date validators the same error image, with the
            // localized invalid-value text as its tooltip.
            this.mevEndDate.InvalidValueMessage = this.mevInitialDate.InvalidValueMessage =
            "<img src=\"../../Recursos/Imagenes/Campore2.gif\" class=\"ImagenError\" title=\"" + Resources.SupplyTrack.InvalidValue + "\"/>";

            // On blur, client script receives the typed text, the calendar's client id and the
            // resource date format, so the calendar follows the typed date without a postback.
            this.txtInitialDate.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," + this.calInitialDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');");
            this.txtEndDate.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," + this.calEndDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');");
        }      

        /// <summary>
        /// Loads the search results.
        /// </summary>
        private void loadSearchResults()
        {
            this.grdMaxMinEvents.DataSource = this.getMaxMinEvents();
            this.grdMaxMinEvents.DataBind();

            this.tblSearchResults.Visible = true;
        }

        /// <summary>
        /// Finds the max min events matching the search parameters.
        /// </summary>
        /// <returns>A list of Max min events.</returns>
        private IList<MaxMinEvent> getMaxMinEvents()
        {
            // Stays null if the query throws a validation exception; in that case the message is
            // shown and an empty list is returned, so grid binding never gets null.
            IList<MaxMinEvent> maxMinEvents = null;
            LoginInfo loginInfo = getLoginInfo();
            MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(loginInfo);
            MaxMinEventFinder finder = new MaxMinEventFinder();

            try
            {
                int maxMinEventId;
                // TryParse gives 0 for empty or non-numeric text, and any value of 0 or less
                // becomes -1; for example "abc" gives 0 and then -1, while "25" stays 25.
                int.TryParse(this.txtNumber.Text, out maxMinEventId);

                finder.IdMaxMinEvent = maxMinEventId > 0 ? maxMinEventId : -1;

                // Dates come from the calendars, not the textboxes, so the client-side onblur sync
                // decides which dates are searched.
                finder.StartDate = this.calInitialDate.SelectedDate;
                finder.EndDate = this.calEndDate.SelectedDate;
                // Object ids are passed as they are, including -1 when nothing is selected,
                // leaving the business layer to treat -1 as no filter.
                finder.IdSupplierCustomer = this.seSupplierCustomer.ObjectId;
                finder.IdOriginLocation = this.slOriginLocation.ObjectId;
                finder.IdDestinationLocation = this.slDestinationLocation.ObjectId;
                finder.IdPartModel = this.spmPartModel.ObjectId;
                // "X" becomes null (any status); any other value passes its first character, for
                // example "A" becomes 'A'.
                finder.Status = this.rblStatus.SelectedValue == "X" 
                              ? null 
                              : (char?)this.rblStatus.SelectedValue[0];

                maxMinEvents = maxMinEventBLL.Select(finder);
            }
            catch (SupplyTrackValidationException validationException)
            {
                this.lblMessages.Text = base.getSupplyTrackErrorMessage(validationException.Message);
            }

            return maxMinEvents ?? new List<MaxMinEvent>();
        }
        
        /// <summary>
        /// Set the suppliern data.
        /// </summary>
        private void LoadSupplierFilter(Control parent, string idCtrl)
        {
            // Looks up the supplier by entity number, copies its identity and address fields into
            // an Entidad, fills the supplier/customer control with it and disables the control so
            // the user cannot change it.
            LoginInfo loginInfo = getLoginInfo();
            ProveedorBLL supplierBLL = new ProveedorBLL(loginInfo);
            EntidadFinder entityFinder = new EntidadFinder();
            Proveedor supplier = new Proveedor();
            Entidad entity = new Entidad();

            if (supplierNumber == string.Empty)
            {
                entityFinder.NumeroEntidad = Session["NumeroEntidad"].ToString();
            }
            else
            {
                entityFinder.NumeroEntidad = supplierNumber;
            }

            // Expects the lookup to return at least one supplier and uses the first one.
            supplier = supplierBLL.selectSupplierInfo(entityFinder)[0];

            entity.IdEntidad = supplier.IdEntidad;
            entity.NumeroEntidad = supplier.NumeroEntidad;
            entity.Dir1 = supplier.Dir1;
            entity.Ciudad = supplier.Ciudad;
            entity.CP = supplier.CP;
            entity.RazonSocial = supplier.RazonSocial;
            entity.Pais = supplier.Pais;
            entity.Estado = supplier.Estado;
            entity.RFC = supplier.RFC;

            SupplyTrackSearchEntity searchEntity = seSupplierCustomer;

            // Filling and disabling happen only when the control reference is set.
            if (searchEntity != null)
            {
                searchEntity.Fill(entity);
                searchEntity.Enabled = false;
            }
        }
        #endregion
    }
}
