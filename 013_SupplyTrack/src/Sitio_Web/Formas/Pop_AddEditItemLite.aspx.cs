/*
 * Runs a popup form for adding, editing and deleting the detail lines of one purchase or sale
 * invoice; the Compra query-string value picks the mode and IdFactura picks the invoice. The first
 * request fills the invoice-details grid, the serial-number grid and the catalog dropdowns; every
 * request then locks the form when the invoice is modulated or in state "F". Clicking a row's edit
 * button copies that row's hidden fields into the form, and saving rebuilds a FacturaDetalleCompra
 * or FacturaDetalleVenta from the form and either inserts it or updates it. Serial numbers live
 * between postbacks in view state: lstPartModelSerialNumberTEMP mirrors the grid's rows, and
 * NewSerialNumbersLst holds a JSON list of numbers entered this session. SaveSerialNumber then
 * deletes stored numbers that are no longer in that list. The add, save and delete handlers first
 * call ValidateDetailCurrentInvoice, which throws when the invoice belongs to another company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Services;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;

//<<<<<<<<<<Implementación de multilenguaje - Forms Designer>>>>>>>>>>
using System.Resources;

//BLL
using SupplyTrack.BLL;

//Objects
using SupplyTrack.Objects;
using Brimelor.Shared;
using SupplyTrack.Exceptions;

using SupplyTrack.Tools;
using System.Web.Configuration;
using HtmlAgilityPack;
using System.Web.Services.Description;


using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Web.Script.Serialization;



namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Form for add or update detail of invoice lite.
    /// </summary>
    public partial class Pop_AddEditItemLite : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        #region Properties

        /// <summary>
        /// A new web service helper is created on every read, so the URL is rebuilt each time and
        /// nothing is cached on the page.
        /// </summary>
        public string URLWSGetPartModelAutocomplete
        {
            get
            {
                string URL = new Tools.WebService().URLWS(WService.GetPartModelAutocomplete);
                return URL;
            }
        }

        /// <summary>
        /// Same pattern as the part-model autocomplete URL, but for the supplier lookup; each read
        /// builds a fresh helper and asks it for this service's URL.
        /// </summary>
        public string URLWSGetPartModelSupplierAutocomplete
        {
            get
            {
                string URL = new Tools.WebService().URLWS(WService.GetPartModelSupplierAutocomplete);
                return URL;
            }
        }

       

        /// <summary>
        /// Property used to know if is a purchase or a sale page
        /// </summary>
        private Boolean COMPRA
        {
            get
            {
                // True only when the Compra value is exactly the string "1". A missing key, "0",
                // "true" or any other text selects sale mode, which changes grids, business
                // objects and which role code controls the UMO dropdown.
                return Request.QueryString["Compra"] != null && Request.QueryString["Compra"].ToString() == "1";
            }
        }

        private int IDFACTURA
        {
            get
            {
                // Re-read from the query string on every access. A missing IdFactura gives -1,
                // while non-numeric text such as "12a" makes int.Parse throw FormatException
                // wherever the property is used.
                return int.Parse(Request.QueryString["IdFactura"] ?? "-1");

            }
        }

        private int IDPROVEEDOR
        {
            get
            {
                // Missing IdProveedor falls back to -1; this value is passed as the supplier when
                // SaveUpdateItem registers a part that has no part-by-supplier link yet.
                return int.Parse(Request.QueryString["IdProveedor"] ?? "-1");
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Event Page Load
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Grids, dropdowns and the serial-number view state are built only on the first
            // request; later postbacks depend on view state to keep them.
            if (!IsPostBack)
            {
                // Requires IdFactura to be present on the first request: unlike the IDFACTURA
                // property, this line has no -1 fallback, so ToString on a missing key raises
                // NullReferenceException.
                int idFactura = int.Parse(Request.QueryString["IdFactura"].ToString());

                // Purchase invoices do not use the rate field, so its label and box are hidden;
                // the box is given the label's height before both are hidden.
                if (COMPRA)
                {
                    tasaLbl.Visible = false;
                    tasaTxt.Height = tasaLbl.Height;
                    tasaTxt.Visible = false;
                }

                // Loads every detail of the invoice into the main grid in the purchase or sale
                // shape chosen by COMPRA.
                this.FillGrdInvoiceDetails(idFactura);

                IList<PartModelSerialNumber> lstSerialNumbers = new List<PartModelSerialNumber>();
                PartModelSerialNumberBLL bllSerialNumberParts = new PartModelSerialNumberBLL(getLoginInfo());
                PartModelSerialNumberFinder SERIALfinder = new PartModelSerialNumberFinder();

                int idDetalleFactura;
                // Stored serial numbers are loaded only when the hidden detail id parses as an
                // integer and is zero or more; a negative or unparseable id leaves the list empty,
                // which is the state for a new detail.
                if (int.TryParse(hdnDetalleFactura.Value, out idDetalleFactura))
                {
                    if (idDetalleFactura > -1)
                    {
                        SERIALfinder.IdInvoiceDetail = idDetalleFactura;
                        lstSerialNumbers = bllSerialNumberParts.Select(SERIALfinder);
                    }
                }

                var serializer = new JavaScriptSerializer();
                // NewSerialNumbersLst starts as an empty JSON array so that SerialNumbers_insert
                // and grdSerialNumbers_delete can always deserialize it; if the key were missing,
                // their ToString call would throw.
                ViewState["NewSerialNumbersLst"] = serializer.Serialize(new List<PartModelSerialNumber>());

                // The view-state copy must start equal to the grid's data source, because paging,
                // GetSerialNumbers and SaveSerialNumber all rebuild from this copy rather than
                // from the database.
                lstPartModelSerialNumberTEMP = lstSerialNumbers;
                this.grdSerialNumbers.DataSource = lstSerialNumbers;
                this.grdSerialNumbers.DataBind();


                // Dropdowns are bound only once; their items and the selected value survive
                // postbacks through view state.
                this.LoadDDL();

            }

            // The serial-number controls are made visible on every request, including postbacks,
            // so no other handler can leave them hidden.
            txtNumerosSerie.Visible = true;
            grdSerialNumbers.Visible = true;
            ButtonAddSerie.Visible = true;
            ButtonDeleteAllSerie.Visible = true;
            Label2.Visible = true;

            // These checks run on every request, so the edit lock is reapplied after any postback,
            // even one that re-enabled the save buttons.
            FacturaBLL bllFactura = new FacturaBLL(LoginInfo.CurrentLoginInfo);

            //Permiso para edicion
            bool IsFacturaCompleted = bllFactura.IsFacturaModulated(IDFACTURA);

            //Factura Completada
            Factura Estado = bllFactura.SelectTipoStatusIndicadorestadoByIdFactura(IDFACTURA);
            // Either a modulated invoice or an IndicadorEstado of "F" sends the form to NotEdit,
            // which disables the save, add and delete controls; both checks read the invoice from
            // IDFACTURA, not from the first-load variable.
            if (IsFacturaCompleted)
            {
                this.NotEdit();
            }
            if (Estado.IndicadorEstado.Equals("F"))
            {
                this.NotEdit();
            }

        }

        /// <summary>
        /// Called only from btnEdit_Click when the invoice id is positive. It opens a narrower edit
        /// mode: customs fields such as fraction, units, country and weights become editable, while
        /// commercial fields such as part, description, price and serials are locked. When any
        /// condition fails, the controls stay as btnEdit_Click left them.
        /// </summary>
        private void HabilitarCamposCOVE(int IDFACTURA)
        {
            var bllFactura = new FacturaBLL(getLoginInfo());

            //Permiso para edicion
            bool IsFacturaCompleted = bllFactura.IsFacturaModulated(IDFACTURA);

            string cove = bllFactura.TieneCOVE(IDFACTURA);
            // The narrower edit mode applies only when the invoice is not modulated and TieneCOVE
            // returns a non-empty value; a null or empty result skips the whole block.
            if (!IsFacturaCompleted && !string.IsNullOrEmpty(cove))
            {
                bool existeLiquidacion = bllFactura.FacturaxPedimentosPagados(IDFACTURA);
                // When FacturaxPedimentosPagados reports paid pedimentos, nothing is enabled here,
                // so the form keeps the state btnEdit_Click gave it.
                if (!existeLiquidacion)
                {
                    this.txtFraccion.Enabled = true;
                    this.ddlUMP.Enabled = true;
                    this.txtCantidadUMP.Enabled = true;
                    var security = new SecurityBLL(getLoginInfo());
                    // The UMO dropdown is enabled only for holders of role code "1785" on sales or
                    // "1784" on purchases; btnEdit_Click checks the same codes when it disables
                    // the dropdown.
                    if (!COMPRA)
                    {
                        if (security.IsInRole("1785"))
                            this.ddlUMO.Enabled = true;
                    }
                    else
                    {
                        if (security.IsInRole("1784"))
                            this.ddlUMO.Enabled = true;
                    }

                    this.txtCantidadUMT.Enabled = true;
                    this.ddlPaisOrigen.Enabled = true;
                    this.txtPeso.Enabled = true;
                    this.txtPaquetes.Enabled = true;
                    this.txtPesoNeto.Enabled = true;
                    this.btnSave.Disabled = false;
                    this.btnSaveClose.Disabled = false;

                    // From here on every control the narrower mode must not touch is disabled,
                    // including serial-number entry, so commercial data of a detail cannot change
                    // in this mode.
                    this.txtParteModelo.Enabled = false;
                    this.txtDescParteEs.Enabled = false;
                    this.ddlUMC.Enabled = false;

                    this.txtItem.Enabled = false;
                    this.txtMarca.Enabled = false;
                    this.txtSubModelo.Enabled = false;
                    this.ddlEmpaque.Enabled = false;

                    this.txtNumerosSerie.Enabled = false;
                    this.ButtonAddSerie.Enabled = false;
                    this.ButtonDeleteAllSerie.Enabled = false;

                    this.txtDescParteEn.Enabled = false;
                    this.txtPrecioUnitario.Enabled = false;
                    this.txtNumeroReferencia.Enabled = false;
                    this.txtModelo.Enabled = false;

                    this.txtImpuestos.Enabled = false;
                    this.txtAccesorios.Enabled = false;
                    this.txtCantidadUMC.Enabled = false;

                    this.txtParteProveedor.Enabled = false;
                    this.rblTasaVA.Enabled = false;
                    this.txtTasaVA.Enabled = false;

                }
            }
        }
        /// <summary>
        /// Load all details of invoice.
        /// </summary>
        /// <param name="idFactura">Invoice id.</param>
        private void FillGrdInvoiceDetails(int idFactura)
        {
            // Fills the main grid for the given invoice; COMPRA decides whether purchase or sale
            // detail objects are loaded.
            FacturasLiteBLL bllInvoice = new FacturasLiteBLL();

            if (COMPRA)
            {
                IList<FacturaDetalleCompra> lstPurchaseInvoiceDetails = bllInvoice.GetPurchaseInvoiceDetails(idFactura);
                // Page size is set to the number of details so all lines appear on a single page;
                // the row-index-based handlers such as btnEdit_Click and the multi-delete loop
                // depend on every row being rendered.
                this.grdInvoiceDetails.PageSize = lstPurchaseInvoiceDetails.Count;
                Objects.Others.FillObjects.FillOboutGrid(this.grdInvoiceDetails, lstPurchaseInvoiceDetails, LoginInfo.CurrentLoginInfo.Culture);


            }
            else
            {
                IList<FacturaDetalleVenta> lstSaleInvoiceDetails = bllInvoice.GetSaleInvoiceDetails(idFactura);
                this.grdInvoiceDetails.PageSize = lstSaleInvoiceDetails.Count;
                Objects.Others.FillObjects.FillOboutGrid(this.grdInvoiceDetails, lstSaleInvoiceDetails, LoginInfo.CurrentLoginInfo.Culture);
            }

            // Refreshes the region holding the grid so the new rows reach the browser on
            // asynchronous postbacks.
            this.gridDet.Update();
        }

        /// <summary>
        /// Method for load all dropdownlist of page.
        /// </summary>
        private void LoadDDL()
        {

            // Binds the country, packaging and three unit-of-measure dropdowns. Country and
            // packaging get a "(---)" placeholder with value "-1" inserted at the top; the unit
            // dropdowns get theirs appended at the bottom by LlenarCombo.
            CatalogoBLL bllCatalogo = new CatalogoBLL(getLoginInfo());
            Catalogo objCatalogo = new Catalogo();

            // A separate ListItem is created for each dropdown so the two lists never share one
            // item object and its selection state.
            ListItem lstItem = new ListItem("(---)", "-1");

            //Pais de origen.
            objCatalogo.IdDominio = 1;
         
            
              objCatalogo.Culture = getLoginInfo().Culture;
            ddlPaisOrigen.DataSource = bllCatalogo.SelectCatOrdered(objCatalogo);
            // The text column is chosen from the first two letters of Session["culture"]: "en-US"
            // binds "Name", while "es-MX" or any other culture binds "Nombre". A missing session
            // value throws here, and a value shorter than two characters makes Substring throw.
            if (Session["culture"].ToString().Substring(0, 2) == "en")
                ddlPaisOrigen.DataTextField = "Name";
            else
                ddlPaisOrigen.DataTextField = "Nombre";
            ddlPaisOrigen.DataValueField = "IdCatalogo";
            ddlPaisOrigen.DataBind();
            ddlPaisOrigen.Items.Insert(0, lstItem);

            //Empaque.
            lstItem = new ListItem("(---)", "-1");
            objCatalogo = new Catalogo();
            objCatalogo.IdDominio = 27;
            objCatalogo.Culture = getLoginInfo().Culture;
            ddlEmpaque.DataSource = bllCatalogo.SelectCatOrdered(objCatalogo);
            if (Session["culture"].ToString().Substring(0, 2) == "en")
                ddlEmpaque.DataTextField = "Name";
            else
                ddlEmpaque.DataTextField = "Nombre";
            ddlEmpaque.DataValueField = "IdCatalogo";
            ddlEmpaque.DataBind();
            ddlEmpaque.Items.Insert(0, lstItem);

            //MULTI UMC/UMP
            System.Data.DataSet ds = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 15, true,Session["culture"].ToString());
            DataView dvUMC = ds.Tables[0].DefaultView;
            dvUMC.Sort = "Nombre asc ";

            // LlenarCombo sorts the shared table again by "Nombre" and binds each dropdown from
            // its own sorted copy, so the order is the same in all three lists.
            LlenarCombo(this.ddlUMC, dvUMC.Table, "Nombre", "IdCatalogo", true);
            LlenarCombo(this.ddlUMP, dvUMC.Table, "Nombre", "IdCatalogo", true);
            LlenarCombo(this.ddlUMO, dvUMC.Table, "Nombre", "IdCatalogo", true);

            
            
           
        }
        
        /// <summary>
        /// create method who add new items in dropdownlist with combobox like
        /// </summary>
        /// <param name="Combo">dropdownlist.</param>
        /// <param name="tblTabla">table with values</param>
        /// <param name="strTexto">text value</param>
        /// <param name="strValor">id value</param>
        /// <param name="AgregarItem">if you want add a item in dll, set this value of 'true'</param>
        private void LlenarCombo(DropDownList Combo, System.Data.DataTable tblTabla, string strTexto, string strValor, Boolean AgregarItem)
        {
            // Binds a dropdown from a DataTable sorted by its text column and can append a
            // placeholder. Example: rows "Kilo" and "Caja" bind as Caja, Kilo, then "(------)"
            // with value "-1", which becomes selected. Side effect: the caller's table keeps the
            // new DefaultView sort.
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            //Se asignan los datos a la tabla
            tblTabla.DefaultView.Sort = strTexto;
            // ToTable copies the rows in the view's sorted order; binding the original table would
            // ignore the sort.
            tblTabla = tblTabla.DefaultView.ToTable();
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            //Se verifica si es necesario agregar el item de Seleccionar
            if (AgregarItem == true)
            {
                // An empty table gets "(NoRegistros)" instead of "(------)", so the user can see
                // that no units exist; both use value "-1".
                String TituloNull = "(------)";
                if (tblTabla.Rows.Count == 0)
                    TituloNull = "(NoRegistros)";

                // Items.Add(string) sets both text and value to the string, so the next line
                // overrides the value to "-1"; CleanFields relies on that value when it sets
                // SelectedValue = "-1".
                Combo.Items.Add(TituloNull);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        private void FillPartModel()
        {
        }

        /// <summary>
        /// Control for add item.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        protected void btnAddItem_Click(object sender, EventArgs e)
        {
            // This button writes nothing to the database; it only resets the form to a blank new
            // detail (hidden id -1) and enables saving. The next save then inserts instead of
            // updating.
            try
            {
                // Returns false without throwing when IdFactura is missing or "-1", in which case
                // the form is left untouched; a foreign-company invoice throws and the message is
                // shown below.
                if (this.ValidateDetailCurrentInvoice())
                {
                    this.CleanFields();

                    this.btnSave.Disabled = false;
                    this.btnSaveClose.Disabled = false;
                    this.botonesGuardado.Update();
                }
            }
            catch (Exception ex)
            {
                lblMessage.Visible = true;
                lblMessage.Text = ex.Message;
            }

            // The four panels are refreshed on both paths so that either the cleared form or the
            // error message reaches the browser.
            this.upTitle.Update();
            this.upDetail.Update();
            this.upSearch.Update();
            this.gridDet.Update();



        }

        /// <summary>
        /// Appends every non-blank, trimmed, comma-separated entry of the serial text box to the
        /// caller's list and returns false when none was found. Only commas separate entries: tabs
        /// and newlines are turned into carriage returns, so "A\nB" stays one entry "A\rB", while "
        /// A, B,,C " gives A, B and C. Duplicates are kept.
        /// </summary>
        private bool parserSerie(IList<string> lst)
        {
            //primero estandarizamos el separador de serie
            string numSeries = this.txtNumerosSerie.Text;
            // The carriage-return form is the one grdSerialNumbers_delete rebuilds with
            // Replace('\n','\r'), so text typed across lines compares equal there.
            numSeries = numSeries.Replace('\t', '\r');
            numSeries = numSeries.Replace('\n', '\r');

            string[] series = numSeries.Split(',');
            string serie;

            for (int i = 0; i < series.Length; i++)
            {
                if (series[i].Trim().Length > 0)
                {
                    serie = series[i].Trim();
                    lst.Add(serie);
                }
            }

            // An input with only blanks and commas, e.g. " , , ", yields no entries, and the
            // caller stops before touching view state.
            if (lst.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds the typed serial numbers to the current detail: it checks them against the UMC
        /// quantity, stores the accepted ones in NewSerialNumbersLst and merges all of them into
        /// the serial grid and lstPartModelSerialNumberTEMP. The hidden detail id must parse;
        /// otherwise int.Parse throws outside the try block and ButtonAddSerie_Click shows the
        /// error.
        /// </summary>
        private void SerialNumbers_insert()
        {
            IList<string> lstSerialNumbers = new List<string>();

            // Nothing else runs when the text box held no usable entry, so view state and the grid
            // stay unchanged.
            if (parserSerie(lstSerialNumbers) == false) return;

            var serializer = new JavaScriptSerializer();
            PartModelSerialNumberFinder SERIALfinder = new PartModelSerialNumberFinder();
            PartModelSerialNumber OBJserial;

            PartModelSerialNumberBLL bllSerialNumberParts = new PartModelSerialNumberBLL(getLoginInfo());
            PartModelSerialNumberFinder findPartModelSerialNumber = new PartModelSerialNumberFinder();

            SERIALfinder.IdInvoiceDetail = int.Parse(hdnDetalleFactura.Value);

            string Series_Numbers = hdnSeries.Value;

            try
            {
                // Numbers accepted earlier in this session for the current detail; new acceptable
                // entries are appended to this list.
                IList<PartModelSerialNumber> lstSerialNumbers_serilizable = serializer.Deserialize<List<PartModelSerialNumber>>(this.ViewState["NewSerialNumbersLst"].ToString());


                //validar que solo se puedan agregar los serial number dependiendo de la cantidad UMC

                PartModelSerialNumber SerialNumber;
                FacturaDetalleCompraBLL facturacompra = new FacturaDetalleCompraBLL(getLoginInfo());
                // Counts the numbers already stored for this detail; the purchase-detail business
                // object is used in both modes.
                int cantidadserialnumber = facturacompra.SelectSerialNumberQuantityByDetail(int.Parse(hdnDetalleFactura.Value));

                // The quantity is parsed as double and truncated, so "5.9" allows 5 serials; an
                // empty box throws FormatException, which reaches the button handler.
                int CantUMC = (int)double.Parse(this.txtCantidadUMC.Text);
                // Example: UMC quantity 5 with 3 stored leaves room for 2, so entering three
                // numbers is rejected with the "cannot add more" message and nothing changes.
                if (CantUMC - cantidadserialnumber < lstSerialNumbers.Count)
                {
                    lblMessage.Visible = true;
                    lblMessage.Text = Resources.SupplyTrack.CantAddMoreSerialNumbers;
                    this.upTitle.Update();
                    return;
                }


                //mas validacion, porq no se deben añadir más de la cantidadumc atravez del textbox, considerando 
                //los que estan en la grid
                IList<PartModelSerialNumber> lstSerialNumbers_ = serializer.Deserialize<List<PartModelSerialNumber>>(this.ViewState["NewSerialNumbersLst"].ToString());
                // Second limit against the session list: with 2 already added this session and
                // quantity 5, entering four new numbers gives 6 > 5 and is rejected.
                if (lstSerialNumbers_.Count + lstSerialNumbers.Count > CantUMC)
                {
                    lblMessage.Visible = true;
                    lblMessage.Text = Resources.SupplyTrack.CantAddMoreSerialNumbers;
                    this.upTitle.Update();
                    return;
                }



                // The text box is cleared only after both limits pass, so a rejected entry stays
                // visible for the user to correct.
                txtNumerosSerie.Text = string.Empty;

                IList<PartModelSerialNumber> NewlstSerialNumbers = new List<PartModelSerialNumber>();
                for (int i = 0; i < lstSerialNumbers.Count; i++)
                {
                    OBJserial = new PartModelSerialNumber();
                    SerialNumber = new PartModelSerialNumber();
                    SerialNumber.SerialNumber = lstSerialNumbers[i];

                    // For a saved detail (id > 0), each number is checked in the database for the
                    // same detail and added to the session list only when no stored match exists.
                    // For an unsaved detail, every number is added without a lookup.
                    if (int.Parse(hdnDetalleFactura.Value) > 0)
                    {
                        //validado que no exista un SerialNumber similar, en el mismo detalle de la factura.
                        findPartModelSerialNumber.IdInvoiceDetail = OBJserial.IdInvoiceDetail = int.Parse(hdnDetalleFactura.Value);
                        findPartModelSerialNumber.SerialNumber = OBJserial.SerialNumber = lstSerialNumbers[i];

                        IList<PartModelSerialNumber> otroSerial = bllSerialNumberParts.Select(findPartModelSerialNumber);

                        if (otroSerial.Count == 0)
                            lstSerialNumbers_serilizable.Add(SerialNumber);
                    }
                    else
                        lstSerialNumbers_serilizable.Add(SerialNumber);
                }

                if (int.Parse(hdnDetalleFactura.Value) > 0)
                {
                    NewlstSerialNumbers = new List<PartModelSerialNumber>();
                    foreach (var item in lstSerialNumbers_serilizable)
                        NewlstSerialNumbers.Add(item);
                }
                else
                {
                    NewlstSerialNumbers = lstSerialNumbers_serilizable;
                }


                // The session list is written back as JSON, since view state keeps the serialized
                // string between postbacks.
                this.ViewState["NewSerialNumbersLst"] = serializer.Serialize(lstSerialNumbers_serilizable);

                //Grid.
                IList<PartModelSerialNumber> lstSerialNumberParts = new List<PartModelSerialNumber>();
                // GetSerialNumbers captures the grid's current rows, including typed tag numbers,
                // merged with off-page rows from the view-state copy.
                lstSerialNumberParts = GetSerialNumbers();

                // Each entered number joins the grid list with IdSerialNumber -1 and an empty tag,
                // unless a row with exactly the same text is already present. The join is
                // case-sensitive, so "abc" and "ABC" both appear. The -1 id also marks the row as
                // not stored when rows are deleted.
                foreach (string serie in lstSerialNumbers)
                {
                    var partModelSerialNumber = new PartModelSerialNumber();
                    partModelSerialNumber.IdSerialNumber = -1;
                    partModelSerialNumber.SerialNumber = serie;
                    partModelSerialNumber.TagNumber = string.Empty;
                    var lst = new List<PartModelSerialNumber>();
                    lst.Add(partModelSerialNumber);

                    // The join leaves only the existing grid rows whose serial equals the
                    // candidate; an empty result means the candidate is new.
                    lst = (from item1 in lstSerialNumberParts
                           join item2 in lst on item1.SerialNumber equals item2.SerialNumber into g
                           where g.Any()
                           select item1).ToList();


                    if (lst.Count == 0)
                    {
                        lstSerialNumberParts.Add(partModelSerialNumber);
                    }
                }
                
                // The view-state copy is replaced so that paging and later saves include the added
                // rows.
                lstPartModelSerialNumberTEMP = lstSerialNumberParts;

                this.grdSerialNumbers.DataSource = lstSerialNumberParts;
                this.grdSerialNumbers.DataBind();

            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are handled here; any other exception reaches
                // ButtonAddSerie_Click, which shows it and refreshes the panels.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Method who propose a functions for click in edit detail links of grid.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Form Event arguments</param>
        protected void grdInvoiceDetails_OnRowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            // Runs once per bound row of the main grid, and every detail row makes several
            // database calls. Cell positions are fixed: 0 holds the detail id, 2 the exception
            // button, 21 the edit button and 22 the delete checkbox; they must match the grid's
            // column layout.
            int idDet;
            // Rows whose first cell is not an integer are skipped entirely, so no buttons are
            // styled and no triggers are registered for them.
            if (int.TryParse(e.Row.Cells[0].Text, out idDet))
            {
                FacturaBLL faturaBLL = new FacturaBLL(getLoginInfo());
                FacturasLiteBLL bllInvoice = new FacturasLiteBLL();

                // A detail already sent to the ERP loses its delete checkbox and edit button
                // below.
                bool isSentERP = faturaBLL.CheckIfSentERP(idDet);

                int rel = bllInvoice.getIdOrdenCompraDetalle(idDet);

                // The edit button is looked up once here and used again further down, where it is
                // restyled and registered as a trigger.
                Button btnEdit = (Button)e.Row.Cells[21].FindControl("btnEdit");
                Button btnExceptionDetail = (Button)e.Row.Cells[2].FindControl("btnExceptionDetail");
                if (btnExceptionDetail != null)
                {
                    bool isCritical = false;
                    // The document type follows COMPRA; the isCritical out value selects between
                    // the "ExceptionCriticalButton" and "ExceptionButton" styles.
                    bool isERPDetailException = (new FacturaDetalleBLL(getLoginInfo())).hasException(idDet, out isCritical, COMPRA ? Brimelor.Shared.Enums.DocumentGeneralType.FacturaLiteCompra : Brimelor.Shared.Enums.DocumentGeneralType.FacturaLiteVenta);

                    if (isCritical)
                    {
                        btnExceptionDetail.CssClass = "ExceptionCriticalButton";
                    }
                    else
                    {
                        btnExceptionDetail.CssClass = "ExceptionButton";
                    }
                }

                if (isSentERP)
                {
                    CheckBox cbxChkMultiDelete = (CheckBox)e.Row.Cells[22].FindControl("chkMultiDelete");
                    if (cbxChkMultiDelete != null)
                    {
                        cbxChkMultiDelete.Enabled = false;
                    }

                    if (btnEdit != null)
                    {
                        btnEdit.Enabled = false;
                    }
                }

                // "C" or "V" goes into the order page URL as TipoOrden, matching purchase or sale
                // mode.
                String ortype = "C";
                if (!COMPRA)
                {
                    ortype = "V";
                }
                // A positive id from getIdOrdenCompraDetalle means the detail comes from an order
                // line. In the AlternatingDataRow case, the NumeroOrden column's button then calls
                // openOrden with that URL, e.g. "...TipoOrden=V&IdOrden=42".
                if (rel > 0)
                {
                    switch (e.Row.RowType)
                    {
                        case Obout.Grid.GridRowType.AlternatingDataRow:

                            string OCLINK = "../../Formas/OrdenesCompra.aspx?Menu=0&TipoOrden=" + ortype + "&IdOrden=" + rel;
                            ((HtmlInputButton)e.Row.Cells[grdInvoiceDetails.Columns.GetColumnIndexByDataField("NumeroOrden")].FindControl("lknOrdenCompra")).Attributes.Add("onclick", "openOrden('" + OCLINK + "')");

                            break;

                    }
                }

                DetallePedimentoBLL bllDetallePedimento = new DetallePedimentoBLL(getLoginInfo());

                FacturaBLL fBLL = new FacturaBLL(getLoginInfo());
                // A detail linked to a pedimento detail, or an invoice in state "F", gets the
                // "LinkMultipleDocumentsGrid" style and a disabled delete checkbox; the row is
                // still rendered. Other rows get "LinkEditGrid".
                if (bllDetallePedimento.ExisteDetFacturaLigadoADetPedimento(idDet) || fBLL.Select(IDFACTURA).IndicadorEstado == "F")
                {
                    

                    btnEdit.CssClass = "LinkMultipleDocumentsGrid";
                    CheckBox cbxChkMultiDelete = (CheckBox)e.Row.Cells[22].FindControl("chkMultiDelete");
                    if (cbxChkMultiDelete != null)
                    {
                        cbxChkMultiDelete.Enabled = false;
                    }
                }
                else
                {
                   btnEdit.CssClass = "LinkEditGrid";
                }

                // Each edit button is registered as an asynchronous trigger of both the detail and
                // search panels, so clicking it refreshes them through a partial postback.
                // Registration repeats every time the grid is bound.
                AsyncPostBackTrigger trigger = new AsyncPostBackTrigger();
                trigger.ControlID = btnEdit.UniqueID;
                trigger.EventName = "Click";
                upDetail.Triggers.Add(trigger);
                upSearch.Triggers.Add(trigger);
            }
        }

        /// <summary>
        /// Save invoice detail
        /// </summary>
        public void SaveUpdateItem()
        {
            // Saves the form as a detail of the current invoice: a purchase detail or a sale
            // detail, updated when the hidden id is positive and inserted otherwise. Parse errors
            // and ownership failures throw to the calling button handler; an unresolved fraction
            // or a validation failure on insert only sets lblMessage.
            LoginInfo li = getLoginInfo();
            FacturaDetalleCompra objDetalleFacturaCompra = new FacturaDetalleCompra();
            FacturaDetalleVenta objDetalleFacturaVenta = new FacturaDetalleVenta();
            FacturasLiteBLL bllInvoice = new FacturasLiteBLL();
            FacturaCompraBLL bllFacturaCompra = new FacturaCompraBLL(li);
            FacturaVentaBLL bllFacturaVenta = new FacturaVentaBLL(li);

            // A negative part-by-supplier id means the part has no link to this supplier yet; the
            // code registers it before saving, passing "P" in purchase mode and "L" in sale mode.
            int idPartBySupplier = int.Parse(this.hdnIdParteXProveedor.Value);

            int idDetail = int.Parse(this.hdnDetalleFactura.Value);

            // Blocks updating a detail id taken from the hidden field when that detail is not part
            // of the invoice in the URL; new details (id -1) skip this check.
            if (idDetail > 0 && !DetalleFacturaPerteneceAFactura(idDetail))
                throw new Exception(Resources.SupplyTrack.InvoiceItemToAnothercompany);

            Factura factura = null;

            if (COMPRA)
            {

                objDetalleFacturaCompra = this.getDetalleFacturaCompra(li, IDFACTURA);

                // When the fraction lookup leaves IdFraccion at -1 or below, nothing is saved and
                // the user sees "Fracción invalida".
                if (objDetalleFacturaCompra.IdFraccion > -1)
                {
                    if (idPartBySupplier < 0)
                    {

                        WebServiceValidation.addPartXSuppler(int.Parse(hdnIdPartModel.Value), int.Parse(this.hdnUMC.Value), this.IDPROVEEDOR, this.hdnNumeroParteModelo.Value, "P");
                    }

                    // Update path: the net-weight exception check runs against the invoice header
                    // first, then the update, then CleanFields, then the serial sync.
                    if (idDetail > 0)
                    {
                        factura = new FacturaBLL(li).Select(objDetalleFacturaCompra.IdFactura);
                        new FacturaDetalleBLL(li).CreateExceptionNetWeightInvoiceDetail(objDetalleFacturaCompra, factura);

                        bllInvoice.UpdatePartsDetails(objDetalleFacturaCompra, li);
                        CleanFields();
                        // The sync still works after CleanFields because CleanFields empties the
                        // grid but not lstPartModelSerialNumberTEMP. Resetting that copy before
                        // this call would make SaveSerialNumber delete every stored serial of the
                        // detail.
                        SaveSerialNumber(idDetail);
                    }
                    else
                    {
                        // Insert path for purchases: CreateExceptionInvoiceDetail runs before the
                        // insert and again after it.
                        factura = new FacturaBLL(li).Select(objDetalleFacturaCompra.IdFactura);
                        new FacturaDetalleBLL(li).CreateExceptionInvoiceDetail(objDetalleFacturaCompra, factura);
                        // A validation failure on insert is shown in lblMessage and not rethrown,
                        // so the button handler still refreshes the grid, and the form keeps its
                        // values because CleanFields was skipped.
                        try
                        {
                            bllInvoice.InsertPartsDetails(objDetalleFacturaCompra, li);
                            CleanFields();
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblMessage.Visible = true;
                            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        // The invoice is read again and the exception check repeated whether or
                        // not the insert succeeded.
                        factura = new FacturaBLL(li).Select(objDetalleFacturaCompra.IdFactura);
                        new FacturaDetalleBLL(li).CreateExceptionInvoiceDetail(objDetalleFacturaCompra, factura);

                    }
                }
                else
                {
                    lblMessage.Visible = true;
                    lblMessage.Text = "Fracción invalida";
                }
            }
            else
            {

                // Sale mode follows the same fraction and supplier rules, with "L" as the
                // registration flag.
                objDetalleFacturaVenta = this.getDetalleFacturaVenta(li, IDFACTURA);

                if (objDetalleFacturaVenta.IdFraccion > -1)
                {

                    if (idPartBySupplier < 0)
                    {

                        WebServiceValidation.addPartXSuppler(int.Parse(hdnIdPartModel.Value), int.Parse(this.hdnUMC.Value), this.IDPROVEEDOR, this.hdnNumeroParteModelo.Value, "L");

                    }



                    // Update path for sales: net-weight exception check, update, clear, then
                    // serial sync, which relies on the same untouched view-state copy as the
                    // purchase branch.
                    if (idDetail > 0)
                    {
                        factura = new FacturaBLL(li).Select(objDetalleFacturaVenta.IdFactura);
                        new FacturaDetalleBLL(li).CreateExceptionNetWeightInvoiceDetail(objDetalleFacturaVenta, factura);

                        bllInvoice.UpdateModelsDetails(objDetalleFacturaVenta, li);
                        CleanFields();
                        SaveSerialNumber(idDetail);
                    }
                    else
                    {
                        factura = new FacturaBLL(li).Select(objDetalleFacturaVenta.IdFactura);
                        factura = new FacturaBLL(li).Select(objDetalleFacturaVenta.IdFactura);
                        // For a new sale detail the net-weight check runs before the insert, and
                        // CreateExceptionInvoiceDetail runs only after a successful insert.
                        new FacturaDetalleBLL(li).CreateExceptionNetWeightInvoiceDetail(objDetalleFacturaVenta, factura);
                        try
                        {
                            bllInvoice.InsertModelsDetails(objDetalleFacturaVenta, li);
                            new FacturaDetalleBLL(li).CreateExceptionInvoiceDetail(objDetalleFacturaVenta, factura);
                            CleanFields();
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblMessage.Visible = true;
                            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                }
                else
                {
                    lblMessage.Visible = true;
                    lblMessage.Text = "Fracción invalida";
                }
            }



        }

        /// <summary>
        /// Checks that the invoice detail is one of the details of the current invoice.
        /// </summary>
        /// <param name="idDetalleFactura">Detail id invoice.</param>
        /// <returns>True when the detail belongs to the current invoice.</returns>
        private bool DetalleFacturaPerteneceAFactura(int idDetalleFactura)
        {
            // Loads every detail of the invoice in the URL and tests whether the id is among them.
            // Each call is a full query, and the multi-delete loop makes one call per grid row.
            FacturasLiteBLL bllInvoice = new FacturasLiteBLL();
            if (COMPRA)
                return bllInvoice.GetPurchaseInvoiceDetails(IDFACTURA).Any(d => d.IdDetalleFactura == idDetalleFactura);
            return bllInvoice.GetSaleInvoiceDetails(IDFACTURA).Any(d => d.IdDetalleFactura == idDetalleFactura);
        }

        /// <summary>
        /// Method for get new instance of FacturaDetalleCompra.
        /// </summary>
        /// <param name="li">Object LoginInfo</param>
        /// <returns>The new instance of FacturaDetalleCompra</returns>
        public FacturaDetalleCompra getDetalleFacturaCompra(LoginInfo li, int IdFactura)
        {
            // Builds a purchase detail from the form. Required numeric fields (detail id, part id,
            // UMC and UMP quantities, unit price, the three units, country) go through int.Parse
            // or decimal.Parse with the server's current culture, so an empty or badly formatted
            // entry throws FormatException to the button handler.
            FacturaDetalleCompra invoice = new Objects.FacturaDetalleCompra();

            invoice.IdFactura = IdFactura;
            invoice.IdDetalleFactura = int.Parse(hdnDetalleFactura.Value);

            invoice.IdParte = int.Parse(hdnIdPartModel.Value);
            invoice.Descripcion = txtDescParteEs.Text;
            invoice.DescripcionEN = txtDescParteEn.Text;
            invoice.CantidadUMC = decimal.Parse(txtCantidadUMC.Text);
            invoice.CantidadUMP = decimal.Parse(txtCantidadUMP.Text);

            FraccionBLL fraccionBLL = new FraccionBLL(li);
            // The fraction text is looked up with the fixed second argument 193. When nothing is
            // found, IdFraccion keeps the object's default, and SaveUpdateItem rejects values of
            // -1 or below.
            var objfraccionbuscada = fraccionBLL.GetFraccionByFraccionNumber(txtFraccion.Text, 193);
            if (objfraccionbuscada != null)
            {
                invoice.IdFraccion = objfraccionbuscada.IdFraccion;
            }

            // Unit dropdowns that still show their placeholder give -1 here instead of throwing,
            // because the placeholder's value is "-1".
            invoice.PrecioUnitario = decimal.Parse(txtPrecioUnitario.Text);
            invoice.IdUMC = int.Parse(ddlUMC.SelectedValue);
            invoice.IdUMP = int.Parse(ddlUMP.SelectedValue);
            invoice.IdUMT = int.Parse(ddlUMO.SelectedValue);
            invoice.CantidadUMT = string.IsNullOrEmpty(txtCantidadUMT.Text) ? 0 : decimal.Parse(txtCantidadUMT.Text);

            // SendUMTtoCOVE is set from the fraction alone: true when FraccionConHidrocarburo
            // accepts the typed text, false otherwise.
            if (new FraccionesXSectoresEspBLL(li).FraccionConHidrocarburo(txtFraccion.Text))
            {
                invoice.SendUMTtoCOVE = true;
            }
            else
            {
                invoice.SendUMTtoCOVE = false; // Override the fraccion's default and initial selection setting
            }

            // The "(---)" placeholder makes IdCountryOfOrigin -1 when no country was chosen.
            invoice.IdCountryOfOrigin = int.Parse(ddlPaisOrigen.SelectedValue);

            // Optional fields are assigned only when their box has text; blank boxes leave the
            // object's defaults instead of zero.
            if (!string.IsNullOrEmpty(txtItem.Text))
            {
                invoice.Item = int.Parse(txtItem.Text);
            }

            invoice.ReferenceNumber = txtNumeroReferencia.Text;
            invoice.Brand = txtMarca.Text;
            invoice.Model = txtModelo.Text;
            invoice.SubModel = txtSubModelo.Text;

            if (!string.IsNullOrEmpty(txtPaquetes.Text))
            {
                invoice.Bulks = int.Parse(txtPaquetes.Text);
            }

            if (!string.IsNullOrEmpty(txtPeso.Text))
            {
                invoice.TotalWeight = decimal.Parse(txtPeso.Text);
            }

            if (!string.IsNullOrEmpty(txtPesoNeto.Text))
            {
                invoice.NetWeight = decimal.Parse(txtPesoNeto.Text);
            }

            // The packaging dropdown normally holds at least the "-1" placeholder, so
            // IdPackageType becomes -1 when nothing was chosen.
            if (!string.IsNullOrEmpty(ddlEmpaque.SelectedValue))
            {
                invoice.IdPackageType = int.Parse(ddlEmpaque.SelectedValue);    
            }

          

            if (!string.IsNullOrEmpty(txtImpuestos.Text))
            {
                invoice.Impuesto = decimal.Parse(txtImpuestos.Text);
            }
            // GetSerialNumbers rebinds the serial grid as a side effect while reading it; the
            // detail carries the whole merged list, including typed tag numbers.
            invoice.NumerosSerie = this.GetSerialNumbers();
            invoice.accesorios = txtAccesorios.Text;

            return invoice;
        }

        /// <summary>
        /// Method for get new instance of FacturaDetalleVenta.
        /// </summary>
        /// <param name="li">Object LoginInfo</param>
        /// <returns>The new instance of FacturaDetalleVenta</returns>
        public FacturaDetalleVenta getDetalleFacturaVenta(LoginInfo li, int IdFactura)
        {
            // Builds a sale detail with the same field rules as the purchase version, plus the
            // added-value fields driven by the rate radio list.
            FacturaDetalleVenta invoice = new Objects.FacturaDetalleVenta();

            invoice.IdFactura = IdFactura;
            invoice.IdDetalleFactura = int.Parse(hdnDetalleFactura.Value);

            invoice.IdParte = int.Parse(hdnIdPartModel.Value);
            invoice.Descripcion = txtDescParteEs.Text;
            invoice.DescripcionEN = txtDescParteEn.Text;
            invoice.CantidadUMC = decimal.Parse(txtCantidadUMC.Text);
            invoice.CantidadUMP = decimal.Parse(txtCantidadUMP.Text);

            FraccionBLL fraccionBLL = new FraccionBLL(li);
            var objfraccionbuscada = fraccionBLL.GetFraccionByFraccionNumber(txtFraccion.Text, 193);
            if (objfraccionbuscada != null)
            {
                invoice.IdFraccion = objfraccionbuscada.IdFraccion;
            }

            invoice.PrecioUnitario = decimal.Parse(txtPrecioUnitario.Text);
            invoice.IdUMC = int.Parse(ddlUMC.SelectedValue);
            invoice.IdUMP = int.Parse(ddlUMP.SelectedValue);
            invoice.IdUMT = int.Parse(ddlUMO.SelectedValue);
            invoice.CantidadUMT = string.IsNullOrEmpty(txtCantidadUMT.Text) ? 0 : decimal.Parse(txtCantidadUMT.Text);

            if (new FraccionesXSectoresEspBLL(li).FraccionConHidrocarburo(txtFraccion.Text))
            {
                invoice.SendUMTtoCOVE = true;
            }
            else
            {
                invoice.SendUMTtoCOVE = false; // Override the fraccion's default and initial selection setting
            }

            invoice.IdCountryOfOrigin = int.Parse(ddlPaisOrigen.SelectedValue);

            if (!string.IsNullOrEmpty(txtItem.Text))
            {
                invoice.Item = int.Parse(txtItem.Text);
            }

            invoice.ReferenceNumber = txtNumeroReferencia.Text;
            invoice.Brand = txtMarca.Text;
            invoice.Model = txtModelo.Text;
            invoice.SubModel = txtSubModelo.Text;

            if (!string.IsNullOrEmpty(txtPaquetes.Text))
            {
                invoice.Bulks = int.Parse(txtPaquetes.Text);
            }

            if (!string.IsNullOrEmpty(txtPeso.Text))
            {
                invoice.TotalWeight = decimal.Parse(txtPeso.Text);
            }

            if (!string.IsNullOrEmpty(txtPesoNeto.Text))
            {
                invoice.NetWeight = decimal.Parse(txtPesoNeto.Text);
            }

            if (!string.IsNullOrEmpty(ddlEmpaque.SelectedValue))
            {
                invoice.IdPackageType = int.Parse(ddlEmpaque.SelectedValue);
            }

            if (!string.IsNullOrEmpty(txtImpuestos.Text))
            {
                invoice.Impuesto = decimal.Parse(txtImpuestos.Text);
            }
            invoice.accesorios = txtAccesorios.Text;

            // The radio list value is "tasa" (rate) or "valor" (amount); any other or empty value
            // leaves Rate and ValorAgregadoUnitario at their defaults.
            string asd = rblTasaVA.SelectedValue;

            // These three defaults of 0 apply only to the added-value math; the unit price and
            // quantity above still throw when empty.
            decimal PrecioUnitario = !string.IsNullOrEmpty(txtPrecioUnitario.Text) ? decimal.Parse(txtPrecioUnitario.Text) : 0;
            decimal CantidadUMC = !string.IsNullOrEmpty(txtCantidadUMC.Text) ? decimal.Parse(txtCantidadUMC.Text) : 0;
            decimal TasaVA = !string.IsNullOrEmpty(txtTasaVA.Text) ? decimal.Parse(txtTasaVA.Text) : 0;
            invoice.NumerosSerie = this.GetSerialNumbers();

            // campo valor agregado
            if (!string.IsNullOrEmpty(asd))
            {
                if (asd.Equals("tasa"))
                {
                    // Treats price × quantity as an amount that already includes the rate and
                    // extracts the rate's share of it, computed on the line total rather than per
                    // unit. Example: price 10, quantity 3, rate 16 gives 30 / 1.16 × 0.16 ≈
                    // 4.1379. A rate of 0 gives 0.
                    decimal VA = (((PrecioUnitario * CantidadUMC) / (TasaVA / 100 + 1)) * TasaVA / 100);
                    invoice.Rate = TasaVA;
                    invoice.ValorAgregadoUnitario = VA;
                }
                else if (asd.Equals("valor"))
                {
                    // In amount mode the rate is cleared and the typed number is stored directly
                    // as the added value, e.g. 50 stays 50.
                    invoice.Rate = null;
                    invoice.ValorAgregadoUnitario = TasaVA;
                }
            }



            return invoice;
        }

        public System.Collections.Generic.IList<PartModelSerialNumber> lstPartModelSerialNumberTEMP
        {
            // Stored in view state under its own key. Page_Load's first request, btnEdit_Click and
            // the serial handlers assign it, and the getter returns null until the first
            // assignment.
            get
            {
                return (IList<PartModelSerialNumber>)ViewState["lstPartModelSerialNumberTEMP"];
            }
            set
            {
                this.ViewState["lstPartModelSerialNumberTEMP"] = value;
            }
        }

      

        /// <summary>
        /// Rebuilds the view-state copy from the rows the grid is rendering now (id from the label
        /// in cell 0, serial text from cell 1), then appends entries of the previous copy whose
        /// serial is not on screen, which are the rows on other pages. Example: page shows A(5),
        /// B(-1); old copy A, B, C(7); result sorted by id is B(-1), A(5), C(7).
        /// </summary>
        private void KeepTAGNumber_GrdSerialNumbers()
        {


            List<PartModelSerialNumber> lstNewPartModelSerialNumberTEMP = new List<PartModelSerialNumber>();

            // Only the current page's rows exist in Rows, which is why the off-page entries must
            // be added back from the previous copy.
            for (int i = 0; i < grdSerialNumbers.Rows.Count; i++)
            {
                PartModelSerialNumber modelPartSerialNumber = new PartModelSerialNumber();

                Label n;
                int a;

                n = (Label)grdSerialNumbers.Rows[i].Cells[0].FindControl("lblIdSerialNumber");
                if (n != null)
                {
                    if (int.TryParse(n.Text.ToString(), out a))
                    {
                        modelPartSerialNumber.IdSerialNumber = a;
                    }
                }

                // Rows taken from the grid carry only id and serial text; their tag numbers are
                // read from the textboxes later by GetSerialNumbers.
                modelPartSerialNumber.SerialNumber = grdSerialNumbers.Rows[i].Cells[1].Text.ToString();

                lstNewPartModelSerialNumberTEMP.Add(modelPartSerialNumber);
            }

           

            List<PartModelSerialNumber> lstfaltantes = new List<PartModelSerialNumber>();
            // Keeps old entries with no on-screen row of the same serial text; matching is by
            // exact text, not by id.
            lstfaltantes = (from item1 in lstPartModelSerialNumberTEMP
                            join item2 in lstNewPartModelSerialNumberTEMP on item1.SerialNumber equals item2.SerialNumber into g
                            where !g.Any()
                            select item1).ToList();

            lstNewPartModelSerialNumberTEMP.AddRange(lstfaltantes);

            // Sorting by id puts unsaved rows (id -1) first and stored rows in id order.
            lstPartModelSerialNumberTEMP = lstNewPartModelSerialNumberTEMP.OrderBy(C => C.IdSerialNumber).ToList();



            
        }


        /// <summary>
        /// Returns every serial row with its typed tag number. It first merges on-screen rows into
        /// the view-state copy, then binds that copy with a page size of 1000 so that all rows
        /// render and can be read, then restores the page size of 5. Only the first 1000 rows are
        /// read.
        /// </summary>
        private IList<PartModelSerialNumber> GetSerialNumbers()
        {
            IList<PartModelSerialNumber> lstPartModelSerialNumber = new List<PartModelSerialNumber>();

           

            // Must run before the rebind below; otherwise rows from the rendered page would be
            // lost when the grid rebinds.
            KeepTAGNumber_GrdSerialNumbers();

            try
            {
                this.grdSerialNumbers.PageSize = 1000;
                this.grdSerialNumbers.DataSource = lstPartModelSerialNumberTEMP;
                this.grdSerialNumbers.DataBind();




                for (int i = 0; i < grdSerialNumbers.Rows.Count; i++)
                {
                    PartModelSerialNumber modelPartSerialNumber = new PartModelSerialNumber();

                    Label n;
                    int a;

                    // A row whose id label is missing or not numeric keeps the object's default
                    // IdSerialNumber.
                    n = (Label)grdSerialNumbers.Rows[i].Cells[0].FindControl("lblIdSerialNumber");
                    if (n != null)
                    {
                        if (int.TryParse(n.Text.ToString(), out a))
                        {
                            modelPartSerialNumber.IdSerialNumber = a;
                        }
                    }

                    modelPartSerialNumber.SerialNumber = grdSerialNumbers.Rows[i].Cells[1].Text.ToString();

                    TextBox txt;
                    // Tag numbers exist only in the grid's textboxes, so this read is the only
                    // place they are collected into objects.
                    txt = (TextBox)grdSerialNumbers.Rows[i].Cells[2].FindControl("txtTagNumber");
                    if (txt != null)
                    {
                        modelPartSerialNumber.TagNumber = txt.Text;
                    }

                    lstPartModelSerialNumber.Add(modelPartSerialNumber);
                }


                // Restores the five-row page size, so the browser sees the normal paged grid after
                // the full read.
                this.grdSerialNumbers.PageSize = 5;
                this.grdSerialNumbers.DataSource = lstPartModelSerialNumberTEMP;
                this.grdSerialNumbers.DataBind();
               
                return lstPartModelSerialNumber;
            }
            catch (Exception ex)
            {
                // Any failure is logged and an empty list returned. Callers cannot tell this apart
                // from "no serials", so a save then sends a detail with no serial numbers.
                ErrorLogBLL bllError = new ErrorLogBLL(getLoginInfo());
                bllError.InsertErrorLog(ex, "Error al obtener los SerialNumbers.");
                lstPartModelSerialNumber = new List<PartModelSerialNumber>();
                return lstPartModelSerialNumber;
            }
        }

      
       
        /// <summary>
        /// Checks invoice ownership before adding serials; errors are shown and the panels
        /// refreshed only on the failure path.
        /// </summary>
        protected void ButtonAddSerie_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidateDetailCurrentInvoice())
                {
                    this.SerialNumbers_insert();
                }
            }
            catch (Exception ex)
            {
                lblMessage.Visible = true;
                lblMessage.Text = ex.Message;
                this.upTitle.Update();
                this.upDetail.Update();
                this.upSearch.Update();
                this.gridDet.Update();
            }
        }

        /// <summary>
        /// Clears every serial row from the form. Nothing is deleted in the database here: ids of
        /// stored rows are collected and the lists are emptied, so the next save's SaveSerialNumber
        /// removes stored numbers that are no longer present.
        /// </summary>
        protected void ButtonDeleteAllSerie_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidateDetailCurrentInvoice())
                {
                    // Does nothing when the grid has no rendered rows.
                    if (grdSerialNumbers.Rows != null)
                    {
                        int rows = grdSerialNumbers.Rows.Count;
                        if (rows > 0)
                        {
                            IList<PartModelSerialNumber> lst = GetSerialNumbers();
                            if (lst != null && lst.Count > 0)
                            {
                                for (int i = 0; i < lst.Count; i++)
                                {
                                    // Only rows with an id of 0 or more are stored ones; unsaved
                                    // rows (-1) are dropped without a trace. Ids are appended as a
                                    // comma list, e.g. "12,15"; the list is not reset here, so
                                    // repeated clicks keep adding to it.
                                    if (lst[i].IdSerialNumber >= 0)
                                    {
                                        if (string.IsNullOrEmpty(hdnDeletedOriginalSerialNumbersLst.Value)) hdnDeletedOriginalSerialNumbersLst.Value += lst[i].IdSerialNumber;
                                        else hdnDeletedOriginalSerialNumbersLst.Value += "," + lst[i].IdSerialNumber;
                                    }
                                }
                                // Every copy is emptied together: the view-state copy, the hidden
                                // JSON field, the session list and the grid. Leaving one of them
                                // filled would bring the rows back on the next rebuild.
                                lstPartModelSerialNumberTEMP = new List<PartModelSerialNumber>();
                                this.grdSerialNumbers.DataSource = new List<PartModelSerialNumber>();

                                var serializer = new JavaScriptSerializer();
                                hdnSeries.Value = serializer.Serialize(new List<PartModelSerialNumber>());
                                this.ViewState["NewSerialNumbersLst"] = serializer.Serialize(new List<PartModelSerialNumber>());
                                this.grdSerialNumbers.DataBind();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                lblMessage.Visible = true;
                lblMessage.Text = ex.Message;
                this.upTitle.Update();
                this.upDetail.Update();
                this.upSearch.Update();
                this.gridDet.Update();
            }
        }

        /// <summary>
        /// Handles the "Borrar" command of the serial grid; other command names are ignored.
        /// </summary>
        protected void grdSerialNumbers_OnRowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Borrar")
            {
                IList<PartModelSerialNumber> lst = GetSerialNumbers();

                

                // The command argument is used as an index into the full list from
                // GetSerialNumbers; an index past the end throws.
                int indice = System.Convert.ToInt32(e.CommandArgument);

                int IdSerialNumber = lst[indice].IdSerialNumber;
                // A stored row (id 0 or more) has its id appended to the comma list of deleted
                // originals; an unsaved row is simply removed.
                if (IdSerialNumber >= 0)
                {
                    if (string.IsNullOrEmpty(hdnDeletedOriginalSerialNumbersLst.Value)) hdnDeletedOriginalSerialNumbersLst.Value += IdSerialNumber;
                    else hdnDeletedOriginalSerialNumbersLst.Value += "," + IdSerialNumber;
                }

                lst.RemoveAt(indice);



                lstPartModelSerialNumberTEMP = lst;

                this.grdSerialNumbers.DataSource = lst;
               
                var serializer = new JavaScriptSerializer();
                // The session list is replaced by all remaining rows, stored ones included,
                // keeping it in step with the view-state copy.
                ViewState["NewSerialNumbersLst"] = serializer.Serialize(lst);

                this.grdSerialNumbers.DataBind();

               
            }
            
        }

        /// <summary>
        /// Merges the rendered page into the view-state copy before switching pages, so the visible
        /// rows are not lost when the grid rebinds on the new page.
        /// </summary>
        protected void grdSerialNumbers_OnPageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            KeepTAGNumber_GrdSerialNumbers();

            grdSerialNumbers.PageIndex = e.NewPageIndex;
            this.grdSerialNumbers.DataSource = lstPartModelSerialNumberTEMP;
            this.grdSerialNumbers.DataBind();
        }

        /// <summary>
        /// Method for validate if current invoice exists only for user current company
        /// </summary>
        /// <returns></returns>
        public Boolean ValidateDetailCurrentInvoice()
        {
            // Returns true only when IdFactura names an invoice of the user's company. It returns
            // false, without throwing, when the key is missing, equals "-1" or no invoice is
            // found, and it throws when the invoice belongs to another company.
            Boolean blnResult = false;

            // Any earlier message is hidden first, so each action starts with a clean message
            // area.
            lblMessage.Visible = false;

            if (Request.QueryString["IdFactura"] != null && Request.QueryString["IdFactura"].ToString() != "-1")
            {
                int idFactura;
                // A non-numeric value such as "abc" fails TryParse and leaves 0, which is then
                // looked up like any other id.
                int.TryParse(Request.QueryString["IdFactura"].ToString(), out idFactura);

                FacturaBLL bllInvoice = new FacturaBLL(getLoginInfo());
                Factura objInvoice = new Factura();

                objInvoice = bllInvoice.SelectCompanyFromUrlIdInvoice(idFactura);
                if (objInvoice != null)
                {
                    if (objInvoice.IdCompania == getLoginInfo().IdCompany)
                        blnResult = true;
                    else
                        throw new Exception(Resources.SupplyTrack.InvoiceItemToAnothercompany);
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Click event for button save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The show and hide progress scripts are both registered in the same response, before
            // and after the save, so the browser runs both when the response arrives.
            string ShowModalProgress = "ShowModalProgress();";
            string HideModalProgress = "HideModalProgress();";

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ShowModalProgress", ShowModalProgress, true);

            try
            {
                if (this.ValidateDetailCurrentInvoice())
                {
                    // After a successful save the grid is reloaded from the database, so new or
                    // changed lines appear at once.
                    this.SaveUpdateItem();
                    this.FillGrdInvoiceDetails(IDFACTURA);
                }
            }
            catch (Exception ex)
            {
                lblMessage.Visible = true;
                lblMessage.Text = ex.Message;
            }

            // Registered outside the try so the progress overlay is hidden on both the success and
            // the error path.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "HideModalProgress", HideModalProgress, true);

            this.upTitle.Update();
            this.upDetail.Update();
            this.upSearch.Update();
            this.gridDet.Update();
        }

        /// <summary>
        /// Method who propose a incial values of all controls in page.
        /// </summary>
        public void CleanFields()
        {
            // Resets the form to a blank new detail: the hidden id -1 makes the next save insert.
            // Hidden mirrors of each dropdown are reset together with it. The view-state copy of
            // the serial rows is left untouched, which the update path of SaveUpdateItem relies
            // on.
            this.hdnDetalleFactura.Value = "-1";
            this.txtParteModelo.Text = "";
            this.hdnIdPartModel.Value = "-1";
            this.hdnNumeroParteModelo.Value = "";
            this.txtParteProveedor.Text = "";
            this.hdnParteProveedor.Value = "";
            this.hdnIdParteXProveedor.Value = "-1";
            this.lblMessage.Text = "";
            this.txtDescParteEn.Text = "";
            this.txtDescParteEs.Text = "";
            this.txtCantidadUMC.Text = "";
            this.txtCantidadUMP.Text = "";
            this.txtCantidadUMT.Text = "";
            this.txtFraccion.Text = "";
            this.txtPrecioUnitario.Text = "";
            // Works because LlenarCombo appended an item with value "-1"; without it, setting this
            // value would throw.
            this.ddlUMC.SelectedValue = "-1";
            this.hdnUMC.Value = "-1";
            this.ddlUMP.SelectedValue = "-1";
            this.hdnUMP.Value = "-1";
            this.ddlUMO.SelectedValue = "-1";
            this.hdnUMO.Value = "-1";
            // SelectedIndex -1 clears the selection, so the dropdown falls back to its first item,
            // the "(---)" placeholder.
            this.ddlPaisOrigen.SelectedIndex = -1;
            this.hdnPO.Value = "-1";

            this.txtItem.Text = "";
            this.txtNumeroReferencia.Text = "";
            this.txtSubModelo.Text = "";
            this.txtPaquetes.Text = "";
            this.txtMarca.Text = "";
            this.txtModelo.Text = "";
            this.txtPeso.Text = "";
            this.txtPesoNeto.Text = "";
            this.ddlEmpaque.SelectedIndex = -1;
            this.hdnEmpaque.Value = "-1";

            this.txtImpuestos.Text = "";
            // The rate box is cleared only in sale mode, because purchase mode hides it; the rate
            // radio list is not reset.
            if (!COMPRA)
            {
                this.txtTasaVA.Text = "";
            }

            this.txtNumerosSerie.Text = "";

            this.txtAccesorios.Text = "";

            var serializer = new JavaScriptSerializer();
            // The session list of newly entered serials starts empty for the next detail.
            ViewState["NewSerialNumbersLst"] = serializer.Serialize(new List<PartModelSerialNumber>());

            
            // Binding null empties the serial grid on screen.
            this.grdSerialNumbers.DataSource = null;
            this.grdSerialNumbers.DataBind();
        }

        /// <summary>
        /// Method who change of layout for not edition
        /// </summary>
        public void NotEdit()
        {
            // Disables the save, add and delete controls and the select-all checkbox; Page_Load
            // calls it on every request for a modulated or "F"-state invoice.
            this.btnSaveClose.Disabled = true;
            this.btnSave.Disabled = true;
            this.btnAddItem.Disabled = true;
            this.btnDeleteItemSelected.Disabled = true;
            this.chkDeleteAll.Enabled = false;
        }

        /// <summary>
        /// Control for delete item selected.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        protected void btnDeleteItemSelected_Click(object sender, EventArgs e)
        {
            // Deletes the checked detail lines of the main grid. Each row is checked for
            // ownership, pedimento links and partial-shipment links before its delete runs. The
            // first delete that throws stops the loop; lines deleted before it stay deleted, and
            // the grid and form are refreshed only after a full pass.
            string ShowModalProgress = "ShowModalProgress();";
            string HideModalProgress = "HideModalProgress();";



            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ShowModalProgress", ShowModalProgress, true);
            try
            {
                // Nothing is deleted when the invoice id is missing or "-1"; a foreign-company
                // invoice throws to the catch below.
                if (this.ValidateDetailCurrentInvoice())
                {
                    DetallePedimentoBLL bllDetallePedimento = new DetallePedimentoBLL(getLoginInfo());
                    FacturaCompraBLL bllFacturaCompra = new FacturaCompraBLL(getLoginInfo());
                    FacturaVentaBLL bllFacturaVenta = new FacturaVentaBLL(getLoginInfo());
                    Objects.FacturaCompra factura = null;
                    Objects.FacturaVenta facturaventa = null;
                    String ExisteDetFacturaLigadoAP = string.Empty;

                    lblMessage.Visible = false;
                    // An empty grid skips straight to the reset of the select-all box, the grid
                    // and the form.
                    int rows = this.grdInvoiceDetails.Rows.Count;
                    if (rows > 0)
                    {

                        if (!COMPRA)
                        {
                            facturaventa = bllFacturaVenta.Select(IDFACTURA);

                            

                        }
                        else
                        {
                            factura = bllFacturaCompra.Select(IDFACTURA);

                        }

                        lblMessage.Visible = false;
                        for (int i = 0; i < rows; i++)
                        {
                            HiddenField hdn;
                            int a;

                            // The detail id comes from a hidden field in cell 0, and the checkbox
                            // from cell 22; both positions follow the grid's column layout.
                            hdn = (HiddenField)this.grdInvoiceDetails.Rows[i].Cells[0].FindControl("hdfIdDetalleFacturaMultiDeleteMode");
                            // Rows whose id is not part of this invoice are skipped silently, so a
                            // forged id cannot delete another invoice's line.
                            if (int.TryParse(hdn.Value, out a) && DetalleFacturaPerteneceAFactura(a))
                            {
                                // Lines linked to a pedimento detail are skipped without any
                                // message, matching the disabled checkbox that the row data-bound
                                // handler sets for them.
                                if (!bllDetallePedimento.ExisteDetFacturaLigadoADetPedimento(a))
                                {
                                    CheckBox chk = (CheckBox)this.grdInvoiceDetails.Rows[i].Cells[22].FindControl("chkMultiDelete");

                                    if (chk != null && chk.Checked)
                                    {
                                        // An empty string means the line has no partial shipment;
                                        // otherwise the string describes the first linked shipment
                                        // detail.
                                        ExisteDetFacturaLigadoAP = this.ExisteDetFacturaLigadoAPartialShipment(a);

                                        if (ExisteDetFacturaLigadoAP == string.Empty)
                                        {
                                            try
                                            {
                                                // Purchase lines go through the checks of the
                                                // two-argument overload, sale lines through the
                                                // single-argument one.
                                                if (COMPRA)//PurchaseInvoice....
                                                {
                                                    DeleteInvoiceDetail(IDFACTURA, a);
                                                }
                                                else//Sale purchase....
                                                {
                                                    DeleteInvoiceDetail(a);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Rethrows with only the message, which the outer
                                                // catch shows; this also ends the loop over the
                                                // remaining rows.
                                                throw new Exception(ex.Message);
                                            }
                                        }
                                        else
                                        {
                                            // Each blocked line adds a line like "<br/>3 / Bolt"
                                            // to the message, so several blocked lines are all
                                            // listed; a later error replaces the whole text.
                                            lblMessage.Text += "<br/>" + ExisteDetFacturaLigadoAP;
                                            ExisteDetFacturaLigadoAP = string.Empty;
                                            lblMessage.Visible = true;
                                        }
                                    }

                                }

                            }


                        }
                    }
                    
                    




                    // The select-all box is unchecked and the grid rebound, because the deleted
                    // rows and their checkboxes no longer exist.
                    this.chkDeleteAll.Checked = false;

                    this.FillGrdInvoiceDetails(IDFACTURA);

                    // Clears the form in case the deleted line was the one being edited.
                    this.CleanFields();

                }
            }
            catch (Exception ex)
            {
                // Shows the message of the first failure; deletes done before it are not undone.
                lblMessage.Visible = true;
                lblMessage.Text = ex.Message;
            }



            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "HideModalProgress", HideModalProgress, true);

            this.upTitle.Update();
            this.upDetail.Update();
            this.upSearch.Update();
            this.gridDet.Update();

        }

        /// <summary>
        /// Method for validate if current detail is related with partial sipment detail.
        /// </summary>
        /// <param name="idDetalleFactura">Detail id invoice. </param>
        /// <returns></returns>
        public String ExisteDetFacturaLigadoAPartialShipment(int idDetalleFactura)
        {
            // Returns "item / description" of the first partial-shipment detail linked to the
            // invoice detail, e.g. "3 / Bolt", or an empty string when none exists; callers treat
            // the empty string as "not linked".
            PartialShipmentDetailBLL bLLPartialShipmentDetail = new PartialShipmentDetailBLL(getLoginInfo());
            IList<PartialShipmentDetail> lstPartialShipmentDetail = new List<PartialShipmentDetail>();

            lstPartialShipmentDetail = bLLPartialShipmentDetail.DetailsXShipmentByIdDetFactura(idDetalleFactura);
            if (lstPartialShipmentDetail != null && lstPartialShipmentDetail.Count > 0)
            {
                return lstPartialShipmentDetail[0].Item.ToString() + " / " + lstPartialShipmentDetail[0].Descripcion;
            }
            else
                return string.Empty;
        }


        /// <summary>
        /// delete item of detail invoice and update net weight and gross weight header invoice
        /// </summary>
        /// <param name="idInvoice"></param>
        /// <param name="idInvoiceDetail"></param>
        private void DeleteInvoiceDetail(int idInvoice, int idInvoiceDetail)
        {
            // Deletes one purchase detail only after a chain of checks, each failure throwing a
            // resource message. It is blocked by a cross-dock relation, by a failed removal of the
            // pre-packing-list relation, and by a partial-shipment relation. A non-positive
            // invoice id does nothing and raises no error.
            FacturaCompraBLL bllFacturaCompra = new FacturaCompraBLL(getLoginInfo());
            PartialShipmentBLL bLLPartialShipment = new PartialShipmentBLL(getLoginInfo());
            if (!bllFacturaCompra.VerificaRelacionFacturaCrossDock(idInvoiceDetail))
            {
                //que borren edetfactura si es mayor a cero
                if (idInvoice > 0)
                {
                    // The pre-packing-list relation is removed first; a false result stops the
                    // delete with an error.
                    if (bllFacturaCompra.PhysicalDeleteRelationPrePackingList(idInvoice, idInvoiceDetail))
                    {
                        // Only a detail with no partial-shipment relation is physically deleted.
                        if (!bLLPartialShipment.ExisteRelacionDetalleFacturaPartialShipmentDetail(idInvoiceDetail))
                        {
                            // The last argument is false for invoices created through the web
                            // service (see isInvoiceByWS) and true for the others.
                            if (isInvoiceByWS(idInvoice))
                                bllFacturaCompra.PhysicalDeletePartsDetails(idInvoice, idInvoiceDetail, false);//--WS
                            else
                                bllFacturaCompra.PhysicalDeletePartsDetails(idInvoice, idInvoiceDetail, true);//--AP

                            // After each successful delete the header's gross and net weights are
                            // recalculated from the remaining lines, when the company setting asks
                            // for it.
                            this.CalcularPesosEncabezadoFactura(idInvoice);
                        }
                        else
                            throw new Exception(Resources.SupplyTrack.CantDeleteItemInPrePackingList);
                    }
                    else
                    {
                        //mano quieren borrar desde la página de la factura algun partnumber que tiene shipping
                        //asociada.
                        throw new Exception(Resources.SupplyTrack.DeleteDetalleFacturaVentaPartialShipment);
                    }
                }
            }
            else
            {
                // A detail related to a cross-dock is never deleted here.
                throw new Exception(Resources.SupplyTrack.DeleteDetalleFacturaCompra);
            }
        }

        /// <summary>
        /// Method for physic delete of detail invoice sale.
        /// </summary>
        /// <param name="idInvoiceDetail">Detail invoice sale id</param>
        private void DeleteInvoiceDetail(int idInvoiceDetail)
        {
            // Deletes one sale detail of the invoice in the URL unless it is tied to a shipping or
            // to a partial-shipment detail; each block throws its own resource message.
            FacturaVentaBLL bllFacturaVenta = new FacturaVentaBLL(getLoginInfo());
            PartialShipmentBLL bLLPartialShipment = new PartialShipmentBLL(getLoginInfo());
            //que no borre i valide
            if (!bllFacturaVenta.VerificaRelacionFacturaShipping(idInvoiceDetail))
            {
                // The shipping check above runs first, so a detail with both links reports the
                // shipping message.
                if (!bLLPartialShipment.ExisteRelacionDetalleFacturaPartialShipmentDetail(idInvoiceDetail))
                {
                    // The invoice id comes from IDFACTURA, not from a parameter, so this overload
                    // always acts on the invoice in the URL.
                    new FacturaVentaBLL(getLoginInfo()).PhysicalDeleteModelsDetails(this.IDFACTURA, idInvoiceDetail);

                    this.CalcularPesosEncabezadoFactura(this.IDFACTURA);
                }
                else
                    throw new Exception(Resources.SupplyTrack.DeleteDetalleFacturaVentaPartialShipment);
            }
            else
            {
                throw new Exception(Resources.SupplyTrack.DeleteDetalleFacturaVenta);
            }
        }

        /// <summary>
        /// Marks purchase invoices created through the web service: ModoCreacion must be 'W' and
        /// NoControl non-empty. A 'W' invoice with an empty NoControl returns false.
        /// </summary>
        public bool isInvoiceByWS(int idFactura)
        {
            FacturaCompraBLL bllFactura = new FacturaCompraBLL(getLoginInfo());
            Objects.FacturaCompra factura = null;
            factura = bllFactura.Select(idFactura);

            // Assumes the invoice exists; a null result from Select would throw on this line.
            if (factura.ModoCreacion == 'W' && !string.IsNullOrEmpty(factura.NoControl))
                return true;
            else
                return false;

        }

        /// <summary>
        /// Recalculates the gross and net weight of the invoice header.
        /// </summary>
        /// <param name="idFactura">Invoice id.</param>
        private void CalcularPesosEncabezadoFactura(int idFactura)
        {
            // Replaces the header's gross and net weights with the sums of the remaining detail
            // lines. Example: lines of 10 kg and 5.5 kg give a header gross weight of 15.5.
            FacturaDetalleBLL bLLInvoiceDetail = new FacturaDetalleBLL(getLoginInfo());
            FacturaCompraBLL bllInvoicePurchase = new FacturaCompraBLL(getLoginInfo());
            FacturaVentaBLL bllFacturaSale = new FacturaVentaBLL(getLoginInfo());

            SettingsBLL bLLSettings = new SettingsBLL(getLoginInfo());
            // Nothing is recalculated when the company has no settings row or CalculateWeightBulks
            // is off; the header then keeps its old totals.
            Settings settings = bLLSettings.SelectCompany(getLoginInfo().IdCompany);

            if (settings != null)
            {
                if (settings.CalculateWeightBulks)
                {
                    if (COMPRA)
                    {
                        Objects.FacturaCompra facturaCompra = new Objects.FacturaCompra();

                        facturaCompra.IdFactura = idFactura;
                        // The same sum queries serve both modes; only the header update call
                        // differs between purchase and sale.
                        facturaCompra.TotalGrossWeight = bLLInvoiceDetail.SelectSumaTotalPesoBruto(idFactura);
                        facturaCompra.TotalNetWeight = bLLInvoiceDetail.SelectSumaTotalPesoNeto(idFactura);

                        bllInvoicePurchase.UpdateWeightHeaderPurchaseInvoice(facturaCompra);
                    }
                    else
                    {
                        Objects.FacturaVenta facturaVenta = new Objects.FacturaVenta();

                        facturaVenta.IdFactura = idFactura;
                        facturaVenta.TotalGrossWeight = bLLInvoiceDetail.SelectSumaTotalPesoBruto(idFactura);
                        facturaVenta.TotalNetWeight = bLLInvoiceDetail.SelectSumaTotalPesoNeto(idFactura);

                        bllFacturaSale.UpdateWeightHeader(facturaVenta);
                    }

                }

            }


        }

        /// <summary>
        /// Event click for button clear
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClear_OnClick(object sender, EventArgs e)
        {
            // Clears the form without any ownership check or database access, then refreshes the
            // four panels.
            this.CleanFields();
            this.upTitle.Update();
            this.upDetail.Update();
            this.upSearch.Update();
            this.gridDet.Update();
        }

        /// <summary>
        /// event click for button save and close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSaveClose_OnClick(object sender, EventArgs e)
        {
            // Same as btnSave_Click, but it also closes the popup when the save succeeds.
            string ShowModalProgress = "ShowModalProgress();";
            string HideModalProgress = "HideModalProgress();";

            string closewindow = "window.close();";

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ShowModalProgress", ShowModalProgress, true);

            try
            {
                // The hide and close scripts are registered only inside this branch. The catch
                // registers the hide script alone, so an error leaves the popup open with the
                // message; a false validation result registers neither.
                if (this.ValidateDetailCurrentInvoice())
                {
                    this.SaveUpdateItem();
                    this.FillGrdInvoiceDetails(IDFACTURA);

                    // The progress overlay is hidden before the window closes.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "HideModalProgress", HideModalProgress, true);
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "closewindows", closewindow, true);
                }

            }
            catch (Exception ex)
            {
                // A SupplyTrackValidationException raised while inserting is handled inside
                // SaveUpdateItem and never reaches this catch, so in that case the window still
                // closes.
                lblMessage.Visible = true;
                lblMessage.Text = ex.Message;
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "HideModalProgress", HideModalProgress, true);
            }

            this.upTitle.Update();
            this.upDetail.Update();
            this.upSearch.Update();
            this.gridDet.Update();
        }


        /// <summary>
        /// Event click for edit single detail.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnEdit_Click(object sender, CommandEventArgs e)
        {
            // Loads one grid row into the form for editing: it clears the form, copies the row's
            // hidden fields, reloads the detail's stored serials, decides whether saving is
            // allowed and then applies the role and COVE rules.
            LoginInfo li = getLoginInfo();

            // Clearing first keeps values of the previously edited detail from leaking into fields
            // this row leaves empty.
            CleanFields();

            // The command argument is the row index in the grid; the grid shows all details on one
            // page, so it indexes Rows directly.
            int i = int.Parse(e.CommandArgument.ToString());


            // Cell positions must match the column layout of the grid; a wrong index returns null
            // and the .Value reads below throw.
            HiddenField hdnDetalleFactura = grdInvoiceDetails.Rows[i].Cells[0].FindControl("hdfIdDetalleFacturaMultiDeleteMode") as HiddenField;

            HiddenField hdnHazmatDet = grdInvoiceDetails.Rows[i].Cells[1].FindControl("hdnHazmatDet") as HiddenField;
            HiddenField hdnItemDet = grdInvoiceDetails.Rows[i].Cells[3].FindControl("hdnItemDet") as HiddenField;
            HiddenField hdnFraccDet = grdInvoiceDetails.Rows[i].Cells[5].FindControl("hdnFraccDet") as HiddenField;
            HiddenField hdnUSFraccDet = grdInvoiceDetails.Rows[i].Cells[6].FindControl("hdnUSFraccDet") as HiddenField;
            HiddenField hdnNumPartDet = grdInvoiceDetails.Rows[i].Cells[9].FindControl("hdnNumPartDet") as HiddenField;
            HiddenField hdnDescDet = grdInvoiceDetails.Rows[i].Cells[10].FindControl("hdnDescDet") as HiddenField;
            HiddenField hdnDescEnDet = grdInvoiceDetails.Rows[i].Cells[11].FindControl("hdnDescEnDet") as HiddenField;
            HiddenField hdnTotalWDet = grdInvoiceDetails.Rows[i].Cells[12].FindControl("hdnTotalWDet") as HiddenField;
            HiddenField hdnNetWDet = grdInvoiceDetails.Rows[i].Cells[13].FindControl("hdnNetWDet") as HiddenField;
            HiddenField hdnCantUMCDet = grdInvoiceDetails.Rows[i].Cells[14].FindControl("hdnCantUMCDet") as HiddenField;
            HiddenField hdnImpDet = grdInvoiceDetails.Rows[i].Cells[16].FindControl("hdnImpDet") as HiddenField;
            HiddenField hdnPrecUnDet = grdInvoiceDetails.Rows[i].Cells[17].FindControl("hdnPrecUnDet") as HiddenField;
            HiddenField hdnImporteDet = grdInvoiceDetails.Rows[i].Cells[18].FindControl("hdnImporteDet") as HiddenField;
            HiddenField hdnValorAgrDet = grdInvoiceDetails.Rows[i].Cells[19].FindControl("hdnValorAgrDet") as HiddenField;
            HiddenField hdnTotalDet = grdInvoiceDetails.Rows[i].Cells[20].FindControl("hdnTotalDet") as HiddenField;
            HiddenField hdnUMTDet = grdInvoiceDetails.Rows[i].Cells[23].FindControl("hdnUMTDet") as HiddenField;
            HiddenField hdnIdPartDet = grdInvoiceDetails.Rows[i].Cells[24].FindControl("hdnIdPartDet") as HiddenField;
            HiddenField hdnIdUMCDet = grdInvoiceDetails.Rows[i].Cells[25].FindControl("hdnIdUMCDet") as HiddenField;
            HiddenField hdnPartSuppDet = grdInvoiceDetails.Rows[i].Cells[26].FindControl("hdnPartSuppDet") as HiddenField;
            HiddenField hdnCantUMPDet = grdInvoiceDetails.Rows[i].Cells[27].FindControl("hdnCantUMPDet") as HiddenField;
            HiddenField hdnIdUMPDet = grdInvoiceDetails.Rows[i].Cells[28].FindControl("hdnIdUMPDet") as HiddenField;
            HiddenField hdnIdCOODet = grdInvoiceDetails.Rows[i].Cells[29].FindControl("hdnIdCOODet") as HiddenField;
            HiddenField hdnRefNumDet = grdInvoiceDetails.Rows[i].Cells[30].FindControl("hdnRefNumDet") as HiddenField;
            HiddenField hdnBrandDet = grdInvoiceDetails.Rows[i].Cells[31].FindControl("hdnBrandDet") as HiddenField;
            HiddenField hdnModelDet = grdInvoiceDetails.Rows[i].Cells[32].FindControl("hdnModelDet") as HiddenField;
            HiddenField hdnSubModelDet = grdInvoiceDetails.Rows[i].Cells[33].FindControl("hdnSubModelDet") as HiddenField;
            HiddenField hdnBulksDet = grdInvoiceDetails.Rows[i].Cells[34].FindControl("hdnBulksDet") as HiddenField;
            HiddenField hdnPackDet = grdInvoiceDetails.Rows[i].Cells[35].FindControl("hdnPackDet") as HiddenField;
            HiddenField hdnAccDet = grdInvoiceDetails.Rows[i].Cells[36].FindControl("hdnAccDet") as HiddenField;
            HiddenField hdnRateDet = grdInvoiceDetails.Rows[i].Cells[38].FindControl("hdnRateDet") as HiddenField;

            HiddenField hdnCantidadUMT = grdInvoiceDetails.Rows[i].Cells[7].FindControl("hdnCantidadUMT") as HiddenField;

            // Only "&amp;" is decoded back to "&"; other entities such as "&lt;" or "&quot;" reach
            // the form unchanged.
            this.hdnDetalleFactura.Value = hdnDetalleFactura.Value.Replace("&amp;", "&");
            this.txtParteModelo.Text = hdnNumPartDet.Value.Replace("&amp;", "&");
            this.hdnNumeroParteModelo.Value = hdnNumPartDet.Value.Replace("&amp;", "&");
            this.hdnIdPartModel.Value = hdnIdPartDet.Value.Replace("&amp;", "&");


            // The hazmat label and its warning image are shown only for the exact text "True".
            if (hdnHazmatDet.Value.Equals("True"))
            {
                lblHazmat.Style.Add("display", "");
                imgWarningCurrency.Style.Add("display", "");
            }
            else
            {
                lblHazmat.Style.Add("display", "none");
                imgWarningCurrency.Style.Add("display", "none");
            }

            this.txtCantidadUMT.Text = hdnCantidadUMT.Value.Replace("&amp;", "&");
            this.txtParteProveedor.Text = hdnPartSuppDet.Value.Replace("&amp;", "&");
            this.hdnParteProveedor.Value = hdnPartSuppDet.Value.Replace("&amp;", "&");
            this.txtDescParteEs.Text = hdnDescDet.Value.Replace("&amp;", "&");
            this.txtDescParteEn.Text = hdnDescEnDet.Value.Replace("&amp;", "&");
            this.txtCantidadUMC.Text = hdnCantUMCDet.Value.Replace("&amp;", "&");
            this.txtCantidadUMP.Text = hdnCantUMPDet.Value.Replace("&amp;", "&");
            this.txtFraccion.Text = hdnFraccDet.Value.Replace("&amp;", "&");
            // For hydrocarbon fractions the UMT quantity becomes required: the style changes and
            // both validators are enabled; other fractions switch them off.
            if (new FraccionesXSectoresEspBLL(li).FraccionConHidrocarburo(txtFraccion.Text))
            {
                this.txtCantidadUMT.CssClass = "RequiredField";
                this.reqCantidadUMT.Enabled = true;
                this.regCantidadUMT.Enabled = true;
            }
            else
            {
                this.txtCantidadUMT.CssClass = "";
                this.reqCantidadUMT.Enabled = false;
                this.regCantidadUMT.Enabled = false;
            }
            // The format "#.####################" keeps up to 20 decimals and drops trailing
            // zeros: 12.5000 shows "12.5", 0.5 shows ".5" and 0 shows an empty box. Text that does
            // not parse leaves the box empty.
            if (!string.IsNullOrWhiteSpace(hdnPrecUnDet.Value))
            {
                decimal prec_uni;
                if (decimal.TryParse(hdnPrecUnDet.Value, out prec_uni))
                {
                    this.txtPrecioUnitario.Text = prec_uni.ToString("#.####################");
                }
            }

            if (!string.IsNullOrEmpty(hdnIdUMCDet.Value))
            {
                // Setting SelectedValue to an id that is not in the list throws
                // ArgumentOutOfRangeException, so every unit id in the grid must exist in the
                // bound catalog.
                this.ddlUMC.SelectedValue = hdnIdUMCDet.Value.Replace("&amp;", "&");
                this.hdnUMC.Value = hdnIdUMCDet.Value.Replace("&amp;", "&");
            }

            if (!string.IsNullOrEmpty(hdnIdUMPDet.Value))
            {
                this.ddlUMP.SelectedValue = hdnIdUMPDet.Value.Replace("&amp;", "&");
                this.hdnUMP.Value = hdnIdUMPDet.Value.Replace("&amp;", "&");
            }

            if (!string.IsNullOrEmpty(hdnUMTDet.Value))
            {
                this.ddlUMO.SelectedValue = hdnUMTDet.Value.Replace("&amp;", "&");
                this.hdnUMO.Value = hdnUMTDet.Value.Replace("&amp;", "&");
            }

            if (!string.IsNullOrEmpty(hdnIdCOODet.Value))
            {
                this.ddlPaisOrigen.SelectedValue = hdnIdCOODet.Value.Replace("&amp;", "&");
                this.hdnPO.Value = hdnIdCOODet.Value.Replace("&amp;", "&");
            }

            this.txtItem.Text = hdnItemDet.Value.Replace("&amp;", "&");
            this.txtNumeroReferencia.Text = hdnRefNumDet.Value.Replace("&amp;", "&");
            this.txtMarca.Text = hdnBrandDet.Value.Replace("&amp;", "&");
            this.txtModelo.Text = hdnModelDet.Value.Replace("&amp;", "&");
            this.txtSubModelo.Text = hdnSubModelDet.Value.Replace("&amp;", "&");
            this.txtPaquetes.Text = hdnBulksDet.Value.Replace("&amp;", "&");
            this.txtPeso.Text = hdnTotalWDet.Value.Replace("&amp;", "&");
            this.txtPesoNeto.Text = hdnNetWDet.Value.Replace("&amp;", "&");

            // The packaging dropdown is set only for a non-empty value, but its hidden mirror is
            // copied either way.
            if (!string.IsNullOrEmpty(hdnPackDet.Value))
            {
                this.ddlEmpaque.SelectedValue = hdnPackDet.Value.Replace("&amp;", "&");
            }

            this.hdnEmpaque.Value = hdnPackDet.Value.Replace("&amp;", "&");
            this.txtImpuestos.Text = hdnImpDet.Value.Replace("&amp;", "&");
            this.txtAccesorios.Text = hdnAccDet.Value.Replace("&amp;", "&");

                string strTasa;
            // Only sale mode reloads the rate: a non-empty stored rate selects "tasa" and shows
            // the rate, and an empty one selects "valor" and shows the stored added value.
            if (!COMPRA)
            {
                //para realizar la carga de tasa/valor
                strTasa = hdnRateDet.Value.Replace("&amp;", "&");
                if (!string.IsNullOrEmpty(strTasa))
                {
                    if (!strTasa.Equals(0))
                    {
                        this.rblTasaVA.SelectedValue = "tasa";
                        this.txtTasaVA.Text = strTasa;
                    }
                }
                else if (strTasa != null)
                {
                    this.rblTasaVA.SelectedValue = "valor";
                    this.txtTasaVA.Text = hdnValorAgrDet.Value.Replace("&amp;", "&");
                }
            }


            IList<PartModelSerialNumber> lstSerialNumbers = new List<PartModelSerialNumber>();
            PartModelSerialNumberBLL bllSerialNumberParts = new PartModelSerialNumberBLL(getLoginInfo());
            PartModelSerialNumberFinder SERIALfinder = new PartModelSerialNumberFinder();
            int idDetalle;
            // Stored serials are reloaded only for a non-negative detail id. For the same id,
            // saving is disabled when the detail is linked to a pedimento or the invoice is in
            // state "F".
            if (int.TryParse(this.hdnDetalleFactura.Value, out idDetalle))
            {
                if (idDetalle > -1)
                {
                    SERIALfinder.IdInvoiceDetail = idDetalle;
                    lstSerialNumbers = bllSerialNumberParts.Select(SERIALfinder);
                }

                DetallePedimentoBLL bllDetallePedimento = new DetallePedimentoBLL(getLoginInfo());

                FacturaBLL fBLL = new FacturaBLL(getLoginInfo());
                // These are the same conditions that give the row the "LinkMultipleDocumentsGrid"
                // style during data binding.
                if (bllDetallePedimento.ExisteDetFacturaLigadoADetPedimento(idDetalle) || fBLL.Select(IDFACTURA).IndicadorEstado == "F")
                {
                    this.btnSave.Disabled = true;
                    this.btnSaveClose.Disabled = true;
                }
                else
                {
                    this.btnSave.Disabled = false;
                    this.btnSaveClose.Disabled = false;
                }

            }

            // The view-state copy is reset to the stored serials of the new detail; CleanFields
            // already emptied the session list of new entries.
            lstPartModelSerialNumberTEMP = lstSerialNumbers;
            this.grdSerialNumbers.DataSource = lstSerialNumbers;
            this.grdSerialNumbers.DataBind();
            this.grdSerialNumbers.Visible = true;



            // Refreshes the region holding the save buttons so their new enabled state reaches the
            // browser on this partial postback.
            this.botonesGuardado.Update();

            this.upTitle.Update();
            this.upDetail.Update();
            this.upSearch.Update();
            this.gridDet.Update();

            // Runs only for a positive invoice id: users without the role code for the mode lose
            // the UMO dropdown, and HabilitarCamposCOVE may then narrow editing further.
            if (IDFACTURA > 0)
            {

                var security = new SecurityBLL(getLoginInfo());
                if (!COMPRA)
                {
                    if (!security.IsInRole("1785"))
                        this.ddlUMO.Enabled = false;
                }
                else
                {
                    if (!security.IsInRole("1784"))
                        this.ddlUMO.Enabled = false;
                }

                HabilitarCamposCOVE(IDFACTURA);
            }
        }

        /// <summary>
        /// Deletes one serial through the grid's record-delete event. It first empties the
        /// view-state copy and the grid, then rebuilds both from the session list. For an unsaved
        /// detail only view state changes; for a saved one the stored row is deleted after an
        /// ownership check.
        /// </summary>
        protected void grdSerialNumbers_delete(Object sender, Obout.Grid.GridRecordEventArgs e)
        {



            // The view-state copy and the grid are emptied up front; if an exception escapes
            // below, the grid stays empty.
            var serializer = new JavaScriptSerializer();
            lstPartModelSerialNumberTEMP = new List<PartModelSerialNumber>();
            this.grdSerialNumbers.DataSource = new List<PartModelSerialNumber>();
            this.grdSerialNumbers.DataBind();
            try
            {

                // A hidden id of "-1" means the detail has not been saved, so only the session
                // list holds its serials.
                if (hdnDetalleFactura.Value == "-1")
                {
                    IList<PartModelSerialNumber> lstSerialNumbers_serilizable = serializer.Deserialize<List<PartModelSerialNumber>>(this.ViewState["NewSerialNumbersLst"].ToString());
                    PartModelSerialNumber OBJserial = new PartModelSerialNumber();
                    // Newlines are turned into carriage returns, matching how parserSerie stores
                    // multi-line text, so the record compares equal to the stored entry.
                    OBJserial.SerialNumber = e.Record["SerialNumber"].ToString().Replace('\n', '\r');

                    // Remove matches through PartModelSerialNumber's own equality against a new
                    // instance that carries only the serial text.
                    lstSerialNumbers_serilizable.Remove(OBJserial);
                    this.ViewState["NewSerialNumbersLst"] = serializer.Serialize(lstSerialNumbers_serilizable);


                    lstPartModelSerialNumberTEMP = lstSerialNumbers_serilizable;
                    this.grdSerialNumbers.DataSource = lstSerialNumbers_serilizable;
                    this.grdSerialNumbers.DataBind();

                }
                else
                {
                    PartModelSerialNumberBLL bllSerialNumberParts = new PartModelSerialNumberBLL(getLoginInfo());
                    PartModelSerialNumberFinder SERIALfinder = new PartModelSerialNumberFinder();
                    PartModelSerialNumber OBJserial = new PartModelSerialNumber();

                    // Blocks deleting serials of a detail id that is not part of the invoice in
                    // the URL.
                    if (!DetalleFacturaPerteneceAFactura(int.Parse(hdnDetalleFactura.Value)))
                        throw new Exception(Resources.SupplyTrack.InvoiceItemToAnothercompany);

                    SERIALfinder.IdInvoiceDetail = int.Parse(hdnDetalleFactura.Value);

                    OBJserial.IdInvoiceDetail = int.Parse(hdnDetalleFactura.Value);
                    OBJserial.SerialNumber = e.Record["SerialNumber"].ToString().Replace('\n', '\r');


                    // Matching below uses both detail id and serial text, so both lists need the
                    // detail id set.
                    IList<PartModelSerialNumber> lstSerialNumbers_INBD = bllSerialNumberParts.Select(SERIALfinder);
                    IList<PartModelSerialNumber> lstSerialNumbers_serilizable = serializer.Deserialize<List<PartModelSerialNumber>>(this.ViewState["NewSerialNumbersLst"].ToString());
                    // Items in the session list are given the current detail id, so
                    // RemoveSerialNumber can match them.
                    foreach (PartModelSerialNumber item in lstSerialNumbers_serilizable)
                    {
                        item.IdInvoiceDetail = int.Parse(hdnDetalleFactura.Value);
                    }

                    bool result = false;
                    // A stored match is removed from the loaded list and physically deleted; when
                    // no stored row matches, the serial is treated as session-only. Either way the
                    // flow continues with result true.
                    if (RemoveSerialNumber(ref lstSerialNumbers_INBD, OBJserial))
                    {
                        bllSerialNumberParts.PhysicalDelete(OBJserial);
                        result = true;
                    }
                    else
                    {
                        result = true;
                    }

                    if (result)
                    {
                        // The serial is also dropped from the session list, and the grid is
                        // rebuilt from what remains there.
                        RemoveSerialNumber(ref lstSerialNumbers_serilizable, OBJserial);

                        IList<PartModelSerialNumber> lstSerialNumbers = new List<PartModelSerialNumber>();
                        foreach (var item in lstSerialNumbers_serilizable)
                            lstSerialNumbers.Add(item);

                        this.ViewState["NewSerialNumbersLst"] = serializer.Serialize(lstSerialNumbers);

                        lstPartModelSerialNumberTEMP = lstSerialNumbers;
                        this.grdSerialNumbers.DataSource = lstSerialNumbers;
                        this.grdSerialNumbers.DataBind();
                    }
                }


            }
            catch (SupplyTrackValidationException valEx)
            {
                // Validation errors are rethrown with the message formatted for web methods rather
                // than shown in lblMessage.
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(valEx.Message));
            }
        }

        /// <summary>
        /// Removes the first entry whose detail id and serial text both match exactly, then stops,
        /// so duplicates beyond the first stay. Returns whether an entry was removed.
        /// </summary>
        protected bool RemoveSerialNumber(ref IList<PartModelSerialNumber> List, PartModelSerialNumber ItemToDelete)
        {
            bool Resultado = false;

            for (int index = 0; index < List.Count; index++)
            {
                if (List[index].IdInvoiceDetail == ItemToDelete.IdInvoiceDetail && List[index].SerialNumber == ItemToDelete.SerialNumber)
                {
                    List.RemoveAt(index);
                    Resultado = true;
                    break;
                }

            }

            return Resultado;
        }

        /// <summary>
        /// Static page method callable from client script. It returns the gross weight of the part
        /// (purchase) or model (sale) with this id for the user's company and the given supplier.
        /// </summary>
        [WebMethod]
        public static decimal PesoBruto(int IdProveedor, int IdParte, bool Compra)
        {
            // Login data is taken from the static helper, because a static page method has no page
            // instance.
            var li = getLoginInfo();

            FacturaBLL facturaBLL = new FacturaBLL(li);
            ParteBLL parteBLL = new ParteBLL(li);
            ModeloBLL modeloBLL = new ModeloBLL(li);
            CatalogoBLL catalogoBLL = new CatalogoBLL(li);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);


            ParteModeloFinder findParteModelo = new ParteModeloFinder();
            findParteModelo.IdCompania = li.IdCompany;
            findParteModelo.IdProveedor = IdProveedor;
            findParteModelo.WithCustomerSupplier = true;
            findParteModelo.IdTipoMaterial = -1;
            findParteModelo.IdParteModelo = IdParte;

            IList<Parte> lstParteModelo = null;
            IList<Modelo> lstModelo = null;
            decimal PesoB;

            if (Compra == true)
            {
                lstParteModelo = parteBLL.Select(findParteModelo);
                // A weight is returned only when exactly one part matches; zero or several matches
                // fall through to 0.
                if (lstParteModelo.Count == 1)
                {
                    PesoB = lstParteModelo[0].Peso;
                    // Zero or negative stored weights are reported as 0, so callers never receive
                    // a negative weight.
                    if (PesoB <= 0)
                    { PesoB = 0; }
                    return PesoB;
                }
            }
            else
            {
                lstModelo = modeloBLL.Select(findParteModelo);
                if (lstModelo.Count == 1)
                {
                    PesoB = lstModelo[0].Peso;
                    if (PesoB <= 0)
                    { PesoB = 0; }
                    return PesoB;
                }
            }
            // Reached when no single match exists in either mode.
            return 0;
            
        }

        /// <summary>
        /// Same lookup and rules as PesoBruto, but it returns NetWeight: exactly one match is
        /// required, and zero or negative weights become 0.
        /// </summary>
        [WebMethod]
        public static decimal PesoNeto(int IdProveedor, int IdParte, bool Compra)
        {
            var li = getLoginInfo();

            FacturaBLL facturaBLL = new FacturaBLL(li);
            ParteBLL parteBLL = new ParteBLL(li);
            ModeloBLL modeloBLL = new ModeloBLL(li);
            CatalogoBLL catalogoBLL = new CatalogoBLL(li);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);

            ParteModeloFinder findParteModelo = new ParteModeloFinder();
            findParteModelo.IdCompania = li.IdCompany;
            findParteModelo.IdProveedor = IdProveedor;
            findParteModelo.WithCustomerSupplier = true;
            findParteModelo.IdTipoMaterial = -1;
            findParteModelo.IdParteModelo = IdParte;

            IList<Parte> lstParteModelo = null;
            lstParteModelo = parteBLL.Select(findParteModelo);
            IList<Modelo> lstModelo = null;
            decimal PesoN;

            // The part list is queried again here in purchase mode; sale mode reads models
            // instead.
            if (Compra == true)
            {
                lstParteModelo = parteBLL.Select(findParteModelo);
                if (lstParteModelo.Count == 1)
                {
                    PesoN = lstParteModelo[0].NetWeight;
                    if (PesoN <= 0)
                    { PesoN = 0; }
                    return PesoN;
                }
            }
            else
            {
                lstModelo = modeloBLL.Select(findParteModelo);
                if (lstModelo.Count == 1)
                {
                    PesoN = lstModelo[0].NetWeight;
                    if (PesoN <= 0)
                    { PesoN = 0; }
                    return PesoN;
                }
            }
            return 0;
        }


        /// <summary>
        /// Sizes three money columns to the longest value shown, after trailing zeros are dropped
        /// by the same "#.####…" format used elsewhere.
        /// </summary>
        protected void grdInvoiceDetails_OnDataBound(object sender, EventArgs args)
        {
            // An empty or missing grid falls to the else branch, which sets all three columns to
            // 70px.
            if (grdInvoiceDetails != null && grdInvoiceDetails.Rows != null && grdInvoiceDetails.Rows.Count > 0)
            {
                string precUnit = "";
                string imp = "";
                string tot = "";


                int[] fullLengths = new int[3];
                int[] columnWidths = new int[3];

                // Cells 17, 18 and 20 supply the text whose longest length per column is tracked;
                // text that fails to parse keeps the previous value's length.
                foreach (Obout.Grid.GridRow row in grdInvoiceDetails.Rows)
                {
                    decimal precunit;
                    if (!string.IsNullOrWhiteSpace(row.Cells[17].Text))
                    {
                        if (decimal.TryParse(row.Cells[17].Text, out precunit))
                        { precUnit = precunit.ToString("#.####################"); }
                    }

                    decimal PrecioU;
                    if (!string.IsNullOrWhiteSpace(row.Cells[18].Text))
                    {
                        if (decimal.TryParse(row.Cells[18].Text, out PrecioU))
                        { imp = PrecioU.ToString("#.####################"); }
                    }

                    decimal Importe;
                    if (!string.IsNullOrWhiteSpace(row.Cells[20].Text))
                    {
                        if (decimal.TryParse(row.Cells[20].Text, out Importe))
                        { tot = Importe.ToString("#.####################"); }
                    }

                    int impl = imp.Length;
                    int precUnitl = precUnit.Length;
                    int totl = tot.Length;

                    // Each slot keeps the running maximum across rows, e.g. lengths 4, 9 and 6
                    // leave 9.
                    fullLengths[0] = (precUnitl > fullLengths[0]) ? precUnitl : fullLengths[0];
                    fullLengths[1] = (impl > fullLengths[1]) ? impl : fullLengths[1];
                    fullLengths[2] = (totl > fullLengths[2]) ? totl : fullLengths[2];
                }

                for (int i = 0; i <= 2; i++)
                {
                    // 9×len − 3×len + 40 simplifies to 6 px per character plus 40: 9 characters
                    // ("1234.5678") give 94px, and a length of 0 gives 70px.
                    columnWidths[i] = (fullLengths[i] > 0) ? (9 * fullLengths[i] - 3 * fullLengths[i] + 40) : 70;
                }

                // Widths go to column indices 16, 17 and 19, while the lengths were read from
                // cells 17, 18 and 20; the two sets of indices differ by design of this code and
                // must be kept together.
                grdInvoiceDetails.Columns[16].Width = columnWidths[0] + "px";
                grdInvoiceDetails.Columns[17].Width = columnWidths[1] + "px";
                grdInvoiceDetails.Columns[19].Width = columnWidths[2] + "px";
            }
            else
            {
                grdInvoiceDetails.Columns[16].Width = "70px";
                grdInvoiceDetails.Columns[17].Width = "70px";
                grdInvoiceDetails.Columns[19].Width = "70px";
            }




        }

        #region Validacion para la cantidad UMT
        /// <summary>
        /// Re-evaluates whether the typed fraction requires a UMT quantity and refreshes the detail
        /// panel.
        /// </summary>
        protected void txtFraccion_TextChanged(object sender, EventArgs e)
        {
            LoginInfo li = getLoginInfo();
            if (new FraccionesXSectoresEspBLL(li).FraccionConHidrocarburo(txtFraccion.Text))
            {
                this.txtCantidadUMT.CssClass = "RequiredField";
                this.reqCantidadUMT.Enabled = true;
                this.regCantidadUMT.Enabled = true;
                // For hydrocarbon fractions the UMT quantity is recalculated at once, reusing the
                // UMO handler.
                ddlUMO_SelectedIndexChanged(ddlUMO, e);
            }
            else
            {
                this.txtCantidadUMT.CssClass = "";
                this.reqCantidadUMT.Enabled = false;
                this.regCantidadUMT.Enabled = false;
            }

            this.upDetail.Update();
        }


        /// <summary>
        /// Recalculates the UMT quantity as UMC quantity × a conversion factor, but only for
        /// hydrocarbon fractions, with a UMC unit chosen and a non-empty UMC quantity.
        /// </summary>
        protected void ddlUMO_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoginInfo li = getLoginInfo();
            if (new FraccionesXSectoresEspBLL(li).FraccionConHidrocarburo(txtFraccion.Text))
            {
                if (ddlUMC.SelectedValue != "-1" && !string.IsNullOrEmpty(txtCantidadUMC.Text))
                {
                    // The factor depends on the UMC unit, the UMT unit and the part; the part id
                    // comes from the hidden field, so a blank part gives -1.
                    decimal factorconversion = new FacturaDetalleBLL(li).SelectFactorUMCtoUMT(new FacturaDetalle()
                    {
                        IdUMC = int.Parse(ddlUMC.SelectedValue),
                        IdUMT = int.Parse(ddlUMO.SelectedValue),
                        IdParte = int.Parse(this.hdnIdPartModel.Value)
                    });
                    // The product is formatted "N4" in the server culture: 12 × 0.5 shows
                    // "6.0000", and 1234.5 shows "1,234.5000" in an English culture.
                    this.txtCantidadUMT.Text = (decimal.Parse(txtCantidadUMC.Text) * factorconversion).ToString("N4");
                }
            }

            this.upDetail.Update();
        }

        /// <summary>
        /// Same recalculation as the UMO handler, triggered by a UMC change; here the guard
        /// requires a UMO unit to be chosen instead.
        /// </summary>
        protected void ddlUMC_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoginInfo li = getLoginInfo();
            if (new FraccionesXSectoresEspBLL(li).FraccionConHidrocarburo(txtFraccion.Text))
            {
                // Skipped when the UMO dropdown still shows its "-1" placeholder or the UMC
                // quantity is blank.
                if (ddlUMO.SelectedValue != "-1" && !string.IsNullOrEmpty(txtCantidadUMC.Text))
                {
                    decimal factorconversion = new FacturaDetalleBLL(li).SelectFactorUMCtoUMT(new FacturaDetalle()
                    {
                        IdUMC = int.Parse(ddlUMC.SelectedValue),
                        IdUMT = int.Parse(ddlUMO.SelectedValue),
                        IdParte = int.Parse(this.hdnIdPartModel.Value)
                    });
                    this.txtCantidadUMT.Text = (decimal.Parse(txtCantidadUMC.Text) * factorconversion).ToString("N4");
                }
            }

            this.upDetail.Update();
        }
        #endregion
        /// <summary>
        /// Deletes the stored serials of a detail whose text is no longer in the view-state copy.
        /// It only deletes: entries in the copy that are not yet stored are not added here.
        /// Example: stored A, B, C and copy A, C, D delete B only.
        /// </summary>
        private void SaveSerialNumber(int idDetalleFactura)
        {
            IList<PartModelSerialNumber> lst = new List<PartModelSerialNumber>();
            PartModelSerialNumberBLL bllSerialNumberParts = new PartModelSerialNumberBLL(getLoginInfo());
            PartModelSerialNumberFinder SERIALfinder = new PartModelSerialNumberFinder();
            SERIALfinder.IdInvoiceDetail = idDetalleFactura;

            //before save or update KeepTAGNumber of grid.
            KeepTAGNumber_GrdSerialNumbers();

            // The database list is read after the grid merge above, so the comparison sees the
            // latest view-state copy.
            lst = bllSerialNumberParts.Select(SERIALfinder);

            IList<PartModelSerialNumber> lstPartModelDeleted = new List<PartModelSerialNumber>();
            // The flag starts true for each stored row and turns false when a matching serial text
            // is found; true after the inner loop means the row is missing from the copy.
            bool Encuentra = true;
            foreach (var item in lst) //BD
            {
                foreach (var item2 in lstPartModelSerialNumberTEMP)
                {
                    if (item.SerialNumber == item2.SerialNumber)
                    {
                        Encuentra = false;
                    }
                }
                // Rows still flagged are queued for deletion, and the flag is reset for the next
                // stored row.
                if (Encuentra)
                    lstPartModelDeleted.Add(item);

                Encuentra = true;
            }

            // Deletion is by IdSerialNumber, one call per missing row; there is no transaction in
            // this method, so a failure midway leaves earlier deletes in place.
            foreach (var item in lstPartModelDeleted)
            {
                bllSerialNumberParts.PhysicalDelete(item.IdSerialNumber);
            }

        }
        #endregion

    }
}
