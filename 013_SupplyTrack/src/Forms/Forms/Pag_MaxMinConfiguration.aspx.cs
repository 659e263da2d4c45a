/*
 * Drives a web form that builds a max/min inventory configuration: a header that ties a supplier
 * and part (or a customer and model) to a date range, followed by an ordered route of locations
 * running from an origin through intermediate stops to a final destination. The header is saved
 * first. Once it has an id, the locations panel opens and the header pickers are locked while any
 * location exists. Locations are kept in a TreeView used as a single chain, each node's Value
 * holding "configLocationId/locationId/positionChar", and each add, edit, move or delete goes
 * through the business layer before the tree is changed. Time and consumption fields are typed in
 * hours or days and read back in hours, with hidden fields holding the other unit for client
 * script and static page methods exposing the stock calculations to that script. Page state such
 * as the configuration id, permissions, contact and transport supplier lists, and origin/final
 * flags lives in ViewState between postbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using SupplyTrack.WEB.Scripts;

using WebMethodAttribute = System.Web.Services.WebMethodAttribute;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MaxMinConfiguration : SupplyTrackPage
    {
        #region enums

        /// <summary>
        /// Position of a location in the route. The char values are what is stored in
        /// RelMaxMinConfigLocation.Position, in the radio list values and in the third segment of
        /// each tree node Value, so all three must stay in step.
        /// </summary>
        protected enum LocationPositions
        {
            Origin = 'O',
            Intermediate = 'I',
            /// <summary>
            /// The final destination uses 'D', and code further down compares Position against the
            /// literal 'D' rather than this member.
            /// </summary>
            Final = 'D',
        }

        #endregion

        #region Properties

        /// <summary>
        /// Configuration type radio: value "0" means supplier with part, and any other value means
        /// customer with model. Setting it in code does not raise the radio list's
        /// SelectedIndexChanged event.
        /// </summary>
        protected bool IsPartSupplier
        {
            get { return rblConfigurationType.SelectedValue == "0"; }
            set { rblConfigurationType.SelectedValue = value ? "0" : "1"; }
        }

        /// <summary>
        /// True when the hours radio is checked. Every time and consumption accessor below converts
        /// through toHours, toDays, toQuantityHours or toQuantityDays according to this flag, so
        /// the radio must be set before those accessors run.
        /// </summary>
        protected bool AreValuesInHours
        {
            get { return rdbLeadTimeHours.Checked; }
        }

        /// <summary>
        /// Id of the configuration being edited, or -1 when there is none yet.
        /// </summary>
        protected int IdMaxMinConfiguration
        {
            get
            {
                // The ViewState value wins, so the query string is only consulted until the setter
                // has stored an id, for example right after the header is first inserted.
                var sQueryIdMaxMinConfiguration = Request.QueryString["IdMaxMinConfiguration"];
                var oIdMaxMinConfiguration = ViewState["IdMaxMinConfiguration"];
                // A missing or empty query value becomes -1, while int.Parse throws on a
                // non-numeric one. The parsed value is not written back to ViewState.
                if (oIdMaxMinConfiguration == null)
                    oIdMaxMinConfiguration = int.Parse(!string.IsNullOrEmpty(sQueryIdMaxMinConfiguration) ? sQueryIdMaxMinConfiguration : "-1");
                var id = (int)oIdMaxMinConfiguration;
                // Zero and negative ids are normalised to -1 so that callers only need to test for
                // a value above zero.
                return id > 0 ? id : -1;
            }
            // The same normalisation applies when storing, so ViewState never holds zero or
            // another negative value.
            set { ViewState["IdMaxMinConfiguration"] = value > 0 ? value : -1; }
        }

        /// <summary>
        /// Id of the entity chosen in the supplier/customer search control, read by
        /// loadPackageSettings and loadSupplierLocationPartSettings as the supplier or the customer
        /// depending on IsPartSupplier.
        /// </summary>
        protected int IdSupplierCustomer
        {
            get { return seSupplierCustomer.ObjectId; }
        }

        /// <summary>
        /// Id of the part or model chosen in the part/model search control, paired with
        /// IdSupplierCustomer in the package and location part lookups.
        /// </summary>
        protected int IdPartModel
        {
            get { return spmPartModel.ObjectId; }
        }

        /// <summary>
        /// Filled once by setSecuritySettings on the first request; reads as false when ViewState
        /// holds nothing.
        /// </summary>
        protected bool UserCanApply
        {
            get { return (bool)(ViewState["UserCanApply"] ?? (bool)false); }
            set { ViewState["UserCanApply"] = value; }
        }

        /// <summary>
        /// Same storage rule as UserCanApply; it decides whether the search button is visible.
        /// </summary>
        protected bool UserCanSearch
        {
            get { return (bool)(ViewState["UserCanSearch"] ?? (bool)false); }
            set { ViewState["UserCanSearch"] = value; }
        }

        /// <summary>
        /// Contacts available for the chosen destination location. The getter stores a new empty
        /// list in ViewState on first access, so items added to the returned instance persist with
        /// the page; the setter turns null into an empty list. getSelectedLocationContacts picks
        /// entries from this list by grid row index.
        /// </summary>
        protected List<RelMaxMinConfigContact> LocationContacts
        {
            get
            {
                var location_contacts = ViewState["LocationContacts"];
                if (location_contacts == null)
                    location_contacts = ViewState["LocationContacts"] = new List<RelMaxMinConfigContact>();
                return (List<RelMaxMinConfigContact>)location_contacts;
            }
            set { ViewState["LocationContacts"] = value ?? new List<RelMaxMinConfigContact>(); }
        }

        /// <summary>
        /// Contacts already linked to the location being edited. grdLocationContacts_RowDataBound
        /// ticks each grid row whose Login matches one of these, ignoring case.
        /// </summary>
        protected List<RelMaxMinConfigContact> SelectedLocationContacts
        {
            get
            {
                var selected_location_contacts = ViewState["SelectedLocationContacts"];
                if (selected_location_contacts == null)
                    selected_location_contacts = ViewState["SelectedLocationContacts"] = new List<RelMaxMinConfigContact>();
                return (List<RelMaxMinConfigContact>)selected_location_contacts;
            }
            set { ViewState["SelectedLocationContacts"] = value ?? new List<RelMaxMinConfigContact>(); }
        }

        /// <summary>
        /// Transport suppliers of the location in the form. seTransportSupplier_Validated adds to
        /// it, grdTransportSuppliers_RowDeleting removes by grid row index, and
        /// createRelMaxMinConfigLocationForUpdating passes it into the saved location.
        /// </summary>
        protected List<RelMaxMinConfigLocationTransportSupplier> LocationTransportSuppliers
        {
            get
            {
                var locations_transport_supplier = ViewState["LocationTransportSuppliers"];
                if (locations_transport_supplier == null)
                    locations_transport_supplier = ViewState["LocationTransportSuppliers"] = new List<RelMaxMinConfigLocationTransportSupplier>();
                return (List<RelMaxMinConfigLocationTransportSupplier>)locations_transport_supplier;
            }
            set { ViewState["LocationTransportSuppliers"] = value ?? new List<RelMaxMinConfigLocationTransportSupplier>(); }
        }

        /// <summary>
        /// A percentage is not a time, so no unit conversion applies. Text that does not parse
        /// reads as 0 because TryParse leaves the out value at zero.
        /// </summary>
        protected decimal DedicatedPercentage
        {
            get
            {
                decimal dedicated_percentage;
                decimal.TryParse(txtDedicatedPercentage.Text.Trim(), out dedicated_percentage);
                return dedicated_percentage;
            }
            set { txtDedicatedPercentage.Text = value.ToString("F3"); }
        }

        /// <summary>
        /// Reads the text in the displayed unit and returns hours using the location's hours per
        /// day. The setter writes the value as given into the text box and its day equivalent into
        /// the hidden field.
        /// </summary>
        protected decimal SupplierCapacity
        {
            get
            {
                decimal supplier_opacity;
                decimal.TryParse(txtSupplierCapacity.Text.Trim(), out supplier_opacity);
                return toHours(supplier_opacity, false);
            }
            set
            {
                txtSupplierCapacity.Text = value.ToString("F3");
                // With hours displayed the hidden field gets days, for example 32 hours at 16
                // hours per day stores 2.000. With days displayed toDays returns the value
                // unchanged.
                hdnSupplierCapacity.Value = toDays(value, false).ToString("F3");
            }
        }

        /// <summary>
        /// Dedicated lead time, saved as LeadTime1, with the same conversion rules as
        /// SupplierCapacity.
        /// </summary>
        protected decimal TotalDedicated
        {
            get
            {
                decimal total_dedicated;
                decimal.TryParse(txtTotalDedicated.Text.Trim(), out total_dedicated);
                return toHours(total_dedicated, false);
            }
            set
            {
                txtTotalDedicated.Text = value.ToString("F3");
                hdnTotalDedicated.Value = toDays(value, false).ToString("F3");
            }
        }

        /// <summary>
        /// Transit time converts at a fixed 24 hours per day (hoursPerDay24 true), so 2 days read
        /// as 48 hours even when the location works 16 hours a day. Its client handler is
        /// changeTimeValue24 for the same reason.
        /// </summary>
        protected decimal TransitTime
        {
            get
            {
                decimal transit_time;
                decimal.TryParse(txtTransitTime.Text.Trim(), out transit_time);
                return toHours(transit_time, true);
            }
            set 
            {
                txtTransitTime.Text = value.ToString("F3");
                hdnTransitTime.Value = toDays(value, true).ToString("F3");
            }
        }

        /// <summary>
        /// Handling time converts with the location's hours per day, like SupplierCapacity.
        /// </summary>
        protected decimal HandlingTime
        {
            get
            {
                decimal handling_time;
                decimal.TryParse(txtHandlingTime.Text.Trim(), out handling_time);
                return toHours(handling_time, false);
            }
            set
            {
                txtHandlingTime.Text = value.ToString("F3");
                hdnHandlingTime.Value = toDays(value, false).ToString("F3");
            }
        }

        /// <summary>
        /// Total lead time in hours, converted with the location's hours per day.
        /// </summary>
        protected decimal TotalLeadTime
        {
            get
            {
                decimal total_lead_time;
                decimal.TryParse(txtTotalLeadTime.Text.Trim(), out total_lead_time);

                return toHours(total_lead_time, false);
            }
            set
            {
                txtTotalLeadTime.Text = value.ToString("F3");
                hdnTotalLeadTime.Value = toDays(value, false).ToString("F3");
            }
        }

        /// <summary>
        /// Consumption is a quantity per time unit, so the conversion runs the other way. In day
        /// mode toQuantityHours divides, for example 240 per day at 24 hours per day reads as 10
        /// per hour.
        /// </summary>
        protected decimal MinimumConsumption
        {
            get
            {
                decimal minimum_consumption;
                decimal.TryParse(txtMinimumConsumption.Text.Trim(), out minimum_consumption);
                return toQuantityHours(minimum_consumption);
            }
            set 
            {
                txtMinimumConsumption.Text = value.ToString("F3");
                // With hours displayed the hidden field gets the per-day rate, for example 10 per
                // hour at 16 hours per day stores 160.000.
                hdnMinimumConsumption.Value = toQuantityDays(value).ToString("F3");
            }
        }

        /// <summary>
        /// Maximum consumption per hour, converted like MinimumConsumption.
        /// </summary>
        protected decimal MaximumConsumption
        {
            get
            {
                decimal maximum_consumption;
                decimal.TryParse(txtMaximumConsumption.Text.Trim(), out maximum_consumption);
                return toQuantityHours(maximum_consumption);
            }
            set 
            {
                txtMaximumConsumption.Text = value.ToString("F3");
                hdnMaximumConsumption.Value = toQuantityDays(value).ToString("F3");
            }
        }

        /// <summary>
        /// Average consumption per hour, converted like MinimumConsumption.
        /// </summary>
        protected decimal AverageConsumption
        {
            get
            {
                decimal average_consumption;
                decimal.TryParse(txtAverageConsumption.Text.Trim(), out average_consumption);
                return toQuantityHours(average_consumption);
            }
            set 
            {
                txtAverageConsumption.Text = value.ToString("F3");
                hdnAverageConsumption.Value = toQuantityDays(value).ToString("F3");
            }
        }

        /// <summary>
        /// Safety stock time in hours. The setter also writes the read-only label so that the time
        /// shown beside the quantity input matches the stored value.
        /// </summary>
        protected decimal SafetyStockTime
        {
            get
            {
                decimal safety_stock_time;
                decimal.TryParse(txtSafetyStockTime.Text.Trim(), out safety_stock_time);
                return toHours(safety_stock_time, false);
            }
            set 
            {
                lblSafetyStockTime.Text = txtSafetyStockTime.Text = value.ToString("F3");
                hdnSafetyStockTime.Value = toDays(value, false).ToString("F3");
            }
        }

        /// <summary>
        /// Quantities are not unit converted. The setter keeps the label and the text box equal
        /// because only one of them is visible at a time.
        /// </summary>
        protected decimal SafetyStockQty
        {
            get
            {
                decimal safety_stock_qty;
                decimal.TryParse(txtSafetyStockQty.Text.Trim(), out safety_stock_qty);
                return safety_stock_qty;
            }
            set { lblSafetyStockQty.Text = txtSafetyStockQty.Text = value.ToString("F3"); }
        }

        /// <summary>
        /// Minimum stock time in hours, converted with the location's hours per day.
        /// </summary>
        protected decimal MinimumTime
        {
            get
            {
                decimal minimum_time;
                decimal.TryParse(txtMinimumTime.Text.Trim(), out minimum_time);

                return toHours(minimum_time, false);
            }
            set 
            {
                lblMinimumTime.Text = txtMinimumTime.Text = value.ToString("F3");
                hdnMinimumTime.Value = toDays(value, false).ToString("F3");
            }
        }

        /// <summary>
        /// Minimum stock quantity, not unit converted.
        /// </summary>
        protected decimal MinimumQty
        {
            get
            {
                decimal minimum_qty;
                decimal.TryParse(txtMinimumQty.Text.Trim(), out minimum_qty);
                return minimum_qty;
            }
            set { lblMinimumQty.Text = txtMinimumQty.Text = value.ToString("F3"); }
        }

        /// <summary>
        /// Maximum stock time in hours, converted with the location's hours per day.
        /// </summary>
        protected decimal MaximumTime
        {
            get
            {
                decimal maximum_time;
                decimal.TryParse(txtMaximumTime.Text.Trim(), out maximum_time);
                return toHours(maximum_time, false);
            }
            set
            {
                lblMaximumTime.Text = txtMaximumTime.Text = value.ToString("F3");
                hdnMaximumTime.Value = toDays(value, false).ToString("F3");
            }
        }

        /// <summary>
        /// Maximum stock quantity, not unit converted.
        /// </summary>
        protected decimal MaximumQty
        {
            get
            {
                decimal maximum_qty;
                decimal.TryParse(txtMaximumQty.Text.Trim(), out maximum_qty);
                return maximum_qty;
            }
            set { lblMaximumQty.Text = txtMaximumQty.Text = value.ToString("F3"); }
        }

        protected bool UpdateConsumptionFromRelease 
        {
            get { return ckbUpdateConsumptionFromRelease.Checked; }
            set { ckbUpdateConsumptionFromRelease.Checked = value; }
        }
 
        /// <summary>
        /// Casts the first character of the selected radio value to the enum. Indexing [0] throws
        /// when no item is selected, which leaves an empty SelectedValue.
        /// </summary>
        protected LocationPositions CurrentLocationPosition
        {
            get { return (LocationPositions)rblLocationPosition.SelectedValue[0]; }
            set
            {
                // Setting the radio value in code does not raise SelectedIndexChanged, so the
                // handler is called directly. That refreshes which panels and validators apply to
                // the new position.
                rblLocationPosition.SelectedValue = ((char)value).ToString();
                rblLocationPosition_SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Whether the route already has an origin. The getter initialises ViewState to false on
        /// first read. The setter disables the Origin option while one exists and keeps
        /// Intermediate enabled unless both an origin and a final destination exist.
        /// </summary>
        protected bool HasOrigin
        {
            get { return (bool)(ViewState["HasOrigin"] ?? (ViewState["HasOrigin"] = false)); }
            set
            {
                ViewState["HasOrigin"] = value;
                // FindByValue returns null when no item has that value, so these lines rely on the
                // radio list holding all three position values.
                rblLocationPosition.Items.FindByValue(((char)LocationPositions.Origin).ToString()).Enabled = !HasOrigin;
                rblLocationPosition.Items.FindByValue(((char)LocationPositions.Intermediate).ToString()).Enabled = !HasOrigin || !HasFinalDestination;
            }
        }

        /// <summary>
        /// Mirror of HasOrigin for the final destination: the Final option is disabled while one
        /// exists, and Intermediate follows the same both-ends rule.
        /// </summary>
        protected bool HasFinalDestination
        {
            get { return (bool)(ViewState["HasFinalDestination"] ?? (ViewState["HasFinalDestination"] = false)); }
            set
            {
                ViewState["HasFinalDestination"] = value;
                rblLocationPosition.Items.FindByValue(((char)LocationPositions.Final).ToString()).Enabled = !HasFinalDestination;
                rblLocationPosition.Items.FindByValue(((char)LocationPositions.Intermediate).ToString()).Enabled = !HasOrigin || !HasFinalDestination;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Setup runs only on the first request; later postbacks rely on ViewState and the posted
        /// control values. The message label is cleared on every request so that an error shows
        /// only for the postback that raised it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                lblMessages.Text = string.Empty;
                if (!IsPostBack)
                {
                    // Security runs first because it may redirect and end the response before any
                    // data is loaded.
                    setSecuritySettings();

                    setControlsAttributes();

                    loadNotificationLanguage();

                    // An id from ViewState or the query string means an existing configuration is
                    // loaded; otherwise the form starts in supplier/part mode.
                    if (IdMaxMinConfiguration > 0)
                        loadMaxMinConfiguration(IdMaxMinConfiguration);
                    else
                    {
                        rblConfigurationType.SelectedValue = "0";
                        seSupplierCustomer.Type = UserControls.SupplyTrackEntityType.Supplier;
                        spmPartModel.Type = UserControls.SupplyTrackSearchPartModelType.Part;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Switching between supplier/part and customer/model relabels the search controls and
        /// drops any supplier or customer already chosen, since it was looked up as the other type.
        /// </summary>
        protected void rblConfigurationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                changeSupplierPartCustomerModel();

                if (seSupplierCustomer.ObjectId > 0)
                    seSupplierCustomer.Clear();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Handles a supplier or customer lookup. On success it clears a chosen part/model that
        /// belongs to a different entity, then limits the part/model search to this entity through
        /// FilterParameters, setting the unused key to -1. On failure it shows the lookup's
        /// exception message, or a not-found message that matches the configuration type.
        /// </summary>
        protected void seSupplierCustomer_Validated(object sender, UserControls.SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            try
            {
                var supplier_customer = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound)
                {
                    // Keeps the header consistent: a part chosen for one supplier is removed when
                    // another supplier is picked.
                    if (spmPartModel.ObjectId > 0 && supplier_customer.IdEntidad != spmPartModel.SupplyTrackObject.IdSupplierCustomer)
                        spmPartModel.Clear();

                    if (IsPartSupplier)
                    {
                        IsPartSupplier = true;
                        spmPartModel.FilterParameters["IdProveedor"] = supplier_customer.IdEntidad;
                        spmPartModel.FilterParameters["IdCliente"] = -1;
                    }
                    else
                    {
                        IsPartSupplier = false;
                        spmPartModel.FilterParameters["IdCliente"] = supplier_customer.IdEntidad;
                        spmPartModel.FilterParameters["IdProveedor"] = -1;
                    }

                    // The summary reads "number / name", using NombreCorto and falling back to
                    // RazonSocial when NombreCorto is null, empty or blank.
                    lblSummarySupplierCustomer.Text = supplier_customer.NumeroEntidad + " / " +
                        (!string.IsNullOrEmpty(supplier_customer.NombreCorto) && supplier_customer.NombreCorto.Trim() != string.Empty ? supplier_customer.NombreCorto : supplier_customer.RazonSocial).Trim();
                }
                else
                {
                    if (e.Exception != null)
                        lblMessages.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                    {
                        if (IsPartSupplier)
                            lblMessages.Text = Resources.Errors.SupplierNotFound;
                        else
                            lblMessages.Text = Resources.Errors.CustomerNotFound;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Removes the supplier or customer restriction from the part/model search and clears any
        /// chosen part/model, which depended on the removed entity.
        /// </summary>
        protected void seSupplierCustomer_Cleared(object sender, EventArgs e)
        {
            try
            {
                if (IsPartSupplier)
                    spmPartModel.FilterParameters["IdProveedor"] = -1;
                else
                    spmPartModel.FilterParameters["IdCliente"] = -1;

                lblSummarySupplierCustomer.Text = string.Empty;
                spmPartModel.Clear();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// On a found part or model, rebuilds the package dropdown and records the part's unit id,
        /// then updates the summary. On failure it shows the exception message, or a part or model
        /// not-found message by configuration type.
        /// </summary>
        protected void spmPartModel_Validated(object sender, UserControls.SupplyTrackSearchControlEventArgs<ParteModelo> e)
        {
            try
            {
                var part_model = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound)
                {
                    ddlPackageSettings.Items.Clear();
                    // This first item shows the UMC text with value "-1". clearLocationControls
                    // and fillLocationInformationForEdit select it by that value, and
                    // createRelMaxMinConfigLocationForUpdating reads -1 as no package.
                    ddlPackageSettings.Items.Add(new ListItem(part_model.UMC, "-1"));
                    loadPackageSettings();
                    // hdnIdCUM becomes the saved IdCUM whenever no package is selected.
                    hdnIdCUM.Value = part_model.IdUMC.ToString();

                    lblSummaryPartModel.Text = part_model.NumeroCompania + " / " + part_model.Description.Trim();
                }
                else
                {
                    if (e.Exception != null)
                        lblMessages.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblMessages.Text = IsPartSupplier ? Resources.Errors.PartNotFound : Resources.Errors.ModelNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Only the summary text is reset here; the package dropdown keeps what it last loaded.
        /// </summary>
        protected void spmPartModel_Cleared(object sender, EventArgs e)
        {
            lblSummaryPartModel.Text = string.Empty;
        }

        /// <summary>
        /// Saves the header. With no id yet it inserts and, only on success, opens the locations
        /// panel and locks the header pickers. With an id it updates and leaves the pickers as they
        /// are.
        /// </summary>
        protected void btnApplyHeader_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops when any page validator has failed.
                if (!IsValid)
                    return;

                if (IdMaxMinConfiguration <= 0)
                {
                    if (insertMaxMinConfigurationHeader())
                    {
                        divDestinationsInformation.Visible = true;
                        disableHeader(true);
                    }
                }
                else
                {
                    updateMaxMinConfigurationHeader();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #region location events

        /// <summary>
        /// Refreshes the tree toolbar buttons for the newly selected location.
        /// </summary>
        protected void trvLocations_SelectedNodeChanged(object sender, EventArgs e)
        {
            try
            {
                selectedNodeChanged();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the location form to add a location right after the selected node, or at the head
        /// of the route when nothing is selected. The node before supplies the origin label and,
        /// through loadSupplierLocationPartSettings, the hours per day and cycle time.
        /// hdnParentIndex records its depth, while hdnLocationIndex stays at -1 from
        /// clearLocationControls, which btnApplyDestination_Click reads as a new location.
        /// </summary>
        protected void btnAddLocation_Click(object sender, EventArgs e)
        {
            try
            {
                var index_location = -1;
                TreeNode location = null;
                TreeNode nextLocation = null;
                int id_location;

                // clearLocationControls resets every field and hidden index, so it must run before
                // hdnParentIndex is set further down.
                prepareForAddingLocation(true);
                clearLocationControls();

                // Nodes form a single chain, so the selected node's Depth is its place in the
                // route; for example, the third location has depth 2.
                if (trvLocations.SelectedNode != null)
                    index_location = trvLocations.SelectedNode.Depth;
                
                if (index_location >= 0)
                {
                    // findNodeByDepth walks first children, so location is the selected node
                    // itself and nextLocation is the node after it.
                    location = findNodeByDepth(index_location);
                    nextLocation = findNodeByDepth(index_location + 1);
                }
                else
                    nextLocation = findNodeByDepth(0);

                if (location != null)
                {
                    lblOrigin.Text = location.Text;
                    // The second segment of the node Value is the location id. A non-positive id
                    // is passed as -1, which keeps the defaults of 24 hours per day and zero cycle
                    // time.
                    int.TryParse(location.Value.Split('/')[1], out id_location);
                    loadSupplierLocationPartSettings(id_location > 0 ? id_location : -1);
                }
                else
                    lblOrigin.Text = "--";

                lblDestination.Text = nextLocation != null ? nextLocation.Text : "--";

                // The first location of a route must be the origin, so the position is forced and
                // all three options are locked. Once an origin exists, Intermediate is preselected
                // instead.
                if (!HasOrigin)
                {
                    CurrentLocationPosition = LocationPositions.Origin;
                    rblLocationPosition.Items.FindByValue(((char)LocationPositions.Origin).ToString()).Enabled = false;
                    rblLocationPosition.Items.FindByValue(((char)LocationPositions.Intermediate).ToString()).Enabled = false;
                    rblLocationPosition.Items.FindByValue(((char)LocationPositions.Final).ToString()).Enabled = false;
                }
                else 
                    CurrentLocationPosition = LocationPositions.Intermediate;

                // Stays -1 when nothing was selected, which makes the new node the root.
                hdnParentIndex.Value = index_location.ToString();
                btnCancelDestination.Visible = true;
                // Puts focus on the reference number box inside the destination search control.
                scriptManager.SetFocus(slDestination.FindControl("txtReferenceNumber"));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the selected stored location into the form. hdnLocationIndex gets the node's
        /// depth, which btnApplyDestination_Click reads as an update, and hdnParentIndex gets the
        /// depth before it, for example -1 for the root.
        /// </summary>
        protected void btnEditLocation_Click(object sender, EventArgs e)
        {
            try
            {
                var currentNode = trvLocations.SelectedNode;
                int id_max_min_config_location;
                RelMaxMinConfigLocation location = null;
                if (currentNode == null)
                    return;

                // The first segment of the node Value is the configuration location id; nodes
                // without a positive id are ignored.
                if (int.TryParse(currentNode.Value.Split('/')[0], out id_max_min_config_location) && id_max_min_config_location > 0)
                {
                    // Fields are cleared first so that values from a previous edit do not survive
                    // where the stored location leaves them unset.
                    clearLocationControls();
                    prepareForAddingLocation(true);
                    // The location is read again from the business layer rather than taken from
                    // the node. Null means the read failed and the message is already shown.
                    location = selectLocation(id_max_min_config_location);
                    if (location != null)
                    {
                        hdnParentIndex.Value = (currentNode.Depth - 1).ToString();
                        hdnLocationIndex.Value = currentNode.Depth.ToString();

                        if (currentNode.Parent != null)
                            lblOrigin.Text = currentNode.Parent.Text;
                        else
                            lblOrigin.Text = "--";

                        if (currentNode.ChildNodes.Count > 0)
                            lblDestination.Text = currentNode.ChildNodes[0].Text;
                        else
                            lblDestination.Text = "--";

                        fillLocationInformationForEdit(location);
                        btnCancelDestination.Visible = true;
                        scriptManager.SetFocus(slDestination.FindControl("txtReferenceNumber"));
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Swaps the selected location with the one before it. The business layer swaps them first,
        /// and only on success are the Text and Value of the two nodes exchanged, so the nodes stay
        /// in place and only their contents move. The parent node, which now holds the moved
        /// location, is then selected. The root cannot move up.
        /// </summary>
        protected void btnMoveLocationUp_Click(object sender, EventArgs e)
        {
            try
            {
                var currentNode = trvLocations.SelectedNode;
                if (currentNode == null || currentNode.Parent == null)
                    return;

                var parentNode = currentNode.Parent;
                var parentOfParentNode = parentNode.Parent;
                TreeNode childNode = null;
                TreeNode parentOfChildNode = null;

                if (currentNode.ChildNodes.Count > 0)
                    childNode = currentNode.ChildNodes[0];

                var valueCurrentNode = currentNode.Value;
                int current_id_max_min_config_location, parent_id_max_min_config_location;
                if (int.TryParse(valueCurrentNode.Split('/')[0], out current_id_max_min_config_location) && current_id_max_min_config_location > 0)
                {
                    var valueParentNode = parentNode.Value;
                    if (int.TryParse(valueParentNode.Split('/')[0], out parent_id_max_min_config_location) && parent_id_max_min_config_location > 0)
                    {
                        // switchLocations takes the earlier location's id first, then the later
                        // one's.
                        if (!switchLocations(parent_id_max_min_config_location, current_id_max_min_config_location))
                            return;

                        var currentText = currentNode.Text;
                        var currentValue = currentNode.Value;
                        currentNode.Text = parentNode.Text;
                        currentNode.Value = parentNode.Value;
                        parentNode.Text = currentText;
                        parentNode.Value = currentValue;

                        currentNode.Selected = false;
                        parentNode.Select();
                        selectedNodeChanged();
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of moving up: swaps the selected location with its single child, passing the
        /// current id as the earlier location, then selects the child node, which now shows the
        /// moved location. A node without a child cannot move down.
        /// </summary>
        protected void btnMoveLocationDown_Click(object sender, EventArgs e)
        {
            try
            {
                var currentNode = trvLocations.SelectedNode;
                if (currentNode == null || currentNode.ChildNodes.Count == 0)
                    return;

                var parentNode = currentNode.Parent;

                var childNode = currentNode.ChildNodes[0];
                TreeNode parentOfChildNode = null;
                if (childNode.ChildNodes.Count > 0)
                    parentOfChildNode = childNode.ChildNodes[0];

                var valueCurrentNode = currentNode.Value;
                int current_id_max_min_config_location, parent_id_max_min_config_location;
                if (int.TryParse(valueCurrentNode.Split('/')[0], out current_id_max_min_config_location) && current_id_max_min_config_location > 0)
                {
                    var valueChildNode = childNode.Value;
                    if (int.TryParse(valueChildNode.Split('/')[0], out parent_id_max_min_config_location) && parent_id_max_min_config_location > 0)
                    {
                        if (!switchLocations(current_id_max_min_config_location, parent_id_max_min_config_location))
                            return;
                        
                        var currentText = currentNode.Text;
                        var currentValue = currentNode.Value;
                        currentNode.Text = childNode.Text;
                        currentNode.Value = childNode.Value;
                        childNode.Text = currentText;
                        childNode.Value = currentValue;

                        currentNode.Selected = false;
                        childNode.Select();
                        selectedNodeChanged();
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the selected location. A node with a positive configuration location id is
        /// deleted in the database first, and the tree changes only on success. Deleting the origin
        /// or final destination clears the matching flag, which re-enables that radio option.
        /// </summary>
        protected void btnDeleteLocation_Click(object sender, EventArgs e)
        {
            try
            {
                var currentNode = trvLocations.SelectedNode;
                if (currentNode == null)
                    return;

                int id_max_min_config_location;
                // Starts as true so that a node without a stored id is still removed from the
                // tree.
                bool success = true;
                var valueCurrentNode = currentNode.Value;
                if (int.TryParse(valueCurrentNode.Split('/')[0], out id_max_min_config_location) && id_max_min_config_location > 0)
                {
                    success = deleteDestinationLocation(id_max_min_config_location);
                }

                if (success)
                {
                    // The third segment of the node Value is the position char.
                    switch ((LocationPositions)currentNode.Value.Split('/')[2][0])
                    {
                        case LocationPositions.Origin: HasOrigin = false;
                            break;
                        case LocationPositions.Final: HasFinalDestination = false;
                            break;
                    }

                    deleteNodeFromTree(currentNode);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Saves the location form. A negative hdnLocationIndex means a new location inserted after
        /// the node at hdnParentIndex; otherwise it is the depth of the node being updated. After a
        /// successful save the form closes and a history row is written if values changed; on
        /// failure ValidateSafetyStock runs.
        /// </summary>
        protected void btnApplyDestination_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsValid)
                    return;

                int index_location = -1;
                RelMaxMinConfigLocation insertedLocation = null;
                int parentIndex;
                bool success = false;
                if (!int.TryParse(hdnParentIndex.Value, out parentIndex))
                    parentIndex = -1;

                // Keeps the parent index the form was opened with, because a final destination
                // overrides it for the insert.
                string currentParentIndex = hdnParentIndex.Value;

                if (int.TryParse(hdnLocationIndex.Value, out index_location))
                {
                    if (index_location < 0)//location is new
                    {
                        // A final destination goes at the end of the route. For example, with
                        // locations at depths 0 to 2 its parent index becomes 2 whichever node was
                        // selected.
                        if (CurrentLocationPosition == LocationPositions.Final)
                            hdnParentIndex.Value = getLastNodeDepth().ToString();

                        // insertDestinationLocation reads hdnParentIndex through
                        // createRelMaxMinConfigLocationForUpdating, so the override above must
                        // come first.
                        insertedLocation = insertDestinationLocation();

                        // If the location insert is successful 
                        if (insertedLocation != null)
                        {
                            success = true;
                            // Inserting the origin enables the Final option, which the add handler
                            // locked while the route had no origin.
                            if (insertedLocation.Position == 'O')
                            {
                                HasOrigin = true;
                                rblLocationPosition.Items.FindByValue(((char)LocationPositions.Final).ToString()).Enabled = true;
                            }
                            if (insertedLocation.Position == 'D')
                            {
                                HasFinalDestination = true;
                            }

                            // The tree insert uses the parent index the record was saved with,
                            // after which the hidden field gets the value the form was opened with
                            // back.
                            if (!int.TryParse(hdnParentIndex.Value, out parentIndex))
                                parentIndex = -1;

                            hdnParentIndex.Value = currentParentIndex;

                            insertLocationInTree(insertedLocation, parentIndex);

                            // Each location except the final destination offers, through a browser
                            // confirm, to open the shipping schedule popup. The "return false;" is
                            // stripped from the link script so it runs inside the confirm
                            // expression. The script key is built from the current time.
                            if (insertedLocation.Position != 'D')
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), 
                                "if(confirm('Would you like to set a shipping schedule for this location?'))" + 
                                Script.ShippingSchedulePopUpLink(insertedLocation.IdRelMaxMinConfigLocation).Replace("return false;", string.Empty), true);
                        }
                    }
                    else //location existed
                    {
                        // Updates the stored location and rewrites the tree node at this depth.
                        success = updateDestinationLocation(index_location);
                    }

                    if (success)
                    {
                        prepareForAddingLocation(false);
                        int idRelMaxMinConfigLocation;
                        // A new location's id comes from the insert, and an edited one's from the
                        // hidden field set by fillLocationInformationForEdit. int.Parse throws on
                        // a non-numeric value.
                        if (insertedLocation != null)
                            idRelMaxMinConfigLocation = insertedLocation.IdRelMaxMinConfigLocation;
                        else
                            idRelMaxMinConfigLocation = int.Parse(hdnIdRelMaxMinConfigLocation.Value);

                        // History is built from the current control values, so it reflects what
                        // the form held when saved.
                        insertDestinationLocationHistory(idRelMaxMinConfigLocation);
                    }
                    else
                        ValidateSafetyStock();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// When either safety stock value is above zero, fails the compare validator of whichever
        /// input is enabled and passes the other. With both at zero neither validator is touched.
        /// double.Parse throws when a text box is not numeric.
        /// </summary>
        protected void ValidateSafetyStock()
        {
            if (double.Parse(txtSafetyStockQty.Text) > 0 || double.Parse(txtSafetyStockTime.Text) > 0)
                if (txtSafetyStockQty.Enabled)
                {
                    CompareValidatorStockSafety.IsValid = false;
                    CompareValidatorStockSafetyTime.IsValid = true;
                }
                else
                {
                    CompareValidatorStockSafetyTime.IsValid = false;
                    CompareValidatorStockSafety.IsValid = true;
                }
        }

        /// <summary>
        /// Closes the form and shows the tree again without saving. The field values remain until
        /// the next clearLocationControls.
        /// </summary>
        protected void btnCancelDestination_Click(object sender, EventArgs e)
        {
            try
            {
                prepareForAddingLocation(false);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// On a found destination, loads its users as selectable contacts and rebuilds the logistic
        /// route popup link from the previous location's city to this one. Otherwise it shows the
        /// lookup error or a not-found message.
        /// </summary>
        protected void slDestination_Validated(object sender, UserControls.SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                var destination = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound)
                {
                    fillLocationContacts(destination.IdUbicacion);

                    updateSearchLogisticRouteButtonAttribute(destination);
                }
                else
                {
                    if (e.Exception != null)
                        lblMessages.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblMessages.Text = Resources.Errors.LocationNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Clearing the destination drops both the available contacts and those marked as selected,
        /// then rebinds the grid.
        /// </summary>
        protected void slDestination_Cleared(object sender, EventArgs e)
        {
            try
            {
                SelectedLocationContacts = LocationContacts = new List<RelMaxMinConfigContact>();
                grdLocationContacts.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds the found transport supplier unless one with the same IdTransportSupplier is
        /// already listed, and marks the at-least-one validator as passed. The search box is
        /// cleared after any found result, duplicates included, so the next supplier can be typed.
        /// </summary>
        protected void seTransportSupplier_Validated(object sender, UserControls.SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            try
            {
                var transportSupplier = e.SupplyTrackObject;
                if (e.Exception == null && e.ObjectFound)
                {
                    if (!findTransportSupplier(transportSupplier.IdEntidad))
                    {
                        LocationTransportSuppliers.Add(createRelTransportSupplier(transportSupplier));
                        grdTransportSuppliers.DataBind();
                        cuvTransportSupplier.IsValid = true;
                    }
                    seTransportSupplier.Clear();
                }
                else
                {
                    if (e.Exception != null)
                        lblMessages.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblMessages.Text = Resources.Errors.TransportSupplierNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rows map to list entries by index, so the grid must be bound in the order of
        /// LocationTransportSuppliers.
        /// </summary>
        protected void grdTransportSuppliers_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                LocationTransportSuppliers.RemoveAt(e.RowIndex);
                grdTransportSuppliers.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// For each data row, ticks the checkbox when the bound contact's Login matches a selected
        /// contact, comparing through ToUpper. It then copies that contact's link id, Login and
        /// Email onto the bound item, and the first match ends the search.
        /// </summary>
        protected void grdLocationContacts_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                var row = e.Row;
                // DataItem is null for header and footer rows, which is why contact is used only
                // after the RowType check.
                var contact = row.DataItem as RelMaxMinConfigContact;
                if (row.RowType == DataControlRowType.DataRow)
                {
                    var ckbSelect = row.FindControl("ckbSelectContact") as CheckBox;
                    foreach (var selectedContact in SelectedLocationContacts)
                        if (selectedContact.Login.ToUpper() == contact.Login.ToUpper())
                        {
                            contact.IdRelMaxMinConfigLocation = selectedContact.IdRelMaxMinConfigLocation;
                            contact.Login = selectedContact.Login;
                            contact.Email = selectedContact.Email;
                            ckbSelect.Checked = true;
                            break;
                        }

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Valid only when at least one transport supplier is listed.
        /// enableTransportSupplierAndShippingSchedule disables this validator for final
        /// destinations.
        /// </summary>
        protected void cuvTransportSupplier_ServerValidate(object source, ServerValidateEventArgs args)
        {
            try
            {
                args.IsValid = LocationTransportSuppliers.Count > 0;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Applies the position rules. An origin has no inventory levels but ships, so it needs
        /// transport suppliers. An intermediate has both. A final destination has inventory levels
        /// but no transport supplier or shipping schedule.
        /// </summary>
        protected void rblLocationPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (CurrentLocationPosition)
                {
                    case LocationPositions.Origin:
                        showInventoryLevelsControls(false);
                        enableTransportSupplierAndShippingSchedule(true);
                        break;
                    case LocationPositions.Intermediate:
                        showInventoryLevelsControls(true);
                        enableTransportSupplierAndShippingSchedule(true);
                        break;
                    case LocationPositions.Final:
                        showInventoryLevelsControls(true);
                        enableTransportSupplierAndShippingSchedule(false);
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #endregion

        #region Methods

        #region general

        /// <summary>
        /// Redirects users who lack the first role to the no-access page; Response.Redirect with
        /// true ends the response, so nothing below runs for them. The apply and search rights are
        /// stored in ViewState and drive which buttons are visible. The popup master type is kept
        /// in the redirect when the page runs as a popup.
        /// </summary>
        private void setSecuritySettings()
        {
            var security_BLL = new SecurityBLL(getLoginInfo());
            if (!security_BLL.IsInRole("1156"))
                Response.Redirect("~/Formas/noacceso.aspx" + (PopUp ? "?MasterType=pop" : string.Empty), true);

            UserCanApply = security_BLL.IsInRole("1157");
            UserCanSearch = security_BLL.IsInRole("1158");

            // Without apply rights every button that writes data or opens the location form is
            // hidden.
            if (!UserCanApply)
            {
                btnNew.Visible = false;
                btnApplyHeader.Visible = false;
                btnApplyDestination.Visible = false;
                btnAddLocation.Visible = false;
                btnEditLocation.Visible = false;
                btnCancelDestination.Visible = false;
                btnDeleteLocation.Visible = false;
            }

            // Search visibility depends on the search right alone.
            btnSearch.Visible = UserCanSearch;
        }

        /// <summary>
        /// Adds client-side handlers on the first request. The date boxes push typed text into
        /// their calendars, and each numeric box passes its new value to a client function with the
        /// id of the hidden field that the server setters fill with the other unit. Safety stock,
        /// minimum and maximum are wired in time/quantity pairs: editing one updates its label,
        /// fills the partner box through timeToQuantity or quantityToTime and updates the partner's
        /// label.
        /// </summary>
        private void setControlsAttributes()
        {
            //delete location button
            btnDeleteLocation.OnClientClick = "if(!confirm('" + Resources.SupplyTrack.DeleteLocationConfirmation + "'))return false;";

            //header fechas
            mevEndDate.InvalidValueMessage = mevInitialDate.InvalidValueMessage = "<img src=\"../../Recursos/Imagenes/Campore2.gif\" class=\"ImagenError\" title=\"" + Resources.SupplyTrack.InvalidValue + "\"/>";            
            // ClientID is used because controls inside naming containers render with ids that
            // differ from their server ids.
            txtInitialDate.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," + calInitialDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');");
            txtEndDate.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," + calEndDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');");
            
            //destinations controls
            txtSupplierCapacity.Attributes.Add("onchange", "changeTimeValue('" + hdnSupplierCapacity.ClientID + "', this.value)");
            txtTotalDedicated.Attributes.Add("onchange", "changeTimeValue('" + hdnTotalDedicated.ClientID + "', this.value)");
            // Transit time uses the 24-hour variant, matching TransitTime's fixed 24 hours per
            // day.
            txtTransitTime.Attributes.Add("onchange", "changeTimeValue24('" + hdnTransitTime.ClientID + "', this.value)");
            txtHandlingTime.Attributes.Add("onchange", "changeTimeValue('" + hdnHandlingTime.ClientID + "', this.value)");
            txtTotalLeadTime.Attributes.Add("onchange", "changeTimeValue('" + hdnTotalLeadTime.ClientID + "', this.value)");
            txtMinimumConsumption.Attributes.Add("onchange", "changeQtyTimeValue('" + hdnMinimumConsumption.ClientID + "', this.value)");
            txtMaximumConsumption.Attributes.Add("onchange", "changeQtyTimeValue('" + hdnMaximumConsumption.ClientID + "', this.value)");
            txtAverageConsumption.Attributes.Add("onchange", "changeQtyTimeValue('" + hdnAverageConsumption.ClientID + "', this.value)");
            // Only the safety stock handlers also call switchValidatorSafetyQuantity; the minimum
            // and maximum handlers do not.
            txtSafetyStockTime.Attributes.Add("onchange", "$('#" + lblSafetyStockTime.ClientID + "').text(this.value); " +
                                                          "$('#" + txtSafetyStockQty.ClientID + "').val(timeToQuantity(this.value)); " +
                                                          "$('#" + lblSafetyStockQty.ClientID+ "').text(timeToQuantity(this.value));" + 
                                                          "switchValidatorSafetyQuantity (); ");
            txtMinimumTime.Attributes.Add("onchange", "$('#" + lblMinimumTime.ClientID + "').text(this.value); " +
                                                          "$('#" + txtMinimumQty.ClientID + "').val(timeToQuantity(this.value)); " +
                                                          "$('#" + lblMinimumQty.ClientID + "').text(timeToQuantity(this.value));");
            txtMaximumTime.Attributes.Add("onchange", "$('#" + lblMaximumTime.ClientID + "').text(this.value); " +
                                                          "$('#" + txtMaximumQty.ClientID + "').val(timeToQuantity(this.value)); " +
                                                          "$('#" + lblMaximumQty.ClientID + "').text(timeToQuantity(this.value));");

            // Quantity edits also pass the recalculated time to changeTimeValue so that the hidden
            // time field follows the quantity.
            txtSafetyStockQty.Attributes.Add("onchange", "$('#" + lblSafetyStockQty.ClientID + "').text(this.value); " +
                                                          "$('#" + txtSafetyStockTime.ClientID + "').val(quantityToTime(this.value)); " +
                                                          "$('#" + lblSafetyStockTime.ClientID + "').text(quantityToTime(this.value)); " +
                                                          "changeTimeValue('" + hdnSafetyStockTime.ClientID + "',$('#" + txtSafetyStockTime.ClientID + "').val());" +
                                                          "switchValidatorSafetyQuantity ();");
            txtMinimumQty.Attributes.Add("onchange", "$('#" + lblMinimumQty.ClientID + "').text(this.value); " +
                                                          "$('#" + txtMinimumTime.ClientID + "').val(quantityToTime(this.value)); " +
                                                          "$('#" + lblMinimumTime.ClientID + "').text(quantityToTime(this.value)); " +
                                                          "changeTimeValue('" + hdnMinimumTime.ClientID + "',$('#" + txtMinimumTime.ClientID + "').val());");
            txtMaximumQty.Attributes.Add("onchange", "$('#" + lblMaximumQty.ClientID + "').text(this.value); " +
                                                          "$('#" + txtMaximumTime.ClientID + "').val(quantityToTime(this.value)); " +
                                                          "$('#" + lblMaximumTime.ClientID + "').text(quantityToTime(this.value)); " +
                                                          "changeTimeValue('" + hdnMaximumTime.ClientID + "',$('#" + txtMaximumTime.ClientID + "').val());");

        }

        #endregion

        #region header

        /// <summary>
        /// Inserts the header from the search controls and calendars. An end date is sent only when
        /// one is selected, since an empty calendar reports DateTime.MinValue. Returns false after
        /// showing the error on a validation failure.
        /// </summary>
        private bool insertMaxMinConfigurationHeader()
        {
            var maxminconfig_BLL = new MaxMinConfigBLL(getLoginInfo());
            var maxminconfig = new MaxMinConfig();

            try
            {
                maxminconfig.IdSupplierCustomer = seSupplierCustomer.ObjectId;
                maxminconfig.IdPartModel = spmPartModel.ObjectId;
                maxminconfig.StartDate = calInitialDate.SelectedDate;

                if (calEndDate.SelectedDate != DateTime.MinValue)
                    maxminconfig.EndDate = calEndDate.SelectedDate;

                // The returned id goes into ViewState through the setter, which switches
                // btnApplyHeader_Click to updating on later postbacks.
                IdMaxMinConfiguration = maxminconfig_BLL.Insert(maxminconfig);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the same fields as the insert plus the current id. A failure is shown in the
        /// message label and is not reported to the caller.
        /// </summary>
        private void updateMaxMinConfigurationHeader()
        {
            var maxminconfig_BLL = new MaxMinConfigBLL(getLoginInfo());
            var maxminconfig = new MaxMinConfig();

            try
            {
                maxminconfig.IdSupplierCustomer = seSupplierCustomer.ObjectId;
                maxminconfig.IdPartModel = spmPartModel.ObjectId;
                maxminconfig.StartDate = calInitialDate.SelectedDate;

                if (calEndDate.SelectedDate != DateTime.MinValue)
                    maxminconfig.EndDate = calEndDate.SelectedDate;

                maxminconfig.IdMaxMinConfig = IdMaxMinConfiguration;
                maxminconfig_BLL.Update(maxminconfig);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads a stored configuration. It fills the supplier/customer control, then sets the
        /// control types and the part/model filter from that entity before filling the part/model,
        /// so that lookup is limited to it. It then sets the dates, builds the location tree and
        /// rebuilds the origin and final flags from the stored positions.
        /// </summary>
        private void loadMaxMinConfiguration(int idConfiguration)
        {
            var maxminConfig = getMaxMinConfiguration(idConfiguration);
            if (maxminConfig != null)
            {
                seSupplierCustomer.ValidateAndFill(maxminConfig.IdSupplierCustomer);
                changeSupplierPartCustomerModel();
                if (IsPartSupplier)
                {
                    seSupplierCustomer.Type = UserControls.SupplyTrackEntityType.Supplier;
                    spmPartModel.Type = UserControls.SupplyTrackSearchPartModelType.Part;
                    spmPartModel.FilterParameters["IdProveedor"] = seSupplierCustomer.ObjectId;
                }
                else
                {
                    seSupplierCustomer.Type = UserControls.SupplyTrackEntityType.Customer;
                    spmPartModel.Type = UserControls.SupplyTrackSearchPartModelType.Model;
                    spmPartModel.FilterParameters["IdCliente"] = seSupplierCustomer.ObjectId;
                }
                spmPartModel.ValidateAndFill(maxminConfig.IdPartModel);
                // Requires a stored start date, since Value on a null Nullable throws.
                calInitialDate.SelectedDate = maxminConfig.StartDate.Value;
                // An end date equal to DateTime.MinValue is treated as none and leaves the
                // calendar empty.
                if (maxminConfig.EndDate != null  && maxminConfig.EndDate != DateTime.MinValue.Date)
                    calEndDate.SelectedDate = maxminConfig.EndDate.Value;

                divDestinationsInformation.Visible = true;
                // LstLocation is cast to List because bindLocationsTree uses List.Find.
                bindLocationsTree((List<RelMaxMinConfigLocation>)maxminConfig.LstLocation);
                if (maxminConfig.LstLocation != null && maxminConfig.LstLocation.Count > 0)
                {
                    foreach (RelMaxMinConfigLocation current in maxminConfig.LstLocation)
                    {
                        if (current.Position == 'O')
                            HasOrigin = true;
                        if (current.Position == 'D')
                            HasFinalDestination = true;
                    }
                    // Only a route with locations locks the header and collapses it on the client;
                    // an empty configuration can still change supplier and part.
                    disableHeader(true);
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "CollapseHeader();", true);
                }
            }
        }

        /// <summary>
        /// Sets both search control types and all four labels to supplier/part or customer/model
        /// according to the radio list.
        /// </summary>
        private void changeSupplierPartCustomerModel()
        {
            if (IsPartSupplier)
            {
                seSupplierCustomer.Type = UserControls.SupplyTrackEntityType.Supplier;
                spmPartModel.Type = UserControls.SupplyTrackSearchPartModelType.Part;

                seSupplierCustomer.ReferenceNumberLabelText = Resources.SupplyTrack.Supplier;
                spmPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.Part;
                lblSummarySupplierCustomerText.Text = Resources.SupplyTrack.Supplier + ":";
                lblSummaryPartModelText.Text = Resources.SupplyTrack.Part + ":";
            }
            else
            {
                seSupplierCustomer.Type = UserControls.SupplyTrackEntityType.Customer;
                spmPartModel.Type = UserControls.SupplyTrackSearchPartModelType.Model;

                seSupplierCustomer.ReferenceNumberLabelText = Resources.SupplyTrack.Customer;
                spmPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.Model;
                lblSummarySupplierCustomerText.Text = Resources.SupplyTrack.Customer + ":";
                lblSummaryPartModelText.Text = Resources.SupplyTrack.Model + ":";
            }
        }

        #endregion

        #region locations

        /// <summary>
        /// Loads package options for the chosen supplier and part, or customer and model, in the
        /// user's culture, and does nothing until both are chosen. The finally block binds even
        /// after a failed query, using an empty list.
        /// </summary>
        private void loadPackageSettings()
        {
            if (IdSupplierCustomer > 0 && IdPartModel > 0)
            {
                var loginInfo = getLoginInfo();
                var packageSettingsBLL = new PackageSettingsBLL(loginInfo);
                var packageSettingsFinder = new PackageSettingsFinder();
                List<PackageSettings> lstPackages = null;

                try
                {
                    if (IsPartSupplier)
                    {
                        packageSettingsFinder.IdSupplier = IdSupplierCustomer;
                        packageSettingsFinder.IdPart = IdPartModel;
                    }
                    else
                    {
                        packageSettingsFinder.IdCustomer = IdSupplierCustomer;
                        packageSettingsFinder.IdModel = IdPartModel;
                    }

                    packageSettingsFinder.Culture = loginInfo.Culture;
                    lstPackages = (List<PackageSettings>)packageSettingsBLL.Select(packageSettingsFinder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                finally
                {
                    ddlPackageSettings.DataSource = lstPackages ?? new List<PackageSettings>();
                    ddlPackageSettings.DataBind();
                }
            }
        }

        /// <summary>
        /// Binds the languages offered for the extra notification address in the user's culture.
        /// After a failure the list binds empty.
        /// </summary>
        private void loadNotificationLanguage()
        {
            var loginInfo = getLoginInfo();
            var oBLL = new CatLanguageBLL(loginInfo);
            var finder = new CatalogFinder();
            IList<CatLanguage> lstLanguages = null;

            try
            {
                finder.Culture = loginInfo.Culture;
                lstLanguages = oBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            finally
            {
                ddlAlsoNotifyLanguage.DataSource = lstLanguages ?? new List<CatLanguage>();
                ddlAlsoNotifyLanguage.DataBind();
            }
        }

        /// <summary>
        /// Returns the configuration with its locations, or null after showing the error.
        /// </summary>
        private MaxMinConfig getMaxMinConfiguration(int idConfiguration)
        {
            var maxminconfig_BLL = new MaxMinConfigBLL(getLoginInfo());
            try
            {
                return maxminconfig_BLL.Select(idConfiguration);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Resets the location form to a new-location state. Hidden ids and indexes go to -1 and
        /// hours per day to 24, the available contacts and transport suppliers are emptied, no
        /// package is selected, hours become the unit and numeric fields go to zero. Safety,
        /// minimum and maximum switch to quantity entry: quantity boxes and time labels are shown,
        /// time boxes and quantity labels hidden.
        /// </summary>
        private void clearLocationControls()
        {
            hdnHoursPerDay.Value = lblHoursPerDay.Text = "24";
            hdnIdRelMaxMinConfigLocation.Value = "-1";
            hdnParentIndex.Value = "-1";
            // This -1 is what marks the form as a new location for btnApplyDestination_Click.
            hdnLocationIndex.Value = "-1";

            //destination
            slDestination.Clear();
            LocationContacts = new List<RelMaxMinConfigContact>();
            grdLocationContacts.DataBind();
            txtAlsoNotify.Text = string.Empty;

            //transport supplier
            LocationTransportSuppliers = new List<RelMaxMinConfigLocationTransportSupplier>();
            grdTransportSuppliers.DataBind();

            //package settings
            txtPackingLot.Text = "0";
            // Relies on the "-1" item added in spmPartModel_Validated, because setting
            // SelectedValue to a value not in the list throws.
            ddlPackageSettings.SelectedValue = "-1";

            //inventory levels
            rdbLeadTimeDays.Checked = false;
            // Hours is the starting unit for every new or edited location.
            rdbLeadTimeHours.Checked = true;
            hdnSupplierCapacity.Value = txtSupplierCapacity.Text = 0.ToString("F3");
            hdnTotalDedicated.Value = txtTotalDedicated.Text = 0.ToString("F3");
            txtDedicatedPercentage.Text = 0.ToString("F3");
            hdnTransitTime.Value = txtTransitTime.Text = 0.ToString("F3");
            hdnHandlingTime.Value = txtHandlingTime.Text = 0.ToString("F3");
            hdnTotalLeadTime.Value = txtTotalLeadTime.Text = 0.ToString("F3");
            hdnMinimumConsumption.Value = txtMinimumConsumption.Text = 0.ToString("F3");
            hdnMaximumConsumption.Value = txtMaximumConsumption.Text = 0.ToString("F3");
            hdnAverageConsumption.Value = txtAverageConsumption.Text = 0.ToString("F3");
            rdbStockInTimeUnit.Checked = false;
            rdbStockInQuantityUnit.Checked = true;
            lblStockTimeUnit.Text = Resources.SupplyTrack.Hours;
            hdnSafetyStockTime.Value = lblSafetyStockTime.Text = txtSafetyStockTime.Text = 0.ToString("F3");
            hdnMinimumTime.Value = lblMinimumTime.Text = txtMinimumTime.Text = 0.ToString("F3");
            hdnMaximumTime.Value = lblMaximumTime.Text = txtMaximumTime.Text = 0.ToString("F3");
            lblMaximumQty.Text = txtMaximumQty.Text = 0.ToString("F3");
            lblMinimumQty.Text = txtMinimumQty.Text = 0.ToString("F3");
            lblSafetyStockQty.Text = txtSafetyStockQty.Text = 0.ToString("F3");

            // Hide hours fields
            txtSafetyStockTime.Style["display"] = "none";
            lblSafetyStockQty.Style["display"] = "none";
            txtMinimumTime.Style["display"] = "none";
            lblMinimumQty.Style["display"] = "none";
            txtMaximumTime.Style["display"] = "none";
            lblMaximumQty.Style["display"] = "none";

            // Show quantity fields
            txtSafetyStockQty.Style.Remove("display");
            lblSafetyStockTime.Style.Remove("display");
            txtMinimumQty.Style.Remove("display");
            lblMinimumTime.Style.Remove("display");
            txtMaximumQty.Style.Remove("display");
            lblMaximumTime.Style.Remove("display");

            ckbUpdateConsumptionFromRelease.Checked = false;

            // Cycle time in hours as loaded for the previous location; it stays zero until
            // loadSupplierLocationPartSettings sets it.
            hdnOriginalCycleTimeHours.Value = 0.ToString("F3");
        }

        /// <summary>
        /// Switches between the tree view (add false) and the location form (add true). The tree
        /// and its toolbar are disabled while the form is open, so the depths held in the hidden
        /// index fields refer to an unchanged tree.
        /// </summary>
        private void prepareForAddingLocation(bool add)
        {
            if (add)
            {
                tblTreeLocations.Style["display"] = "none";
            }
            else
                tblTreeLocations.Style.Remove("display");

            trvLocations.Enabled = !add;
            tdTreeToolBar.Visible = !add;
            tblLocationInformation.Visible = add;
        }

        /// <summary>
        /// Fills the form from a stored location. The id goes into the hidden field first so that
        /// the position change at the end can enable the shipping schedule link.
        /// loadSupplierLocationPartSettings sets hours per day before the time setters convert with
        /// it, and SupplierCapacity then replaces the cycle time it loaded. clearLocationControls
        /// already chose hours, so text boxes show stored hours and hidden fields show days.
        /// </summary>
        private void fillLocationInformationForEdit(RelMaxMinConfigLocation location)
        {
            hdnIdRelMaxMinConfigLocation.Value = location.IdRelMaxMinConfigLocation.ToString();

            //destination
            SelectedLocationContacts = (List<RelMaxMinConfigContact>)location.LstContact;
            slDestination.ValidateAndFill(location.IdLocation);

            //transport suppliers
            LocationTransportSuppliers = (List<RelMaxMinConfigLocationTransportSupplier>)location.LstTransportSupplier;
            grdTransportSuppliers.DataBind();

            txtAlsoNotify.Text = location.AlsoNotify;

            //package settings
            txtPackingLot.Text = location.Quantity.ToString();
            // A package no longer offered falls back to the "-1" no-package item, and a language
            // not in the list falls back to the first one.
            if (ddlPackageSettings.Items.FindByValue(location.IdPackage.ToString()) != null)
                ddlPackageSettings.SelectedValue = location.IdPackage.ToString();
            else
                ddlPackageSettings.SelectedValue = "-1";

            if (ddlAlsoNotifyLanguage.Items.FindByValue(location.AlsoNotifyLanguage) != null)
                ddlAlsoNotifyLanguage.SelectedValue = location.AlsoNotifyLanguage;
            else
                ddlAlsoNotifyLanguage.SelectedIndex = 0;

            //inventory levels
            loadSupplierLocationPartSettings(location.IdPreviousLocation);
            SupplierCapacity = location.SupplierCapacity;
            DedicatedPercentage = location.DedicatedPercentage;
            TotalDedicated = location.LeadTime1;
            TransitTime = location.TransitTime;
            HandlingTime = location.HandlingTime;
            TotalLeadTime = location.TotalLeadTime;
            MinimumConsumption = location.MinimumConsumptionQty;
            MaximumConsumption = location.MaximumConsumptionQty;
            AverageConsumption = location.AverageConsumptionQty;
            SafetyStockQty = location.SafetyQty;
            SafetyStockTime = location.SafetyTime;
            MinimumQty = location.MinimumQty;
            MinimumTime = location.MinimumTime;
            MaximumQty = location.MaximumQty;
            MaximumTime = location.MaximumTime;
            UpdateConsumptionFromRelease = location.UpdateConsumptionFromRelease;

            CurrentLocationPosition = (LocationPositions)location.Position;
            if (SafetyStockQty > 0) {
                CompareValidatorStockSafety.IsValid = false;
            }

        }

        /// <summary>
        /// Reads hours per day and cycle time for the chosen part/model at the given location from
        /// the first matching setting. Hours per day is HoursPerShift × ShiftsPerDay, for example 8
        /// × 2 = 16, and a 32-hour cycle time is then 2 days. With no id, no match or an error, the
        /// defaults are 24 hours per day and zero cycle time.
        /// </summary>
        private void loadSupplierLocationPartSettings(int idSupplierLocation)
        {
            var relPartModelSupplierCustomerLocationBLL = new RelPartModelSupplierCustomerLocationBLL(getLoginInfo());
            var relPartModelSupplierCustomerLocationFinder = new RelPartModelSupplierCustomerLocationFinder();
            IList<RelPartModelSupplierCustomerLocation> lstLocationParts;
            
            decimal hoursPerDay = 24;
            decimal cycleTimeHours = 0;
            decimal cycleTimeDays = 0;
            if (idSupplierLocation > 0)
            {
                relPartModelSupplierCustomerLocationFinder.IdPartModel = IdPartModel;
                relPartModelSupplierCustomerLocationFinder.IdSupplierCustomer = IdSupplierCustomer;
                relPartModelSupplierCustomerLocationFinder.IdUbicacion = idSupplierLocation;

                try
                {
                    lstLocationParts = relPartModelSupplierCustomerLocationBLL.Select(relPartModelSupplierCustomerLocationFinder);
                    if (lstLocationParts != null && lstLocationParts.Count > 0)
                    {
                        hoursPerDay = lstLocationParts[0].HoursPerShift * lstLocationParts[0].ShiftsPerDay;
                        cycleTimeHours = lstLocationParts[0].CycleTime;
                        // A zero hours per day gives 0 days instead of dividing by zero.
                        cycleTimeDays = hoursPerDay > 0 ? cycleTimeHours / hoursPerDay : 0;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }

            // Written with two decimals; toHours, toDays and the quantity conversions read hours
            // per day back from hdnHoursPerDay.
            lblHoursPerDay.Text = hdnHoursPerDay.Value = hoursPerDay.ToString("F2");
            txtSupplierCapacity.Text = (AreValuesInHours ? cycleTimeHours : cycleTimeDays).ToString("F3");
            // The hidden field holds the unit not displayed; for example, in hours mode 32.000 is
            // shown and 2.000 is hidden.
            hdnSupplierCapacity.Value = (AreValuesInHours ? cycleTimeDays : cycleTimeHours).ToString("F3");

            // Kept in hours whatever unit is displayed.
            hdnOriginalCycleTimeHours.Value = cycleTimeHours.ToString("F3");
        }

        /// <summary>
        /// Loads the users of the location and turns them into contact entries for the grid,
        /// rebinding in the finally block so the grid follows the new list.
        /// </summary>
        private void fillLocationContacts(int idLocation)
        {
            var loginInfo = getLoginInfo();
            var userBLL = new UserBLL(loginInfo);
            var userFinder = new UserFinder();
            List<User> lstContacts = null;

            try
            {
                userFinder.IdLocation = idLocation;
                lstContacts = (List<User>)userBLL.Select(userFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            finally
            {
                LocationContacts = createLocationContacts(lstContacts);
                grdLocationContacts.DataBind();
            }
        }

        /// <summary>
        /// Copies only Name, Login and Email. The link id stays unset until a stored selection is
        /// matched in grdLocationContacts_RowDataBound.
        /// </summary>
        private List<RelMaxMinConfigContact> createLocationContacts(List<User> lstContacts)
        {
            List<RelMaxMinConfigContact> location_contacts = new List<RelMaxMinConfigContact>();
            RelMaxMinConfigContact contact;
            foreach (var contact_supply_track in lstContacts)
            {
                contact = new RelMaxMinConfigContact();
                contact.Name = contact_supply_track.Name;
                contact.Login = contact_supply_track.Login;
                contact.Email = contact_supply_track.Email;
                location_contacts.Add(contact);
            }
            return location_contacts;
        }

        /// <summary>
        /// Linear search by IdTransportSupplier, used to keep duplicates out of the list.
        /// </summary>
        private bool findTransportSupplier(int idTransportSupplier)
        {
            foreach (var transportSupplier in LocationTransportSuppliers)
            {
                if (transportSupplier.IdTransportSupplier == idTransportSupplier)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Name prefers RazonSocial and falls back to NombreCorto when RazonSocial is blank. Trim
        /// is called on both, so both must be non-null.
        /// </summary>
        private RelMaxMinConfigLocationTransportSupplier createRelTransportSupplier(Entidad transportSupplier)
        {
            return new RelMaxMinConfigLocationTransportSupplier
            {
                IdTransportSupplier = transportSupplier.IdEntidad,
                Name = !string.IsNullOrEmpty(transportSupplier.RazonSocial.Trim()) ? transportSupplier.RazonSocial.Trim() : transportSupplier.NombreCorto.Trim(),
                Number = transportSupplier.NumeroEntidad
            };
        }

        /// <summary>
        /// Locks or unlocks the configuration type and both header search controls; the date fields
        /// are not affected.
        /// </summary>
        private void disableHeader(bool disable)
        {
            rblConfigurationType.Enabled = !disable;
            seSupplierCustomer.Enabled = !disable;
            spmPartModel.Enabled = !disable;
        }

        /// <summary>
        /// Returns the stored location with its contacts and transport suppliers, or null after
        /// showing the error.
        /// </summary>
        private RelMaxMinConfigLocation selectLocation(int idRelMaxMinConfigLocation)
        {
            var relMaxMinConfigLocationBLL = new RelMaxMinConfigLocationBLL(getLoginInfo());
            try
            {
                return relMaxMinConfigLocationBLL.Select(idRelMaxMinConfigLocation);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Builds the location from the form and inserts it. The returned id is written onto the
        /// same object, which the caller adds to the tree; null means failure with the message
        /// shown.
        /// </summary>
        private RelMaxMinConfigLocation insertDestinationLocation()
        {
            RelMaxMinConfigLocation destinationLocation;
            var relMaxMinConfigLocationBLL = new RelMaxMinConfigLocationBLL(getLoginInfo());
            destinationLocation = createRelMaxMinConfigLocationForUpdating();
            try
            {
                destinationLocation.IdRelMaxMinConfigLocation = relMaxMinConfigLocationBLL.Insert(destinationLocation);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                return null;
            }
            return destinationLocation;
        }

        /// <summary>
        /// Records a history row for the saved location only when its values differ from the newest
        /// existing row, or when there is none. The row is built from the current form rather than
        /// read from the database, and it is dated today.
        /// </summary>
        private bool insertDestinationLocationHistory(int idRelMaxMinconfigLocation)
        {
            RelMaxMinConfigLocation location;
            var locationHistoryDAL = new RelMaxMinConfigLocationHistoryDAL();
            location = createRelMaxMinConfigLocationForUpdating();
            var locationHistory = createRelMaxMinConfigurationLocationHistory(location);
            locationHistory.IdRelMaxMinConfigLocation = idRelMaxMinconfigLocation;
            try
            {
                RelMaxMinConfigLocationHistory LastHistory = GetLastHistory(idRelMaxMinconfigLocation);

                if (ExistChanges(locationHistory, LastHistory))
                    locationHistoryDAL.Insert(locationHistory);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when either row is null or any listed field differs. MinimumTime,
        /// MaximumTime and Date are not compared, so a change in those alone writes no new row.
        /// </summary>
        private bool ExistChanges(RelMaxMinConfigLocationHistory r1, RelMaxMinConfigLocationHistory r2)
        {
            if (r1 == null || r2 == null)
                return true;

            return !(r1.AverageConsumptionQty == r2.AverageConsumptionQty &&
                   r1.DedicatedPercentage == r2.DedicatedPercentage &&
                   r1.HandlingTime == r2.HandlingTime &&
                   r1.IdCUM == r2.IdCUM &&
                   r1.IdLocation == r2.IdLocation &&
                   r1.IdMaxMinConfig == r2.IdMaxMinConfig &&
                   r1.IdPackage == r2.IdPackage &&
                   r1.IdPreviousLocation == r2.IdPreviousLocation &&
                   r1.LeadTime1 == r2.LeadTime1 &&
                   r1.MaximumConsumptionQty == r2.MaximumConsumptionQty &&
                   r1.MaximumQty == r2.MaximumQty &&
                   r1.MinimumConsumptionQty == r2.MinimumConsumptionQty &&
                   r1.MinimumQty == r2.MinimumQty &&
                   r1.Quantity == r2.Quantity &&
                   r1.SafetyQty == r2.SafetyQty &&
                   r1.SafetyTime == r2.SafetyTime &&
                   r1.SupplierCapacity == r2.SupplierCapacity &&
                   r1.TotalLeadTime == r2.TotalLeadTime &&
                   r1.TransitTime == r2.TransitTime);
        }

        /// <summary>
        /// Returns the last row in the order the DAL returns them, or null when there are none.
        /// </summary>
        private RelMaxMinConfigLocationHistory GetLastHistory(int idRelMaxMinConfigLocation)
        {
            RelMaxMinConfigLocationHistory historyResult = new RelMaxMinConfigLocationHistory();
            RelMaxMinConfigLocationHistoryFinder locationHistoriesFinder = new RelMaxMinConfigLocationHistoryFinder();

            locationHistoriesFinder.IdRelMaxMinConfigLocation = idRelMaxMinConfigLocation;

            RelMaxMinConfigLocationHistoryDAL locationHistoriesDAL = new RelMaxMinConfigLocationHistoryDAL();
            IList<RelMaxMinConfigLocationHistory> locationHistories = locationHistoriesDAL.Select(locationHistoriesFinder);
            if (locationHistories.Count > 0)
            {
                return locationHistories[locationHistories.Count - 1];
            }
            return null;
        }

        /// <summary>
        /// Saves the form over the location whose id is in hdnIdRelMaxMinConfigLocation, then
        /// rewrites the tree node at locationIndex with the new description and a Value in the same
        /// id/location/position format. If the update fails it returns false with the message shown
        /// and leaves the tree untouched.
        /// </summary>
        private bool updateDestinationLocation(int locationIndex)
        {
            var relMaxMinConfigLocation = createRelMaxMinConfigLocationForUpdating();
            relMaxMinConfigLocation.IdRelMaxMinConfigLocation = int.Parse(hdnIdRelMaxMinConfigLocation.Value);

            try
            {
                updateLocation(relMaxMinConfigLocation);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                return false;
            }

            var location = findNodeByDepth(locationIndex);
            if (location != null)
            {
                location.Text = relMaxMinConfigLocation.LocationDescription;
                location.Value = relMaxMinConfigLocation.IdRelMaxMinConfigLocation + "/" + relMaxMinConfigLocation.IdLocation + "/" + relMaxMinConfigLocation.Position;
            }
            return true;
        }

        /// <summary>
        /// Exceptions from the update propagate to the caller, which shows them.
        /// </summary>
        protected void updateLocation(RelMaxMinConfigLocation location)
        {
            var relMaxMinConfigLocationBLL = new RelMaxMinConfigLocationBLL(getLoginInfo());
            try
            {
                relMaxMinConfigLocationBLL.Update(location);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the location row permanently and returns false with the message shown on
        /// failure.
        /// </summary>
        private bool deleteDestinationLocation(int idRelMaxMinConfigLocation)
        {
            var relMaxMinConfigLocationBLL = new RelMaxMinConfigLocationBLL(getLoginInfo());
            try
            {
                relMaxMinConfigLocationBLL.PhysicalDelete(idRelMaxMinConfigLocation);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes a history row permanently by its own id, with the same error handling.
        /// </summary>
        private bool deleteDestinationLocationHistory(int idRelMaxMinConfigLocationHistory)
        {
            var relMaxMinConfigLocationHistoryDAL = new RelMaxMinConfigLocationHistoryDAL();
            try
            {
                relMaxMinConfigLocationHistoryDAL.PhysicalDelete(idRelMaxMinConfigLocationHistory);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects every form value into a new location object, used for inserts, updates and
        /// history rows. Times and consumptions come from the properties above, so they are already
        /// in hours. int.Parse throws on a non-numeric package, unit or parent index.
        /// </summary>
        private RelMaxMinConfigLocation createRelMaxMinConfigLocationForUpdating()
        {
            var oLocation = new RelMaxMinConfigLocation();
            int packageId = int.Parse(ddlPackageSettings.SelectedValue);
            int cumId = int.Parse(hdnIdCUM.Value);
            var parentIndex = int.Parse(hdnParentIndex.Value);
            decimal quantity;
            
            // The node at the parent index is the previous stop. Its second Value segment becomes
            // IdPreviousLocation, and -1 marks the first location of the route.
            var previousLocation = findNodeByDepth(parentIndex);

            decimal.TryParse(txtPackingLot.Text.Trim(), out quantity);
            oLocation.AlsoNotify = txtAlsoNotify.Text.Trim();
            oLocation.AverageConsumptionQty = AverageConsumption;
            oLocation.DedicatedPercentage = DedicatedPercentage;
            oLocation.HandlingTime = HandlingTime;
            // Package and unit are exclusive. With no package (value -1) the part's IdCUM is saved
            // and IdPackage is -1; with a package, IdCUM is -1.
            oLocation.IdCUM = packageId <= 0 ? cumId : -1;
            oLocation.IdLocation = slDestination.ObjectId;
            oLocation.IdMaxMinConfig = IdMaxMinConfiguration;
            oLocation.IdPackage = packageId > 0 ? packageId : -1;
            oLocation.IdPreviousLocation = previousLocation != null ? int.Parse(previousLocation.Value.Split('/')[1]) : -1;
            oLocation.LeadTime1 = TotalDedicated;
            // Only contact rows whose checkbox is ticked are saved.
            oLocation.LstContact = getSelectedLocationContacts();
            oLocation.LstTransportSupplier = LocationTransportSuppliers;
            oLocation.MaximumConsumptionQty = MaximumConsumption;
            oLocation.MaximumQty = MaximumQty;
            oLocation.MaximumTime = MaximumTime;
            oLocation.MinimumConsumptionQty = MinimumConsumption;
            oLocation.MinimumQty = MinimumQty;
            oLocation.MinimumTime = MinimumTime;
            oLocation.Quantity = quantity;
            oLocation.SafetyQty = SafetyStockQty;
            oLocation.SafetyTime = SafetyStockTime;
            oLocation.SupplierCapacity = SupplierCapacity;
            oLocation.TotalLeadTime = TotalLeadTime;
            oLocation.TransitTime = TransitTime;
            oLocation.AlsoNotifyLanguage = ddlAlsoNotifyLanguage.SelectedValue;
            oLocation.UpdateConsumptionFromRelease = UpdateConsumptionFromRelease;
            // The description is NombreCorto, or RazonSocial when NombreCorto is blank, then " /
            // ", the location number and its description. This becomes the tree node text.
            oLocation.LocationDescription = ((string.IsNullOrEmpty(slDestination.SupplyTrackObject.NombreCorto.Trim()) ? slDestination.SupplyTrackObject.RazonSocial : 
                                                                                                 slDestination.SupplyTrackObject.NombreCorto.Trim()) + " / " +
                                                                                                 slDestination.SupplyTrackObject.NumeroUbicacion + " " + 
                                                                                                 slDestination.SupplyTrackObject.Descripcion);
            oLocation.UpdateConsumptionFromRelease = UpdateConsumptionFromRelease;
            oLocation.Position = (char)CurrentLocationPosition;

            return oLocation;
        }

        /// <summary>
        /// Copies the values into a history row dated today; contacts, transport suppliers,
        /// position and description are not part of it. The caller sets IdRelMaxMinConfigLocation.
        /// </summary>
        private RelMaxMinConfigLocationHistory createRelMaxMinConfigurationLocationHistory(RelMaxMinConfigLocation objRelMaxMinConfigLocation)
        {
            var history = new RelMaxMinConfigLocationHistory{
                AverageConsumptionQty = objRelMaxMinConfigLocation.AverageConsumptionQty,
                DedicatedPercentage = objRelMaxMinConfigLocation.DedicatedPercentage,
                HandlingTime = objRelMaxMinConfigLocation.HandlingTime,
                IdCUM = objRelMaxMinConfigLocation.IdCUM,
                IdLocation = objRelMaxMinConfigLocation.IdLocation,
                IdMaxMinConfig = objRelMaxMinConfigLocation.IdMaxMinConfig,
                IdPackage = objRelMaxMinConfigLocation.IdPackage,
                IdPreviousLocation = objRelMaxMinConfigLocation.IdPreviousLocation,
                LeadTime1 = objRelMaxMinConfigLocation.LeadTime1,
                MaximumConsumptionQty = objRelMaxMinConfigLocation.MaximumConsumptionQty,
                MaximumQty = objRelMaxMinConfigLocation.MaximumQty,
                MaximumTime = objRelMaxMinConfigLocation.MaximumTime,
                MinimumConsumptionQty = objRelMaxMinConfigLocation.MinimumConsumptionQty,
                MinimumQty = objRelMaxMinConfigLocation.MinimumQty,
                MinimumTime = objRelMaxMinConfigLocation.MinimumTime,
                Quantity = objRelMaxMinConfigLocation.Quantity,
                SafetyQty = objRelMaxMinConfigLocation.SafetyQty,
                SafetyTime = objRelMaxMinConfigLocation.SafetyTime,
                SupplierCapacity = objRelMaxMinConfigLocation.SupplierCapacity,
                TotalLeadTime = objRelMaxMinConfigLocation.TotalLeadTime,
                TransitTime = objRelMaxMinConfigLocation.TransitTime,
                Date = DateTime.Today
            };

            return history;
        }

        /// <summary>
        /// Rows map back to LocationContacts by RowIndex, so the grid must be bound from that list
        /// in the same order.
        /// </summary>
        private List<RelMaxMinConfigContact> getSelectedLocationContacts()
        {
            List<RelMaxMinConfigContact> selectedContacts = new List<RelMaxMinConfigContact>();
            CheckBox ckbContactSelect;
            foreach (GridViewRow row in grdLocationContacts.Rows)
            {
                ckbContactSelect = row.FindControl("ckbSelectContact") as CheckBox;
                if(ckbContactSelect.Checked)
                    selectedContacts.Add(LocationContacts[row.RowIndex]);
            }
            return selectedContacts;
        }

        /// <summary>
        /// Converts a value typed in the displayed unit to hours. In day mode it multiplies by the
        /// location's hours per day, or by 24 when hoursPerDay24 is set or the hidden value is
        /// missing or not positive; for example, 1.5 days at 16 hours per day gives 24.
        /// Non-positive input gives 0 in day mode, while hour mode returns the value untouched.
        /// </summary>
        private decimal toHours(decimal value, bool hoursPerDay24)
        {
            if (AreValuesInHours)
                return value;
            else
            {
                decimal hours_per_day;
                if (hoursPerDay24 || !decimal.TryParse(hdnHoursPerDay.Value, out hours_per_day) || hours_per_day <= 0)
                    hours_per_day = 24;

                return value > 0 ? value * hours_per_day : 0;
            }
        }

        /// <summary>
        /// Converts hours to days for the hidden field when hours are displayed; for example, 24
        /// hours at 16 hours per day gives 1.5. In day mode the value is returned as is, and the
        /// 24-hour fallback and non-positive rule match toHours.
        /// </summary>
        private decimal toDays(decimal value, bool hoursPerDay24)
        {
            if (!AreValuesInHours)
                return value;
            else
            {
                decimal hours_per_day;
                if (hoursPerDay24 || !decimal.TryParse(hdnHoursPerDay.Value, out hours_per_day) || hours_per_day <= 0)
                    hours_per_day = 24;

                return value > 0 ? value / hours_per_day : 0;
            }
        }

        /// <summary>
        /// Converts a consumption typed per day into per hour by dividing; for example, 320 per day
        /// at 16 hours per day gives 20. Unlike toHours there is no fixed 24-hour option.
        /// </summary>
        private decimal toQuantityHours(decimal value)
        {
            if (AreValuesInHours)
                return value;
            else
            {
                decimal hours_per_day;
                if (!decimal.TryParse(hdnHoursPerDay.Value, out hours_per_day) || hours_per_day <= 0)
                    hours_per_day = 24;

                return value > 0 ? value / hours_per_day : 0;
            }
        }

        /// <summary>
        /// Converts a per-hour consumption into per day for the hidden field when hours are
        /// displayed; for example, 20 per hour at 16 hours per day gives 320.
        /// </summary>
        private decimal toQuantityDays(decimal value)
        {
            if(!AreValuesInHours)
                return value;
            else
            {
                decimal hours_per_day;
                if (!decimal.TryParse(hdnHoursPerDay.Value, out hours_per_day) || hours_per_day <= 0)
                    hours_per_day = 24;

                return value > 0 ? value * hours_per_day : 0;
            }
        }

        /// <summary>
        /// Inserts a new node after the node at previousLocationIndex, or as the new root when the
        /// index is negative, and moves the node that followed it under the new node so the route
        /// stays one chain. For example, O at depth 0 and D at depth 1 with insertion after depth 0
        /// gives O, new node, D. Afterwards the tree is expanded, the header locked and the node at
        /// previousLocationIndex (or the root) selected.
        /// </summary>
        private void insertLocationInTree(RelMaxMinConfigLocation destinationLocation, int previousLocationIndex)
        {
            int next_location_index = previousLocationIndex >= 0 ? (previousLocationIndex + 1) : 0;
            TreeNode locationNode = new TreeNode(destinationLocation.LocationDescription, destinationLocation.IdRelMaxMinConfigLocation + "/" + destinationLocation.IdLocation + "/" + ((char)CurrentLocationPosition));
            TreeNode previousLocationNode, nextLocationNode;
            if (previousLocationIndex >= 0)
            {
                previousLocationNode = findNodeByDepth(previousLocationIndex);
                for (var i = 0; i < previousLocationNode.ChildNodes.Count; i++)
                {
                    // Mono's ChildNodes.Add leaves the node in its old parent too: take it out first, as .NET's Add does
                    TreeNode childNode = previousLocationNode.ChildNodes[i];
                    previousLocationNode.ChildNodes.RemoveAt(i);
                    locationNode.ChildNodes.Add(childNode);
                }
                previousLocationNode.ChildNodes.Add(locationNode);
            }
            else
            {
                // With no previous node, the existing root moves under the new node, which becomes
                // the only root.
                for (var i = 0; i < trvLocations.Nodes.Count; i++)
                {
                    TreeNode rootNode = trvLocations.Nodes[i];
                    trvLocations.Nodes.RemoveAt(i);
                    locationNode.ChildNodes.Add(rootNode);
                }
                trvLocations.Nodes.Add(locationNode);
            }

            // Expanding keeps the whole route visible after the restructuring.
            trvLocations.ExpandAll();

            disableHeader(true);

            nextLocationNode = findNodeByDepth(previousLocationIndex >= 0 ? previousLocationIndex : 0);

            if(nextLocationNode != null)
                nextLocationNode.Select();

            selectedNodeChanged();
        }

        /// <summary>
        /// Removes a node and reattaches its children to its parent, or to the tree root when it
        /// had none, so the chain closes over the gap. An empty tree unlocks the header so that
        /// supplier and part can change again; otherwise the root is selected.
        /// </summary>
        private void deleteNodeFromTree(TreeNode node)
        {
            var parentNode = node.Parent;
            if (parentNode == null)
            {
                trvLocations.Nodes.Clear();
                for (var i = 0; i < node.ChildNodes.Count; i++)
                {
                    trvLocations.Nodes.Add(node.ChildNodes[i]);
                }
            }
            else
            {
                parentNode.ChildNodes.Clear();
                for (var i = 0; i < node.ChildNodes.Count; i++)
                {
                    parentNode.ChildNodes.Add(node.ChildNodes[i]);
                }
            }

            // Selecting the root keeps a selected node for the toolbar whenever locations remain.
            if (trvLocations.Nodes.Count <= 0)
                disableHeader(false);
            else
                trvLocations.Nodes[0].Select();
            
            selectedNodeChanged();
        }
        
        /// <summary>
        /// Walks the chain from the root through first children and returns the node at the given
        /// depth, or null when there is none. For example, with O, I, D depth 2 returns D, while
        /// depth 3 or -1 returns null.
        /// </summary>
        private TreeNode findNodeByDepth(int depth)
        {
            TreeNode auxNode = null;
            TreeNodeCollection nodesToSearch = trvLocations.Nodes;
            while (nodesToSearch.Count > 0)
            {
                auxNode = nodesToSearch[0];
                if (auxNode.Depth == depth)
                    return auxNode;
                nodesToSearch = auxNode.ChildNodes;
            }
            return null;
        }

        /// <summary>
        /// Rebuilds the tree from stored locations. It starts at the one with no previous location
        /// (IdPreviousLocation ≤ 0), then repeatedly takes the location whose IdPreviousLocation
        /// equals the current IdLocation, nesting each node under the last, so the route becomes
        /// one chain. Locations not reached this way are not shown.
        /// </summary>
        private void bindLocationsTree(List<RelMaxMinConfigLocation> locations)
        {
            TreeNode auxParentNode = null;
            TreeNode parentNode = null;
            RelMaxMinConfigLocation currentLocation = null;

            // Find returns the first match, so when several locations have no previous location,
            // only the first starts the chain.
            currentLocation = locations.Find(l => l.IdPreviousLocation <= 0);

            trvLocations.Nodes.Clear();
            while (currentLocation != null)
            {
                TreeNode locationNode = new TreeNode();
                
                locationNode.Text = currentLocation.LocationDescription;
                locationNode.Value = currentLocation.IdRelMaxMinConfigLocation + "/" + currentLocation.IdLocation + "/" + currentLocation.Position;
                // Find evaluates the lambda immediately, so the next location is matched against
                // the current location's IdLocation before currentLocation is reassigned.
                currentLocation = locations.Find(l => l.IdPreviousLocation == currentLocation.IdLocation);

                if (parentNode == null)
                {
                    trvLocations.Nodes.Add(locationNode);
                    auxParentNode = locationNode;
                }
                else
                    parentNode.ChildNodes.Add(locationNode);

                parentNode = locationNode;
            }

            trvLocations.ExpandAll();

            // auxParentNode is the root, set only for the first node. An empty list leaves the
            // tree empty and nothing selected.
            if (auxParentNode != null)
            {
                auxParentNode.Select();
                selectedNodeChanged();
            }
        }

        /// <summary>
        /// Either enables the shipping schedule link with the popup script for this location, or
        /// disables it and removes its click handler.
        /// </summary>
        private void enableShippingScheduleLink(int idRelMaxMinConfigLocation, bool enable)
        {
            if (enable)
            {
                aShippingSchedule.Disabled = false;
                aShippingSchedule.Attributes["onclick"] = Script.ShippingSchedulePopUpLink(idRelMaxMinConfigLocation);
            }
            else
            {
                aShippingSchedule.Disabled = true;
                aShippingSchedule.Attributes.Remove("onclick");
            }
        }

        /// <summary>
        /// Asks the business layer to swap the order of two stored locations, and returns false
        /// with the message shown when it refuses.
        /// </summary>
        private bool switchLocations(int idParentLocation, int idChildLocation)
        {
            var rmmclBLL = new RelMaxMinConfigLocationBLL(getLoginInfo());
            try
            {
                rmmclBLL.SwitchLocations(idParentLocation, idChildLocation);
            } 
            catch(SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the city id of a location read directly through the DAL, used to build the
        /// logistic route popup URL.
        /// </summary>
        protected int getCity(int idLocation)
        {
            var location = new Ubicacion();
            var locationDAL = new UbicacionDAL();

            location = locationDAL.Select(idLocation);
            return location.IdCiudad;
            }

        /// <summary>
        /// Turns the transport supplier search and its validator on or off. The shipping schedule
        /// link is enabled only when enable is true and the form holds a stored location id; a
        /// missing or non-numeric id parses as 0 and keeps it disabled.
        /// </summary>
        private void enableTransportSupplierAndShippingSchedule(bool enable)
        {
            seTransportSupplier.Enabled = enable;
            cuvTransportSupplier.Enabled = enable;
            int idRelMaxMinConfigLocation;
            int.TryParse(hdnIdRelMaxMinConfigLocation.Value, out idRelMaxMinConfigLocation);
            enableShippingScheduleLink(idRelMaxMinConfigLocation, enable && idRelMaxMinConfigLocation > 0);
        }

        /// <summary>
        /// Shows or hides all eight inventory level rows together.
        /// </summary>
        private void showInventoryLevelsControls(bool show)
        {
            trInventoryLevels1.Visible = show;
            trInventoryLevels2.Visible = show;
            trInventoryLevels3.Visible = show;
            trInventoryLevels4.Visible = show;
            trInventoryLevels5.Visible = show;
            trInventoryLevels6.Visible = show;
            trInventoryLevels7.Visible = show;
            trInventoryLevels8.Visible = show;
        }

        /// <summary>
        /// Sets the toolbar by the selected node's position. An origin can be deleted only when
        /// nothing follows it. An intermediate moves up only when the node before is not the origin
        /// and down only when the node after is not the final destination, which keeps origin and
        /// final at the ends. Nothing can be added after a final destination, and with no selection
        /// Add is the only toolbar button shown.
        /// </summary>
        private void selectedNodeChanged()
        {
            TreeNode selectedNode = trvLocations.SelectedNode;
            if (selectedNode != null)
            {
                switch ((LocationPositions)selectedNode.Value.Split('/')[2][0])
                {
                    //origin location
                    case LocationPositions.Origin:
                        btnDeleteLocation.Visible = selectedNode.ChildNodes.Count == 0;
                        btnMoveLocationUp.Visible = btnMoveLocationDown.Visible = false;
                        btnAddLocation.Visible = true;
                        break;
                    //intermediate location
                    case LocationPositions.Intermediate:
                        btnDeleteLocation.Visible = true;
                        btnAddLocation.Visible = true;
                    // The previous node's position is read from the third segment of its Value.
                    btnMoveLocationUp.Visible = selectedNode.Parent != null && (selectedNode.Parent.Value.Split('/')[2][0] != (char)LocationPositions.Origin);
                    btnMoveLocationDown.Visible = selectedNode.ChildNodes.Count > 0 && (selectedNode.ChildNodes[0].Value.Split('/')[2][0] != (char)LocationPositions.Final);
                            break;
                    //final location
                    case LocationPositions.Final:
                        btnAddLocation.Visible = false;
                        btnDeleteLocation.Visible = true;
                        btnMoveLocationUp.Visible = btnMoveLocationDown.Visible = false;
                        break;
                }
                btnEditLocation.Visible = true;
            }
            else
            {
                btnAddLocation.Visible = true;
                btnEditLocation.Visible = false;
                btnDeleteLocation.Visible = false;
                btnMoveLocationUp.Visible = false;
                btnMoveLocationDown.Visible = false;
            }
        }

        /// <summary>
        /// Returns the depth of the last node in the chain, or -1 for an empty tree; for example, 2
        /// for three nodes.
        /// </summary>
        private int getLastNodeDepth()
        {
            int depth = -1;
            for (TreeNodeCollection nodesToSearch = trvLocations.Nodes; nodesToSearch.Count > 0; nodesToSearch = nodesToSearch[0].ChildNodes)
            {
                depth += 1;
            }
            return depth;
        }

        /// <summary>
        /// Points the logistic route button at a popup whose URL carries the previous location's
        /// city as idOrigin and, when this destination has a positive id, its city as
        /// idDestination. Without a previous location that has a positive id, the click handler is
        /// cleared.
        /// </summary>
        private void updateSearchLogisticRouteButtonAttribute(Ubicacion location)
        {
            int parentIndex;
            if (int.TryParse(hdnParentIndex.Value, out parentIndex) && parentIndex >= 0)
            {
                
                TreeNode origin;
                origin = findNodeByDepth(parentIndex);

                int originLocationID;
                if (origin != null && int.TryParse(origin.Value.Split('/')[1], out originLocationID) && originLocationID > 0)
                {
                    string url;

                    int originCity = this.getCity(originLocationID);
                    url = "&idOrigin=" + originCity;

                    if (location.IdUbicacion > 0)
                    {
                        int destinationCity = this.getCity(location.IdUbicacion);
                        url += "&idDestination=" + destinationCity;
                    }

                    var script = new Script();
                    // Passes this button's ClientID as controlClientId, the first query parameter,
                    // which is why the city fragment starts with "&".
                    ButtonSearchLogicRoute.Attributes["onclick"] =  "window.open('Pop_SearchLogisticRoute.aspx?controlClientId=" + ButtonSearchLogicRoute.ClientID + url + "', 'SearchLogisticRoute', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=500');";
                }
                else
                    ButtonSearchLogicRoute.Attributes["onclick"] = string.Empty;
            }
            else
                ButtonSearchLogicRoute.Attributes["onclick"] = string.Empty;
        }

        #endregion

        #region web services

        /// <summary>
        /// Page method for client script: puts the minimum and maximum consumption into a location
        /// object and returns the average computed by the BLL. A validation error is rethrown with
        /// its message formatted for a web method caller.
        /// </summary>
        [WebMethod]
        public static decimal calculateAverageConsumption(decimal minimumConsumption, decimal maximumConsumption)
        {
            var location = new RelMaxMinConfigLocation();
            try
            {
                location.MinimumConsumptionQty = minimumConsumption;
                location.MaximumConsumptionQty = maximumConsumption;

                return RelMaxMinConfigLocationBLL.CalculateAverageConsumption(location);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(ex.Message));
            }
        }

        /// <summary>
        /// Returns [safety time, safety quantity] computed by the BLL from total lead time, minimum
        /// consumption and average consumption.
        /// </summary>
        [WebMethod]
        public static decimal[] calculateSafetyStock(decimal totalLeadTime, decimal minimumConsumption, decimal averageConsumption)
        {
            decimal[] results = new decimal[2];
            var location = new RelMaxMinConfigLocation();
            try
            {
                location.TotalLeadTime = totalLeadTime;
                location.MinimumConsumptionQty = minimumConsumption;
                location.AverageConsumptionQty = averageConsumption;

                location = RelMaxMinConfigLocationBLL.CalculateSafetyStock(location);
                results[0] = location.SafetyTime;
                results[1] = location.SafetyQty;

                return results;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(ex.Message));
            }
        }

        /// <summary>
        /// Returns [minimum time, minimum quantity] computed by the BLL from total lead time,
        /// safety stock quantity and average consumption.
        /// </summary>
        [WebMethod]
        public static decimal[] calculateMinimum(decimal totalLeadTime, decimal safetyStock, decimal averageConsumption)
        {
            decimal[] results = new decimal[2];
            var location = new RelMaxMinConfigLocation();
            try
            {
                location.TotalLeadTime = totalLeadTime;
                location.SafetyQty = safetyStock;
                location.AverageConsumptionQty = averageConsumption;

                location = RelMaxMinConfigLocationBLL.CalculateMinimumStock(location);
                results[0] = location.MinimumTime;
                results[1] = location.MinimumQty;

                return results;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(ex.Message));
            }
        }

        /// <summary>
        /// Returns [maximum time, maximum quantity] computed by the BLL from total lead time,
        /// safety stock quantity, maximum consumption and average consumption.
        /// </summary>
        [WebMethod]
        public static decimal[] calculateMaximum(decimal totalLeadTime, decimal safetyStock, decimal maximumConsumption, decimal averageConsumption)
        {
            decimal[] results = new decimal[2];
            var location = new RelMaxMinConfigLocation();
            try
            {
                location.TotalLeadTime = totalLeadTime;
                location.SafetyQty = safetyStock;
                location.MaximumConsumptionQty = maximumConsumption;
                location.AverageConsumptionQty = averageConsumption;

                location = RelMaxMinConfigLocationBLL.CalculateMaximumStock(location);
                results[0] = location.MaximumTime;
                results[1] = location.MaximumQty;

                return results;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(ex.Message));
            }
        }

        #endregion

        #endregion
    }
}
