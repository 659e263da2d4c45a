/*
 * Web user control that lists the records of one shipment in two grids bound to the same list and
 * totals their bulk counts into summary labels. Users holding one role can record receipt data,
 * EIR data and special instructions for rows chosen by checkbox. The host must put
 * IdShipmentTrafico and OperationType into ViewState before Page_Load wiring and CargargrdPDADFDes
 * run. Button handlers scan grdPDADFDes by fixed cell indexes and mark a Dialog visible on load.
 * Apply handlers write through ShipmentTraficoPDADFBLL, build event objects and rebind. Row-bound
 * handlers reformat dates per session culture and query pedimentos per row.
 */
namespace SupplyTrack.WEB.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Linq;
    using AjaxControlToolkit;
    using DrameTec.Window;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using SupplyTrack.Events;


    /// <summary>
    /// Implementacion Aduanal
    /// </summary>
    public class ShipmentTraficoPDADF : System.Web.UI.UserControl
    {
        /// <summary>
        /// Partial-update panel around the grids; handlers call Update() on it after changing grid
        /// contents or dialog visibility so the browser receives the new markup.
        /// </summary>
        protected UpdatePanel updPDADF;
        protected Label lblTitle;
        /// <summary>
        /// Receives the shipment id as text in Page_Load, only when both ViewState keys are
        /// present.
        /// </summary>
        protected HiddenField hdnIdShipmentTraficoT;
        /// <summary>
        /// Receives "1" when OperationType is "I" and "2" for any other value.
        /// </summary>
        protected HiddenField hdnOperationTypeT;
        protected Button btnAddCargoOrder;
        protected Label lblAddCargoOrder;
        protected DataGrid grdPDADFPreAduanas;
        protected Label lblNoDataPreAduanas;
        protected Label Label1;
        protected DataGrid grdPDADFDes;
        protected Label lblNoDataDes;
        protected Button btnCustomsClearance;
        protected Button btnRecepit;
        protected Button btnChangeReceipt;
        protected Button btnEIR;

        protected Dialog dlgIE;
        protected Label lblEntryItem_dlg;
        protected TextBox txtIE;
        /// <summary>
        /// Row id read by btnAplyIE_Click; when its value does not parse as an int, that handler
        /// writes nothing.
        /// </summary>
        protected HiddenField hdnIdShipmentTraficoPDADF;
        protected Button btnAplyIE;
        protected HtmlInputButton btnCancelIE;

        protected Dialog dlgEIR;
        protected Label lbldlgEIRNumber;
        protected TextBox txtdlgEIRNumber;
        protected Label lbldlgEIRDate;
        protected TextBox txtdlgEIRDate;
        protected DrameTec.Calendar2.Calendar caldlgEIRDate;
        protected MaskedEditExtender meedlgEIRDate;
        protected MaskedEditValidator mevdlgEIRDate;
        /// <summary>
        /// Row id read by btnAplyEIR_Click. A parsable value selects the single-row update. Any
        /// other value, including the null that btnEIR_OnClick assigns, selects the update of every
        /// checked grid row.
        /// </summary>
        protected HiddenField hdnIdShipmentTraficoPDADFdlgEIR;
        protected Label lblDocAdjuntos;
        protected HtmlInputButton btnImagen;
        protected Label lblAllEIRDisplayed;
        protected Button btnAplyEIR;
        protected HtmlInputButton btnCancelEIR;

        /// <summary>
        /// Shows the pedimento list for one row; MostrarInfoPedimento marks it visible and fills
        /// grdPedimento.
        /// </summary>
        protected Dialog dlgPedimentos;
        protected GridView grdPedimento;

        /// <summary>
        /// Shared message label. Receipt and EIR handlers clear it at the start and then fill it
        /// with the joined per-row messages or the select-record text.
        /// </summary>
        protected Label lblErrorPDADF;

        //Controles de Cargo Orders
        protected UpdatePanel updCargoOrderDates;
        /// <summary>
        /// Holds grdCargoOrderDates. CargargrdPDADFDes shows that grid only when grdPDADFDes has
        /// bound items.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTable tblgrdCargoOrderDates;
        protected System.Web.UI.WebControls.DataGrid grdCargoOrderDates;

        //Labels Sumarizacion de Bultos
        protected Label lblBultosTotales;
        /// <summary>
        /// Each "R" label holds the value for the caption label next to it; CargargrdPDADFDes shows
        /// or hides each pair together and sets only the "R" text.
        /// </summary>
        protected Label lblBultosTotalesR;
        protected Label lblBultosPendientes;
        protected Label lblBultosPendientesR;
        protected Label lblBulksShippedtoFD;
        protected Label lblBulksShippedtoFDR;
        protected Label lblBultosDF;
        protected Label lblBultosDFR;

        //Controles Receipt
        protected Dialog dlgReceipt;
        protected Label lbldlgReceiptDate;
        protected TextBox txtdlgReceiptDate;
        protected DrameTec.Calendar2.Calendar caldlgReceiptDate;
        protected MaskedEditExtender meedlgReceiptDate;
        protected MaskedEditValidator mevdlgReceiptDate;

        protected Label lbldlgNameWhoReceived;
        protected TextBox txtdlgNameWhoReceived;
        protected Label lblAttachedReception;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnImagenReception;
        protected Label lblAllReceptionDisplayed;

        protected System.Web.UI.WebControls.HiddenField hdnIdShipmentTraficoPDADFdlgReceipt;
        protected System.Web.UI.WebControls.Button btnAplyReceipt;
        protected System.Web.UI.HtmlControls.HtmlInputButton CancelAplyReceipt;

        /// <summary>
        /// Rebuilt on every Page_Load from the resource base name held in the "AppStrings" app
        /// setting, looked up in the executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Properties

        /// <summary>
        /// Unboxes straight from ViewState, so reading it before any value was stored throws
        /// NullReferenceException. Page_Load tests the raw ViewState entry for that reason.
        /// </summary>
        public int IdShipmentTrafico
        {
            get { return (int)this.ViewState["IdShipmentTrafico"]; }
            set { this.ViewState["IdShipmentTrafico"] = value; }
        }

        /// <summary>
        /// Returns null when never set, since casting a missing ViewState entry to string does not
        /// throw.
        /// </summary>
        public string OperationType
        {
            get { return (string)this.ViewState["OperationType"]; }
            set { this.ViewState["OperationType"] = value; }
        }

        /// <summary>
        /// Builds a new SecurityBLL on each read and checks one fixed role identifier. It is read
        /// in Page_Load, in btnEIR_OnClick and once per row in grdPDADFDes_ItemDataBound, so each
        /// read is a separate role check.
        /// </summary>
        public bool pAplicar
        {
            get
            {
                SecurityBLL securityBLL = new SecurityBLL(LoginInfo.CurrentLoginInfo);
                return securityBLL.IsInRole("1788");
            }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Metodo Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registering btnAplyReceipt makes its click an asynchronous postback, so the
            // dialog-closing script in btnAplyReceipt_Click reaches the page.
            // ScriptManager.GetCurrent returns null when the page has no ScriptManager, and the
            // next line then throws.
            ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
            scriptManager.RegisterAsyncPostBackControl(this.btnAplyReceipt);

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            // Both raw entries are tested so the property getters, which throw on a missing id,
            // are only called once the host has set them.
            if (this.ViewState["IdShipmentTrafico"] != null && this.ViewState["OperationType"] != null)
            {
                hdnIdShipmentTraficoT.Value = IdShipmentTrafico.ToString();
                // Maps the operation letter to a numeric code: "I" becomes "1", and "E", null or
                // anything else becomes "2".
                hdnOperationTypeT.Value = OperationType == "I" ? "1" : "2";
                // The two attach buttons open the same attachment page for this shipment. They
                // differ only in AType, EIR here and REC on the next line, which separates the two
                // kinds of document.
                btnImagen.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=EIR&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                btnImagenReception.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&AType=REC&Id=" + IdShipmentTrafico + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                // The trailing "return false" stops the button from also posting back, so the
                // click only opens the customs clearance page in a new window.
                btnCustomsClearance.OnClientClick = "window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_CustomsClearance.aspx?Id=" + IdShipmentTrafico.ToString() + "','_blank'); return false;";
            }

            // Page_Load runs before postback event handlers, so every request starts with all
            // three dialogs closed. Only a handler later in the same request can reopen one by
            // setting VisibleOnLoad back to true.
            dlgReceipt.VisibleOnLoad = false;
            dlgEIR.VisibleOnLoad = false;
            dlgIE.VisibleOnLoad = false;

            // Without the role, the buttons are disabled and their client scripts cleared so they
            // neither post nor open windows. btnEIR is only disabled, and btnEIR_OnClick repeats
            // the role check on the server.
            if (pAplicar == false)
            {
                btnAddCargoOrder.Enabled = false;
                btnAddCargoOrder.OnClientClick = "";
                btnCustomsClearance.Enabled = false;
                btnCustomsClearance.OnClientClick = "";
                btnRecepit.Enabled = false;
                btnRecepit.OnClientClick = "";
                btnChangeReceipt.Enabled = false;
                btnChangeReceipt.OnClientClick = "";
                btnEIR.Enabled = false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Metodo para llenar el grid grdPDADFDes
        /// </summary>
        public void CargargrdPDADFDes()
        {
            // Reloads both grids and the bulk totals for the current shipment. Every apply handler
            // calls it after writing so the grids show the stored state.
            LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;
            int TotalEntry = 0;
            ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLLT = new ShipmentTraficoPDADFBLL(loginInfoT);
            // The total label shows this value from the BLL, not a sum of the rows' Bulks, so the
            // pending figure is measured against it.
            TotalEntry = shipmentTraficoPDADFBLLT.SelectTotalEntryByIdShipmentTrafico(this.IdShipmentTrafico);

            IList<SupplyTrack.Objects.ShipmentTraficoPDADF> ShipmentTraficoPDADFList; ;
            FinalDestinationFinder FilterShipmentTraficoPDADF = new FinalDestinationFinder();
            FilterShipmentTraficoPDADF.IdShipmentTrafico = this.IdShipmentTrafico;
            // Session["culture"] must be set; calling ToString on a missing session entry throws
            // NullReferenceException.
            FilterShipmentTraficoPDADF.culture = Session["culture"].ToString();

            ShipmentTraficoPDADFList = shipmentTraficoPDADFBLLT.SelectShipmentTraficoPDADFByIdShipmentTrafico(FilterShipmentTraficoPDADF);

            // Both grids bind to the same list instance, so the pre-customs and destination views
            // always show the same rows.
            grdPDADFDes.DataSource = ShipmentTraficoPDADFList;
            grdPDADFPreAduanas.DataSource = ShipmentTraficoPDADFList;
            // Defaults before the branch: the receipt-change and EIR buttons start hidden and are
            // only shown again when some row is already received.
            btnEIR.Visible = false;
            btnChangeReceipt.Visible = false;
            lblBultosPendientes.Visible = lblBultosPendientesR.Visible = true;
            lblBulksShippedtoFD.Visible = lblBulksShippedtoFDR.Visible = true;

            // With no rows, the empty-data labels replace both grids, and every summary label pair
            // plus the receipt and customs buttons are hidden.
            if (ShipmentTraficoPDADFList.Count == 0)
            {
                lblNoDataPreAduanas.Visible = true;
                lblNoDataDes.Visible = true;

                btnRecepit.Visible = false;
                btnChangeReceipt.Visible = false;
                btnEIR.Visible = false;

                lblBultosDF.Visible = lblBultosDFR.Visible = false;
                lblBultosTotales.Visible = lblBultosTotalesR.Visible = false;
                lblBultosPendientes.Visible = lblBultosPendientesR.Visible = false;
                lblBulksShippedtoFD.Visible = lblBulksShippedtoFDR.Visible = false;

                btnCustomsClearance.Visible = false;
            }
            else
            {
                lblNoDataPreAduanas.Visible = false;
                lblNoDataDes.Visible = false;

                btnRecepit.Visible = true;

                lblBultosDF.Visible = lblBultosDFR.Visible = true;
                lblBultosTotales.Visible = lblBultosTotalesR.Visible = true;
                lblBultosPendientes.Visible = lblBultosPendientesR.Visible = true;
                lblBulksShippedtoFD.Visible = lblBulksShippedtoFDR.Visible = true;

                int countDF = 0;
                int countTotal = 0;
                int countPendientes = 0;
                int countShipment = 0;
                // A row counts as received when it has a ReceiptDate or a non-empty ReceivedBy,
                // and its Bulks go to countDF; otherwise they go to countPendientes. Scanned
                // bundle counts are summed for every row with a value, received or not.
                foreach (SupplyTrack.Objects.ShipmentTraficoPDADF ShipmentTraficoPDADFT in ShipmentTraficoPDADFList)
                {
                    countTotal = countTotal + ShipmentTraficoPDADFT.Bulks;
                    if (ShipmentTraficoPDADFT.ReceiptDate != null || !string.IsNullOrEmpty(ShipmentTraficoPDADFT.ReceivedBy))
                    {
                        countDF = countDF + ShipmentTraficoPDADFT.Bulks;
                    }
                    else
                    {
                        countPendientes = countPendientes + ShipmentTraficoPDADFT.Bulks;
                    }
                    if (ShipmentTraficoPDADFT.QuantityBundlesScanned != null)
                    {
                        countShipment = countShipment + ShipmentTraficoPDADFT.QuantityBundlesScanned.Value;
                    }
                }
                // When some bulks are received, the received count is taken out of the scanned
                // total so those bulks are not counted twice, once as shipped and once as
                // received.
                if (countDF > 0)
                {
                    btnChangeReceipt.Visible = true;
                    btnEIR.Visible = true;
                    countShipment = countShipment - countDF;
                }

                // Example: TotalEntry 100; row A has Bulks 30, is received and has 30 scanned; row
                // B has Bulks 50, is not received and has 20 scanned; row C has Bulks 20 and a
                // null scan count. That gives countDF 30 and countShipment 50 − 30 = 20. Pending
                // shows 100 − 20 − 30 = 50, shipped shows 20 and received shows 30.
                lblBultosTotalesR.Text = TotalEntry.ToString();
                lblBultosPendientesR.Text = (TotalEntry - countShipment - countDF).ToString();
                lblBulksShippedtoFDR.Text = (countShipment).ToString();
                lblBultosDFR.Text = countDF.ToString();

                btnCustomsClearance.Visible = true;
            }
            // DataBind raises the ItemDataBound handlers, which query port entry, shipment and
            // pedimento data once per row, so binding cost grows with the row count.
            grdPDADFPreAduanas.DataBind();
            grdPDADFDes.DataBind();

            updPDADF.Update();

            // Uses the bound item count after DataBind, not the list count, to decide whether the
            // cargo order dates grid is loaded and shown.
            if (grdPDADFDes.Items.Count > 0)
            {
                DesplegarFechaReciboYSalida();
                grdCargoOrderDates.Visible = true;
            }
            else
            {
                grdCargoOrderDates.Visible = false;
            }

        }

        /// <summary>
        /// Event Handler para el click de btnAplyIE
        /// </summary>
        protected void btnAplyIE_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;
            int idRetVal = 0;
            ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLLT = new ShipmentTraficoPDADFBLL(loginInfoT);
            // The hidden field gets the row id in the browser before this postback; when the value
            // is empty or not numeric, the click does nothing and the grid is not reloaded.
            if (int.TryParse(hdnIdShipmentTraficoPDADF.Value, out idRetVal))
            {
                // Only the id, SpecialInstructions and ModifiedDate are set on a fresh object, so
                // UpdateSIShipmentTraficoPDADF receives a partial record that carries only the
                // instructions change.
                SupplyTrack.Objects.ShipmentTraficoPDADF ShipmentTraficoPDADFT = new SupplyTrack.Objects.ShipmentTraficoPDADF();
                SupplyTrack.Objects.ShipmentTraficoPDADF ShipmentTraficoPDADFOld = new SupplyTrack.Objects.ShipmentTraficoPDADF();
                ShipmentTraficoPDADFOld = shipmentTraficoPDADFBLLT.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idRetVal);

                ShipmentTraficoPDADFT.IdShipmentTraficoPDADF = idRetVal;
                ShipmentTraficoPDADFT.SpecialInstructions = this.txtIE.Text;
                ShipmentTraficoPDADFT.ModifiedDate = DateTime.Now;
                shipmentTraficoPDADFBLLT.UpdateSIShipmentTraficoPDADF(ShipmentTraficoPDADFT);

                // The object is disposed as soon as its two ids are assigned and is not referenced
                // afterwards, so whatever it does with them happens inside its own setters or
                // Dispose.
                using (SIAdded SIAdded = new SIAdded())
                {
                    SIAdded.IdShipmentTrafico = IdShipmentTrafico;
                    SIAdded.idShipmentTraficoPDADF = idRetVal;
                }

                // The shipment status is recalculated after the instructions are stored. The grid
                // is reloaded last so it shows the updated record.
                ShipmentTraficoBLL.AsignarEstatusTrafico(IdShipmentTrafico);

                using (ShipmentCreatedHeader customsClearance = new ShipmentCreatedHeader())
                {
                    customsClearance.IdShipmentTrafico = IdShipmentTrafico;
                }

                CargargrdPDADFDes();
            }
        }

        /// <summary>
        /// Event Handler para el evento click del boton btnRecepit
        /// </summary>
        protected void btnRecepit_OnClick(object sender, EventArgs e)
        {
            // The getter throws when no id was stored, so the host must set the id before this
            // button can post back.
            if (this.IdShipmentTrafico > 0)
            {

                int countDes = grdPDADFDes.Items.Count;
                CheckBox chkSeleccion;
                int localAplica = 0; // Contador para el numero de registros a los que se le puede aplicar recepcion
                int localNoAplica = 0; // Contador para el numero de registros a los que NO se le puede aplicar fecha de rececpion
                int numeroSeleccionados = 0; // Contador para el numero de registros que el usuario selecciono
                Label lblReceiptDate;
                DateTime? localReceiptDate = null;
                string localReceiptReceivedBy = string.Empty;
                string nroFactura;
                string mensajeErrorGrid = string.Empty;
                string mensajeRegistro = string.Empty;
                lblErrorPDADF.Visible = false;
                lblErrorPDADF.Text = string.Empty;

                for (int i = 0; i < countDes; i++)
                {
                    // Fixed cell indexes tie this loop to the grid markup. Cell 16 holds the
                    // checkbox, 13 the receipt date label, 14 the received-by text and 3 the
                    // invoice text, so changing the column order requires changing these indexes.
                    chkSeleccion = (CheckBox)grdPDADFDes.Items[i].Cells[16].FindControl("chkSeleccion");
                    if (chkSeleccion != null)
                    {
                        if (chkSeleccion.Checked == true)
                        {
                            numeroSeleccionados++;
                            lblReceiptDate = (Label)grdPDADFDes.Items[i].Cells[13].FindControl("lblReceiptDate");
                            // An empty bound cell renders as "&nbsp;", so that marker is treated
                            // as no date. DateTime.Parse uses the current culture and throws
                            // FormatException on text it cannot read.
                            localReceiptDate = !string.IsNullOrEmpty(lblReceiptDate.Text) && lblReceiptDate.Text != "&nbsp;" ? (DateTime?)DateTime.Parse(lblReceiptDate.Text) : (DateTime?)null;
                            localReceiptReceivedBy = grdPDADFDes.Items[i].Cells[14].Text;
                            nroFactura = grdPDADFDes.Items[i].Cells[3].Text;

                            // A selected row that already has a receipt date cannot get a new
                            // receipt here. Its checkbox is cleared so btnAplyReceipt_Click skips
                            // it, and its invoice number is added to the message.
                            if (localReceiptDate.HasValue && ((!string.IsNullOrEmpty(localReceiptReceivedBy) || localReceiptReceivedBy != "&nbsp;")))
                            {
                                chkSeleccion.Checked = false;
                                // The resource text carries a "{0}" placeholder that receives the
                                // invoice number; each rejected row adds one line ending in a
                                // "<br>" tag.
                                mensajeRegistro = Resources.LogMessages.MessageCOReceipt.Replace("{0}", nroFactura) + "<br>";
                                mensajeErrorGrid = mensajeErrorGrid + mensajeRegistro;
                                localNoAplica++;
                            }
                            else
                            {
                                localAplica++;
                            }
                        }
                    }
                }

                // With nothing checked, the select-record text replaces any message and both
                // dialogs stay closed.
                if (numeroSeleccionados == 0)
                {
                    mensajeErrorGrid = Resources.SupplyTrack.SelectRecord;
                    dlgReceipt.VisibleOnLoad = false;
                    dlgEIR.VisibleOnLoad = false;
                }
                // One row that can still receive a date is enough to open the dialog with blank
                // fields. Example: three rows checked, one already received; localAplica is 2, the
                // dialog opens, the message lists one invoice, and only the two still-checked rows
                // are written on apply.
                if (localAplica > 0)
                {
                    this.txtdlgReceiptDate.Text = string.Empty;
                    this.txtdlgNameWhoReceived.Text = string.Empty;
                    this.caldlgReceiptDate.SelectedDates.Clear();
                    dlgReceipt.VisibleOnLoad = true;
                    dlgEIR.VisibleOnLoad = false;
                    updPDADF.Update();
                }
                else if (numeroSeleccionados > 1 & localNoAplica <= 0)
                {
                    this.txtdlgReceiptDate.Text = string.Empty;
                    this.txtdlgNameWhoReceived.Text = string.Empty;
                    this.caldlgReceiptDate.SelectedDates.Clear();
                    dlgReceipt.VisibleOnLoad = true;
                    dlgEIR.VisibleOnLoad = false;
                    updPDADF.Update();
                }
                // The label shows whatever messages were gathered, even when the dialog also
                // opens, so the user sees which selected rows were left out.
                if (!string.IsNullOrEmpty(mensajeErrorGrid))
                {
                    lblErrorPDADF.Visible = true;
                    lblErrorPDADF.Text = mensajeErrorGrid;
                }
                else
                {
                    lblErrorPDADF.Visible = false;
                    lblErrorPDADF.Text = string.Empty;
                }

            }
        }

        /// <summary>
        /// Event Handler para el boton btnChangeReceipt.
        /// </summary>
        protected void btnChangeReceipt_OnClick(object sender, EventArgs e)
        {
            if (this.IdShipmentTrafico > 0)
            {

                int countDes = grdPDADFDes.Items.Count;
                CheckBox chkSeleccion;
                int localAplica = 0; // Contador para el numero de registros a los que se le puede aplicar recepcion
                int localNoAplica = 0; // Contador para el numero de registros a los que NO se le puede aplicar fecha de rececpion
                int numeroSeleccionados = 0; // Contador para el numero de registros que el usuario selecciono
                Label lblReceiptDate;
                DateTime? localReceiptDate = null;
                string localReceiptReceivedBy = string.Empty;
                string nroFactura;
                string mensajeErrorGrid = string.Empty;
                string mensajeRegistro = string.Empty;
                lblErrorPDADF.Visible = false;
                lblErrorPDADF.Text = string.Empty;

                for (int i = 0; i < countDes; i++)
                {
                    chkSeleccion = (CheckBox)grdPDADFDes.Items[i].Cells[16].FindControl("chkSeleccion");
                    if (chkSeleccion != null)
                    {
                        if (chkSeleccion.Checked == true)
                        {
                            numeroSeleccionados++;
                            lblReceiptDate = (Label)grdPDADFDes.Items[i].Cells[13].FindControl("lblReceiptDate");
                            localReceiptDate = !string.IsNullOrEmpty(lblReceiptDate.Text) && lblReceiptDate.Text != "&nbsp;" ? (DateTime?)DateTime.Parse(lblReceiptDate.Text) : (DateTime?)null;
                            // Empty or "&nbsp;" received-by text becomes null, so the check below
                            // sees an empty name the same way whatever the cell rendered.
                            localReceiptReceivedBy = !string.IsNullOrEmpty(grdPDADFDes.Items[i].Cells[14].Text) && grdPDADFDes.Items[i].Cells[14].Text != "&nbsp;" ? grdPDADFDes.Items[i].Cells[14].Text : null;
                            nroFactura = grdPDADFDes.Items[i].Cells[3].Text;

                            // The reverse of btnRecepit_OnClick: here a row with neither a receipt
                            // date nor a receiver has nothing to change, so it is unchecked and
                            // reported.
                            if (!localReceiptDate.HasValue && ((string.IsNullOrEmpty(localReceiptReceivedBy) || localReceiptReceivedBy == "&nbsp;")))
                            {
                                chkSeleccion.Checked = false;
                                mensajeRegistro = Resources.LogMessages.MessageCONoReceipt.Replace("{0}", nroFactura) + "<br>";
                                mensajeErrorGrid = mensajeErrorGrid + mensajeRegistro;
                                localNoAplica++;
                            }
                            else
                            {
                                localAplica++;
                            }
                        }
                    }
                }

                if (numeroSeleccionados == 0)
                {
                    mensajeErrorGrid = Resources.SupplyTrack.SelectRecord;
                    dlgReceipt.VisibleOnLoad = false;
                    dlgEIR.VisibleOnLoad = false;
                }
                // With more than one changeable row, the dialog opens blank because the rows may
                // hold different values.
                if (localAplica > 1)
                {
                    this.txtdlgReceiptDate.Text = string.Empty;
                    this.txtdlgNameWhoReceived.Text = string.Empty;
                    this.caldlgReceiptDate.SelectedDates.Clear();
                    dlgReceipt.VisibleOnLoad = true;
                    dlgEIR.VisibleOnLoad = false;
                    updPDADF.Update();
                }
                else if (localAplica == 1)
                {
                    // Written as the culture's short date followed by a 24-hour "HH:mm" time, the
                    // same shape grdCargoOrderDates_ItemDataBound writes into its date boxes.
                    this.txtdlgReceiptDate.Text = localReceiptDate.HasValue ? localReceiptDate.Value.ToShortDateString() + " " + localReceiptDate.Value.ToString("HH:mm") : string.Empty;
                    this.txtdlgNameWhoReceived.Text = localReceiptReceivedBy;
                    if (localReceiptDate.HasValue)
                    {
                        this.caldlgReceiptDate.SelectedDate = localReceiptDate.Value;
                    }
                    dlgReceipt.VisibleOnLoad = true;
                    dlgEIR.VisibleOnLoad = false;
                    updPDADF.Update();
                }
                else if (numeroSeleccionados > 1 & localNoAplica <= 0)
                {
                    this.txtdlgReceiptDate.Text = string.Empty;
                    this.txtdlgNameWhoReceived.Text = string.Empty;
                    this.caldlgReceiptDate.SelectedDates.Clear();
                    dlgReceipt.VisibleOnLoad = true;
                    dlgEIR.VisibleOnLoad = false;
                    updPDADF.Update();
                }
                if (!string.IsNullOrEmpty(mensajeErrorGrid))
                {
                    lblErrorPDADF.Visible = true;
                    lblErrorPDADF.Text = mensajeErrorGrid;
                }
                else
                {
                    lblErrorPDADF.Visible = false;
                    lblErrorPDADF.Text = string.Empty;
                }

            }
        }

        /// <summary>
        /// Event Handler para el evento click del boton btnEIR
        /// </summary>
        protected void btnEIR_OnClick(object sender, EventArgs e)
        {
            // Server-side role check. Page_Load only disables this button, and a disabled state
            // alone does not block a crafted postback from reaching the handler.
            if (pAplicar == false)
            {
                return;
            }
            if (IdShipmentTrafico > 0)
            {
                int countDes = grdPDADFDes.Items.Count;
                CheckBox chkSeleccion;
                int numeroSeleccionados = 0;
                for (int i = 0; i < countDes; i++)
                {
                    chkSeleccion = (CheckBox)grdPDADFDes.Items[i].Cells[16].FindControl("chkSeleccion");
                    if (chkSeleccion != null)
                    {
                        if (chkSeleccion.Checked == true)
                        {
                            numeroSeleccionados++;
                        }
                    }
                }
                // This handler only counts selections. It does not reject rows that already have
                // EIR data, because btnAplyEIR_Click chooses between added and modified per row.
                if (numeroSeleccionados == 0)
                {
                    lblErrorPDADF.Visible = true;
                    lblErrorPDADF.Text = Resources.SupplyTrack.SelectRecord;
                    dlgReceipt.VisibleOnLoad = false;
                    dlgEIR.VisibleOnLoad = false;
                }
                else
                {
                    lblErrorPDADF.Visible = false;
                    lblErrorPDADF.Text = string.Empty;
                    // Clearing the hidden id makes btnAplyEIR_Click take its multi-row path over
                    // every checked row, unless script in the browser puts a row id back before
                    // the apply postback.
                    hdnIdShipmentTraficoPDADFdlgEIR.Value = null;
                    txtdlgEIRNumber.Text = string.Empty;
                    txtdlgEIRDate.Text = string.Empty;
                    caldlgEIRDate.SelectedDates.Clear();
                    dlgReceipt.VisibleOnLoad = false;
                    dlgEIR.VisibleOnLoad = true;
                    updPDADF.Update();
                }
            }
        }

        /// <summary>
        /// Event Handler para el click de btnAplyEIR
        /// </summary>
        protected void btnAplyEIR_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;

            ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLLT = new ShipmentTraficoPDADFBLL(loginInfoT);
            int idRetVal = 0;
            // A parsable hidden id means the dialog was opened for one row, and only that row is
            // updated. Otherwise every checked row in grdPDADFDes gets the dialog values.
            if (int.TryParse(hdnIdShipmentTraficoPDADFdlgEIR.Value, out idRetVal))
            {
                SupplyTrack.Objects.ShipmentTraficoPDADF ShipmentTraficoPDADFT = new SupplyTrack.Objects.ShipmentTraficoPDADF();
                SupplyTrack.Objects.ShipmentTraficoPDADF ShipmentTraficoPDADFOld = new SupplyTrack.Objects.ShipmentTraficoPDADF();
                // The stored record is read before the update so the branch below can tell a first
                // EIR entry from a change; reading it afterwards would always find the new values.
                ShipmentTraficoPDADFOld = shipmentTraficoPDADFBLLT.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idRetVal);

                ShipmentTraficoPDADFT.IdShipmentTraficoPDADF = idRetVal;
                // Blank dialog fields are sent as null. A date text that DateTime.Parse cannot
                // read throws FormatException before anything is stored.
                ShipmentTraficoPDADFT.EIRNumber = !string.IsNullOrEmpty(txtdlgEIRNumber.Text) ? txtdlgEIRNumber.Text : null;
                ShipmentTraficoPDADFT.EIRDate = !string.IsNullOrEmpty(txtdlgEIRDate.Text) ? DateTime.Parse(txtdlgEIRDate.Text) : (DateTime?)null;
                ShipmentTraficoPDADFT.ModifiedDate = DateTime.Now;
                shipmentTraficoPDADFBLLT.UpdateEIRShipmentTraficoPDADF(ShipmentTraficoPDADFT);

                // When the old record had neither an EIR number nor an EIR date, an EIRAdded
                // object is built; otherwise EIRModified. A ShipmentCreatedHeader follows in both
                // cases.
                if ((ShipmentTraficoPDADFOld.EIRNumber == null) && (!ShipmentTraficoPDADFOld.EIRDate.HasValue))
                {
                    using (EIRAdded EIRAdded = new EIRAdded())
                    {
                        EIRAdded.IdShipmentTrafico = this.IdShipmentTrafico;
                        EIRAdded.idShipmentTraficoPDADF = idRetVal;
                    }
                    using (ShipmentCreatedHeader customsClearance = new ShipmentCreatedHeader())
                    {
                        customsClearance.IdShipmentTrafico = IdShipmentTrafico;
                    }
                }
                else
                {
                    using (EIRModified EIRModified = new EIRModified())
                    {
                        EIRModified.IdShipmentTrafico = this.IdShipmentTrafico;
                        EIRModified.idShipmentTraficoPDADF = idRetVal;
                    }
                    using (ShipmentCreatedHeader customsClearance = new ShipmentCreatedHeader())
                    {
                        customsClearance.IdShipmentTrafico = IdShipmentTrafico;
                    }
                }
                CargargrdPDADFDes();
            }
            else
            {
                //Modificar mas de un registro                
                int countDes = grdPDADFDes.Items.Count;
                CheckBox chkSeleccion;
                HiddenField hdnidShipmentTraficoPDADFgrdPDADF;
                for (int i = 0; i < countDes; i++)
                {
                    chkSeleccion = (CheckBox)grdPDADFDes.Items[i].Cells[16].FindControl("chkSeleccion");
                    if (chkSeleccion != null)
                    {
                        // Cell 0 holds the hidden row id. Rows without that field or with a
                        // non-numeric value are skipped even when checked.
                        hdnidShipmentTraficoPDADFgrdPDADF = (HiddenField)grdPDADFDes.Items[i].Cells[0].FindControl("IdShipmentTraficoPDADFHidden");
                        if (hdnidShipmentTraficoPDADFgrdPDADF != null)
                        {
                            if (int.TryParse(hdnidShipmentTraficoPDADFgrdPDADF.Value, out idRetVal))
                            {
                                if (chkSeleccion.Checked == true)
                                {
                                    SupplyTrack.Objects.ShipmentTraficoPDADF ShipmentTraficoPDADFT = new SupplyTrack.Objects.ShipmentTraficoPDADF();
                                    SupplyTrack.Objects.ShipmentTraficoPDADF ShipmentTraficoPDADFOld = new SupplyTrack.Objects.ShipmentTraficoPDADF();
                                    ShipmentTraficoPDADFOld = shipmentTraficoPDADFBLLT.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idRetVal);

                                    ShipmentTraficoPDADFT.IdShipmentTraficoPDADF = idRetVal;
                                    ShipmentTraficoPDADFT.EIRNumber = !string.IsNullOrEmpty(txtdlgEIRNumber.Text) ? txtdlgEIRNumber.Text : null;
                                    ShipmentTraficoPDADFT.EIRDate = !string.IsNullOrEmpty(txtdlgEIRDate.Text) ? DateTime.Parse(txtdlgEIRDate.Text) : (DateTime?)null;
                                    ShipmentTraficoPDADFT.ModifiedDate = DateTime.Now;
                                    shipmentTraficoPDADFBLLT.UpdateEIRShipmentTraficoPDADF(ShipmentTraficoPDADFT);


                                    if ((ShipmentTraficoPDADFOld.EIRNumber == null) && (!ShipmentTraficoPDADFOld.EIRDate.HasValue))
                                    {
                                        using (EIRAdded EIRAdded = new EIRAdded())
                                        {
                                            EIRAdded.IdShipmentTrafico = this.IdShipmentTrafico;
                                            EIRAdded.idShipmentTraficoPDADF = idRetVal;
                                        }
                                        using (ShipmentCreatedHeader customsClearance = new ShipmentCreatedHeader())
                                        {
                                            customsClearance.IdShipmentTrafico = IdShipmentTrafico;
                                        }
                                    }
                                    else
                                    {
                                        using (EIRModified EIRModified = new EIRModified())
                                        {
                                            EIRModified.IdShipmentTrafico = this.IdShipmentTrafico;
                                            EIRModified.idShipmentTraficoPDADF = idRetVal;
                                        }
                                        using (ShipmentCreatedHeader customsClearance = new ShipmentCreatedHeader())
                                        {
                                            customsClearance.IdShipmentTrafico = IdShipmentTrafico;
                                        }
                                    }

                                }
                            }
                        }
                    }

                }
                CargargrdPDADFDes();

            }
        }

        /// <summary>
        /// Event Handler para el click de btnAplyReceipt
        /// </summary>
        protected void btnAplyReceipt_Click(object sender, EventArgs e)
        {
            // Writes the receipt dialog values to every row still checked. btnRecepit_OnClick and
            // btnChangeReceipt_OnClick cleared the checkboxes of rows that did not qualify, so
            // those rows are not written.
            LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;

            int countDes = grdPDADFDes.Items.Count;
            CheckBox chkSeleccion;
            HiddenField hdnidShipmentTraficoPDADFgrdPDADF;
            ShipmentTraficoPDADFBLL shipmentTraficoPDADFBLLT = new ShipmentTraficoPDADFBLL(loginInfoT);
            int idRetVal;
            for (int i = 0; i < countDes; i++)
            {
                chkSeleccion = (CheckBox)grdPDADFDes.Items[i].Cells[16].FindControl("chkSeleccion");
                if (chkSeleccion != null)
                {
                    hdnidShipmentTraficoPDADFgrdPDADF = (HiddenField)grdPDADFDes.Items[i].Cells[0].FindControl("IdShipmentTraficoPDADFHidden");
                    if (hdnidShipmentTraficoPDADFgrdPDADF != null)
                    {
                        if (int.TryParse(hdnidShipmentTraficoPDADFgrdPDADF.Value, out idRetVal))
                        {
                            if (chkSeleccion.Checked == true)
                            {
                                SupplyTrack.Objects.ShipmentTraficoPDADF ShipmentTraficoPDADFT = new SupplyTrack.Objects.ShipmentTraficoPDADF();
                                SupplyTrack.Objects.ShipmentTraficoPDADF ShipmentTraficoPDADFOld = new SupplyTrack.Objects.ShipmentTraficoPDADF();
                                // The prior record decides below between a first receipt and a
                                // change, so it must be read before the update call.
                                ShipmentTraficoPDADFOld = shipmentTraficoPDADFBLLT.SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(idRetVal);

                                ShipmentTraficoPDADFT.IdShipmentTraficoPDADF = idRetVal;
                                // A blank name or date is sent as null instead of an empty string.
                                // A date text that DateTime.Parse cannot read throws
                                // FormatException and stops the loop partway.
                                ShipmentTraficoPDADFT.ReceivedBy = !string.IsNullOrEmpty(this.txtdlgNameWhoReceived.Text) ? this.txtdlgNameWhoReceived.Text : null;
                                ShipmentTraficoPDADFT.ReceiptDate = !string.IsNullOrEmpty(this.txtdlgReceiptDate.Text) ? DateTime.Parse(this.txtdlgReceiptDate.Text) : (DateTime?)null;
                                ShipmentTraficoPDADFT.ModifiedDate = DateTime.Now;
                                shipmentTraficoPDADFBLLT.UpdateReceptionShipmentTraficoPDADF(ShipmentTraficoPDADFT);

                                // A row with no earlier receiver and no receipt date yields
                                // GoodsReceived; any row that had either value yields
                                // ReceivedModified.
                                if ((ShipmentTraficoPDADFOld.ReceivedBy == null) && (!ShipmentTraficoPDADFOld.ReceiptDate.HasValue))
                                {
                                    using (GoodsReceived GoodsReceived = new GoodsReceived())
                                    {
                                        GoodsReceived.IdShipmentTrafico = this.IdShipmentTrafico;
                                        GoodsReceived.idShipmentTraficoPDADF = idRetVal;
                                    }
                                }
                                else
                                {
                                    using (ReceivedModified ReceivedModified = new ReceivedModified())
                                    {
                                        ReceivedModified.IdShipmentTrafico = this.IdShipmentTrafico;
                                        ReceivedModified.idShipmentTraficoPDADF = idRetVal;
                                    }
                                }
                            }
                        }
                    }
                }

            }

            // The grids are reloaded and the panel refreshed before the status recalculation and
            // the header object. Only after those does the script close the dialog in the browser.
            CargargrdPDADFDes();
            updPDADF.Update();
            ShipmentTraficoBLL.AsignarEstatusTrafico(IdShipmentTrafico);

            using (ShipmentCreatedHeader customsClearance = new ShipmentCreatedHeader())
            {
                customsClearance.IdShipmentTrafico = IdShipmentTrafico;
            }
            // Registered with typeof(UpdatePanel) and this control's UniqueID as key, so it runs
            // once after the asynchronous postback. It calls Close on a script object named
            // dlgReceipt that must exist in the browser.
            ScriptManager.RegisterClientScriptBlock(this.Page, typeof(UpdatePanel), this.UniqueID, "dlgReceipt.Close();", true);
        }

        /// <summary>
        /// Event Handler para el evento OnItemDataBound de grdPDADFPreAduanas
        /// </summary>
        protected void grdPDADFPreAduanas_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // The -1 defaults do not survive a failed parse: int.TryParse sets its out value to 0
            // on failure, so unreadable cells yield 0.
            int timbreId = -1;
            int idPortEntryDetailT = -1;
            int idFacturaT = -1;
            int idPrepedimento = -1;
            int idOperationsReference = -1;
            LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;
            // Runs for header and footer rows too, before the item-type check; only data,
            // alternating and selected rows are processed below.
            int.TryParse(e.Item.Cells[1].Text, out timbreId);
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
            {
                // Cells 1 to 5 hold ids and 15 and 16 hold link and operation types; these
                // positions must match the grid markup.
                string linkType = e.Item.Cells[15].Text;
                string operationTypeCO = e.Item.Cells[16].Text;
                int.TryParse(e.Item.Cells[2].Text, out idPortEntryDetailT);
                int.TryParse(e.Item.Cells[3].Text, out idFacturaT);
                int.TryParse(e.Item.Cells[4].Text, out idPrepedimento);
                int.TryParse(e.Item.Cells[5].Text, out idOperationsReference);

                PortEntryBLL portEntryT = new PortEntryBLL(loginInfoT);
                PortEntry porttEntryTT = new PortEntry();
                ShipmentTraficoBLL shipmentTraficoBLLT = new ShipmentTraficoBLL(loginInfoT);
                porttEntryTT = portEntryT.SelectPortEntryByIdPortEntryDetail(idPortEntryDetailT);
                char OperationType;
                // When no port entry is found, the entry link keeps its default behaviour.
                // IdShipmentTrafico.Value throws if the port entry has no shipment id.
                if (porttEntryTT != null)
                {
                    OperationType = shipmentTraficoBLLT.SelectShipmentByID(porttEntryTT.IdShipmentTrafico.Value).OperationType;
                    LinkButton lkbEntryItem = (LinkButton)e.Item.Cells[7].FindControl("lkbEntryItem");
                    lkbEntryItem.OnClientClick = "window.open('Pag_PortEntry.aspx?Menu=0&Id=" + porttEntryTT.IdPortEntry + "&IdTrafico=" + IdShipmentTrafico + "&OperationType=" + OperationType + "','PortEntry','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                }

                LinkButton lkbInvoice = (LinkButton)e.Item.Cells[8].FindControl("lkbInvoice");
                lkbInvoice.OnClientClick = "window.open('../../formas/Facturas.aspx?Menu=0&IdFactura=" + idFacturaT + "&TipoFactura=','Facturas','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";

                LinkButton lkbCargoOrder = (LinkButton)e.Item.Cells[12].FindControl("lkbCargoOrder");
                lkbCargoOrder.OnClientClick = "window.open('Pag_CargoOrder.aspx?Menu=0&OperationType=" + operationTypeCO + "&Id=" + idOperationsReference + "&IdShipment=" + IdShipmentTrafico + "','CargoOrder','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";

                Label lblPedimentoPaymentDate = (Label)e.Item.Cells[11].FindControl("lblPedimentoPaymentDate");
                DateTime? datePedimentoPaymentDateT = !string.IsNullOrEmpty(lblPedimentoPaymentDate.Text) && lblPedimentoPaymentDate.Text != "&nbsp;" ? (DateTime?)DateTime.Parse(lblPedimentoPaymentDate.Text) : (DateTime?)null;
                // Any culture name containing "en" gets month-first dates; every other culture
                // gets day-first dates.
                string formatTime = Session["culture"].ToString().Contains("en") ? "MM/dd/yyy HH:mm" : "dd/MM/yyyy HH:mm";

                if (datePedimentoPaymentDateT.HasValue)
                {
                    lblPedimentoPaymentDate.Text = datePedimentoPaymentDateT.Value.ToString(formatTime);
                }
                DateTime? dateCargoOrderT = !string.IsNullOrEmpty(e.Item.Cells[13].Text) && e.Item.Cells[13].Text != "&nbsp;" ? (DateTime?)DateTime.Parse(e.Item.Cells[13].Text) : (DateTime?)null;
                if (dateCargoOrderT.HasValue)
                {
                    e.Item.Cells[13].Text = dateCargoOrderT.Value.ToString(formatTime);
                }

                // One pedimento query per bound row. The number of rows returned picks the layout:
                // several show the list buttons, one shows a direct link and its payment date,
                // none hides all four controls.
                ShipmentTraficoPDADFBLL ShipmentTraficoPDADFBLLT = new ShipmentTraficoPDADFBLL(LoginInfo.CurrentLoginInfo);
                DataSet dsT = null;

                SqlParameter[] ParamCollecT = new SqlParameter[1];
                int idPortEntryDetail = -1;
                int.TryParse(e.Item.Cells[2].Text, out idPortEntryDetail);
                ParamCollecT[0] = new SqlParameter("@IdPortEntryDetail", System.Data.SqlDbType.Int);
                ParamCollecT[0].Value = idPortEntryDetail;
                dsT = ShipmentTraficoPDADFBLLT.ObtenerPedimentosXFactura(ParamCollecT);

                if (dsT.Tables[0].Rows.Count > 1)//Multiple (Mostrar Boton de Pedimentos)
                {
                    e.Item.Cells[10].FindControl("lkbPedimento").Visible = false;
                    e.Item.Cells[10].FindControl("btnPedimentos").Visible = true;
                    e.Item.Cells[11].FindControl("lblPedimentoPaymentDate").Visible = false;
                    e.Item.Cells[11].FindControl("btnPedimentosPayment").Visible = true;
                }
                else if (dsT.Tables[0].Rows.Count == 1) //Unico
                {
                    e.Item.Cells[10].FindControl("lkbPedimento").Visible = true;
                    e.Item.Cells[10].FindControl("btnPedimentos").Visible = false;
                    e.Item.Cells[11].FindControl("lblPedimentoPaymentDate").Visible = true;
                    e.Item.Cells[11].FindControl("btnPedimentosPayment").Visible = false;
                    // With a single pedimento, cell 3 is overwritten with its IdPrepedimento. The
                    // invoice link above was already built from the value parsed into idFacturaT,
                    // so it keeps the original id.
                    string idPrepedimentoDetail = dsT.Tables[0].Rows[0]["IdPrepedimento"].ToString();
                    e.Item.Cells[3].Text = idPrepedimentoDetail;
                    LinkButton lkPedimento = ((LinkButton)e.Item.Cells[10].FindControl("lkbPedimento"));
                    lkPedimento.Text = dsT.Tables[0].Rows[0]["Pedimento"].ToString();
                    lkPedimento.OnClientClick = "window.open('../../formas/Prepedimento.aspx?Menu=0&IdPrepedimento=" + idPrepedimentoDetail + "&IdTipoOperacion=" + linkType + "','Pedimento','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                }
                else if (dsT.Tables[0].Rows.Count == 0)//Nuevo
                {
                    e.Item.Cells[10].FindControl("lkbPedimento").Visible = false;
                    e.Item.Cells[10].FindControl("btnPedimentos").Visible = false;
                    e.Item.Cells[11].FindControl("lblPedimentoPaymentDate").Visible = false;
                    e.Item.Cells[11].FindControl("btnPedimentosPayment").Visible = false;
                }
            }
        }

        /// <summary>
        /// Event handler para el evento OnItemDataBound de grdPDADFDes
        /// </summary>
        protected void grdPDADFDes_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            int timbreId = -1;
            int idPortEntryDetailT = -1;
            LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;
            // Same culture test as the pre-customs grid: names containing "en" get month-first
            // dates.
            string formatTime = Session["culture"].ToString().Contains("en") ? "MM/dd/yyyy HH:mm" : "dd/MM/yyyy HH:mm";
            int.TryParse(e.Item.Cells[1].Text, out timbreId);
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
            {
                string invoice = e.Item.Cells[3].Text;
                int.TryParse(e.Item.Cells[2].Text, out idPortEntryDetailT);
                PortEntryBLL portEntryT = new PortEntryBLL(loginInfoT);
                PortEntry porttEntryTT = new PortEntry();
                porttEntryTT = portEntryT.SelectPortEntryByIdPortEntryDetail(idPortEntryDetailT);
                ShipmentTraficoBLL shipmentTraficoBLLT = new ShipmentTraficoBLL(loginInfoT);
                // Reads the operation letter from the shipment that owns the port entry and passes
                // it into the port entry window URL.
                char OperationType = shipmentTraficoBLLT.SelectShipmentByID(porttEntryTT.IdShipmentTrafico.Value).OperationType;

                LinkButton lkbEntryItem = (LinkButton)e.Item.Cells[4].FindControl("lkbEntryItem");
                lkbEntryItem.OnClientClick = "window.open('Pag_PortEntry.aspx?Menu=0&Id=" + porttEntryTT.IdPortEntry + "&IdTrafico=" + IdShipmentTrafico + "&OperationType=" + OperationType + "','PortEntry','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";

                Button btnEIA = (Button)e.Item.Cells[17].FindControl("btnEIA");

                if (btnEIA != null)
                {
                    HiddenField hdnCommentG = (HiddenField)e.Item.Cells[17].FindControl("hdnEIA");
                    // Newlines in the stored comment become "<br>" so the comment stays on one
                    // line inside the quoted script argument.
                    string hdnCommentT = hdnCommentG == null ? string.Empty : hdnCommentG.Value.Replace("\n", "<br>");

                    string btnEIAClickFunction = "OpenDialogIE({0},{1}, '{2}', {3}); return false";
                    // Example: timbreId 12, invoice F1 and a comment of two lines "a" and "b"
                    // produce "OpenDialogIE(12,'F1', 'a<br>b', 0); return false".
                    btnEIA.OnClientClick = String.Format(btnEIAClickFunction, timbreId, "'" + invoice + "'", hdnCommentT, 0);
                }

                // Without the role, the instructions button is disabled and loses its script, so
                // it opens no dialog. btnEIA is used here without the null check above.
                if (pAplicar == false)
                {
                    btnEIA.Enabled = false;
                    btnEIA.OnClientClick = "";
                }

                LinkButton btnEIR = (LinkButton)e.Item.Cells[15].FindControl("lkbEIR");
                if (btnEIR != null)
                {
                    HiddenField hdnEIRNumberG = (HiddenField)e.Item.Cells[15].FindControl("hdnEIRNumber");
                    string hdnEIRNumberT = hdnEIRNumberG == null ? string.Empty : hdnEIRNumberG.Value;

                    HiddenField hdnEIRDateG = (HiddenField)e.Item.Cells[15].FindControl("hdnEIRDate");
                    string hdnEIRDateT = hdnEIRDateG == null ? string.Empty : hdnEIRDateG.Value;
                    DateTime? DateT = null;

                    // The EIR link appears only when the row has an EIR number or an EIR date; a
                    // row with neither hides it.
                    if (!string.IsNullOrEmpty(hdnEIRNumberT) || !string.IsNullOrEmpty(hdnEIRDateT))
                    {
                        if (hdnEIRDateT != string.Empty)
                        {
                            DateT = Convert.ToDateTime(hdnEIRDateT);
                        }

                        string hdnEIRNumberT2 = string.Empty;
                        // The stored date is converted with Convert.ToDateTime and written back in
                        // the culture format. It is passed twice, as the fourth and fifth script
                        // arguments, while the number is the third.
                        hdnEIRDateT = DateT.HasValue ? DateT.Value.ToString(formatTime) : string.Empty;
                        if (DateT.HasValue)
                        {
                            hdnEIRNumberT2 = DateT.Value.ToString(formatTime);
                        }
                        string btnEIRClickFunction = "OpenDialogEIR({0},{1}, '{2}','{3}','{4}', {5},{6}); return false";
                        btnEIR.OnClientClick = String.Format(btnEIRClickFunction, timbreId, "'" + invoice + "'", hdnEIRNumberT, hdnEIRDateT, hdnEIRNumberT2, 0, IdShipmentTrafico);
                    }
                    else
                    {
                        btnEIR.Visible = false;
                    }

                }
                // Cell 11 holds the customs clearance label. Its bound date is first reformatted
                // here, and the pedimento branches below may replace it.
                Label lblCustomsClerance = (Label)e.Item.Cells[11].FindControl("lblDesaduanamiento");
                DateTime? lblCustomsCleranceDate = !string.IsNullOrEmpty(lblCustomsClerance.Text) && lblCustomsClerance.Text != "&nbsp;" ? (DateTime?)DateTime.Parse(lblCustomsClerance.Text) : (DateTime?)null;

                if (lblCustomsCleranceDate.HasValue)
                {
                    lblCustomsClerance.Text = lblCustomsCleranceDate.Value.ToString(formatTime);
                }

                Label lblReceiptDate = (Label)e.Item.Cells[13].FindControl("lblReceiptDate");
                DateTime? lblReceiptDateT = !string.IsNullOrEmpty(lblReceiptDate.Text) && lblReceiptDate.Text != "&nbsp;" ? (DateTime?)DateTime.Parse(lblReceiptDate.Text) : (DateTime?)null;

                ShipmentTraficoPDADFBLL ShipmentTraficoPDADFBLLT = new ShipmentTraficoPDADFBLL(LoginInfo.CurrentLoginInfo);
                DataSet dsT = null;

                SqlParameter[] ParamCollecT = new SqlParameter[1];
                int idPortEntryDetail = -1;
                int.TryParse(e.Item.Cells[2].Text, out idPortEntryDetail);
                ParamCollecT[0] = new SqlParameter("@IdPortEntryDetail", System.Data.SqlDbType.Int);
                ParamCollecT[0].Value = idPortEntryDetail;
                dsT = ShipmentTraficoPDADFBLLT.ObtenerPedimentosXFactura(ParamCollecT);

                // Among several pedimentos, each row with a date in column 7 and false in column 9
                // writes its date into the label and is counted, so the last such row wins.
                // Exactly one such row keeps the label visible; any other count shows
                // btnPedimentos instead. Example: three rows, two of them dated and with column 9
                // false, count 2 and show the button.
                if (dsT.Tables[0].Rows.Count > 1)//Multiple (Mostrar Boton de Pedimentos)
                {
                    int contSameDateG = 0;
                    for (int rowCount = 0; rowCount < dsT.Tables[0].Rows.Count; rowCount++)
                    {
                        // An empty or "&nbsp;" value in column 7 counts as no date. Column 9 must
                        // hold text that bool.Parse accepts, or the bind throws.
                        DateTime? lblCustomsCleranceDateG = !string.IsNullOrEmpty(dsT.Tables[0].Rows[rowCount][7].ToString()) && dsT.Tables[0].Rows[rowCount][7].ToString() != "&nbsp;" ? (DateTime?)DateTime.Parse(dsT.Tables[0].Rows[rowCount][7].ToString()) : (DateTime?)null;
                        if (lblCustomsCleranceDateG.HasValue)
                        {
                            bool isModulatedT = bool.Parse(dsT.Tables[0].Rows[rowCount][9].ToString());
                            if (!(isModulatedT))
                            {
                                lblCustomsClerance.Text = lblCustomsCleranceDateG.Value.ToString(formatTime);
                                contSameDateG++;
                            }
                        }
                    }
                    const int ValueCaseOf2Quantities = 1;
                    if (contSameDateG == ValueCaseOf2Quantities)
                    {
                        e.Item.Cells[11].FindControl("btnPedimentos").Visible = false;
                        e.Item.Cells[11].FindControl("lblDesaduanamiento").Visible = true;
                    }
                    else
                    {
                        e.Item.Cells[11].FindControl("btnPedimentos").Visible = true;
                        e.Item.Cells[11].FindControl("lblDesaduanamiento").Visible = false;
                    }

                    // hdnModulated becomes "True" only when every returned row has "True" in its
                    // Modulado column; a single other value makes it "False".
                    int countModulated = 0;
                    foreach (DataRow dr in dsT.Tables[0].Rows)
                    {
                        string modulated = dr["Modulado"].ToString();
                        if (dr["Modulado"].ToString() == "True")
                        {
                            countModulated++;
                        }
                    }
                    HiddenField hdnModuledted = (HiddenField)e.Item.Cells[13].FindControl("hdnModulated");
                    if (countModulated == dsT.Tables[0].Rows.Count) //Todos modulados
                    {
                        hdnModuledted.Value = "True";
                    }
                    else //Hay por lo menos 1 sin modular
                    {
                        hdnModuledted.Value = "False";
                    }
                }
                else if (dsT.Tables[0].Rows.Count == 1) //Unico
                {
                    e.Item.Cells[11].FindControl("btnPedimentos").Visible = false;
                    e.Item.Cells[11].FindControl("lblDesaduanamiento").Visible = true;
                    DateTime? lblCustomsCleranceDateG = !string.IsNullOrEmpty(dsT.Tables[0].Rows[0][7].ToString()) && dsT.Tables[0].Rows[0][7].ToString() != "&nbsp;" ? (DateTime?)DateTime.Parse(dsT.Tables[0].Rows[0][7].ToString()) : (DateTime?)null;
                    if (lblCustomsCleranceDateG.HasValue)
                    {
                        bool isModulatedT = bool.Parse(dsT.Tables[0].Rows[0][9].ToString());
                        if (!(isModulatedT))
                        {
                            lblCustomsClerance.Text = lblCustomsCleranceDateG.Value.ToString(formatTime);
                        }
                    }
                }
                else if (dsT.Tables[0].Rows.Count == 0) //Nuevo
                {
                    e.Item.Cells[11].FindControl("btnPedimentos").Visible = false;
                    e.Item.Cells[11].FindControl("lblDesaduanamiento").Visible = false;
                }

                // The status image uses code 'G' for a row with a receipt date and 'Y' for a row
                // without one. The received rows are the same ones CargargrdPDADFDes counts in
                // countDF only when ReceivedBy agrees.
                Image imgStatus = (Image)e.Item.Cells[13].FindControl("imgStatus");
                if (lblReceiptDateT.HasValue)
                {
                    lblReceiptDate.Text = lblReceiptDateT.Value.ToString(formatTime);
                    imgStatus.ImageUrl = Urls.StatusSemaphoreResource('G');
                }
                else
                {
                    imgStatus.ImageUrl = Urls.StatusSemaphoreResource('Y');
                }
            }
        }

        /// <summary>
        /// Event Handler para el comando OnCommand de grdPDADFDes
        /// </summary>
        protected void grdPDADFDes_Command(Object sender, DataGridCommandEventArgs e)
        {
            // The cast requires every command in this grid to come from a Button; any other
            // command source throws InvalidCastException. Unknown command names do nothing.
            string sCmdName = ((Button)e.CommandSource).CommandName;
            switch (sCmdName)
            {
                case "PedimentosDes":
                    int idPortEntryDetail = -1;
                    // Cell 2 holds the port entry detail id. A failed parse gives 0, which
                    // MostrarInfoPedimento ignores.
                    int.TryParse(e.Item.Cells[2].Text, out idPortEntryDetail);
                    this.MostrarInfoPedimento(idPortEntryDetail);
                    break;
                default: break;
            }

        }

        /// <summary>
        /// Event Handler para el comando OnCommand de grdPDADFPreAduanas
        /// </summary>
        protected void grdPDADFPreAduanas_Command(Object sender, DataGridCommandEventArgs e)
        {
            // Same routing as grdPDADFDes_Command: both grids open the same pedimento dialog for
            // the row's port entry detail.
            string sCmdName = ((Button)e.CommandSource).CommandName;
            switch (sCmdName)
            {
                case "PedimentosPre":
                    int idPortEntryDetail = -1;
                    int.TryParse(e.Item.Cells[2].Text, out idPortEntryDetail);
                    this.MostrarInfoPedimento(idPortEntryDetail);
                    break;
                default: break;
            }

        }

        /// <summary>
        /// Metodo para llenar el dlgPedimentos
        /// </summary>
        /// <param name="IdPortEntryDetail"></param>
        public void MostrarInfoPedimento(int IdPortEntryDetail)
        {
            // Ids of zero or below do nothing, which covers the 0 a failed parse produces in the
            // command handlers.
            if (IdPortEntryDetail > 0)
            {
                dlgPedimentos.VisibleOnLoad = true;
                LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;
                ShipmentTraficoPDADFBLL ShipmentTraficoPDADFBLLT = new ShipmentTraficoPDADFBLL(loginInfoT);
                DataSet dsT = null;

                SqlParameter[] ParamCollecT = new SqlParameter[1];
                ParamCollecT[0] = new SqlParameter("@IdPortEntryDetail", System.Data.SqlDbType.Int);
                ParamCollecT[0].Value = IdPortEntryDetail;
                dsT = ShipmentTraficoPDADFBLLT.ObtenerPedimentosXFactura(ParamCollecT);
                DataTable dtfinal = new DataTable();
                // The display table has eleven string columns that grdPedimento binds to;
                // ImportRow fills them from each source row as it is copied.
                dtfinal.Columns.AddRange(new DataColumn[11]{new DataColumn("IdRemesa", typeof(String)),
                                                    new DataColumn("FechaModulacionRemesa",typeof(String)),
                                                    new DataColumn("IdPrepedimento",typeof(String)),
                                                    new DataColumn("Pedimento",typeof(String)),
                                                    new DataColumn("NumRemesa",typeof(String)),
                                                    new DataColumn("OTPedimento",typeof(String)),
                                                    new DataColumn("FechaPago",typeof(String)),
                                                    new DataColumn("FechaModulacionPedimento",typeof(String)),
                                                    new DataColumn("Modulado",typeof(string)),
                                                    new DataColumn("SameDodaDifDate",typeof(String)),
                                                    new DataColumn("IdDoda",typeof(String))});
                // Adjacent source rows with equal non-empty values in columns 2 and 10 are merged
                // into the last display row. Column 4 (NumRemesa) and column 0 (IdRemesa) are
                // appended with ", ". Column 7 keeps the date only if it equals the previous
                // source row's date, otherwise it is blanked. Example: rows with 4 values A and B
                // and 0 values X and Y become one row "A, B" and "X, Y". Only adjacent rows merge,
                // so the order of the query result matters.
                for (int i = 0; i < dsT.Tables[0].Rows.Count; i++)
                {
                    if (i > 0)
                    {
                        if (dsT.Tables[0].Rows[i][2].ToString().Equals(dsT.Tables[0].Rows[i - 1][2].ToString()) && !string.IsNullOrEmpty(dsT.Tables[0].Rows[i][2].ToString()))
                        {
                            if (dsT.Tables[0].Rows[i][10].ToString().Equals(dsT.Tables[0].Rows[i - 1][10].ToString()) && !string.IsNullOrEmpty(dsT.Tables[0].Rows[i][10].ToString()))
                            {
                                DataRow drT = dtfinal.Rows[dtfinal.Rows.Count - 1];
                                drT[4] = drT[4] + ", " + dsT.Tables[0].Rows[i][4];
                                DataRow dr2T = dtfinal.Rows[dtfinal.Rows.Count - 1];
                                dr2T[0] = dr2T[0] + ", " + dsT.Tables[0].Rows[i][0];
                                if (dsT.Tables[0].Rows[i][7].ToString().Equals(dsT.Tables[0].Rows[i - 1][7].ToString()))
                                {
                                    dtfinal.Rows[dtfinal.Rows.Count - 1][7] = dsT.Tables[0].Rows[i][7].ToString();
                                }
                                else
                                {
                                    dtfinal.Rows[dtfinal.Rows.Count - 1][7] = "";
                                }
                            }
                            else
                            {
                                dtfinal.ImportRow(dsT.Tables[0].Rows[i]);
                            }
                        }
                        else
                        {
                            dtfinal.ImportRow(dsT.Tables[0].Rows[i]);
                        }
                    }
                    else
                    {
                        dtfinal.ImportRow(dsT.Tables[0].Rows[i]);
                    }
                }

                // When nothing is imported, grdPedimento is not rebound, so it keeps what it held
                // before.
                if (dtfinal.Rows.Count > 0)
                {
                    // Column 3's header joins two resource strings with " / " because merged rows
                    // list several numbers in that column.
                    grdPedimento.Columns[3].HeaderText = Resources.SupplyTrack.NumRemesa + " / " + Resources.SupplyTrack.NumEmbarque;
                    grdPedimento.DataSource = dtfinal;
                    grdPedimento.DataBind();
                }

            }
        }

        /// <summary>
        /// Event Handler para eventhandler RowDataBound del control grdPedimento
        /// </summary>
        protected void grdPedimento_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            // Same culture rule as the other grids: a culture name containing "en" gives
            // month-first dates.
            string dateFormat = Session["culture"].ToString().Contains("en") ? "MM/dd/yyyy HH:mm" : "dd/MM/yyyy HH:mm";

            if (row.RowType == DataControlRowType.DataRow)
            {
                Label lblIdPrepedimento = (row.FindControl("grdlblIdPrepedimento") as Label);
                Label lblTipoOperacion = (row.FindControl("grdlblTipoOperacion") as Label);
                LinkButton grdlkbPedimento = (row.FindControl("grdlkbPedimento") as LinkButton);
                // The link uses the prepedimento id and operation type held in hidden labels of
                // the same row and returns false, so it only opens a window.
                grdlkbPedimento.OnClientClick = "window.open('../../formas/Prepedimento.aspx?Menu=0&IdPrepedimento=" + lblIdPrepedimento.Text + "&IdTipoOperacion=" + lblTipoOperacion.Text + "','Pedimento','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                Label grdlblFechaPago = (row.FindControl("grdlblFechaPago") as Label);
                // The payment and customs clearance dates are reformatted only when present. Blank
                // or "&nbsp;" text is left unchanged, which also leaves dates blanked by the merge
                // in MostrarInfoPedimento empty.
                DateTime? dateFechaPago = !string.IsNullOrEmpty(grdlblFechaPago.Text) && grdlblFechaPago.Text != "&nbsp;" ? (DateTime?)DateTime.Parse(grdlblFechaPago.Text) : (DateTime?)null;
                if (dateFechaPago.HasValue)
                {
                    grdlblFechaPago.Text = dateFechaPago.Value.ToString(dateFormat);
                }

                Label grdlblCustomsCleranceDateG = (row.FindControl("grdlblDesaduanamiento") as Label);
                DateTime? lblCustomsCleranceDate = !string.IsNullOrEmpty(grdlblCustomsCleranceDateG.Text) && grdlblCustomsCleranceDateG.Text != "&nbsp;" ? (DateTime?)DateTime.Parse(grdlblCustomsCleranceDateG.Text) : (DateTime?)null;
                if (lblCustomsCleranceDate.HasValue)
                {
                    grdlblCustomsCleranceDateG.Text = lblCustomsCleranceDate.Value.ToString(dateFormat);
                }

            }
        }

        #region Cargo Order Dates

        /// <summary>
        /// Coloca visible un grid con las fechas de recibo y de salida para cargo order de una factura
        /// </summary>
        private void DesplegarFechaReciboYSalida()
        {

            LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;
            CargoOrderBLL cargoOrderBLLT = new CargoOrderBLL(LoginInfo.CurrentLoginInfo);
            // Loads the cargo order dates of the current shipment and binds them through a
            // DataTable built by ConvertToDataTable.
            IList<CargoOrder> CargoOrderDates = cargoOrderBLLT.GetReceiptDateCarrierOutDateByIdShipmentTrafico(this.IdShipmentTrafico);
            DataTable dtPurchaseOrder = ConvertToDataTable<CargoOrder>(CargoOrderDates);

            if (dtPurchaseOrder.Rows.Count > 0)
            {
                grdCargoOrderDates.DataSource = dtPurchaseOrder;
                grdCargoOrderDates.DataBind();

            }
            else
            {
                // With no rows, the grid is bound to an empty source with paging off, so it
                // renders empty and any stale rows from earlier binds are gone.
                grdCargoOrderDates.DataSourceID = "";
                grdCargoOrderDates.DataSource = "";
                grdCargoOrderDates.AllowPaging = false;
                grdCargoOrderDates.DataBind();
            }


        }

        /// <summary>
        /// Convierte un iList en DataTable
        /// </summary>
        /// <typeparam name="T">Tipo de Obejtos</typeparam>
        /// <param name="data">Objetos</param>
        /// <returns>DataTable</returns>
        public DataTable ConvertToDataTable<T>(IList<T> data)
        {
            // Columns come from T's public properties as TypeDescriptor reports them. Nullable
            // types are unwrapped because a DataColumn cannot be typed Nullable<T>. Example: a
            // DateTime? property gives a DateTime column, and a null value is stored as
            // DBNull.Value. An empty list gives a table with columns and no rows; a null list
            // throws.
            PropertyDescriptorCollection props =
                TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in props)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in props)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Event Handler para eventhandler ItemDataBound del control grdCargoOrderDates
        /// </summary>
        protected void grdCargoOrderDates_ItemDataBound(object sender, DataGridItemEventArgs e)
        {

            // Cell 0 holds the cargo order id, cell 5 the operation type and cell 6 the editable
            // flag. These positions must match the grid markup.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
            {
                LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;

                string idCargoOrder = e.Item.Cells[0].Text;
                string operationTypeCO = e.Item.Cells[5].Text;

                TextBox txtFechaRecibo = new TextBox();
                txtFechaRecibo = (TextBox)e.Item.Cells[2].FindControl("txtFechaRecibo");

                TextBox txtFechaSalida = new TextBox();
                txtFechaSalida = (TextBox)e.Item.Cells[3].FindControl("txtFechaFechaSalidaTransportista");

                // The cell text must be a value Convert.ToBoolean accepts, such as "True" or
                // "False", or binding throws FormatException. Only true reveals the edit button.
                bool Editar = System.Convert.ToBoolean(e.Item.Cells[6].Text.ToString());

                if (Editar == true)
                {
                    ImageButton imgbtnEditar = new ImageButton();
                    imgbtnEditar = (ImageButton)e.Item.Cells[4].FindControl("imgbtnEditarGrid");
                    if (imgbtnEditar != null)
                    {
                        imgbtnEditar.Visible = true;
                    }
                }

                // A filled date is rewritten as short date plus "HH:mm" and made read-only, and a
                // script blurs the box on focus so it can't be typed into. An empty date box is
                // disabled. grdCargoOrderDates_EditCommand undoes these settings.
                if (txtFechaRecibo != null)
                {
                    if (txtFechaRecibo.Text != "")
                    {
                        txtFechaRecibo.Text = Convert.ToDateTime(txtFechaRecibo.Text).ToShortDateString() + ' ' + Convert.ToDateTime(txtFechaRecibo.Text).ToString("HH:mm");
                        txtFechaRecibo.ReadOnly = true;
                        txtFechaRecibo.Attributes.Add("onfocus", "this.blur();");
                    }
                    else
                    {
                        txtFechaRecibo.Enabled = false;
                    }
                }

                if (txtFechaSalida != null)
                {
                    if (txtFechaSalida.Text != "")
                    {
                        txtFechaSalida.Text = Convert.ToDateTime(txtFechaSalida.Text).ToShortDateString() + ' ' + Convert.ToDateTime(txtFechaSalida.Text).ToString("HH:mm");
                        txtFechaSalida.ReadOnly = true;
                        txtFechaSalida.Attributes.Add("onfocus", "this.blur();");
                    }
                    else
                    {
                        txtFechaSalida.Enabled = false;
                    }
                }

                LinkButton lnkNumeroOrden = new LinkButton();
                lnkNumeroOrden = (LinkButton)e.Item.Cells[1].FindControl("lkbNumeroOrden");
                if (lnkNumeroOrden != null)
                {
                    // Unlike the link in the pre-customs grid, this URL carries no IdShipment,
                    // only the operation type and the cargo order id.
                    lnkNumeroOrden.OnClientClick = "window.open('Pag_CargoOrder.aspx?Menu=0&OperationType=" + operationTypeCO + "&Id=" + idCargoOrder + "','CargoOrder','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                }


            }
        }

        /// <summary>
        /// Event Handler para Actualizar las fechas 
        /// </summary>
        protected void grdCargoOrderDates_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            //Actualizar Fechas
            LoginInfo loginInfoT = LoginInfo.CurrentLoginInfo;
            // Reads the two date boxes of the edited row and stores them for the cargo order in
            // cell 0. Blank boxes become null; unparsable text throws FormatException before
            // anything is stored.
            CargoOrderBLL cargoOrderBLLT = new CargoOrderBLL(loginInfoT);
            TextBox txtFechaRecibo = new TextBox();
            txtFechaRecibo = (TextBox)e.Item.Cells[2].FindControl("txtFechaRecibo");

            TextBox txtFechaSalida = new TextBox();
            txtFechaSalida = (TextBox)e.Item.Cells[3].FindControl("txtFechaFechaSalidaTransportista");

            CargoOrder COT = new CargoOrder
            {
                IdCargoOrder = System.Convert.ToInt32(e.Item.Cells[0].Text.ToString()),
                ReceiptDate = !string.IsNullOrEmpty(txtFechaRecibo.Text) ? (DateTime?)DateTime.Parse(txtFechaRecibo.Text) : null,
                CarrierOutDate = !string.IsNullOrEmpty(txtFechaSalida.Text) ? (DateTime?)DateTime.Parse(txtFechaSalida.Text) : null
            };
            // Called on the CargoOrderBLL type itself; the cargoOrderBLLT instance built above is
            // not used for the update.
            CargoOrderBLL.UpdateReceiptDateCarrierOutDate(COT);

            // reload grid
            DesplegarFechaReciboYSalida();

            // columna botones enable.
            ImageButton imgbtnUpdate = new ImageButton();
            // After the rebind, the row's buttons go back to view mode: update and cancel hidden,
            // edit shown.
            imgbtnUpdate = (ImageButton)e.Item.Cells[4].FindControl("imgbtnUpdateGrid");
            imgbtnUpdate.Visible = false;

            ImageButton imgbtnCancel = new ImageButton();
            imgbtnCancel = (ImageButton)e.Item.Cells[4].FindControl("imgbtnCancelGrid");
            imgbtnCancel.Visible = false;

            ImageButton imgbtnEditar = new ImageButton();
            imgbtnEditar = (ImageButton)e.Item.Cells[4].FindControl("imgbtnEditarGrid");
            imgbtnEditar.Visible = true;

        }

        /// <summary>
        /// Event Handler para Cancelar las modificaciones del grdCargoOrderDates
        /// </summary>
        protected void grdCargoOrderDates_CancelCommand(object sender, DataGridCommandEventArgs e)
        {
            // Resets the edit index and rebinds from storage, so unsaved text is dropped. The code
            // then puts the row's boxes, calendars and buttons back into view mode.
            grdCargoOrderDates.EditItemIndex = -1;
            DesplegarFechaReciboYSalida();

            TextBox txtFechaRecibo = new TextBox();
            txtFechaRecibo = (TextBox)e.Item.Cells[2].FindControl("txtFechaRecibo");
            txtFechaRecibo.Style.Add("border", "0px solid black");

            DrameTec.Calendar2.Calendar calFechaRecibo = new DrameTec.Calendar2.Calendar();
            calFechaRecibo = (DrameTec.Calendar2.Calendar)e.Item.Cells[2].FindControl("calFechaRecibo");
            calFechaRecibo.Visible = false;
            // new DateTime() is DateTime.MinValue, used here as the cleared calendar selection.
            calFechaRecibo.SelectedDate = new DateTime();

            TextBox txtFechaSalida = new TextBox();
            txtFechaSalida = (TextBox)e.Item.Cells[3].FindControl("txtFechaFechaSalidaTransportista");
            txtFechaSalida.Style.Add("border", "0px solid black");

            DrameTec.Calendar2.Calendar calFechaSalida = new DrameTec.Calendar2.Calendar();
            calFechaSalida = (DrameTec.Calendar2.Calendar)e.Item.Cells[3].FindControl("calFechaSalidaTransportista");
            calFechaSalida.Visible = false;
            calFechaSalida.SelectedDate = new DateTime();


            // columna botones enable.
            ImageButton imgbtnUpdate = new ImageButton();
            imgbtnUpdate = (ImageButton)e.Item.Cells[4].FindControl("imgbtnUpdateGrid");
            imgbtnUpdate.Visible = false;

            ImageButton imgbtnCancel = new ImageButton();
            imgbtnCancel = (ImageButton)e.Item.Cells[4].FindControl("imgbtnCancelGrid");
            imgbtnCancel.Visible = false;

            ImageButton imgbtnEditar = new ImageButton();
            imgbtnEditar = (ImageButton)e.Item.Cells[4].FindControl("imgbtnEditarGrid");
            imgbtnEditar.Visible = true;


        }

        /// <summary>
        /// Event Handler para editar el contenido de una fila de grdCargoOrderDates
        /// </summary>
        protected void grdCargoOrderDates_EditCommand(object source, DataGridCommandEventArgs e)
        {
            // Runs the "CargoOrderDates" validation group, then sets every failing enabled
            // validator back to valid so no error is shown when the row enters edit mode.
            this.Page.Validate("CargoOrderDates");
            if (!this.Page.IsValid)
            {
                foreach (BaseValidator validator in this.Page.Validators)
                {
                    if (validator.Enabled && !validator.IsValid)
                    {
                        string validatorClientID = validator.ClientID;
                        validator.IsValid = true;
                    }
                }

            }

            // Entering edit mode shows both calendars and undoes what the item-bound handler did:
            // border style, disabled state, read-only and the focus-blur script are removed.
            DrameTec.Calendar2.Calendar calFechaRecibo = new DrameTec.Calendar2.Calendar();
            calFechaRecibo = (DrameTec.Calendar2.Calendar)e.Item.Cells[2].FindControl("calFechaRecibo");
            calFechaRecibo.Visible = true;

            TextBox txtFechaRecibo = new TextBox();
            txtFechaRecibo = (TextBox)e.Item.Cells[2].FindControl("txtFechaRecibo");
            txtFechaRecibo.Style.Remove("border");
            txtFechaRecibo.Enabled = true;
            txtFechaRecibo.ReadOnly = false;
            txtFechaRecibo.Attributes.Remove("onfocus");
            // A calendar is set to its box's date only when the box has text, read with
            // Convert.ToDateTime, so an empty box leaves the calendar without a selection.
            if (!string.IsNullOrEmpty(txtFechaRecibo.Text))
            {
                calFechaRecibo.SelectedDate = System.Convert.ToDateTime(txtFechaRecibo.Text);
            }


            DrameTec.Calendar2.Calendar calFechaSalidaTransportista = new DrameTec.Calendar2.Calendar();
            calFechaSalidaTransportista = (DrameTec.Calendar2.Calendar)e.Item.Cells[3].FindControl("calFechaSalidaTransportista");
            calFechaSalidaTransportista.Visible = true;

            TextBox txtFechaSalida = new TextBox();
            txtFechaSalida = (TextBox)e.Item.Cells[3].FindControl("txtFechaFechaSalidaTransportista");
            txtFechaSalida.Style.Remove("border");
            txtFechaSalida.Enabled = true;
            txtFechaSalida.ReadOnly = false;
            txtFechaSalida.Attributes.Remove("onfocus");
            if (!string.IsNullOrEmpty(txtFechaSalida.Text))
            {
                calFechaSalidaTransportista.SelectedDate = System.Convert.ToDateTime(txtFechaSalida.Text);
            }


            // columna botones enable.
            ImageButton imgbtnUpdate = new ImageButton();
            // In edit mode the update and cancel buttons are shown and edit is hidden, the reverse
            // of what the update and cancel handlers set.
            imgbtnUpdate = (ImageButton)e.Item.Cells[4].FindControl("imgbtnUpdateGrid");
            imgbtnUpdate.Visible = true;

            ImageButton imgbtnCancel = new ImageButton();
            imgbtnCancel = (ImageButton)e.Item.Cells[4].FindControl("imgbtnCancelGrid");
            imgbtnCancel.Visible = true;

            ImageButton imgbtnEditar = new ImageButton();
            imgbtnEditar = (ImageButton)e.Item.Cells[4].FindControl("imgbtnEditarGrid");
            imgbtnEditar.Visible = false;
        }

        #endregion

        #endregion

    }

}
