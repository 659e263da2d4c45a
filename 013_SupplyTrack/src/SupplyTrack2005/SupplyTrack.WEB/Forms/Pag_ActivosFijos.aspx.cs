/*
 * Lets a user pick an invoice, either from the search box's hidden id or from the IdFactura query
 * string, or find one through a serial number, and then manage serial/tag records for one invoice
 * detail line. The invoice's detail lines fill ddlInvoiceDetails, and the chosen line's records
 * fill grdSerialTAGNumber, where they can be added, edited or deleted, and images can be attached
 * to them. State between postbacks is kept in the hidden fields hdfIdFacturaAutoComplete,
 * hdfIdSerialNumber and hdfIdTagNumberXSerialNumber and in the grid's selected records, and it is
 * read back through IDFACTURA and GetSerialTagNumberOBJ. Each event handler runs the private
 * helpers in a fixed order: clear fields, show or hide sections through CSS visibility, enable or
 * lock inputs with OpenSections or BlockSections, and reload from ActivosFijosBLL. Images are
 * stored as binary files tied to attachment records, and ShowImages reads them back as base64 data
 * URLs into dtlImages.
 */
#region NameSpaces

using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Others;
using System.Collections.Generic;
using System.Collections;
using Brimelor.Shared;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.IO;
using Brimelor.Shared.Enums;
using System.Configuration;
using AjaxControlToolkit;
using System.Web.UI;
using System.Web;
using BrimelorD.Logic;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ActivosFijos : SupplyTrackPage
    {
        #region Private Attributes

        /// <summary>
        /// Built again on every request at the end of Page_Load, from the resource base name stored
        /// under the AppStrings application setting and the executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Column positions of grdSerialTAGNumber. The code below indexes cells and columns by
        /// literal numbers rather than by these members, so a change in column order must be made
        /// in both places.
        /// </summary>
        private enum Enum_grdSerialTAGNumber
        {
            IdFactura = 0,
            IdDetalleFactura = 1,
            IdSerialNumber = 2,
            SerialNumber = 3,
            NumeroOrdenCompra = 4,
            IdTagNumberXSerialNumber = 5,
            TAGNumber = 6,
            Location = 7,
            Comments = 8,
            /// <summary>
            /// Matches the literal Cells[9] in which grdSerialTAGNumber_OnRowDataBound looks for
            /// the chkDelete button.
            /// </summary>
            Delete = 9,
            DeleteSerie = 10
        }

        #endregion
        #region Properties
        
        /// <summary>
        /// Creates a new SupplyTrack.Tools.WebService on every read and returns its URL for the
        /// ActivosFijos entry; nothing is cached between reads.
        /// </summary>
        public string URLWSFacturasActivosFijos
        {
            get
            {
                return new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.ActivosFijos);
            }
        }

        /// <summary>
        /// Same pattern as URLWSFacturasActivosFijos, but for the ActivosFijosSerialNumberTagNumber
        /// entry.
        /// </summary>
        public string URLWSActivosFijosSerialNumberTagNumber
        {
            get
            {
                return new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.ActivosFijosSerialNumberTagNumber);
            }
        }

        /// <summary>
        /// Gets the invoice id from the hidden field or the query string.
        /// </summary>
        private int IDFACTURA
        {
            // The hidden autocomplete field wins over the query string. Hidden "42" gives 42;
            // hidden "abc" gives -1 and does not fall back to the query string; an empty hidden
            // field with IdFactura=7 in the query gives 7. Because the value is worked out again
            // on every read, a write to hdfIdFacturaAutoComplete during a request, as
            // AutomaticSelection makes, changes what later reads in the same handler return.
            get
            {
                // -1 is the "no invoice" value that EsEditableGRD checks with IdFactura > 0.
                int value = -1;
                if (!String.IsNullOrEmpty(hdfIdFacturaAutoComplete.Value))
                {
                    if (!int.TryParse(hdfIdFacturaAutoComplete.Value.ToString(), out value))
                    {
                        value = -1;
                    }
                }
                else if (Request.QueryString["IdFactura"] != null)
                {
                    // The query-string path uses int.Parse, not TryParse, so a non-numeric
                    // IdFactura throws here instead of giving -1.
                    value = int.Parse(Request.QueryString["IdFactura"].ToString());
                }
                else
                {
                    value = -1;
                }
                return value;
            }
        }

        /// <summary>
        /// Gets the serial number id from the hidden field.
        /// </summary>
        private int IDSERIALNUMBER
        {
            // Returns -1 when hdfIdSerialNumber is empty or not a whole number; otherwise returns
            // the parsed id.
            get
            {
                int value = -1;
                if (!String.IsNullOrEmpty(hdfIdSerialNumber.Value))
                {
                    if (!int.TryParse(hdfIdSerialNumber.Value.ToString(), out value))
                    {
                        value = -1;
                    }
                }
                else
                {
                    value = -1;
                }
                return value;
            }
        }
        #endregion
        #region Page methods

        /// <summary>
        /// Loads the objects of the formDocument Load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // On the first request the grid is bound with no rows, formatted for the culture held
            // in Session["culture"]; that session entry must exist or the ToString call throws.
            if (!IsPostBack)
            {
                FillObjects.FillOboutGrid(grdSerialTAGNumber, null, Session["culture"].ToString());


            }
            else
            {
                // Messages are cleared on every postback before the event handlers run, so a
                // handler's message appears only for the request that set it.
                lblMessage.Text = string.Empty;
                lblMessageImage.Text = string.Empty;

            }
            LocRM = new System.Resources.ResourceManager
            (System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

        }
        #endregion

        #region Page event handlers

        #region btnSelectInvoice_OnClick

        /// <summary>
        /// The order matters. SaveInvoice puts the invoice number into the search box, the clears
        /// empty the previous detail and grid, and LoadInvoiceDetails refills the dropdown.
        /// EsEditableGRD may enable txtSerialNumber, but BlockSections runs after it and disables
        /// the box again. Only EsEditableGRD's changes to btnDelete and the grid column stay in
        /// effect until a record is selected.
        /// </summary>
        protected void btnSelectInvoice_OnClick(object sender, EventArgs e)
        {
            SaveInvoice();
            ClearSerialTagNumberFields();
            ClearInvoiceDetails();
            ShowSections();
            LoadInvoiceDetails(IDFACTURA);
            ClearHideImagenSection();
            EsEditableGRD(IDFACTURA);
            BlockSections();
            LoadInvoice();
        }

        #endregion

        #region btnSelectSerialTagNumber_OnClick

        /// <summary>
        /// AutomaticSelection writes hdfIdFacturaAutoComplete, so EsEditableGRD and LoadInvoice,
        /// which read IDFACTURA after it, act on the invoice of the chosen serial number.
        /// BlockSections runs before AutomaticSelection and OpenSections after it, so tag, location
        /// and comments end up editable. The last line turns btnNewDetail off, overriding the
        /// enable made inside LoadSerialTagNumber.
        /// </summary>
        protected void btnSelectSerialTagNumber_OnClick(object sender, EventArgs e)
        {
            ClearSerialTagNumberFields();
            ClearInvoiceDetails();
            BlockSections();
            ShowSections();
            AutomaticSelection();
            // No grid row is selected at this point, so ShowImages falls back to the hidden ids
            // and the serial text that AutomaticSelection has just filled.
            ShowImages();
            EsEditableGRD(IDFACTURA);
            LoadInvoice();
            OpenSections();
            btnNewDetail.Enabled = false;
        }

        #endregion

        #region ddlInvoiceDetails_OnSelectedIndexChanged

        /// <summary>
        /// Locks the inputs before reloading. LoadSerialTagNumber then enables btnNewDetail only
        /// when a real detail line, not the "(---)" placeholder, is selected.
        /// </summary>
        protected void ddlInvoiceDetails_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ClearSerialTagNumberFields();
            ClearHideImagenSection();
            BlockSections();
            LoadSerialTagNumber();

        }
        #endregion

        #region btnSelectedRecord_OnClick

        /// <summary>
        /// SelectedRecord must run first so that the image lookup in ShowImages finds the selected
        /// row's id.
        /// </summary>
        protected void btnSelectedRecord_OnClick(object sender, EventArgs e)
        {
            SelectedRecord();
            ShowImages();
        }

        #endregion

        #region grdSerialTagNumber_delete

        protected void grdSerialTAGNumber_delete(object sender, GridRecordEventArgs e)
        {
            // The grid record's IdTagNumberXSerialNumber is parsed with int.Parse, so a
            // non-numeric value throws before anything is deleted.
            BorrarDetalle(int.Parse(e.Record["IdTagNumberXSerialNumber"].ToString()));
        }

        #endregion

        #region btnApply_OnClick

        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            Apply();
        }

        #endregion

        #region btnNewDetail_OnClick

        /// <summary>
        /// Leaves txtSerialNumber untouched; OpenSections enables only the tag, location and
        /// comments boxes. An unparsable detail value becomes -1 before the labels are loaded.
        /// </summary>
        protected void btnNewDetail_OnClick(object sender, EventArgs e)
        {
            OpenSections();
            int idDetalleFactura;
            if (!int.TryParse(ddlInvoiceDetails.SelectedValue, out idDetalleFactura))
            {
                idDetalleFactura = -1;
            }
            EtiquetasDetalle(idDetalleFactura);
            btnApply.Enabled = true;
            btnNewDetail.Enabled = false;
        }

        #endregion

        #region btnDelete_OnClick

        protected void btnDelete_OnClick(object sender, EventArgs e)
        {
            // SelectedRecord writes hdfIdTagNumberXSerialNumber only when a grid row is selected.
            // With no selection the field keeps its previous value, which is usually empty after a
            // clear, and the dialog then stays closed.
            SelectedRecord();
            dlgConfirmDelete.VisibleOnLoad = hdfIdTagNumberXSerialNumber.Value != "";
        }
        #endregion

        #region btnSearch_OnClick

        protected void btnSearch_OnClick(object sender, EventArgs e)
        {
            // Resets both search boxes and hides the detail sections.
            ClearFieldsForSearch();
        }
        #endregion

        #region btnClear_OnClick

        protected void btnClear_OnClick(object sender, EventArgs e)
        {
            // ClearFields leaves the inputs' enabled state alone, so BlockSections follows to lock
            // them.
            ClearFields();
            BlockSections();
        }
        #endregion

        #region btnUploadImage_OnClick

        protected void btnUploadImage_OnClick(object sender, EventArgs e)
        {
            // All validation and error reporting happens inside InsertAndShowImages and is shown
            // in lblMessageImage.
            InsertAndShowImages();
        }
        #endregion

        #region btnDeleteImage_OnClick

        protected void btnDeleteImage_OnClick(object sender, EventArgs e)
        {
            // The clicked button's CommandArgument carries the file GUID that DeleteImage reads.
            ImageButton btn = (ImageButton)sender;
            DeleteImage(btn);
        }

        #endregion

        protected void grdSerialTAGNumber_OnRowDataBound(object sender, GridRowEventArgs e)
        {
            ActivosFijosBLL activosFij = new ActivosFijosBLL();
            ActivosFijos newAFO = new ActivosFijos();
            try
            {
                // Only data rows are changed; header, footer and other row types fall through to
                // the default branch untouched.
                switch (e.Row.RowType)
                {

                    case GridRowType.DataRow:

                        Hashtable dataSource = e.Row.ToHashtable();
                        // The id is read from the row's hashtable rather than from a cell, so it
                        // does not depend on column visibility.
                        string idTagText = dataSource["IdTagNumberXSerialNumber"].ToString();

                        // Every adjusted cell receives the same 205px width.
                        Unit unit = new Unit("205px");

                        int idTag = int.Parse(idTagText);
                        // Rows whose IdTagNumberXSerialNumber is 0 have their chkDelete button in
                        // cell 9 disabled and hidden, so such rows cannot be deleted from the
                        // grid.
                        if (idTag == 0)
                        {
                            ((Button)((TableRow)e.Row).Cells[9].FindControl("chkDelete")).Enabled = false;
                            ((Button)((TableRow)e.Row).Cells[9].FindControl("chkDelete")).Width = unit;
                            ((Button)((TableRow)e.Row).Cells[9].FindControl("chkDelete")).Visible = false;


                        }
                        //Make the row match the rows width
                        ((TableRow)e.Row).Cells[3].Width = unit;
                        ((TableRow)e.Row).Cells[6].Width = unit;
                        ((TableRow)e.Row).Cells[7].Width = unit;
                        ((TableRow)e.Row).Cells[8].Width = unit;

                        ((TableRow)e.Row).Cells[3].Style.Add("Width", "205px");
                        ((TableRow)e.Row).Cells[6].Style.Add("Width", "205px");
                        // Any exception in these steps, for example when cell 9 holds no chkDelete
                        // control, is caught by the empty catch below, and the row is rendered as
                        // it stood.
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            { }

        }

        #region btnDeleteMes_Click

        protected void btnDeleteMes_Click(object sender, EventArgs e)
        {
            // The id was stored by btnDelete_OnClick before the confirmation dialog opened; an
            // empty field makes int.Parse throw here.
            int idTagNumberXSerialNumber = int.Parse(hdfIdTagNumberXSerialNumber.Value);

            // BorrarDetalle already reloads the grid and clears the fields. The calls after it
            // also hide the image section, lock the inputs and then turn btnNewDetail back on, so
            // a new record can be started straight away.
            BorrarDetalle(idTagNumberXSerialNumber);
            ClearSerialTagNumberFields();
            ClearHideImagenSection();
            lkbInvoice.Visible = true;
            lblFactura.Visible = true;
            BlockSections();
            btnNewDetail.Enabled = true;
        }

        #endregion

        #region btnClosedlgDelete_Click

        protected void btnClosedlgDelete_Click(object sender, EventArgs e)
        {
            // The grid and images are reloaded first, and the fields and image section are then
            // cleared. The page ends with a fresh grid, empty inputs and no image section, and
            // nothing is deleted.
            LoadSerialTagNumber();
            ShowImages();
            ClearSerialTagNumberFields();
            ClearHideImagenSection();
        }

        #endregion

        #endregion

        #region Private methods

        #region ShowSections

        /// <summary>
        /// Uses the CSS visibility style rather than the Visible property, so the tables are still
        /// rendered and keep their layout space. The brand, model and submodel labels start hidden
        /// here and are shown again only by EtiquetasDetalle.
        /// </summary>
        private void ShowSections()
        {
            tblInvoiceDetailsTitle.Style.Add("visibility", "visible");
            tblInvoiceDetails.Style.Add("visibility", "visible");
            tblTagNumber.Style.Add("visibility", "visible");
            tblImages.Style.Add("visibility", "visible");
            tblUploadImages.Style.Add("visibility", "visible");
            lblModel.Style.Add("visibility", "hidden");
            lblBrand.Style.Add("visibility", "hidden");
            lblSubModel.Style.Add("visibility", "hidden");
            lblinfModel.Style.Add("visibility", "hidden");
            lblinfBrand.Style.Add("visibility", "hidden");
            lblinfSubModel.Style.Add("visibility", "hidden");
        }

        #endregion

        #region BlockSections

        /// <summary>
        /// Locks every input and both action buttons. OpenSections later re-enables only tag,
        /// location and comments, and txtSerialNumber is re-enabled only through EsEditableGRD.
        /// </summary>
        private void BlockSections()
        {
            txtSerialNumber.Enabled = false;
            txtTagNumber.Enabled = false;
            txtLocation.Enabled = false;
            txtComments.Enabled = false;
            btnNewDetail.Enabled = false;
            btnApply.Enabled = false;
        }

        #endregion

        #region LoadInvoice
        /// <summary>
        /// Loads Invoice Total and Link to go to the Invoice
        /// </summary>
        private void LoadInvoice()
        {
            // IDFACTURA is read twice in this method, once for the lookup and once for the popup
            // URL; both reads return the same value because nothing writes the hidden field in
            // between.
            lkbInvoice.Visible = true;
            lblFactura.Visible = true;


            Factura factura = new Factura();
            FacturaBLL objetofacturaBLL = new FacturaBLL(getLoginInfo());


            factura = objetofacturaBLL.SelectfacturaById(IDFACTURA);

            // Resources.SupplyTrack.Data is used as the format string, and the invoice number
            // fills its placeholder.
            lkbInvoice.Text = string.Format(Resources.SupplyTrack.Data, factura.NumeroFactura);
            // The client script opens the invoice page in a named popup window and returns false,
            // which stops the link from causing a postback.
            string lkbhandler = "window.open('../../formas/Facturas.aspx?IdFactura=" + IDFACTURA.ToString() + "&Menu=0', 'SalesInvoiceWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
            lkbInvoice.OnClientClick = lkbhandler;
        }
        #endregion

        #region SaveInvoice
        /// <summary>
        /// Despite its name, this method writes nothing to the database. It only reads the invoice,
        /// shows its formatted number in the link and copies that same text into the search box.
        /// </summary>
        private void SaveInvoice()
        {
            lkbInvoice.Visible = true;
            lblFactura.Visible = true;
            Factura factura = new Factura();
            FacturaBLL objetofacturaBLL = new FacturaBLL(getLoginInfo());

            factura = objetofacturaBLL.SelectfacturaById(IDFACTURA);
            lkbInvoice.Text = string.Format(Resources.SupplyTrack.Data, factura.NumeroFactura);
            txtSearchInvoicesAutoComplete.Text = lkbInvoice.Text;
        }
        #endregion

        #region OpenSections

        /// <summary>
        /// txtSerialNumber is left out on purpose; its enabled state comes from BlockSections or
        /// EsEditableGRD.
        /// </summary>
        private void OpenSections()
        {
            txtTagNumber.Enabled = true;
            txtLocation.Enabled = true;
            txtComments.Enabled = true;
        }

        #endregion

        #region LoadInvoiceDetails
        /// <summary>
        /// Loads the details or the selected invoice.
        /// </summary>
        private void LoadInvoiceDetails(int idFactura)
        {
            ActivosFijosBLL detailsBLL = new ActivosFijosBLL();
            IList<ActivosFijos> details;
            ActivosFijos af = new ActivosFijos();

            // Only IdFactura is set on the query object, and the BLL filters on it.
            af.IdFactura = idFactura;

            details = detailsBLL.SelectInvoiceDetailsByIdFactura(af);

            if (details != null && details.Count > 0)
            {
                // Each item shows the detail's Value property and keeps its IdDetalleFactura as
                // the item value that later handlers parse.
                ddlInvoiceDetails.DataSource = details;
                ddlInvoiceDetails.DataTextField = "Value";
                ddlInvoiceDetails.DataValueField = "IdDetalleFactura";
            }
            else
            {
                ddlInvoiceDetails.DataSource = null;
            }
            // DataBind runs even with a null source so that old items are dropped, and the
            // placeholder is then inserted at index 0 in every case.
            ddlInvoiceDetails.DataBind();
            // After this call the dropdown always holds at least "(---)" with value -1, selected.
            // LoadSerialTagNumber relies on this by treating SelectedIndex 0 as "no detail", and
            // Apply rejects the value -1.
            ddlInvoiceDetails.Items.Insert(0, "(---)");
            ddlInvoiceDetails.Items[0].Value = "-1";
            ddlInvoiceDetails.SelectedValue = "-1";
        }
        #endregion
        #region EtiquetasDetalle
        /// <summary>
        /// Fills the brand, model and submodel labels for one detail line and adds a row of links
        /// to the import/export forms tied to it. An id of -1 is passed straight to the BLL
        /// lookups.
        /// </summary>
        private void EtiquetasDetalle(int idDetalleFactura)
        {
            ActivosFijosBLL activosFij = new ActivosFijosBLL();
            string model = activosFij.GetModel(idDetalleFactura);
            string brand = activosFij.GetBrand(idDetalleFactura);
            string submodel = activosFij.GetSubModel(idDetalleFactura);

            // Each caption is a resource string followed by a colon, and each value is formatted
            // through Resources.SupplyTrack.Data.
            string label = string.Format(Resources.SupplyTrack.Brand);
            lblBrand.Text = label + ":";
            label = string.Format(Resources.SupplyTrack.Model);
            lblinfBrand.Text = string.Format(Resources.SupplyTrack.Data, brand);
            lblModel.Text = label + ":";
            lblinfModel.Text = string.Format(Resources.SupplyTrack.Data, model);
            label = string.Format(Resources.SupplyTrack.Submodel);
            lblinfSubModel.Text = string.Format(Resources.SupplyTrack.Data, submodel);
            lblSubModel.Text = label + ":";
            lblModel.Style.Add("visibility", "visible");
            lblBrand.Style.Add("visibility", "visible");
            lblSubModel.Style.Add("visibility", "visible");
            lblinfModel.Style.Add("visibility", "visible");
            lblinfBrand.Style.Add("visibility", "visible");
            lblinfSubModel.Style.Add("visibility", "visible");

            // The flag marks the first link so that it gets no leading comma. For pedimento ids
            // [5, 9] the cell reads "caption: N5,  N9", where N is the number returned by
            // SelectNumPedimentoById.
            bool bandera = true;
            int idFactura = activosFij.SelectIdFacturaByIdDetalleFactura(idDetalleFactura);
            // The BLL call is given the detail id, not an invoice id.
            IList<int> idPedimentosList = activosFij.ObtenerPedimentosxIdFactura(idDetalleFactura);
            // The row is built as new controls and added to tblPedimento. Dynamically added
            // controls are not recreated by ASP.NET on postback, which is why handlers such as
            // InsertAndShowImages call this method again to rebuild the row.
            HtmlTableRow trPedimentoInvoice = new HtmlTableRow();
            HtmlTableCell tdPedimentoInvoice = new HtmlTableCell();
            System.Web.UI.WebControls.Label xlabelSeePed = new Label();
            Label lblComa = new Label();
            xlabelSeePed.Text = string.Format(Resources.SupplyTrack.SeeImportExportForm) + ":    ";
            lblComa.Text = "  ";
            // The 74px caption width matches the cell's inline width style set just below.
            Unit unit = new Unit("74px");
            xlabelSeePed.Width = unit;
            tdPedimentoInvoice.Controls.Add(xlabelSeePed);
            tdPedimentoInvoice.Controls.Add(lblComa);
            tdPedimentoInvoice.Style.Add("text-align", "left");
            tdPedimentoInvoice.Style.Add("width", "74.64px");
            tdPedimentoInvoice.Align = "left";
            trPedimentoInvoice.Cells.Add(tdPedimentoInvoice);
            tblPedimento.Rows.Add(trPedimentoInvoice);

            foreach (int idpedimento in idPedimentosList)
            {
                int tipOpe = activosFij.SelectTipoOperacionById(idpedimento);
                String idpedimento_pedimento = idpedimento.ToString();
                String no_pedimento = activosFij.SelectNumPedimentoById(idpedimento);
                String tipOperacion_pedimento = tipOpe.ToString();
                // The client script opens the Prepedimento page in a popup, passing the id and its
                // operation type, and returns false to cancel the postback.
                String lnkClienteData_pedimento = "window.open('../../formas/Prepedimento.aspx?Menu=0&IdPrepedimento=" + idpedimento_pedimento + "&IdTipoOperacion=" + tipOperacion_pedimento + "','Pedimento','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";
                System.Web.UI.WebControls.LinkButton lblPedimento = new System.Web.UI.WebControls.LinkButton();
                // Link ids come from the pedimento number and comma label ids from the pedimento
                // id; two pedimentos that share a number would give two controls the same ID.
                lblPedimento.ID = "lbl" + no_pedimento;
                lblPedimento.OnClientClick = lnkClienteData_pedimento;
                lblPedimento.CssClass = "LinkUnderline";
                lblPedimento.Text = no_pedimento;
                if (bandera)
                {
                    bandera = false;
                }
                else
                {
                    Label lblComaPed = new Label();
                    // Comma labels are added only from the second link onward, each one placed
                    // before its link.
                    lblComaPed.ID = "lbl" + idpedimento_pedimento;
                    lblComaPed.Text = ",  ";
                    tdPedimentoInvoice.Controls.Add(lblComaPed);
                }
                tdPedimentoInvoice.Controls.Add(lblPedimento);
            }
        }
        #endregion

        #region LoadSerialTagNumber
        /// <summary>
        /// Loads the fields Serial Number and TAG Number.
        /// </summary>
        private void LoadSerialTagNumber()
        {
            // Index 0 is the "(---)" placeholder inserted by LoadInvoiceDetails, so only a real
            // detail line loads records. A cleared dropdown has SelectedIndex -1 and also takes
            // the else branch.
            if (ddlInvoiceDetails != null && ddlInvoiceDetails.SelectedIndex > 0)
            {
                ActivosFijosBLL fijosBLL = new ActivosFijosBLL();
                IList<SerialTagNumber> serialTAGNumber;
                int idDetalleFactura;
                if (!int.TryParse(ddlInvoiceDetails.SelectedValue, out idDetalleFactura))
                {
                    idDetalleFactura = -1;
                }
                EtiquetasDetalle(idDetalleFactura);
                // The list from the "Serial" query is the base, and records from the plain query
                // are merged into it below.
                serialTAGNumber = fijosBLL.SelectActivosFijosByIdDetalleFacturaSerial(idDetalleFactura);

                if (serialTAGNumber != null && serialTAGNumber.Count > 0)
                {
                    IList<SerialTagNumber> serialTAGNumberVoid = fijosBLL.SelectActivosFijosByIdDetalleFactura(idDetalleFactura);
                    if (serialTAGNumberVoid != null && serialTAGNumberVoid.Count > 0)
                    {
                        // Merge without duplicates: each record from the second query is appended
                        // only when no record in the first list has the same
                        // IdTagNumberXSerialNumber. First ids [3, 4] and second ids [4, 0] give
                        // [3, 4, 0].
                        foreach (SerialTagNumber item in serialTAGNumberVoid)
                        {
                            bool activador = true;
                            foreach (SerialTagNumber sn in serialTAGNumber)
                            {
                                if (item.IdTagNumberXSerialNumber == sn.IdTagNumberXSerialNumber)
                                {
                                    activador = false;
                                }
                            }
                            if (activador)
                            {
                                serialTAGNumber.Add(item);
                            }
                        }
                    }
                    FillObjects.FillOboutGrid(grdSerialTAGNumber, serialTAGNumber, Session["culture"].ToString());
                    btnNewDetail.Enabled = true;
                }
                else
                {

                    // When the first query returns nothing, the second query's result is used on
                    // its own; if that is empty too, the grid is bound with no rows.
                    serialTAGNumber = fijosBLL.SelectActivosFijosByIdDetalleFactura(idDetalleFactura);
                    if (serialTAGNumber != null && serialTAGNumber.Count > 0)
                    {
                        FillObjects.FillOboutGrid(grdSerialTAGNumber, serialTAGNumber, Session["culture"].ToString());
                        // btnNewDetail is enabled in all three cases where a real detail is
                        // selected, whether or not any records were found.
                        btnNewDetail.Enabled = true;
                    }
                    else
                    {
                        FillObjects.FillOboutGrid(grdSerialTAGNumber, null, Session["culture"].ToString());
                        btnNewDetail.Enabled = true;
                    }
                }
            }
            else
            {
                // No detail selected: the grid is emptied, the detail labels are hidden and both
                // action buttons are turned off, along with the inputs.
                BlockSections();
                FillObjects.FillOboutGrid(grdSerialTAGNumber, null, Session["culture"].ToString());
                lblModel.Style.Add("visibility", "hidden");
                lblBrand.Style.Add("visibility", "hidden");
                lblSubModel.Style.Add("visibility", "hidden");
                lblinfModel.Style.Add("visibility", "hidden");
                lblinfBrand.Style.Add("visibility", "hidden");
                lblinfSubModel.Style.Add("visibility", "hidden");
                btnNewDetail.Enabled = false;
                btnApply.Enabled = false;
            }
        }
        #endregion

        #region SelectedRecord
        /// <summary>
        /// Loads all fields of the serial/tag
        /// </summary>

        private void SelectedRecord()
        {
            // Only the first selected record is used. With no selection this method changes
            // nothing, not even the buttons.
            if (grdSerialTAGNumber.SelectedRecords != null && grdSerialTAGNumber.SelectedRecords.Count > 0)
            {
                Hashtable row = (Hashtable)grdSerialTAGNumber.SelectedRecords[0];
                if (row != null)
                {
                    // The hidden ids copied here are what GetSerialTagNumberOBJ, btnDelete_OnClick
                    // and the image methods read later.
                    hdfIdSerialNumber.Value = row["IdSerialNumber"].ToString();
                    txtSerialNumber.Text = row["SerialNumber"].ToString();
                    hdfIdTagNumberXSerialNumber.Value = row["IdTagNumberXSerialNumber"].ToString();
                    txtTagNumber.Text = row["TAGNumber"].ToString();
                    txtLocation.Text = row["Location"].ToString();
                    txtComments.Text = row["Comments"].ToString();
                    // Keeps the grid's selection across the following postback, so ShowImages and
                    // InsertAndShowImages can still read SelectedRecords[0].
                    grdSerialTAGNumber.KeepSelectedRecords = true;
                    tblUploadImages.Style.Add("visibility", "visible");
                    ActivosFijosBLL activosFijosBLL = new ActivosFijosBLL();
                    // The detail id comes from the row rather than from the dropdown, so the
                    // labels match the selected record.
                    int idDetalleFactura = int.Parse(row["IdDetalleFactura"].ToString());
                    EtiquetasDetalle(idDetalleFactura);
                }
                // These run only when a record was selected: Apply is enabled, the inputs are
                // unlocked and btnNewDetail is turned off.
                btnApply.Enabled = true;
                OpenSections();
                btnNewDetail.Enabled = false;

            }
        }

        #endregion

        #region GetSerialTagNumberOBJ
        /// <summary>
        /// Gets all values of Serial and TAG number.
        /// </summary>
        private SerialTagNumber GetSerialTagNumberOBJ()
        {
            // Builds a new object from the current form and never returns null. Each id that is
            // empty or not a whole number becomes -1; a new record typed into cleared fields
            // yields IdSerialNumber = -1 and IdTagNumberXSerialNumber = -1.
            SerialTagNumber serialTagNumber = new SerialTagNumber();
            // IdFactura comes from IDFACTURA, so it follows the same hidden-field-first rule.
            serialTagNumber.IdFactura = IDFACTURA;

            int idDetalleFactura;
            if (!int.TryParse(ddlInvoiceDetails.SelectedValue, out idDetalleFactura))
            {
                idDetalleFactura = -1;
            }
            serialTagNumber.IdDetalleFactura = idDetalleFactura;

            int idSerialNumber;
            if (!int.TryParse(hdfIdSerialNumber.Value.ToString(), out idSerialNumber))
            {
                idSerialNumber = -1;
            }
            serialTagNumber.IdSerialNumber = idSerialNumber;

            int idTagNumberXSerialNumber;
            if (!int.TryParse(hdfIdTagNumberXSerialNumber.Value.ToString(), out idTagNumberXSerialNumber))
            {
                idTagNumberXSerialNumber = -1;
            }
            serialTagNumber.IdTagNumberXSerialNumber = idTagNumberXSerialNumber;

            serialTagNumber.SerialNumber = txtSerialNumber.Text;
            serialTagNumber.TagNumber = txtTagNumber.Text;
            serialTagNumber.Location = txtLocation.Text;
            serialTagNumber.Comments = txtComments.Text;
            return serialTagNumber;
        }
        #endregion

        #region ClearSerialTagNumberFields
        /// <summary>
        /// Clears the fields corresponding to the serial and/or tag number.
        /// </summary>
        private void ClearSerialTagNumberFields()
        {
            // Resets the two hidden record ids to empty as well, so a following
            // GetSerialTagNumberOBJ returns -1 for both. hdfIdFacturaAutoComplete is left alone,
            // so the current invoice stays selected.
            txtSerialNumber.Text = "";
            hdfIdSerialNumber.Value = "";
            txtTagNumber.Text = "";
            hdfIdTagNumberXSerialNumber.Value = "";
            txtLocation.Text = "";
            txtComments.Text = "";
            // Stops the grid from keeping its selection, so the next request starts with none.
            grdSerialTAGNumber.KeepSelectedRecords = false;
        }
        #endregion

        #region ClearInvoiceDetails
        /// <summary>
        /// Clears the combobox of invoice detail.
        /// </summary>
        private void ClearInvoiceDetails()
        {
            // Removes every item, including the "(---)" placeholder. Until LoadInvoiceDetails runs
            // again, SelectedIndex is -1 and LoadSerialTagNumber takes its empty branch.
            ddlInvoiceDetails.Items.Clear();
            FillObjects.FillOboutGrid(grdSerialTAGNumber, null, Session["culture"].ToString());
        }
        #endregion

        #region ClearFields
        /// <summary>
        /// Clears all the fields.
        /// </summary>
        private void ClearFields()
        {
            // Fields and images are cleared first; the dropdown is then reset to its placeholder
            // only when it still holds items.
            ClearSerialTagNumberFields();
            ClearHideImagenSection();
            if (ddlInvoiceDetails != null && ddlInvoiceDetails.Items.Count > 0)
            {
                ddlInvoiceDetails.SelectedIndex = 0;
            }
            FillObjects.FillOboutGrid(grdSerialTAGNumber, null, Session["culture"].ToString());
            lblModel.Style.Add("visibility", "hidden");
            lblBrand.Style.Add("visibility", "hidden");
            lblSubModel.Style.Add("visibility", "hidden");
            lblinfModel.Style.Add("visibility", "hidden");
            lblinfBrand.Style.Add("visibility", "hidden");
            lblinfSubModel.Style.Add("visibility", "hidden");
            btnNewDetail.Enabled = false;
            grdSerialTAGNumber.KeepSelectedRecords = false;
        }
        #endregion

        #region ClearHideImagenSection

        /// <summary>
        /// Hides the upload table by CSS visibility and unbinds the image list, so no old
        /// thumbnails remain.
        /// </summary>
        private void ClearHideImagenSection()
        {
            tblUploadImages.Style.Add("visibility", "hidden");
            dtlImages.DataSource = null;
            dtlImages.DataBind();
        }

        #endregion

        #region ClearFieldsForSearch

        private void ClearFieldsForSearch()
        {
            // Update() refreshes the search update panel in the partial-page response, so the
            // cleared search boxes reach the browser.
            udpSearchInvoices.Update();
            txtSearchInvoicesAutoComplete.Text = string.Empty;
            // Emptying this field makes IDFACTURA fall back to the query string, or to -1 when
            // there is none.
            hdfIdFacturaAutoComplete.Value = "";
            txtSearchSerialNumberTagNumber.Text = string.Empty;
            hdfIdSerialNumberAutoComplete.Value = "";
            ClearInvoiceDetails();
            // ClearInvoiceDetails has just emptied the dropdown, so the index reset inside
            // ClearFields is skipped.
            ClearFields();
            tblInvoiceDetailsTitle.Style.Add("visibility", "hidden");
            tblInvoiceDetails.Style.Add("visibility", "hidden");
            tblTagNumber.Style.Add("visibility", "hidden");

        }

        #endregion

        #region BorrarDetalle

        /// <summary>
        /// Deletes one serial/tag record and everything tied to it, then refreshes the page state.
        /// The document reference id is read before any delete, because the first delete is keyed
        /// by that reference id and the last two by IDTNSN.
        /// </summary>
        private void BorrarDetalle(int IDTNSN)
        {
            ActivosFijosBLL borrar = new ActivosFijosBLL();
            int iddocRef = borrar.GetIdDocumentReferenceByidTNxSN(IDTNSN);
            borrar.DeleteAttachedFilebyIdDocRef(iddocRef);
            borrar.DeleteDocumentReferenceByIDTagNum(IDTNSN);
            borrar.DeleteTagNumberxSerialnumber(IDTNSN);
            // The selection is dropped before reloading, so neither LoadSerialTagNumber nor
            // ShowImages reads the deleted row.
            grdSerialTAGNumber.KeepSelectedRecords = false;
            grdSerialTAGNumber.SelectedRecords = null;
            LoadSerialTagNumber();
            ClearSerialTagNumberFields();
            // The fields were just cleared, so ShowImages finds neither a selected row nor serial
            // text. Its id stays -1 and it hides the image section.
            ShowImages();
        }

        #endregion

        #region AutomaticSelection

        private void AutomaticSelection()
        {
            int idSerialNumber;

            // Runs only when the serial autocomplete hidden field holds a whole number; otherwise
            // the method does nothing.
            if (int.TryParse(hdfIdSerialNumberAutoComplete.Value.ToString(), out idSerialNumber))
            {
                ActivosFijosBLL serialTAGNumberBLL = new ActivosFijosBLL();
                SerialTagNumber serialTagNumber = new SerialTagNumber();
                serialTagNumber = serialTAGNumberBLL.SelectActivosFijosByIdSerialNumber(idSerialNumber);

                if (serialTagNumber != null)
                {
                    // The dropdown is filled for the serial number's own invoice, which may differ
                    // from the one in the search box.
                    LoadInvoiceDetails(serialTagNumber.IdFactura);

                    // Selects the dropdown item whose value equals the record's IdDetalleFactura
                    // and loads its grid. When no item matches, the dropdown stays on "(---)" and
                    // the grid is not reloaded.
                    for (int i = 0; i < ddlInvoiceDetails.Items.Count; i++)
                    {
                        if (ddlInvoiceDetails.Items[i].Value == serialTagNumber.IdDetalleFactura.ToString())
                        {
                            ddlInvoiceDetails.SelectedIndex = i;
                            LoadSerialTagNumber();
                            break;
                        }
                    }
                    // Writing the invoice id here redirects every later IDFACTURA read in this
                    // request to the serial number's invoice.
                    hdfIdFacturaAutoComplete.Value = serialTagNumber.IdFactura.ToString();
                    hdfIdSerialNumber.Value = serialTagNumber.IdSerialNumber.ToString();
                    txtSerialNumber.Text = serialTagNumber.SerialNumber;
                    hdfIdTagNumberXSerialNumber.Value = serialTagNumber.IdTagNumberXSerialNumber.ToString();
                    txtTagNumber.Text = serialTagNumber.TagNumber;
                    txtLocation.Text = serialTagNumber.Location;
                    txtComments.Text = serialTagNumber.Comments;
                    btnApply.Enabled = true;
                    // The record is shown through the text boxes and hidden ids rather than
                    // through a grid selection.
                    grdSerialTAGNumber.KeepSelectedRecords = false;
                }
            }
        }

        #endregion

        #region Apply
        /// <summary>
        /// Applies the Serial/TAG Number
        /// </summary>
        private void Apply()
        {
            SerialTagNumber searchSerialTAGNumber = new SerialTagNumber();
            searchSerialTAGNumber = GetSerialTagNumberOBJ();
            lblMessage.Text = string.Empty;

            // Exactly one of the two save paths can run. With serial text present, the serial
            // number and tag are saved through InsertUpdateSerialNumber and InsertUpdateTAGNumber.
            // With only tag text, the second block saves through InsertUpdateDetail. With both
            // boxes empty, nothing is saved, but the reload below still runs.
            if (searchSerialTAGNumber != null && txtSerialNumber.Text.Trim() != "")
            {
                try
                {
                    // The missing-detail check is raised as an exception, so its resource message
                    // lands in lblMessage through the catch below.
                    if (string.IsNullOrEmpty(ddlInvoiceDetails.SelectedValue) || ddlInvoiceDetails.SelectedValue == "-1")
                    {
                        throw new Exception(Resources.SupplyTrack.SelectInvoiceDetail);
                    }
                    ActivosFijosBLL fijosBLL = new ActivosFijosBLL();
                    // The serial number is saved before the tag record.
                    int idSerial = fijosBLL.InsertUpdateSerialNumber(searchSerialTAGNumber);
                    int idTAGNumberXSerialNumber = fijosBLL.InsertUpdateTAGNumber(searchSerialTAGNumber);
                    // Only positive returned ids are written back into the hidden fields.
                    if (idSerial > 0)
                    {
                        hdfIdSerialNumber.Value = idSerial.ToString();
                    }
                    if (idTAGNumberXSerialNumber > 0)
                    {
                        hdfIdTagNumberXSerialNumber.Value = idTAGNumberXSerialNumber.ToString();
                    }
                }

                catch (Exception ex)
                {
                    lblMessage.Text = ex.Message;
                }
            }
            // Requiring the serial text to be empty keeps this branch from running after the first
            // one.
            if (searchSerialTAGNumber != null && txtTagNumber.Text.Trim() != "" && txtSerialNumber.Text.Trim() == "")
            {
                try
                {
                    if (string.IsNullOrEmpty(ddlInvoiceDetails.SelectedValue) || ddlInvoiceDetails.SelectedValue == "-1")
                    {
                        throw new Exception(Resources.SupplyTrack.SelectInvoiceDetail);
                    }
                    ActivosFijosBLL fijosBLL = new ActivosFijosBLL();

                    int idTAGNumberXSerialNumber = fijosBLL.InsertUpdateDetail(searchSerialTAGNumber);
                    // The tag-only path leaves no serial id behind.
                    hdfIdSerialNumber.Value = null;
                    if (idTAGNumberXSerialNumber > 0)
                    {
                        hdfIdTagNumberXSerialNumber.Value = idTAGNumberXSerialNumber.ToString();
                    }
                }

                catch (Exception ex)
                {
                    lblMessage.Text = ex.Message;
                }
            }
            // Runs whether or not saving succeeded. The grid is reloaded, the form cleared, the
            // inputs locked and btnNewDetail re-enabled, while any error text stays in lblMessage.
            LoadSerialTagNumber();
            ClearSerialTagNumberFields();
            grdSerialTAGNumber.KeepSelectedRecords = false;
            ClearHideImagenSection();
            BlockSections();
            btnNewDetail.Enabled = true;
        }

        #endregion

        #region ApplyNewDetail
        /// <summary>
        /// If a grid row is selected or serial text is present, the form is only cleared and the
        /// detail labels rebuilt, and nothing is saved.
        /// </summary>
        private void ApplyNewDetail()
        {
            if (grdSerialTAGNumber.SelectedRecords != null && grdSerialTAGNumber.SelectedRecords.Count > 0 || txtSerialNumber.Text.Trim() != "")
            {
                ClearSerialTagNumberFields();
                grdSerialTAGNumber.KeepSelectedRecords = false;
                ClearHideImagenSection();
                int idDetalleFactura;
                if (!int.TryParse(ddlInvoiceDetails.SelectedValue, out idDetalleFactura))
                {
                    idDetalleFactura = -1;
                }
                EtiquetasDetalle(idDetalleFactura);
            }
            else
            {
                // Otherwise the form is saved with the same two checks as Apply. Afterwards the
                // grid is reloaded and the form cleared, but unlike Apply this does not call
                // BlockSections or re-enable btnNewDetail.
                SerialTagNumber searchSerialTAGNumber = new SerialTagNumber();
                searchSerialTAGNumber = GetSerialTagNumberOBJ();
                lblMessage.Text = string.Empty;

                if (searchSerialTAGNumber != null && txtSerialNumber.Text.Trim() != "")
                {
                    try
                    {
                        if (string.IsNullOrEmpty(ddlInvoiceDetails.SelectedValue) || ddlInvoiceDetails.SelectedValue == "-1")
                        {
                            throw new Exception(Resources.SupplyTrack.SelectInvoiceDetail);
                        }
                        ActivosFijosBLL fijosBLL = new ActivosFijosBLL();
                        int idSerial = fijosBLL.InsertUpdateSerialNumber(searchSerialTAGNumber);
                        int idTAGNumberXSerialNumber = fijosBLL.InsertUpdateTAGNumber(searchSerialTAGNumber);
                        if (idSerial > 0)
                        {
                            hdfIdSerialNumber.Value = idSerial.ToString();
                        }
                        if (idTAGNumberXSerialNumber > 0)
                        {
                            hdfIdTagNumberXSerialNumber.Value = idTAGNumberXSerialNumber.ToString();
                        }
                    }

                    catch (Exception ex)
                    {
                        lblMessage.Text = ex.Message;
                    }
                }
                if (searchSerialTAGNumber != null && txtTagNumber.Text.Trim() != "")
                {
                    try
                    {
                        if (string.IsNullOrEmpty(ddlInvoiceDetails.SelectedValue) || ddlInvoiceDetails.SelectedValue == "-1")
                        {
                            throw new Exception(Resources.SupplyTrack.SelectInvoiceDetail);
                        }
                        ActivosFijosBLL fijosBLL = new ActivosFijosBLL();
                        int idTAGNumberXSerialNumber = fijosBLL.InsertUpdateDetail(searchSerialTAGNumber);
                        hdfIdSerialNumber.Value = null;
                        if (idTAGNumberXSerialNumber > 0)
                        {
                            hdfIdTagNumberXSerialNumber.Value = idTAGNumberXSerialNumber.ToString();
                        }
                    }

                    catch (Exception ex)
                    {
                        lblMessage.Text = ex.Message;
                    }
                }
                LoadSerialTagNumber();
                ClearSerialTagNumberFields();
                grdSerialTAGNumber.KeepSelectedRecords = false;
                ClearHideImagenSection();
            }
        }
        #endregion

        #region Images

        #region InsertAndShowImages
        /// <summary>
        /// Insert and show the images of the Serial/Tag Number.
        /// </summary>
        private void InsertAndShowImages()
        {
            // Every failure below is raised as an exception carrying a resource message and ends
            // up in lblMessageImage. The detail labels and invoice link after the catch are
            // restored in every case.
            try
            {
                lblMessageImage.Text = string.Empty;

                int idTAGNumberXSerialNumber = -1;
                // The record id comes from the selected grid row first, then from the hidden
                // field. HiddenField.Value is an empty string rather than null when unset, so the
                // hidden path is normally taken; an empty value then makes int.Parse throw, and
                // that exception's message is what the user sees.
                if (grdSerialTAGNumber.SelectedRecords != null && grdSerialTAGNumber.SelectedRecords.Count > 0)
                {
                    Hashtable row = (Hashtable)grdSerialTAGNumber.SelectedRecords[0];
                    idTAGNumberXSerialNumber = int.Parse(row["IdTagNumberXSerialNumber"].ToString());
                }
                else if (hdfIdSerialNumber.Value != null && hdfIdTagNumberXSerialNumber.Value != null)
                {
                    idTAGNumberXSerialNumber = int.Parse(hdfIdTagNumberXSerialNumber.Value);
                }
                // Any id of 0 or below, including the -1 start value, stops the upload with the
                // "select details" message.
                if (idTAGNumberXSerialNumber <= 0)
                {
                    throw new Exception(Resources.SupplyTrack.PleaseSelectDetailsToRelate);
                }
                if (fuImage.HasFile)
                {
                    // The check relies only on the content type sent with the upload, which must
                    // contain "image/".
                    if (fuImage.PostedFile.ContentType.Contains("image/"))// Verificar si es archivo de tipo imagen
                    {

                        AttachedFileBLL attachFileBLL = new AttachedFileBLL(getLoginInfo());
                        AttachmentTypeBLL attachTypeBLL = new AttachmentTypeBLL(getLoginInfo());
                        ActivosFijosBLL objAF = new ActivosFijosBLL();
                        // The document type comes from the "AFI" code, and the attachment type is
                        // looked up by the "ActivosFijos" key; both are passed to the attachment
                        // BLL together with the record id, which serves as the document id.
                        DocumentGeneralType docType = Document.GetEnum("AFI");// Tipo de documento
                        if (ddlInvoiceDetails != null && ddlInvoiceDetails.Items.Count > 0)
                        {

                            if (idTAGNumberXSerialNumber > 0)// Verificar si ha seleccionado correctamente el numero de serie o Etiqueta
                            {
                                int docID = idTAGNumberXSerialNumber;

                                // Obtener el tipo de documento de la imagen
                                AttachmentType at = new AttachmentType();
                                AttachmentTypeFinder atf = new AttachmentTypeFinder();
                                atf.Key = "ActivosFijos";
                                at = attachTypeBLL.SelectAttachmentTypeByKey(atf);

                                string nombreImagen = Path.GetFileName(fuImage.FileName);// Obtener nombre de la imagen
                                bool canAttach = true;// Verificar que se puede adjuntar la imagen
                                // When CanAttachFile returns false, nothing is attached and no
                                // message is set.
                                canAttach = attachFileBLL.CanAttachFile(docType, docID, at.IdAttachmentType, nombreImagen);

                                if (canAttach)
                                {
                                    // The file is taken from Request.Files[0], the first uploaded
                                    // file, and not from fuImage directly.
                                    if (attachFileBLL.AttachFile(docType, docID, at, Request.Files[0], ""))
                                    {
                                        IList<int> IdDocumentReferences = objAF.SelectDocumentRefVoid(idTAGNumberXSerialNumber);
                                        // The image list is rebuilt only after a successful
                                        // attach.
                                        ShowImages();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new Exception(Resources.SupplyTrack.MustBeImage);// Mensaje de error en labels
                    }
                }
                else
                {
                    throw new Exception(Resources.SupplyTrack.SelectImage);// Mensaje que no agrego imagen
                }
            }
            catch (Exception ex)
            {
                lblMessageImage.Text = ex.Message;
            }

            int idDetalleFactura;
            if (!int.TryParse(ddlInvoiceDetails.SelectedValue, out idDetalleFactura))
            {
                idDetalleFactura = -1;
            }
            // The pedimento links are dynamic controls, so they are rebuilt here after every
            // upload attempt.
            EtiquetasDetalle(idDetalleFactura);

            lkbInvoice.Visible = true;
            lblFactura.Visible = true;
        }
        #endregion

        #region ShowImages
        /// <summary>
        /// Show the image of the Serial/Tag Number.
        /// </summary>
        private void ShowImages()
        {

            int idTAGNumberXSerialNumber = -1;
            // Same id resolution as in InsertAndShowImages, except that the hidden-field path also
            // needs serial text. After ClearSerialTagNumberFields that text is empty, so the id
            // stays -1 and the image section is hidden.
            if (grdSerialTAGNumber.SelectedRecords != null && grdSerialTAGNumber.SelectedRecords.Count > 0)
            {
                Hashtable row = (Hashtable)grdSerialTAGNumber.SelectedRecords[0];
                idTAGNumberXSerialNumber = int.Parse(row["IdTagNumberXSerialNumber"].ToString());
            }
            else if (hdfIdSerialNumber.Value != null && hdfIdTagNumberXSerialNumber.Value != null && txtSerialNumber.Text != "")
            {
                idTAGNumberXSerialNumber = int.Parse(hdfIdTagNumberXSerialNumber.Value);
            }
            if (idTAGNumberXSerialNumber > 0)
            {
                ActivosFijosBLL fijosBLL = new ActivosFijosBLL();
                BinaryFileBLL binaryFileBLL = new BinaryFileBLL(getLoginInfo());

                IList<SerialTagNumber> ListImagesTagNumber;
                IList<SerialTagNumber> ListImagesSerialNumber;
                SerialTagNumber serialTagNumber = new SerialTagNumber();
                AppSettingsBLL appSettingsBLL = new AppSettingsBLL(getLoginInfo());
                // The binary file store name is read from the DatabaseBinaryFileName app setting
                // and passed in with the query object.
                serialTagNumber.DatabaseBinaryFileName = appSettingsBLL.GetValueString("DatabaseBinaryFileName");
                serialTagNumber.IdTagNumberXSerialNumber = idTAGNumberXSerialNumber;
                // Both id properties of the query object are given the tag/serial record id.
                serialTagNumber.IdSerialNumber = idTAGNumberXSerialNumber;
                ListImagesTagNumber = fijosBLL.SelectImagesActivosFijosByIdTagNumber(serialTagNumber);
                ListImagesSerialNumber = fijosBLL.SelectImagesActivosFijosByIdSerialNumber(serialTagNumber);

                // Images found by serial number are appended to those found by tag number, and the
                // combined list is bound.
                if (ListImagesSerialNumber != null && ListImagesSerialNumber.Count > 0)
                {
                    foreach (SerialTagNumber item in ListImagesSerialNumber)
                    {
                        ListImagesTagNumber.Add(item);
                    }
                }

                if (ListImagesTagNumber != null && ListImagesTagNumber.Count > 0)
                {
                    // One MemoryStream and one BinaryFile are reused for every item and passed by
                    // ref, so DownloadFileData decides what they hold for each file.
                    MemoryStream memory = new MemoryStream();
                    BinaryFile bf = new BinaryFile();
                    for (int i = 0; i < ListImagesTagNumber.Count; i++)
                    {
                        bf.FileGUID = (ListImagesTagNumber[i].FileGUID.ToString());

                        binaryFileBLL.DownloadFileData(ref bf, ref memory);
                        if (memory != null)
                        {
                            try
                            {
                                if (bf != null)
                                {
                                    // The downloaded bytes are decoded with System.Drawing and
                                    // saved again in the format named by bf.FileType. Unknown
                                    // types fall through to JPEG.
                                    System.Drawing.Image imagen = System.Drawing.Image.FromStream(memory);
                                    switch (bf.FileType)
                                    {
                                        case "image/bmp":
                                            imagen.Save(memory, ImageFormat.Bmp);
                                            break;
                                        case "image/emf":
                                            imagen.Save(memory, ImageFormat.Emf);
                                            break;
                                        case "image/exif":
                                            imagen.Save(memory, ImageFormat.Exif);
                                            break;
                                        case "image/gif":
                                            imagen.Save(memory, ImageFormat.Gif);
                                            break;
                                        case "image/icon":
                                            imagen.Save(memory, ImageFormat.Icon);
                                            break;
                                        case "image/jpeg":
                                            imagen.Save(memory, ImageFormat.Jpeg);
                                            break;
                                        case "image/memorybmp":
                                            imagen.Save(memory, ImageFormat.MemoryBmp);
                                            break;
                                        case "image/png":
                                            imagen.Save(memory, ImageFormat.Png);
                                            break;
                                        case "image/tiff":
                                            imagen.Save(memory, ImageFormat.Tiff);
                                            break;
                                        case "image/wmf":
                                            imagen.Save(memory, ImageFormat.Wmf);
                                            break;
                                        default:
                                            imagen.Save(memory, ImageFormat.Jpeg);
                                            break;
                                    }
                                    // The stream's bytes become a base64 data URL in the item's
                                    // ImagenURL, which the image list binds to.
                                    ListImagesTagNumber[i].ImagenURL = "data:image/png;base64," + System.Convert.ToBase64String(memory.ToArray(), 0, memory.ToArray().Length);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one image only sets lblMessageImage; the loop goes
                                // on to the next item.
                                lblMessageImage.Text = ex.Message;
                            }
                            // Binding happens inside the loop, so each pass rebinds the whole list
                            // with the URLs filled so far.
                            dtlImages.DataSource = ListImagesTagNumber;
                            dtlImages.DataBind();
                        }
                    }
                }
                else
                {
                    // A valid record with no images is unbound but stays visible; without a record
                    // id the whole section is hidden.
                    dtlImages.DataSource = null;
                    dtlImages.DataBind();
                }
            }
            else
            {
                ClearHideImagenSection();
            }
        }
        #endregion

        #region DeleteImage
        /// <summary>
        /// Deletes the image of the serial/tag number.
        /// </summary>
        private void DeleteImage(ImageButton imgBoton)
        {
            // Nothing happens unless the button carries a file GUID.
            if (imgBoton != null && !string.IsNullOrEmpty(imgBoton.CommandArgument))
            {
                string fileGUID = imgBoton.CommandArgument;

                BinaryFile bf = new BinaryFile();
                BinaryFileBLL binaryFileBLL = new BinaryFileBLL(getLoginInfo());
                bf.FileGUID = fileGUID;
                // The stored binary content is removed first, then the attachment record with the
                // same GUID.
                binaryFileBLL.DeleteBinaryFile(bf);


                AttachedFileBLL attachFileBLL = new AttachedFileBLL(getLoginInfo());
                AttachedFile attachedFile = new AttachedFile();
                attachedFile.FileGUID = fileGUID;
                attachFileBLL.DeleteAttachedFileFromGUID(attachedFile);


                // Refreshes the list through the same id resolution, that is the selected row or
                // the hidden ids with serial text.
                ShowImages();
            }
        }
        #endregion
        #endregion

        #region EsEditableGRD

        /// <summary>
        /// Changes nothing when IdFactura is 0 or below, so the controls keep their earlier state.
        /// </summary>
        private void EsEditableGRD(int IdFactura)
        {
            if (IdFactura > 0)
            {
                // The BLL is asked with the IDFACTURA property, not the parameter; every caller
                // passes IDFACTURA, so the two are equal here.
                bool Booleano = new ActivosFijosBLL().EsEditable(IDFACTURA);
                // A single flag drives three controls: the serial box's enabled state, the delete
                // button's visibility and the visibility of grid column 8.
                txtSerialNumber.Enabled = Booleano;
                btnDelete.Visible = Booleano;
                grdSerialTAGNumber.Columns[8].Visible = Booleano;
            }
        }

        #endregion

        #endregion


    }
}
