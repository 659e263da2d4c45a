/*
 * Drives a Web Forms user control that edits the POPD leg of one shipment trafico record and its
 * list of equipment. The shipment id is kept in ViewState. Page_Load wires the buttons and applies
 * the permission check. LoadTraficoPOPD fills the form from the stored POPD row, or from the PEPO
 * row when there is no POPD row. btnApply_OnClick turns the form into a ShipmentTraficoPOPD
 * through LlenaShipmentTraficoPOPD and inserts or updates it; depending on Transbordo and on the
 * PEPO equipment, it then deletes, copies or mirrors equipment rows and shows or hides the
 * equipment panel. Equipment edits and deletes go through their own handlers, and several paths
 * raise ApplyEquipmentPOPD so the hosting page can react.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Events;
using System.Resources;
using System.Reflection;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    public partial class ShipmentTraficoPOPD : System.Web.UI.UserControl
    {
        /// <summary>
        /// Resource manager for the strings named by the AppStrings setting. It is created anew in
        /// every Page_Load, so it is null before load has run.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Shipment trafico id stored in ViewState so it survives postbacks. It reads -1 when
        /// unset. Page_Load, MostarOcultarTransbordo, LoadTraficoPOPD and CargarGrid treat zero or
        /// less as "no shipment".
        /// </summary>
        public int IdShipmentTrafico
        {
            get { if (this.ViewState["IdShipmentTrafico"] == null) return -1; else return (int)this.ViewState["IdShipmentTrafico"]; }
            set { this.ViewState["IdShipmentTrafico"] = value; }
        }

        /// <summary>
        /// POPD row id stored in ViewState. Unlike IdShipmentTrafico, the getter has no default and
        /// casts the entry directly, so the value must have been set before it is read.
        /// LoadTraficoPOPD and the update path of btnApply_OnClick are the places that set it.
        /// </summary>
        public int IdShipmentTraficoPOPD
        {
            get { return (int)this.ViewState["IdShipmentTraficoPOPD"]; }
            set { this.ViewState["IdShipmentTraficoPOPD"] = value; }
        }

        /// <summary>
        /// Base URL of the ShipmentTrafico.asmx service, formed from the configured site address
        /// plus a fixed relative path that ends in a slash.
        /// </summary>
        public string URLWShipmentTraficValidation
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/ShipmentTrafico.asmx/";
            }
        }

        /// <summary>
        /// Permission test for the current login: it asks SecurityBLL whether the user holds role
        /// "1788". Each read builds a new SecurityBLL and repeats the check. The result gates the
        /// Apply button, the pre-alert attachment button, the delete buttons in the equipment grid
        /// and btnApply_OnClick itself.
        /// </summary>
        public bool pAplicar
        {
            get
            {
                SecurityBLL _objSecurityBLL = new SecurityBLL(LoginInfo.CurrentLoginInfo);
                return _objSecurityBLL.IsInRole("1788");
            }
        }

        /**********************************EVENT DELEGATES****************************************/
        public event EventHandler ApplyEquipmentPOPD;

        #region Page Load and Events
        /// <summary>
        /// Runs on every request. The first-load block resets the image viewer, decides the
        /// shipment-transfer cells and lays out the line labels, and runs only when the request is
        /// not a postback. Button state is then set from the ViewState shipment id. The permission
        /// check comes last, so a user without the role gets Apply and pre-alert disabled even when
        /// the shipment id is valid.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The resource base name comes from the AppStrings application setting and is resolved
            // against the executing assembly.
            LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            this.txtDestinationPort.TabIndexControl(41);
            if (!this.Page.IsPostBack)
            {
                // Resets the image viewer to an empty catalogue selection (id -1, document type
                // "CAT"). ClearPOPD and ClearEquipment reuse the same arguments so all three leave
                // the viewer in one state.
                ImageViewerPOPD.properties(-1, "CAT", "", false, 370, 115, "galleryLeft");
                ImageViewerPOPD.Height = 150;
                // Hides or shows the transfer cells and the equipment panel from the PEPO data. It
                // does nothing when the shipment id is zero or less.
                MostarOcultarTransbordo();
                // The enlarge button stays hidden until an equipment type is picked or a grid row
                // is selected, since both of those paths wire its onclick.
                btnImage.Visible = false;
                // With false, an existing POPD row only decides which line captions show and
                // nothing is copied into the boxes. Without a row, the boxes are still filled from
                // the hidden PEPO fields.
                UpdateLabels(IdShipmentTrafico, false);
            }

            // Tested on ViewState directly rather than through the property, because the property
            // maps a missing value to -1. Here a stored id of zero or less still wires the
            // pre-alert button, while a missing id does not.
            if (this.ViewState["IdShipmentTrafico"] != null)
            {
                btnImagenPreAlert.Visible = true;
                // The shipment id is concatenated into the popup URL of the attachment page, with
                // AType set to PreAlert and DocType set to TRA.
                btnImagenPreAlert.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=PreAlert&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                if (this.IdShipmentTrafico > 0)
                {
                    btnApply.Enabled = true;
                    // Copies the id into a hidden field so that the value travels with the
                    // rendered page.
                    this.hdnIdShipmentTrafico.Value = this.IdShipmentTrafico.ToString();
                }
                else
                    btnApply.Enabled = false;
            }
            else
            {
                btnApply.Enabled = false;
            }

            // Placed after the enabling logic so that it overrides it. Removing onclick stops the
            // disabled pre-alert button from still opening the popup.
            if (!pAplicar)
            {
                btnApply.Enabled = false;
                btnImagenPreAlert.Disabled = true;
                btnImagenPreAlert.Attributes.Remove("onclick");
            }
        }

        /// <summary>
        /// Sets the transfer cells and the equipment panel from the PEPO row of the shipment. With
        /// no PEPO row, the three cells are hidden. With a PEPO row that has no equipment, the
        /// cells are hidden and the equipment panel is shown and enabled. With PEPO equipment, the
        /// cells stay visible, and the panel is hidden only when the stored POPD Transbordo is
        /// false; otherwise it is left unchanged.
        /// </summary>
        public void MostarOcultarTransbordo()
        {
            if (this.IdShipmentTrafico > 0)
            {
                LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;

                ShipmentEquipmentBLL ShipmentEquipmentBLL = new ShipmentEquipmentBLL(_LoginInfo);
                ShipmentEquipment ShipmentEquipment = new ShipmentEquipment();

                ShipmentTraficoPEPOBLL ShipmentTraficoPOPDBLL = new ShipmentTraficoPEPOBLL(_LoginInfo);

                SupplyTrack.Objects.ShipmentTraficoPEPO objShipmentTraficoPEPO = new SupplyTrack.Objects.ShipmentTraficoPEPO();

                // Removes any earlier style first, so the cells end up visible unless a branch
                // below hides them again.
                tdTransbordo.Attributes.Remove("style");
                tdTransbordo2.Attributes.Remove("style");
                tdTransbordo3.Attributes.Remove("style");

                objShipmentTraficoPEPO = ShipmentTraficoPOPDBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(this.IdShipmentTrafico);

                if (objShipmentTraficoPEPO != null)
                {
                    // Counts the equipment attached to the PEPO row. This count, not the POPD
                    // data, decides whether the transfer choice is offered.
                    int areEquipment = ShipmentEquipmentBLL.SelectCountPEPO(objShipmentTraficoPEPO.IdShipmentTraficoPEPO);
                    // A count of zero or less is treated as no PEPO equipment. The transfer cells
                    // are hidden and equipment entry is opened.
                    if (areEquipment <= 0)
                    {
                        this.tdTransbordo.Attributes.Add("style", "visibility: hidden");
                        this.tdTransbordo2.Attributes.Add("style", "visibility: hidden");
                        this.tdTransbordo3.Attributes.Add("style", "visibility: hidden");
                        btnApplyEquipmentPOPD.Enabled = true;
                        ShowHiddenEquipment(true);
                    }
                    else
                    {
                        // A new ShipmentTraficoPOPDBLL reads the stored Transbordo. A false result
                        // hides the panel and disables its button; a true result leaves both as
                        // they already were.
                        if (new ShipmentTraficoPOPDBLL(_LoginInfo).SelectTransbordo(this.IdShipmentTrafico) == false)
                        {
                            btnApplyEquipmentPOPD.Enabled = false;
                            ShowHiddenEquipment(false);
                        }
                    }
                }
                else
                {
                    this.tdTransbordo.Attributes.Add("style", "visibility: hidden");
                    this.tdTransbordo2.Attributes.Add("style", "visibility: hidden");
                    this.tdTransbordo3.Attributes.Add("style", "visibility: hidden");
                }
            }
        }
        #endregion

        #region TraficoPOPD
        /// <summary>
        /// Rebinds the transport type list for the session culture and inserts a "(---)" item with
        /// value "-1" at index 0. LlenaShipmentTraficoPOPD treats index 0 as "no transport type".
        /// Session["culture"] must be set, because ToString is called on it.
        /// </summary>
        private void CargarTransportType()
        {
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
            ListItem _ListItem = new ListItem("(---)", "-1");

            this.ddlTransportType.Items.Clear();
            this.ddlTransportType.DataTextField = "Description";
            this.ddlTransportType.DataValueField = "IdShipmentTransportType";
            this.ddlTransportType.DataSource = new ShipmentTransportTypeBLL(_LoginInfo).SelectAllShipmentTransportTypeByCulture(Session["culture"].ToString());
            this.ddlTransportType.DataBind();
            this.ddlTransportType.Items.Insert(0, _ListItem);
        }

        /// <summary>
        /// Resets the POPD boxes and the image viewer to their empty state. It leaves the
        /// transshipment and Transbordo radio lists, the hidden PEPO fields and the equipment grid
        /// as they are.
        /// </summary>
        public void ClearPOPD()
        {
            // Selects the "(---)" placeholder that CargarTransportType inserts, so the list has to
            // be bound before this runs.
            this.ddlTransportType.SelectedValue = "-1";
            this.txtETA.Text = string.Empty;
            this.txtDateArrivalPort.Text = string.Empty;
            this.txtDestinationPort.Clear();
            this.txtETAPreAlert.Text = string.Empty;
            this.txtLinea1POPD.Text = string.Empty;
            this.txtLinea2POPD.Text = string.Empty;
            this.txtDepartureDate.Text = string.Empty;
            ImageViewerPOPD.properties(-1, "CAT", "", false, 370, 115, "galleryLeft");
            btnImage.Attributes.Remove("onclick");
            btnImage.Visible = false;
            ImageViewerPOPD.LoadImages();
        }

        /// <summary>
        /// Refreshes the image viewer and the enlarge button for the equipment type chosen in the
        /// lookup. The choice counts only when the text is non-empty and valueID is non-empty and
        /// not "0"; otherwise id "-1" and an empty description are used. For example, text "X" with
        /// valueID "0" gives id -1. int.Parse needs valueID to be numeric.
        /// </summary>
        protected void ddlEquipmentTypePOPD_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            string Id = !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.Text) && this.txtEquipmentTypePOPD.valueID != "0" && !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.valueID) ? this.txtEquipmentTypePOPD.valueID : "-1";
            string descripcion = !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.Text) && this.txtEquipmentTypePOPD.valueID != "0" && !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.valueID) ? this.txtEquipmentTypePOPD.Text : string.Empty;
            ImageViewerPOPD.properties(int.Parse(Id), "CAT", descripcion, true, 370, 115, "galleryLeft");
            ImageViewerPOPD.LoadImages();
            // The old handler is removed before the new one is added, so repeated changes do not
            // stack several onclick scripts.
            btnImage.Attributes.Remove("onclick");
            // funcion en el js que abre la imagen a mayor tamaño
            btnImage.Attributes.Add("onclick", "OpenImageVisor('Pag_AttachFile.aspx?Image=1&DocType=CAT&Id=" + int.Parse(Id) + "');");
            btnImage.Visible = true;
        }

        /// <summary>
        /// Saves the POPD form. If a POPD row exists, it is updated. A change in Transbordo deletes
        /// the POPD equipment; when the new value is false, PEPO equipment is copied in again, then
        /// ApplyEquipmentPOPD is raised and the method returns. Without a row, a new one is
        /// inserted, and when Transbordo is false the PEPO equipment is copied. Paths that do not
        /// return early recompute the trafico status, use ShipmentCreatedHeader and refresh the
        /// labels.
        /// </summary>
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            // Server-side guard: without the role the click does nothing, even if the postback
            // arrives while the button is disabled.
            if (!pAplicar) return;

            try
            {
                LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
                ShipmentTraficoPOPDBLL _ShipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(_LoginInfo);
                ShipmentTraficoPEPOBLL _ShipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(_LoginInfo);
                ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(_LoginInfo);

                // Temp is built from the current form. DateTime.Parse or int.Parse failures inside
                // the builder end up in the catch at the bottom and are shown in lblErrorPOPD.
                SupplyTrack.Objects.ShipmentTraficoPOPD Temp = this.LlenaShipmentTraficoPOPD();
                bool nuevaEntrada = false;

                if (_ShipmentTraficoPOPDBLL.ExistsShipmentTraficoPOPDByIdShipmentTrafico(this.IdShipmentTrafico))
                {
                    //Update
                    bool TransbordoOld;
                    // Read before Update so that the stored Transbordo can be compared with the
                    // new value afterwards.
                    TransbordoOld = _ShipmentTraficoPOPDBLL.SelectTransbordo(this.IdShipmentTrafico);

                    // LlenaShipmentTraficoPOPD does not set the POPD id. When the object's id is
                    // negative, the stored row's id is fetched, put on Temp for the update, and
                    // cached in the ViewState property.
                    if (Temp.IdShipmentTraficoPOPD < 0)
                    {
                        int idShipmentTraficoPOPD = _ShipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(this.IdShipmentTrafico).IdShipmentTraficoPOPD;
                        Temp.IdShipmentTraficoPOPD = idShipmentTraficoPOPD;
                        this.IdShipmentTraficoPOPD = idShipmentTraficoPOPD;
                    }

                    Temp.ModifiedDate = DateTime.Now;
                    _ShipmentTraficoPOPDBLL.Update(Temp);

                    // The object gets the shipment and POPD ids and is disposed when the block
                    // ends. The POPD id here comes from the ViewState property, not from Temp.
                    using (POPDModified popdModified = new POPDModified())
                    {
                        popdModified.IdShipmentTrafico = this.IdShipmentTrafico;
                        popdModified.idShipmentTraficoPOPD = this.IdShipmentTraficoPOPD;
                    }

                    // Transbordo changed, so the current POPD equipment is deleted in both
                    // directions. For example, stored false with form true removes the POPD
                    // equipment and opens the panel for manual entry. Stored true with form false
                    // removes the POPD equipment and then copies the PEPO equipment in.
                    if (TransbordoOld != Temp.Transbordo)
                    {
                        if (Temp.Transbordo)
                        {
                            this.EliminarEquipos(Temp.IdShipmentTraficoPOPD);
                            btnApplyEquipmentPOPD.Enabled = true;
                            ShowHiddenEquipment(true);
                        }
                        else
                        {
                            this.EliminarEquipos(Temp.IdShipmentTraficoPOPD);
                            btnApplyEquipmentPOPD.Enabled = false;
                            ShowHiddenEquipment(false);
                            SupplyTrack.Objects.ShipmentTraficoPEPO _ShipmentTraficoPEPO = _ShipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(this.IdShipmentTrafico);

                            if (_ShipmentTraficoPEPO != null)
                            {
                                IList<ShipmentEquipment> EquipmentList = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(_ShipmentTraficoPEPO.IdShipmentTraficoPEPO);

                                // For each PEPO equipment row, the loaded object is reused: its
                                // PEPO link is cleared, its POPD link set and its dates renewed,
                                // and it is inserted as a POPD row. When the trafico equipment
                                // record has Transbordo false, the same object is inserted a
                                // second time under that record, and the new id is passed to
                                // EquipmentAdded.
                                foreach (ShipmentEquipment item in EquipmentList)
                                {
                                    ShipmentEquipment _ShipmentEquipment = item;
                                    _ShipmentEquipment.IdShipmentTraficoPEPO = null;
                                    _ShipmentEquipment.IdShipmentTraficoPOPD = Temp.IdShipmentTraficoPOPD;
                                    _ShipmentEquipment.CreationDate = DateTime.Now;
                                    _ShipmentEquipment.ModifiedDate = DateTime.Now;
                                    _ShipmentEquipmentBLL.Insert(_ShipmentEquipment);

                                    // The trafico equipment record is fetched on each iteration.
                                    // Its Transbordo flag decides whether the copy also goes under
                                    // that record.
                                    SupplyTrack.Objects.ShipmentTraficoEquipment _ShipmentTraficoEquipment = new ShipmentTraficoEquipmentBLL(_LoginInfo).SelectShipmentTraficoEquipmentByIdShipmentTrafico(this.IdShipmentTrafico);

                                    if (_ShipmentTraficoEquipment.Transbordo == false)
                                    {
                                        _ShipmentEquipment.IdShipmentTraficoPOPD = null;
                                        _ShipmentEquipment.IdShipmentTraficoEquipment = _ShipmentTraficoEquipment.IdShipmentTraficoEquipment;
                                        int idShipmentEquipment = _ShipmentEquipmentBLL.Insert(_ShipmentEquipment);

                                        using (EquipmentAdded equipmentAdded = new EquipmentAdded())
                                        {
                                            equipmentAdded.IdShipmentTrafico = this.IdShipmentTrafico;
                                            equipmentAdded.idShipmentTraficoEquipment = idShipmentEquipment;
                                        }
                                    }
                                }

                                // Panel state follows what was copied. With copied rows, entry is
                                // hidden. With an empty PEPO list, entry is opened.
                                if (EquipmentList.Count > 0)
                                {
                                    btnApplyEquipmentPOPD.Enabled = false;
                                    ShowHiddenEquipment(false);
                                }
                                else
                                {
                                    btnApplyEquipmentPOPD.Enabled = true;
                                    ShowHiddenEquipment(true);
                                }
                            }
                            else
                            {
                                btnApplyEquipmentPOPD.Enabled = true;
                                ShowHiddenEquipment(true);
                            }
                        }
                        // Raised after a Transbordo change. Returning here skips the status
                        // update, ShipmentCreatedHeader and UpdateLabels at the end of the method.
                        ApplyEquipmentPOPD(this, new EventArgs());
                        return;
                    }
                    else
                    {
                        // Transbordo unchanged, so no equipment is touched. Only the panel is
                        // shown or hidden, by the same rules as the changed case.
                        if (Temp.Transbordo)
                        {
                            btnApplyEquipmentPOPD.Enabled = true;
                            ShowHiddenEquipment(true);
                        }
                        else
                        {
                            SupplyTrack.Objects.ShipmentTraficoPEPO _ShipmentTraficoPEPO = _ShipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(this.IdShipmentTrafico);

                            if (_ShipmentTraficoPEPO != null)
                            {
                                IList<ShipmentEquipment> EquipmentList = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(_ShipmentTraficoPEPO.IdShipmentTraficoPEPO);

                                if (EquipmentList.Count > 0)
                                {
                                    btnApplyEquipmentPOPD.Enabled = false;
                                    ShowHiddenEquipment(false);
                                }
                                else
                                {
                                    btnApplyEquipmentPOPD.Enabled = true;
                                    ShowHiddenEquipment(true);
                                }
                            }
                            else
                            {
                                btnApplyEquipmentPOPD.Enabled = true;
                                ShowHiddenEquipment(true);
                            }
                        }
                    }
                }
                else
                {
                    //Insert
                    Temp.ModifiedDate = DateTime.Now;
                    // New row: both dates are set, and the id returned by Insert is put on Temp so
                    // that the equipment copies below point at the new POPD row.
                    Temp.CreationDate = DateTime.Now;
                    int idShipmentTraficoPOPD = _ShipmentTraficoPOPDBLL.Insert(Temp);
                    Temp.IdShipmentTraficoPOPD = idShipmentTraficoPOPD;

                    using (POPDCreated popdCreated = new POPDCreated())
                    {
                        popdCreated.IdShipmentTrafico = this.IdShipmentTrafico;
                        popdCreated.idShipmentTraficoPOPD = idShipmentTraficoPOPD;
                    }

                    // With Transbordo true nothing is copied, and the panel is opened for manual
                    // entry.
                    if (Temp.Transbordo)
                    {
                        btnApplyEquipmentPOPD.Enabled = true;
                        ShowHiddenEquipment(true);
                    }
                    else
                    {
                        SupplyTrack.Objects.ShipmentTraficoPEPO _ShipmentTraficoPEPO = _ShipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(this.IdShipmentTrafico);

                        if (_ShipmentTraficoPEPO != null)
                        {
                            IList<ShipmentEquipment> EquipmentList = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(_ShipmentTraficoPEPO.IdShipmentTraficoPEPO);

                            // Copies each PEPO equipment row into POPD as in the update path. When
                            // the copy also goes under the trafico equipment record, nuevaEntrada
                            // records that at least one such insert happened.
                            foreach (ShipmentEquipment item in EquipmentList)
                            {
                                ShipmentEquipment _ShipmentEquipment = item;
                                _ShipmentEquipment.IdShipmentTraficoPEPO = null;
                                _ShipmentEquipment.IdShipmentTraficoPOPD = Temp.IdShipmentTraficoPOPD;
                                _ShipmentEquipment.CreationDate = DateTime.Now;
                                _ShipmentEquipment.ModifiedDate = DateTime.Now;
                                _ShipmentEquipmentBLL.Insert(_ShipmentEquipment);

                                SupplyTrack.Objects.ShipmentTraficoEquipment _ShipmentTraficoEquipment = new ShipmentTraficoEquipmentBLL(_LoginInfo).SelectShipmentTraficoEquipmentByIdShipmentTrafico(this.IdShipmentTrafico);

                                if (_ShipmentTraficoEquipment.Transbordo == false)
                                {
                                    _ShipmentEquipment.IdShipmentTraficoPOPD = null;
                                    _ShipmentEquipment.IdShipmentTraficoEquipment = _ShipmentTraficoEquipment.IdShipmentTraficoEquipment;
                                    // When the equipment grid has no rows, VaciarEquipos is called
                                    // on the trafico equipment record before the insert.
                                    if (grdEquipmentPOPD.Rows.Count < 1) VaciarEquipos(_ShipmentTraficoEquipment.IdShipmentTraficoEquipment);

                                    int idShipmentEquipment = _ShipmentEquipmentBLL.Insert(_ShipmentEquipment);
                                    nuevaEntrada = true;
                                    using (EquipmentAdded equipmentAdded = new EquipmentAdded())
                                    {
                                        equipmentAdded.IdShipmentTrafico = this.IdShipmentTrafico;
                                        equipmentAdded.idShipmentTraficoEquipment = idShipmentEquipment;
                                    }
                                }
                            }

                            // After at least one insert under the trafico equipment record, the
                            // host is notified, ShipmentCreatedHeader is used and the method
                            // returns. This skips the status update, the second
                            // ShipmentCreatedHeader and UpdateLabels.
                            if (nuevaEntrada)
                            {
                                this.ApplyEquipmentPOPD(this, new EventArgs());

                                using (ShipmentCreatedHeader _ShipmentCreatedHeader = new ShipmentCreatedHeader())
                                {
                                    _ShipmentCreatedHeader.IdShipmentTrafico = this.IdShipmentTrafico;
                                }

                                return;
                            }

                            // The copied rows now carry the POPD id, so entry is hidden and the
                            // grid is reloaded to show them.
                            if (EquipmentList.Count > 0)
                            {
                                btnApplyEquipmentPOPD.Enabled = false;
                                ShowHiddenEquipment(false);
                                CargarGrid();
                            }
                            else
                            {
                                btnApplyEquipmentPOPD.Enabled = true;
                                ShowHiddenEquipment(true);
                            }
                        }
                    }
                }

                // A static call recomputes the trafico status of the shipment once the POPD row is
                // saved.
                ShipmentTraficoBLL.AsignarEstatusTrafico(IdShipmentTrafico);

                using (ShipmentCreatedHeader _ShipmentCreatedHeader = new ShipmentCreatedHeader())
                {
                    _ShipmentCreatedHeader.IdShipmentTrafico = this.IdShipmentTrafico;
                }

                // Passing false refreshes the caption layout from the saved row without copying
                // its values back into the boxes.
                UpdateLabels(IdShipmentTrafico, false);
            }
            catch (Exception ex)
            {
                // The message of any exception replaces the POPD error text, and the page goes on
                // rendering instead of failing.
                lblErrorPOPD.Text = ex.Message;
            }
        }

        /// <summary>
        /// Passing true reloads the line texts, the transport type position and the transshipment
        /// choice from the stored POPD row, then re-applies the caption layout.
        /// </summary>
        protected void btnUpdatelbls_OnClick(object sender, EventArgs e)
        {
            UpdateLabels(IdShipmentTrafico, true);
        }

        /**********************************PRIVATE METHODS****************************************/
        private void VaciarEquipos(int IdSTE)
        {
            // Physically deletes every equipment row linked to the given trafico equipment id.
            // Each delete is tried on its own, so a failure sets the red EquipoConEntrada message
            // and the loop moves on to the next id.
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(_LoginInfo);

            IList<int> _IdshipmentEquipmentList = new List<int>();
            _IdshipmentEquipmentList = _ShipmentEquipmentBLL.SelectIdsShipmentEquipmentByShipmentTraficoEquipment(IdSTE);

            foreach (int item in _IdshipmentEquipmentList)
            {
                try
                {
                    _ShipmentEquipmentBLL.PhysicalDelete(item);
                }
                catch (Exception)
                {
                    lblErrorEquipmentPOPD.ForeColor = System.Drawing.Color.Red;
                    lblErrorEquipmentPOPD.Text = Resources.SupplyTrack.EquipoConEntrada;
                }
            }
        }
        /// <summary>
        /// Physically deletes every equipment row of the given POPD id. When the shipment's trafico
        /// equipment record has Transbordo false, the row found by the equipment number lookup is
        /// deleted first. Any failure on an item shows the red EquipoConEntrada message, and the
        /// loop continues with the next item.
        /// </summary>
        private void EliminarEquipos(int idSTPOPD)
        {
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(_LoginInfo);

            ShipmentEquipment _ShipmentEquipment = new ShipmentEquipment();

            IList<int> _IdshipmentEquipmentList = new List<int>();
            _IdshipmentEquipmentList = _ShipmentEquipmentBLL.SelectIdsShipmentEquipmentByShipmentTraficoPOPD(idSTPOPD);

            SupplyTrack.Objects.ShipmentTraficoEquipment _ShipmentTraficoEquipment;
            foreach (int item in _IdshipmentEquipmentList)
            {
                try
                {
                    _ShipmentTraficoEquipment = new ShipmentTraficoEquipmentBLL(_LoginInfo).SelectShipmentTraficoEquipmentByIdShipmentTrafico(IdShipmentTrafico);

                    if (_ShipmentTraficoEquipment.Transbordo == false)
                    {
                        _ShipmentEquipment = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(item);
                        // The shipment id is set on the loaded row before that row is passed to
                        // the equipment number lookup.
                        _ShipmentEquipment.IdShipmentTrafico = IdShipmentTrafico;

                        int existsEquipment = _ShipmentEquipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForEquipment(_ShipmentEquipment);

                        // A positive result is used as the id of the matching row and deleted.
                        if (existsEquipment > 0)
                        {
                            _ShipmentEquipmentBLL.PhysicalDelete(existsEquipment);
                        }
                    }
                    // The POPD row is deleted whatever the Transbordo flag is. If the earlier
                    // delete throws, this delete is skipped for that item.
                    _ShipmentEquipmentBLL.PhysicalDelete(item);

                }
                catch (Exception)
                {
                    lblErrorEquipmentPOPD.ForeColor = System.Drawing.Color.Red;
                    lblErrorEquipmentPOPD.Text = Resources.SupplyTrack.EquipoConEntrada;
                }

            }
        }
        /// <summary>
        /// Builds a ShipmentTraficoPOPD from the form, and as a side effect locks or unlocks and
        /// refills the line boxes. Empty date boxes and a placeholder or non-positive list choice
        /// become null. The POPD id is not set here.
        /// </summary>
        private SupplyTrack.Objects.ShipmentTraficoPOPD LlenaShipmentTraficoPOPD()
        {
            SupplyTrack.Objects.ShipmentTraficoPOPD ShipmentTraficoPOPD = new SupplyTrack.Objects.ShipmentTraficoPOPD();

            ShipmentTraficoPOPD.IdShipmentTrafico = IdShipmentTrafico;
            // Index 0 is the "(---)" placeholder, so only a real choice yields an id.
            ShipmentTraficoPOPD.IdShipmentTransportType = (ddlTransportType.SelectedIndex <= 0) ? null : (int?)int.Parse(ddlTransportType.SelectedValue);
            // DateTime.Parse uses the current culture, the same one ToShortDateString and HH:mm
            // use when LoadTraficoPOPD writes these boxes, so loaded values parse back.
            ShipmentTraficoPOPD.ETA = string.IsNullOrEmpty(txtETA.Text) ? null : (DateTime?)DateTime.Parse(txtETA.Text);
            ShipmentTraficoPOPD.DateArrivalPort = string.IsNullOrEmpty(txtDateArrivalPort.Text) ? null : (DateTime?)DateTime.Parse(txtDateArrivalPort.Text);
            // valueID must be numeric. Zero or less means no port: "-1" gives null, while "25"
            // gives 25.
            ShipmentTraficoPOPD.IdDestinationPort = int.Parse(this.txtDestinationPort.valueID) <= 0 ? null : (int?)int.Parse(this.txtDestinationPort.valueID);
            ShipmentTraficoPOPD.ETAPreAlert = string.IsNullOrEmpty(txtETAPreAlert.Text) ? null : (DateTime?)DateTime.Parse(txtETAPreAlert.Text);

            // With status "0", the typed line texts are saved, Transhipment is true and the boxes
            // stay editable. Otherwise, the hidden PEPO line values are saved, Transhipment is
            // false and the boxes are locked. Empty text becomes null in both cases.
            if (this.rblTranshipmentPOPDstatus.Value == "0")
            {
                ShipmentTraficoPOPD.Linea1 = !string.IsNullOrEmpty(txtLinea1POPD.Text) ? txtLinea1POPD.Text : null;
                ShipmentTraficoPOPD.Linea2 = !string.IsNullOrEmpty(txtLinea2POPD.Text) ? txtLinea2POPD.Text : null;
                txtLinea1POPD.Enabled = true;
                txtLinea2POPD.Enabled = true;
                ShipmentTraficoPOPD.Transhipment = true;
            }
            else
            {
                ShipmentTraficoPOPD.Linea1 = !string.IsNullOrEmpty(HFLinea1.Value) ? HFLinea1.Value : null;
                ShipmentTraficoPOPD.Linea2 = !string.IsNullOrEmpty(HFLinea2.Value) ? HFLinea2.Value : null;
                ShipmentTraficoPOPD.Transhipment = false;
                txtLinea1POPD.Enabled = false;
                txtLinea2POPD.Enabled = false;

                // The boxes show the raw hidden PEPO lines only when the chosen type equals the
                // PEPO default in HFDDLDefault. Otherwise they get the Linea values just set,
                // where empty becomes null. A null type never matches.
                if (!string.IsNullOrEmpty(HFDDLDefault.Value) && ShipmentTraficoPOPD.IdShipmentTransportType == Convert.ToInt32(HFDDLDefault.Value))
                {
                    txtLinea1POPD.Text = HFLinea1.Value;
                    txtLinea2POPD.Text = HFLinea2.Value;
                }
                else
                {
                    txtLinea1POPD.Text = ShipmentTraficoPOPD.Linea1;
                    txtLinea2POPD.Text = ShipmentTraficoPOPD.Linea2;
                }
            }


            // Having no transport type overrides the choices above: the lines are cleared,
            // Transhipment is false and the transshipment list moves to its second item.
            if (ShipmentTraficoPOPD.IdShipmentTransportType == null)
            {
                ShipmentTraficoPOPD.Linea1 = null;
                ShipmentTraficoPOPD.Linea2 = null;
                ShipmentTraficoPOPD.Transhipment = false;
                this.rblTranshipmentPOPD.SelectedIndex = 1;
            }

            // Only "Y" gives true; any other value, or no selection, gives false.
            ShipmentTraficoPOPD.Transbordo = rblTransbordoPOPD.SelectedValue == "Y" ? true : false;

            ShipmentTraficoPOPD.DepartureDate = string.IsNullOrEmpty(txtDepartureDate.Text) ? null : (DateTime?)DateTime.Parse(txtDepartureDate.Text);

            return ShipmentTraficoPOPD;
        }

        /// <summary>
        /// Binds the transport type list and then the equipment lists, inserting each list's
        /// "(---)" item with value "-1" that later code selects.
        /// </summary>
        public void LlenarDDLPOPD()
        {
            this.CargarTransportType();
            this.LlenarDDLEquipment();
        }

        /// <summary>
        /// Fills the form for the current shipment. With a POPD row, it loads the dates and their
        /// calendars, the destination port, the lines, the transshipment and Transbordo choices,
        /// the PEPO defaults into hidden fields, and the equipment grid, then registers the caption
        /// script. Without a POPD row but with a PEPO row, it takes only the lines and the
        /// transport type from PEPO. With neither row, the form is left as it is.
        /// </summary>
        public void LoadTraficoPOPD()
        {
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoPOPDBLL _ShipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(_LoginInfo);
            ShipmentTraficoPEPOBLL _ShipmentTraficoPEPO = new ShipmentTraficoPEPOBLL(_LoginInfo);

            SupplyTrack.Objects.ShipmentTraficoPOPD _ShipmentTraficoPOPD = new SupplyTrack.Objects.ShipmentTraficoPOPD();
            SupplyTrack.Objects.ShipmentTraficoPEPO _ShipmentTraficoPEPOD = new SupplyTrack.Objects.ShipmentTraficoPEPO();


            if (IdShipmentTrafico > 0 && _ShipmentTraficoPOPDBLL.ExistsShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico))
            {
                _ShipmentTraficoPOPD = _ShipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico);
                // The PEPO row is read as well, and its properties are used below, so a PEPO row
                // must exist whenever a POPD row does.
                _ShipmentTraficoPEPOD = _ShipmentTraficoPEPO.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico);

                IdShipmentTraficoPOPD = _ShipmentTraficoPOPD.IdShipmentTraficoPOPD;
                // Each date is written as the short date plus 24-hour HH:mm, and the matching
                // calendar gets the same value.
                txtETA.Text = _ShipmentTraficoPOPD.ETA.HasValue ? _ShipmentTraficoPOPD.ETA.Value.ToShortDateString() + " " + _ShipmentTraficoPOPD.ETA.Value.ToString("HH:mm") : string.Empty;

                if (_ShipmentTraficoPOPD.ETA.HasValue)
                {
                    calETA.SelectedDate = _ShipmentTraficoPOPD.ETA.Value;
                }
                txtDateArrivalPort.Text = _ShipmentTraficoPOPD.DateArrivalPort.HasValue ? _ShipmentTraficoPOPD.DateArrivalPort.Value.ToShortDateString() + " " + _ShipmentTraficoPOPD.DateArrivalPort.Value.ToString("HH:mm") : string.Empty;

                if (_ShipmentTraficoPOPD.DateArrivalPort.HasValue)
                {
                    calDateArrivalPort.SelectedDate = _ShipmentTraficoPOPD.DateArrivalPort.Value;
                }
                if (_ShipmentTraficoPOPD.IdDestinationPort.HasValue)
                {
                    this.txtDestinationPort.valueID = _ShipmentTraficoPOPD.IdDestinationPort.Value.ToString();
                    // CadenaOrigenDestino builds the lookup text for the port, which is shown next
                    // to the stored id.
                    this.txtDestinationPort.Text = this.CadenaOrigenDestino(_ShipmentTraficoPOPD.IdDestinationPort.Value);
                }

                txtETAPreAlert.Text = _ShipmentTraficoPOPD.ETAPreAlert.HasValue ? _ShipmentTraficoPOPD.ETAPreAlert.Value.ToShortDateString() + " " + _ShipmentTraficoPOPD.ETAPreAlert.Value.ToString("HH:mm") : string.Empty;
                if (_ShipmentTraficoPOPD.ETAPreAlert.HasValue)
                {
                    calETAPreAlert.SelectedDate = _ShipmentTraficoPOPD.ETAPreAlert.Value;
                }

                txtLinea1POPD.Text = _ShipmentTraficoPOPD.Linea1;
                Session["LineaTransporte"] = _ShipmentTraficoPOPD.Linea1;
                txtLinea2POPD.Text = _ShipmentTraficoPOPD.Linea2;
                Session["Placas"] = _ShipmentTraficoPOPD.Linea2;
                // The PEPO lines and transport type go into hidden fields. On postback,
                // LlenaShipmentTraficoPOPD and UpdateLabels read them back to fall back on the
                // PEPO values.
                HFLinea1.Value = _ShipmentTraficoPEPOD.Linea1;
                HFLinea2.Value = _ShipmentTraficoPEPOD.Linea2;
                HFDDLDefault.Value = _ShipmentTraficoPEPOD.IdShipmentTransportType.ToString();

                int idTipo;

                // With transhipment, the POPD's own transport type is selected. Otherwise the PEPO
                // type is selected and the line boxes are locked. idTipo keeps the selected type
                // for the startup script, and Convert.ToInt32 turns a null type into 0.
                if (_ShipmentTraficoPOPD.Transhipment == true)
                {
                    rblTranshipmentPOPD.SelectedIndex = 0;
                    txtLinea1POPD.Text = _ShipmentTraficoPOPD.Linea1;
                    Session["LineaTransporte"] = _ShipmentTraficoPOPD.Linea1;
                    txtLinea2POPD.Text = _ShipmentTraficoPOPD.Linea2;
                    Session["Placas"] = _ShipmentTraficoPOPD.Linea2;
                    btnApplyEquipmentPOPD.Enabled = true;
                    ddlTransportType.SelectedValue = _ShipmentTraficoPOPD.IdShipmentTransportType.ToString();

                    idTipo = Convert.ToInt32( _ShipmentTraficoPOPD.IdShipmentTransportType);
                }
                else
                {
                    rblTranshipmentPOPD.SelectedIndex = 1;
                    btnApplyEquipmentPOPD.Enabled = true;
                    txtLinea2POPD.Enabled = false;
                    txtLinea1POPD.Enabled = false;
                    ddlTransportType.SelectedValue = _ShipmentTraficoPEPOD.IdShipmentTransportType.ToString();
                    idTipo = Convert.ToInt32(_ShipmentTraficoPEPOD.IdShipmentTransportType);
                }

                // Transbordo true opens the equipment panel. False hides it, and the
                // Apply-equipment button stays as the branch above left it.
                if (_ShipmentTraficoPOPD.Transbordo == true)
                {
                    rblTransbordoPOPD.SelectedValue = "Y";
                    btnApplyEquipmentPOPD.Enabled = true;
                    ShowHiddenEquipment(true);
                }
                else
                {
                    rblTransbordoPOPD.SelectedValue = "N";
                    ShowHiddenEquipment(false);
                }

                txtDepartureDate.Text = _ShipmentTraficoPOPD.DepartureDate.HasValue ? _ShipmentTraficoPOPD.DepartureDate.Value.ToShortDateString() + " " + _ShipmentTraficoPOPD.DepartureDate.Value.ToString("HH:mm") : string.Empty;

                if (_ShipmentTraficoPOPD.DepartureDate.HasValue)
                {
                    calDepartureDate.SelectedDate = _ShipmentTraficoPOPD.DepartureDate.Value;
                }

                // The grid's RowDataBound reads rblTransbordoPOPD, so the radio list has to be set
                // before this bind.
                CargarGrid();

                // Calls the client function updatelabelss with the selected type once the page
                // loads. Because the type and key are fixed, registering twice in one request
                // emits the script once.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "keyupdatelabels", "updatelabelss(" + idTipo.ToString() + ",false);", true);
            }
            else
            {
                // No POPD row yet, so the PEPO lines and type are offered as defaults, both in the
                // visible boxes and in the hidden fields.
                if (_ShipmentTraficoPEPO.ExistsShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico))
                {
                    _ShipmentTraficoPEPOD = _ShipmentTraficoPEPO.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico);
                    txtLinea1POPD.Text = _ShipmentTraficoPEPOD.Linea1;
                    txtLinea2POPD.Text = _ShipmentTraficoPEPOD.Linea2;
                    HFLinea1.Value = _ShipmentTraficoPEPOD.Linea1;
                    HFLinea2.Value = _ShipmentTraficoPEPOD.Linea2;
                    HFDDLDefault.Value = _ShipmentTraficoPEPOD.IdShipmentTransportType.ToString();
                    ddlTransportType.SelectedValue = _ShipmentTraficoPEPOD.IdShipmentTransportType.ToString();  
                }

            }
        }

        /// <summary>
        /// Builds a "city,state,country,locode" string for an origin/destination id. The city name
        /// comes from the catalogue entry with the city id. The first entry that
        /// SelectCatalogoByCatalogoXCatalogo returns for the city gives the state, and the first
        /// entry returned for that state gives the country. Each [0] requires the lookup to return
        /// at least one entry.
        /// </summary>
        private string CadenaOrigenDestino(int idOrigenDestino)
        {
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;

            OriginDestinationBLL _objOriginDestinationBLL = new OriginDestinationBLL(_LoginInfo);
            OriginDestination _objOriginDestination = new OriginDestination();

            _objOriginDestination = _objOriginDestinationBLL.SelectOrigenDestino(idOrigenDestino);

            CatalogoBLL _CatalogoBLL = new CatalogoBLL(_LoginInfo);
            CatalogoFinder _CatalogoFinder = new CatalogoFinder();
            Catalogo _Catalogo = new Catalogo();

            _CatalogoFinder.IdCatalogo = _objOriginDestination.IdCiudad;

            string Ciudad = _CatalogoBLL.Select(_CatalogoFinder)[0].Nombre;
            _Catalogo = _CatalogoBLL.SelectCatalogoByCatalogoXCatalogo(_objOriginDestination.IdCiudad)[0];
            string Estado = _Catalogo.Nombre;
            _Catalogo = _CatalogoBLL.SelectCatalogoByCatalogoXCatalogo(_Catalogo.IdCatalogo)[0];
            string Pais = _Catalogo.Nombre;

            return (Ciudad + "," + Estado + "," + Pais + "," + _objOriginDestination.Locode);
        }

        /// <summary>
        /// Binds the equipment grid from SelectEquipmentPOPD with the shipment id (-1 when there is
        /// none) and the session culture. It then updates the updPOPD panel so the grid redraws on
        /// partial postbacks.
        /// </summary>
        public void CargarGrid()
        {
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(_LoginInfo);

            DataSet _DataSet = null;

            SqlParameter[] _SqlParameters = new SqlParameter[2];
            _SqlParameters[0] = new SqlParameter("@IdShipmentTrafico", SqlDbType.Int);
            _SqlParameters[1] = new SqlParameter("@Culture", SqlDbType.Text);

            _SqlParameters[0].Value = IdShipmentTrafico > 0 ? IdShipmentTrafico : -1;
            _SqlParameters[1].Value = Session["culture"].ToString();

            grdEquipmentPOPD.DataSource = _ShipmentEquipmentBLL.SelectEquipmentPOPD(_SqlParameters);
            grdEquipmentPOPD.DataBind();
            updPOPD.Update();
        }

        /// <summary>
        /// Select loads the clicked equipment into the editor and records its id in hdnIdSTEPOPD,
        /// which switches btnApplyEquipmentPOPD_OnClick from insert to update. ParaEliminar stores
        /// its argument in ViewState.
        /// </summary>
        protected void grdEquipmentPOPD_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Select")
            {
                // CommandArgument is the row index, and DataKeys turns that index into the
                // equipment id.
                int IdShipmentEquipment = int.Parse(this.grdEquipmentPOPD.DataKeys[int.Parse(e.CommandArgument.ToString())].Value.ToString());
                LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
                ShipmentEquipmentBLL _objShipmentEquipmentBLL = new ShipmentEquipmentBLL(_LoginInfo);

                txtEquipmentTypePOPD.Clear();

                ShipmentEquipment _ShipmentEquipment = _objShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(IdShipmentEquipment);
                hdnIdSTEPOPD.Value = _ShipmentEquipment.IdShipmentEquipment.ToString();
                // A missing box or cargo type selects the "-1" placeholder inserted by
                // LlenarDDLEquipment.
                ddlBoxTypePOPD.SelectedValue = _ShipmentEquipment.IdBoxType.HasValue ? _ShipmentEquipment.IdBoxType.Value.ToString() : "-1";
                ddlCargoTypePOPD.SelectedValue = _ShipmentEquipment.IdCargoType.HasValue ? _ShipmentEquipment.IdCargoType.Value.ToString() : "-1";
                this.txtEquipmentNumberPOPD.Text = _ShipmentEquipment.EquipmentNumber;

                // A stored equipment type is shown with its catalogue description in the login
                // culture. With no type, the lookup is emptied and gets valueID "-1".
                if (_ShipmentEquipment.IdEquipmentType.HasValue)
                {
                    CatEquipmentTypeBLL _CatEquipmentTypeBLL = new CatEquipmentTypeBLL(_LoginInfo);
                    CatalogFinder _CatalogFinder = new CatalogFinder();
                    _CatalogFinder.Culture = _LoginInfo.Culture;
                    _CatalogFinder.IdCatalog = _ShipmentEquipment.IdEquipmentType;
                    CatEquipmentType _CatEquipmentType = new CatEquipmentType();
                    _CatEquipmentType = _CatEquipmentTypeBLL.SelectEquipmentById(_CatalogFinder);
                    this.txtEquipmentTypePOPD.Text = _CatEquipmentType.Description;
                    this.txtEquipmentTypePOPD.valueID = _CatEquipmentType.IdCatalog.ToString();
                }
                else
                {
                    this.txtEquipmentTypePOPD.Text = string.Empty;
                    this.txtEquipmentTypePOPD.valueID = "-1";
                }

                // Uses the same validity test as the equipment type change handler, so the viewer
                // and the enlarge button match the loaded row.
                string Id = !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.Text) && this.txtEquipmentTypePOPD.valueID != "0" && !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.valueID) ? this.txtEquipmentTypePOPD.valueID : "-1";
                string descripcion = !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.Text) && this.txtEquipmentTypePOPD.valueID != "0" && !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.valueID) ? this.txtEquipmentTypePOPD.Text : string.Empty;
                ImageViewerPOPD.properties(int.Parse(Id), "CAT", descripcion, true, 370, 115, "galleryLeft");
                btnImage.Attributes.Remove("onclick");
                // funcion en el js que abre la imagen a mayor tamaño
                btnImage.Attributes.Add("onclick", "OpenImageVisor('Pag_AttachFile.aspx?Image=1&DocType=CAT&Id=" + int.Parse(Id) + "');");
                btnImage.Visible = true;
                ImageViewerPOPD.LoadImages();

                this.updPOPD.Update();
            }
            if (e.CommandName == "ParaEliminar")
            {
                // The value is only stored here; this handler does nothing else with it.
                ViewState["EliminarEquipment"] = int.Parse(e.CommandArgument.ToString());
            }

        }
        /// <summary>
        /// Returns the equipment editor to insert mode. hdnIdSTEPOPD is emptied, the lists go back
        /// to the placeholder, the message is cleared and the image viewer is reset.
        /// </summary>
        public void ClearEquipment()
        {
            ddlCargoTypePOPD.SelectedValue = "-1";
            ddlBoxTypePOPD.SelectedValue = "-1";
            txtEquipmentTypePOPD.Clear();
            this.hdnIdSTEPOPD.Value = string.Empty;
            txtEquipmentNumberPOPD.Text = string.Empty;
            lblErrorEquipmentPOPD.Text = string.Empty;
            ImageViewerPOPD.properties(-1, "CAT", "", false, 370, 115, "galleryLeft");
            btnImage.Attributes.Remove("onclick");
            btnImage.Visible = false;
            ImageViewerPOPD.LoadImages();
        }

        /// <summary>
        /// Saves the equipment editor. With hdnIdSTEPOPD empty, it inserts a POPD row unless the
        /// number lookup reports a duplicate. With an id, it updates that row when allowed. When
        /// the trafico equipment record has Transbordo false, the change is mirrored there,
        /// ApplyEquipmentPOPD is raised and the method returns. Duplicates show in orange and
        /// exceptions in red on lblErrorEquipmentPOPD.
        /// </summary>
        protected void btnApplyEquipmentPOPD_OnClick(object sender, EventArgs e)
        {
            try
            {
                LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
                ShipmentTraficoPOPDBLL _ShipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(_LoginInfo);
                ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(_LoginInfo);
                ShipmentEquipment _ShipmentEquipment = this.LlenaShipmentEquipment();
                ShipmentTraficoEquipmentBLL _ShipmentTraficoEquipment = new ShipmentTraficoEquipmentBLL(_LoginInfo);
                SupplyTrack.Objects.ShipmentTraficoEquipment ste = new SupplyTrack.Objects.ShipmentTraficoEquipment();

                // The trafico equipment record is read once, up front. Its Transbordo flag picks
                // the mirror path in both the insert and update branches.
                ste = _ShipmentTraficoEquipment.SelectShipmentTraficoEquipmentByIdShipmentTrafico(IdShipmentTrafico);


                if (string.IsNullOrEmpty(this.hdnIdSTEPOPD.Value))
                {
                    // A positive lookup result means the number is already used, so nothing is
                    // inserted.
                    if (_ShipmentEquipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForPOPD(_ShipmentEquipment) > 0)
                    {
                        lblErrorEquipmentPOPD.Text = Resources.SupplyTrack.BLEquipmentNumber;
                        lblErrorEquipmentPOPD.ForeColor = System.Drawing.Color.Orange;
                    }
                    else
                    {
                        _ShipmentEquipment.IdShipmentTraficoPEPO = null;
                        // The POPD id is read straight from the shipment's POPD row, so the POPD
                        // form must have been applied before equipment can be added.
                        _ShipmentEquipment.IdShipmentTraficoPOPD = _ShipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico).IdShipmentTraficoPOPD;
                        _ShipmentEquipment.IdShipmentTraficoEquipment = null;
                        _ShipmentEquipment.ModifiedDate = DateTime.Now;
                        _ShipmentEquipment.CreationDate = DateTime.Now;
                        _ShipmentEquipmentBLL.Insert(_ShipmentEquipment);

                        // Mirror path: the same object is inserted again under the trafico
                        // equipment record. VaciarEquipos first empties that record when the grid
                        // has no rows. The editor is cleared and the host notified, and the grid
                        // is not reloaded here.
                        if (ste.Transbordo == false)
                        {
                            if (grdEquipmentPOPD.Rows.Count < 1) VaciarEquipos(ste.IdShipmentTraficoEquipment);
                            _ShipmentEquipment.IdShipmentTraficoEquipment = ste.IdShipmentTraficoEquipment;
                            _ShipmentEquipment.IdShipmentTraficoPOPD = null;
                            int idShipmentEquipment = _ShipmentEquipmentBLL.Insert(_ShipmentEquipment);

                            using (EquipmentAdded equipmentAdded = new EquipmentAdded())
                            {
                                equipmentAdded.IdShipmentTrafico = this.IdShipmentTrafico;
                                equipmentAdded.idShipmentTraficoEquipment = idShipmentEquipment;
                            }

                            using (ShipmentCreatedHeader _ShipmentCreatedHeader = new ShipmentCreatedHeader())
                            {
                                _ShipmentCreatedHeader.IdShipmentTrafico = this.IdShipmentTrafico;
                            }

                            this.ClearEquipment();
                            this.ApplyEquipmentPOPD(this, new EventArgs());
                            return;
                        }

                        // Without the mirror, the host is notified only when the grid was still
                        // empty before this insert. The grid is then reloaded.
                        if (grdEquipmentPOPD.Rows.Count < 1)
                        {
                            this.ApplyEquipmentPOPD(this, new EventArgs());
                        }

                        this.CargarGrid();
                        this.ClearEquipment();
                        lblErrorEquipmentPOPD.Text = string.Empty;
                    }
                }
                else
                {
                    // Update path: the stored row is loaded so its equipment number can be
                    // compared with the edited one.
                    ShipmentEquipment SEResult = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(int.Parse(this.hdnIdSTEPOPD.Value));
                    // An update is allowed when the number is unchanged, or when the POPD lookup
                    // returns a negative value. For example, stored "A1" edited to "A1" passes
                    // without a lookup, while "B2" passes only if the lookup for "B2" is below
                    // zero.
                    if (SEResult.EquipmentNumber == _ShipmentEquipment.EquipmentNumber || _ShipmentEquipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForPOPD(_ShipmentEquipment) < 0)
                    {
                        _ShipmentEquipment.IdShipmentEquipment = int.Parse(this.hdnIdSTEPOPD.Value);
                        _ShipmentEquipment.ModifiedDate = DateTime.Now;
                        _ShipmentEquipmentBLL.Update(_ShipmentEquipment);

                        if (ste.Transbordo == false)
                        {
                            // The stored row, with the shipment id set, goes to the equipment
                            // number lookup using the old number. A positive result is the mirror
                            // row, which is updated with the edited values and linked to the
                            // trafico equipment record.
                            SEResult.IdShipmentTrafico = this.IdShipmentTrafico;
                            int idShipmentEquipment = _ShipmentEquipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForEquipment(SEResult);
                            if (idShipmentEquipment > 0)
                            {
                                _ShipmentEquipment.IdShipmentEquipment = idShipmentEquipment;
                                _ShipmentEquipment.IdShipmentTraficoPOPD = null;
                                _ShipmentEquipment.IdShipmentTraficoEquipment = ste.IdShipmentTraficoEquipment;
                                _ShipmentEquipmentBLL.Update(_ShipmentEquipment);

                                using (EquipmentModified equipmentModified = new EquipmentModified())
                                {
                                    equipmentModified.IdShipmentTrafico = this.IdShipmentTrafico;
                                    equipmentModified.idShipmentTraficoEquipment = idShipmentEquipment;
                                }

                                using (ShipmentCreatedHeader _ShipmentCreatedHeader = new ShipmentCreatedHeader())
                                {
                                    _ShipmentCreatedHeader.IdShipmentTrafico = this.IdShipmentTrafico;
                                }

                                this.ClearEquipment();
                                this.hdnIdSTEPOPD.Value = string.Empty;
                                this.ApplyEquipmentPOPD(this, new EventArgs());
                                return;
                            }
                        }

                        // Reached when the mirror does not apply or finds no row. The editor goes
                        // back to insert mode and the grid is reloaded.
                        this.hdnIdSTEPOPD.Value = string.Empty;
                        this.CargarGrid();
                        this.ClearEquipment();
                        lblErrorEquipmentPOPD.Text = string.Empty;
                    }
                    else
                    {
                        lblErrorEquipmentPOPD.Text = Resources.SupplyTrack.BLEquipmentNumber;
                        lblErrorEquipmentPOPD.ForeColor = System.Drawing.Color.Orange;
                    }
                }
            }
            catch (Exception ex)
            {
                lblErrorEquipmentPOPD.ForeColor = System.Drawing.Color.Red;
                lblErrorEquipmentPOPD.Text = ex.Message;
            }
        }

        /// <summary>
        /// Builds a ShipmentEquipment from the editor. Placeholder or non-positive list values, and
        /// an equipment type that fails the validity test, become null. int.Parse needs the lists
        /// bound with numeric values. Only the shipment id is linked; the caller sets the POPD,
        /// PEPO and trafico equipment links.
        /// </summary>
        private ShipmentEquipment LlenaShipmentEquipment()
        {
            ShipmentEquipment _ShipmentEquipment = new ShipmentEquipment();
            string Id = !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.Text) && this.txtEquipmentTypePOPD.valueID != "0" && !string.IsNullOrEmpty(this.txtEquipmentTypePOPD.valueID) ? this.txtEquipmentTypePOPD.valueID : "-1";

            _ShipmentEquipment.IdCargoType = (int.Parse(this.ddlCargoTypePOPD.SelectedValue) <= 0) ? null : (int?)int.Parse(this.ddlCargoTypePOPD.SelectedValue);
            _ShipmentEquipment.IdEquipmentType = (int.Parse(Id) <= 0) ? null : (int?)int.Parse(Id);
            _ShipmentEquipment.EquipmentNumber = txtEquipmentNumberPOPD.Text;
            _ShipmentEquipment.IdBoxType = (int.Parse(this.ddlBoxTypePOPD.SelectedValue) <= 0) ? null : (int?)int.Parse(this.ddlBoxTypePOPD.SelectedValue);


            _ShipmentEquipment.IdShipmentTrafico = IdShipmentTrafico;
            return _ShipmentEquipment;
        }

        /// <summary>
        /// Binds the box type and cargo type lists for the session culture. Each list gets the
        /// "(---)" item with value "-1" at the top.
        /// </summary>
        public void LlenarDDLEquipment()
        {
            CargarBoxType();
            CargarCargoType();
        }

        /// <summary>
        /// Box types come straight from the ST_ConsultarTiposCaja stored procedure through
        /// SqlHelper, with the session culture as parameter. Descripcion is bound as the text and
        /// IdTipoCaja as the value.
        /// </summary>
        private void CargarBoxType()
        {
            ListItem _ListItem = new ListItem("(---)", "-1");

            SqlParameter[] _SqlParameters = new SqlParameter[1];
            _SqlParameters[0] = new SqlParameter("@culture", SqlDbType.Char);
            _SqlParameters[0].Value = Session["culture"].ToString();
            ddlBoxTypePOPD.DataSource = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_ConsultarTiposCaja", _SqlParameters);
            ddlBoxTypePOPD.DataTextField = "Descripcion";
            ddlBoxTypePOPD.DataValueField = "IdTipoCaja";
            ddlBoxTypePOPD.DataBind();
            ddlBoxTypePOPD.Items.Insert(0, _ListItem);
        }

        /// <summary>
        /// Cargo types come from ChargeTypeBLL, filtered by the session culture set on the
        /// ChargeType object passed to Select.
        /// </summary>
        private void CargarCargoType()
        {
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;

            ListItem _ListItem = new ListItem("(---)", "-1");
            ChargeType _objChargeType = new ChargeType();
            ChargeTypeBLL _objChargeTypeBLL = new ChargeTypeBLL(_LoginInfo);

            _objChargeType.Culture = Session["culture"].ToString();

            ddlCargoTypePOPD.DataSource = _objChargeTypeBLL.Select(_objChargeType);
            ddlCargoTypePOPD.DataTextField = "Description";
            ddlCargoTypePOPD.DataValueField = "IdChargeType";
            ddlCargoTypePOPD.DataBind();
            ddlCargoTypePOPD.Items.Insert(0, _ListItem);
        }

        /// <summary>
        /// Confirms deletion of the equipment id held in hdnIdSEDeletePOPD. When trafico equipment
        /// Transbordo is false, the matching trafico equipment row goes first; if that throws, the
        /// message is shown, the dialog closed and the POPD row kept. The POPD row is then deleted
        /// and the host notified. With Transbordo true, only the POPD row is deleted and the grid
        /// reloaded.
        /// </summary>
        protected void btnContinueEliminarEquipmentPOPD_Click(object sender, EventArgs e)
        {
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
            // hdnIdSEDeletePOPD must hold a numeric id.
            int IdSEDelete = int.Parse(this.hdnIdSEDeletePOPD.Value);


            ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(_LoginInfo);
            ShipmentEquipment _ShipmentEquipment = new ShipmentEquipment();

            ShipmentTraficoEquipmentBLL ShipmentTraficoEquipmentBLL = new ShipmentTraficoEquipmentBLL(_LoginInfo);

            _ShipmentEquipment = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentEquipment(IdSEDelete);
            // The shipment id is set on the loaded row before it is passed to the equipment number
            // lookup.
            _ShipmentEquipment.IdShipmentTrafico = IdShipmentTrafico;


            if (ShipmentTraficoEquipmentBLL.SelectTransbordo(IdShipmentTrafico) == false)
            {
                try
                {
                    int existsEquipment = _ShipmentEquipmentBLL.ExistsShipmentEquipmentByEquipmentNumberForEquipment(_ShipmentEquipment);
                    if (existsEquipment > 0)
                        _ShipmentEquipmentBLL.PhysicalDelete(existsEquipment);
                }
                catch (Exception)
                {
                    lblErrorEquipmentPOPD.ForeColor = System.Drawing.Color.Red;
                    lblErrorEquipmentPOPD.Text = Resources.SupplyTrack.EquipoConEntrada;
                    dlgEliminarEquipmentPOPD.VisibleOnLoad = false;
                    return;
                }
                // Deleted only after the mirror row is gone, so a failed mirror delete leaves both
                // rows in place.
                _ShipmentEquipmentBLL.PhysicalDelete(IdSEDelete);
                this.ApplyEquipmentPOPD(this, new EventArgs());
            }
            else
            {
                _ShipmentEquipmentBLL.PhysicalDelete(IdSEDelete);
                this.CargarGrid();
            }

            // Clears the editor only when it shows the row just deleted, so a later update cannot
            // target a removed id.
            if (!string.IsNullOrEmpty(this.hdnIdSTEPOPD.Value) && int.Parse(this.hdnIdSTEPOPD.Value) == IdSEDelete)
            {
                ClearEquipment();
            }
            // Closes the confirmation dialog and refreshes the panel after either branch.
            dlgEliminarEquipmentPOPD.VisibleOnLoad = false;
            updPOPD.Update();
        }

        /// <summary>
        /// Shows or hides the equipment rows, the apply table, the image viewer row and a spacer.
        /// It either removes their style attribute or sets it to display: none. Either way, any
        /// other inline style on these elements is replaced.
        /// </summary>
        private void ShowHiddenEquipment(bool show)
        {
            if (show)
            {
                trEquipment.Attributes.Remove("style");
                tblApplyEquipment.Attributes.Remove("style");
                trImageViewer.Attributes.Remove("style");
                br1.Attributes.Remove("style");
            }
            else
            {
                trEquipment.Attributes.Add("style", "display: none");
                tblApplyEquipment.Attributes.Add("style", "display: none");
                trImageViewer.Attributes.Add("style", "display: none");
                br1.Attributes.Add("style", "display: none");
            }
        }

        /// <summary>
        /// For the header and each data row, hides the second cell when Transbordo is "N" and the
        /// PEPO row has equipment. On data rows, the delete button is disabled when the user lacks
        /// the role. The PEPO row and its equipment are looked up again for every bound row.
        /// </summary>
        protected void grdEquipmentPOPD_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow _GridViewRow = e.Row;
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;

            ShipmentTraficoPEPOBLL _ShipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(_LoginInfo);
            ShipmentEquipmentBLL _ShipmentEquipmentBLL = new ShipmentEquipmentBLL(_LoginInfo);
            SupplyTrack.Objects.ShipmentTraficoPEPO objShipmentTraficoPEPO = _ShipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(this.IdShipmentTrafico);

            if (objShipmentTraficoPEPO != null)
            {
                IList<ShipmentEquipment> EquipmentList = _ShipmentEquipmentBLL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(objShipmentTraficoPEPO.IdShipmentTraficoPEPO);

                if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
                {
                    if (this.rblTransbordoPOPD.SelectedValue == "N" && EquipmentList.Count > 0)
                    {
                        // Hiding the cell in the header as well as in data rows keeps the columns
                        // aligned.
                        e.Row.Cells[1].Visible = false;
                    }
                }
            }
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!pAplicar)
                {
                    // The cast requires btnDeleteEquipmentPOPD in the row template to be an
                    // HtmlInputButton.
                    HtmlInputButton btnErase = (HtmlInputButton)e.Row.FindControl("btnDeleteEquipmentPOPD");
                    btnErase.Disabled = true;
                }
            }
        }

        /// <summary>
        /// Works out a transport type id (ddlDefault) and shows the line captions and boxes for it.
        /// With a POPD row, the type is the row's type, and tipo true also copies the row's lines
        /// and transshipment choice into the form. Without a row, the hidden PEPO default is used
        /// and the form is filled from the hidden fields. Types 1 to 4 show both lines, 5 and 6
        /// only the first, zero or less none, and other values change no style.
        /// </summary>
        private void UpdateLabels(int IdST, bool tipo)
        {
            LoginInfo _LoginInfo = LoginInfo.CurrentLoginInfo;
            ShipmentTraficoPOPDBLL _ShipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(_LoginInfo);
            SupplyTrack.Objects.ShipmentTraficoPOPD _ShipmentTraficoPOPD = new SupplyTrack.Objects.ShipmentTraficoPOPD();

            int ddlDefault = -1;

            if (_ShipmentTraficoPOPDBLL.ExistsShipmentTraficoPOPDByIdShipmentTrafico(IdST))
            {
                _ShipmentTraficoPOPD = _ShipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdST);
                // In either branch ddlDefault ends up equal to the row's transport type, and
                // Convert.ToInt32 turns a null type into 0, which hides the lines below. The
                // hidden value must be numeric.
                if (!string.IsNullOrEmpty(HFDDLDefault.Value))
                {
                    if (Convert.ToInt32(_ShipmentTraficoPOPD.IdShipmentTransportType) != Convert.ToInt32(HFDDLDefault.Value))
                        ddlDefault = Convert.ToInt32(_ShipmentTraficoPOPD.IdShipmentTransportType);
                    else
                        ddlDefault = Convert.ToInt32(HFDDLDefault.Value);
                }
                else
                {
                    ddlDefault = Convert.ToInt32(_ShipmentTraficoPOPD.IdShipmentTransportType);
                }

                if (tipo == true)
                {
                    txtLinea1POPD.Text = _ShipmentTraficoPOPD.Linea1;
                    txtLinea2POPD.Text = _ShipmentTraficoPOPD.Linea2;
                    // SelectedIndex is set to the type id, which selects the item at that
                    // position. With "(---)" at index 0, index n is the n-th bound type.
                    ddlTransportType.SelectedIndex = Convert.ToInt32(_ShipmentTraficoPOPD.IdShipmentTransportType);

                    if (_ShipmentTraficoPOPD.Transhipment == true)
                    {
                        rblTranshipmentPOPD.SelectedIndex = 0;
                        txtLinea1POPD.Enabled = true;
                        txtLinea2POPD.Enabled = true;
                    }
                    else
                    {
                        rblTranshipmentPOPD.SelectedIndex = 1;
                        txtLinea1POPD.Enabled = false;
                        txtLinea2POPD.Enabled = false;
                    }

                    ddlDefault = Convert.ToInt32(_ShipmentTraficoPOPD.IdShipmentTransportType);
                }
            }

            else
            {
                // No POPD row, so the PEPO type from the hidden field, or -1 when it is empty,
                // drives both the list position and the captions.
                ddlDefault = !string.IsNullOrEmpty(this.HFDDLDefault.Value) ? Convert.ToInt32(this.HFDDLDefault.Value) : -1;

                rblTranshipmentPOPD.SelectedIndex = 1;
                txtLinea1POPD.Text = !string.IsNullOrEmpty(HFLinea1.Value) ? HFLinea1.Value : null;
                txtLinea2POPD.Text = !string.IsNullOrEmpty(HFLinea2.Value) ? HFLinea2.Value : null;
                ddlTransportType.SelectedIndex = ddlDefault;
                txtLinea1POPD.Enabled = false;
                txtLinea2POPD.Enabled = false;
            }

            // A type of zero or less hides both lines and their captions.
            if (ddlDefault <= 0)
            {
                txtLinea1POPD.Attributes.Add("style", "display: none");
                txtLinea2POPD.Attributes.Add("style", "display: none");
                lblLinea1POPD.Attributes.Add("style", "display: none");
                lblLinea2POPD.Attributes.Add("style", "display: none");
            }

            if (ddlDefault == 1) //Carretera
            {
                lblLinea1POPD.Attributes.Add("style", "display: block");
                lblLinea2POPD.Attributes.Add("style", "display: block");
                txtLinea1POPD.Attributes.Add("style", "display: block");
                txtLinea2POPD.Attributes.Add("style", "display: block");
                lblLinea1POPD.Text = Resources.SupplyTrack.CarrierLine;
                lblLinea2POPD.Text = Resources.SupplyTrack.PlatesVehicle;
            }
            if (ddlDefault == 2) //Maritimo
            {
                lblLinea1POPD.Attributes.Add("style", "display: block");
                lblLinea2POPD.Attributes.Add("style", "display: block");
                txtLinea1POPD.Attributes.Add("style", "display: block");
                txtLinea2POPD.Attributes.Add("style", "display: block");
                lblLinea1POPD.Text = Resources.SupplyTrack.CarrierLine;
                lblLinea2POPD.Text = Resources.SupplyTrack.Ship2;
            }
            if (ddlDefault == 3) //Aereo
            {
                lblLinea1POPD.Attributes.Add("style", "display: block");
                lblLinea2POPD.Attributes.Add("style", "display: block");
                txtLinea1POPD.Attributes.Add("style", "display: block");
                txtLinea2POPD.Attributes.Add("style", "display: block");
                lblLinea1POPD.Text = Resources.SupplyTrack.Airline2;
                lblLinea2POPD.Text = Resources.SupplyTrack.Plane;
            }
            if (ddlDefault == 4) //Ferrocarril
            {
                lblLinea1POPD.Attributes.Add("style", "display: block");
                lblLinea2POPD.Attributes.Add("style", "display: block");
                txtLinea1POPD.Attributes.Add("style", "display: block");
                txtLinea2POPD.Attributes.Add("style", "display: block");
                lblLinea1POPD.Text = Resources.SupplyTrack.CarrierLine;
                lblLinea2POPD.Text = Resources.SupplyTrack.Tractor;
            }

            // Types 5 and 6 show only the first line. The second caption is still set, even though
            // it is hidden.
            if (ddlDefault == 5 || ddlDefault == 6)
            {
                lblLinea1POPD.Attributes.Add("style", "display: block");
                lblLinea2POPD.Attributes.Add("style", "display: none");
                txtLinea1POPD.Attributes.Add("style", "display: block");
                txtLinea2POPD.Attributes.Add("style", "display: none");
                lblLinea1POPD.Text = Resources.SupplyTrack.CarrierLine;
                lblLinea2POPD.Text = Resources.SupplyTrack.Line;
            }
        }

        #endregion
    }
}
