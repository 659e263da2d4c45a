/*
 * A popup page for arranging the merchandise of one packing list into packages. It shows two
 * grids: detail lines that have no package yet, and existing packages with their identifiers and
 * serial numbers. Users can add checked merchandise to one selected package, delete packages or
 * identifiers, change destination locations, rename the packing list number, or open child popups
 * that generate packages or build custom ones. Page_Load checks roles, sets the culture and
 * resources, and reads idPackingList and the transport document id on every request; both grids
 * are bound only on the first request. Handlers join checked rows into comma-separated query
 * parameters for the child popups, which receive btnReload's id so that btnReload_Click can rebind
 * both grids.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;
using DrameTec;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;
using WebControlsEx;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PackingListSettings : SupplyTrackPage
    {
        /// <summary>
        /// Page fields live for one request only, so this id is parsed again from the query string
        /// in every Page_Load; every handler depends on that having run first.
        /// </summary>
        private int idPackingList;
        /// <summary>
        /// Set only by LoadBLNumber when both the packing list and its transport document are
        /// found. Otherwise it stays 0, and the location dropdowns are queried with 0.
        /// </summary>
        private int idTransportDocument;
        string gvUniqueID = string.Empty;

        /// <summary>
        /// Order matters here. Culture and LocRM must be set before LoadLabes and any handler
        /// message. LoadBLNumber runs on postbacks too, so the grid rebinds inside handlers still
        /// see idTransportDocument when they fill the location dropdowns.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Validacion de acceso a la pantalla
            SecurityBLL securityBLL = new SecurityBLL(Session["objLoginInfo"] as LoginInfo);
            // Access needs role 895 or role 1086. Response.Redirect with one argument ends the
            // response, so nothing below runs for other users.
            if (!securityBLL.IsInRole("895") && !securityBLL.IsInRole("1086")) Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

            btnDelete.Visible = securityBLL.IsInRole("1067"); //Eliminar - Página Planificación\Operaciones Paquetería\Detalles Packing List
            // Adding to a package is gated by the same role as deleting, so users without 1067 get
            // neither button.
            btnAddToSelectedPackage.Visible = securityBLL.IsInRole("1067"); //Eliminar - Página Planificación\Operaciones Paquetería\Detalles Packing List

            // CreateSpecificCulture turns a neutral name such as "es" into a specific culture,
            // which formatting needs; it also drives Decimal.Parse of the quantities in
            // btnAddToSelectedPackage_Click. The UI culture takes the name as given, for resource
            // lookup.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["Culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["Culture"].ToString());
            // The resource base name comes from the AppStrings app setting; every label and
            // message on this page is looked up through LocRM.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            // Cleared on every request because the handlers append to it with +=; without this,
            // messages would pile up across postbacks.
            lblMessage.Text = string.Empty;

            // Int32.Parse throws if the parameter is missing or not numeric; there is no fallback
            // value.
            idPackingList = Int32.Parse(Request.QueryString["idPackingList"]);
            LoadBLNumber();
            // On postbacks the grids come back from view state; handlers rebind them only after
            // they change data.
            if (!IsPostBack)
            {
                LoadLabes();
                LoadGridPackagelessMerchandise();
                LoadGridPackages();
                // Prefilled only on the first request, so a number the user types survives later
                // postbacks until Apply is pressed.
                if (Request.QueryString["PackingListNumber"] != null)
                    txtPackingListNumber.Text = Request.QueryString["PackingListNumber"].ToString();
            }
            Script scrip = new Script();
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSerialNumbers"))
            {
                // Registers a client function that opens Pop_AddPackageSerialNumbers.aspx in a
                // 700×550 window, with the packing list id appended as IdPackingList. The
                // IsClientScriptBlockRegistered check keeps the block from being emitted twice.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSerialNumbers", scrip.OpenPopUpWindow
                    ("OpenWindowSerialNumbers", "Pop_AddPackageSerialNumbers.aspx", "btnPackageSeries" + "&IdPackingList=" + idPackingList, 700, 550), true);

            }

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowOnBoardSerialNumbers"))
            {
                // Same pattern for Pop_AddOnBoardSerialNumbers.aspx, under its own key so both
                // functions exist side by side.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowOnBoardSerialNumbers", scrip.OpenPopUpWindow
                    ("OpenWindowOnBoardSerialNumbers", "Pop_AddOnBoardSerialNumbers.aspx", "btnOnBoardSeries" + "&IdPackingList=" + idPackingList, 700, 550), true);

            }
        }

        /// <summary>
        /// Builds a LoginInfo from the session keys culture, Login and IdCompania. A missing key
        /// throws a NullReferenceException, and a non-numeric company id throws a FormatException.
        /// </summary>
        protected LoginInfo login()
        {
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = Session["culture"].ToString();
            loginInfo.Login = Session["Login"].ToString();
            loginInfo.IdCompany = Int32.Parse(Session["IdCompania"].ToString());
            return loginInfo;
        }

        /// <summary>
        /// Chains two lookups: packing list by id, then its transport document through IdBL. If
        /// either returns null, the document label and idTransportDocument are left untouched.
        /// </summary>
        protected void LoadBLNumber()
        {
            SupplyTrack.Objects.LoginInfo login = SupplyTrackPage.getLoginInfo();
            SupplyTrack.Objects.PackingList packingList = new SupplyTrack.Objects.PackingList();
            SupplyTrack.BLL.PackingListBLL packingListBll = new SupplyTrack.BLL.PackingListBLL(login);
            packingList = packingListBll.Select(idPackingList);
            if (packingList != null)
            {
                SupplyTrack.Objects.DocumentoTransporte document = new SupplyTrack.Objects.DocumentoTransporte();
                SupplyTrack.BLL.DocumentoTransporteBLL documentBll = new SupplyTrack.BLL.DocumentoTransporteBLL(login);
                document = documentBll.Select(packingList.IdBL);
                if (document != null)
                {
                    lbl_TransportDocument.Text = document.Guia1;
                    idTransportDocument = document.IdDocumentoTransporte;
                }
            }

        }

        /// <summary>
        /// Column indexes are positional against the grid markup, so adding or reordering columns
        /// in the .aspx means changing these indexes. Column 10 of grdPackages keeps whatever
        /// header the markup gives it.
        /// </summary>
        protected void LoadLabes()
        {
            lblTitulo.InnerText = LocRM.GetString("PackingList") + ":";
            lblEquipmentNumber.Text = LocRM.GetString("NoEquipo") + ":";
            lblEquipment.Text = LocRM.GetString("Equipo") + ":";
            lblPackagelessMerchandize.Text = LocRM.GetString("MercanciasinEmpaque");
            lblPackages.Text = LocRM.GetString("Empaques");
            lblPackingListNumber.Text = LocRM.GetString("PackingListNumber") + ":";
            lblTransportDocument.Text = LocRM.GetString("DocumentoTransporte") + ":";
            btnAddToSelectedPackage.Text = LocRM.GetString("AgregaraEmpaqueSeleccionado");
            btnNewPackage.Text = LocRM.GetString("NuevoEmpaque");
            btnGenPackages.Text = LocRM.GetString("GenEmpaques");
            btnDelete.Text = LocRM.GetString("Eliminar");
            btnUpdate.Text = LocRM.GetString("Aplicar");
            grdPackagelessMerchandise.Columns[0].HeaderText = LocRM.GetString("EntregarEn");
            grdPackagelessMerchandise.Columns[1].HeaderText = LocRM.GetString("Invoice");
            grdPackagelessMerchandise.Columns[2].HeaderText = LocRM.GetString("Item");
            grdPackagelessMerchandise.Columns[3].HeaderText = LocRM.GetString("Parte") + "/" + LocRM.GetString("Modelo");
            grdPackagelessMerchandise.Columns[4].HeaderText = LocRM.GetString("Descripcion");
            grdPackagelessMerchandise.Columns[5].HeaderText = LocRM.GetString("PesoNeto");
            grdPackagelessMerchandise.Columns[6].HeaderText = LocRM.GetString("Quantity");
            grdPackagelessMerchandise.Columns[7].HeaderText = LocRM.GetString("UMC");
            grdPackagelessMerchandise.Columns[8].HeaderText = LocRM.GetString("Empaque");
            grdPackagelessMerchandise.Columns[9].HeaderText = LocRM.GetString("UbicacionDestino");
            grdPackagelessMerchandise.Columns[10].HeaderText = LocRM.GetString("AjustarEmpaque");
            grdPackages.Columns[0].HeaderText = LocRM.GetString("Quantity");
            grdPackages.Columns[1].HeaderText = LocRM.GetString("Identificador") + " / " + LocRM.GetString("NumeroSerie");
            grdPackages.Columns[2].HeaderText = LocRM.GetString("Empaque");
            grdPackages.Columns[3].HeaderText = LocRM.GetString("Largo") + " (cm)";
            grdPackages.Columns[4].HeaderText = LocRM.GetString("Ancho") + " (cm)";
            grdPackages.Columns[5].HeaderText = LocRM.GetString("Alto") + " (cm)";
            grdPackages.Columns[6].HeaderText = LocRM.GetString("PesoNeto") + " (kg)";
            grdPackages.Columns[7].HeaderText = LocRM.GetString("PesoBruto") + " (kg)";
            // This header is itself a 400px table with four sub-headers: 80 + 120 + 120 + 80 =
            // 400. The sub-headers line up with the per-part content shown in that column.
            grdPackages.Columns[8].HeaderText = "<div><table style=\"width:400px;\" CellSpacing=\"0\"><tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\"><th scope=\"col\" width=\"80px\">" + LocRM.GetString("Parte") + "/" + LocRM.GetString("Modelo") + "</th><th scope=\"col\" width=\"120px\">" + LocRM.GetString("Descripcion") + "</th><th scope=\"col\" width=\"120px\">" + LocRM.GetString("CantidadporEmpaque") + "</th><th scope=\"col\" width=\"80px\">" + LocRM.GetString("Total") + "</th></tr></table></div>";

            grdPackages.Columns[9].HeaderText = LocRM.GetString("UbicacionDestino");
            grdPackages.Columns[11].HeaderText = LocRM.GetString("Eliminar");
            grdPackages.Columns[12].HeaderText = LocRM.GetString("AjustarEmpaque");
            grdPackages.Columns[13].HeaderText = LocRM.GetString("Seleccionar");
        }

        /// <summary>
        /// Binds the detail lines that have no package. On a validation exception the message is
        /// shown and packingList stays the empty object created above, so the equipment labels get
        /// its default values. Other exception types propagate.
        /// </summary>
        protected void LoadGridPackagelessMerchandise()
        {
            LoginInfo login = this.login();
            PackingListBLL bll = new PackingListBLL(login);
            SupplyTrack.Objects.PackingList packingList = new SupplyTrack.Objects.PackingList();
            try
            {
                packingList = bll.SelectDetailsWithoutPackage(idPackingList, false);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            lbl_EquipmentNumber.Text = packingList.EquipmentNumber;
            lbl_Equipment.Text = packingList.EquipmentType;

            // A null Details collection is bound as an empty list, so DataBind still succeeds and
            // the grid shows no rows.
            if (packingList.Details != null)
                grdPackagelessMerchandise.DataSource = packingList.Details;
            else
                grdPackagelessMerchandise.DataSource = new List<SupplyTrack.Objects.PackingListDetail>();

            grdPackagelessMerchandise.DataBind();

            lblPackagelessMerchandize.Visible = true;
            PackageslessTable.Visible = true;
        }

        /// <summary>
        /// If SelectPackages throws a validation exception, the empty list created above is bound
        /// instead. Each bound row runs grdPackages_RowDataBound.
        /// </summary>
        protected void LoadGridPackages()
        {
            LoginInfo login = this.login();
            BLPackageBLL bll = new BLPackageBLL(login);
            IList<BLPackage> lstPackages = new List<BLPackage>();
            try
            {
                lstPackages = bll.SelectPackages(idPackingList);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            grdPackages.DataSource = lstPackages;
            grdPackages.DataBind();

            lblPackages.Visible = true;
            PackagesTable.Visible = true;
        }

        /// <summary>
        /// Sets the header texts of the nested identifier grid inside each package row. For the
        /// footer, RowIndex is -1, so btnFilter gets "-1"; the filter handler finds its parent row
        /// through NamingContainer instead.
        /// </summary>
        protected void grdIdentifierSerial_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                e.Row.Cells[0].Text = LocRM.GetString("Identificador");
                e.Row.Cells[1].Text = LocRM.GetString("NumeroSerie");
                e.Row.Cells[2].Text = LocRM.GetString("Eliminar");
            }
            if (e.Row.RowType == DataControlRowType.Footer)
            {
                Button btnFilter = e.Row.FindControl("btnFilter") as Button;
                btnFilter.CommandArgument = e.Row.RowIndex.ToString();                
            }
        }

        /// <summary>
        /// For each package row, this fills the destination dropdown, binds the nested identifier
        /// grid, stores the row index on the per-row buttons, and decides how identifiers are
        /// shown. It also disables the checkboxes of packages whose identifiers were reshipped.
        /// </summary>
        protected void grdPackages_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblSee = e.Row.Cells[1].FindControl("lblSee") as Label;
                Image lnkButton = e.Row.Cells[1].FindControl("btnIdentifiers") as Image;

                CheckBox chkSelect = e.Row.FindControl("chkSelect") as CheckBox;

                Label lblIdFinalLocation = e.Row.FindControl("lblIdFinalLocation") as Label;
                string idLocationValue = lblIdFinalLocation.Text;

                SupplyTrack.Objects.LoginInfo login = SupplyTrackPage.getLoginInfo();
                SupplyTrack.BLL.DocumentoTransporteBLL blldoctra = new DocumentoTransporteBLL(login);
                IList<DocumentoTransporte> ubicaFinal = new List<DocumentoTransporte>();
                SupplyTrack.Objects.DocumentoTransporteFinder fnderFinal = new DocumentoTransporteFinder();
                fnderFinal.IdDocumentoTransporte = idTransportDocument;

                // The finder is the same for every row, so a page of N packages makes N identical
                // location queries.
                ubicaFinal = blldoctra.SelectUbicacionesXReceptores(fnderFinal);

                DropDownList ddlFinalLocation = e.Row.FindControl("ddlFinalLocation") as DropDownList;
                ddlFinalLocation.DataSource = ubicaFinal;
                ddlFinalLocation.DataBind();
                // Must run after DataBind. If the stored location id is not among the returned
                // items, the SelectedValue setter throws ArgumentOutOfRangeException.
                ddlFinalLocation.SelectedValue = idLocationValue;

                LoginInfo login2 = this.login();

                GridView grdIdentifierSerial = e.Row.FindControl("grdIdentifierSerial") as GridView;
                grdIdentifierSerial.DataSource = (e.Row.DataItem as BLPackage).LstPackageIdentifier;
                grdIdentifierSerial.DataBind();

                // When every identifier fits on one page, the footer that holds the filter text
                // boxes is hidden, so filtering is offered only for paged lists.
                if (grdIdentifierSerial.PageCount == 1)
                {
                    grdIdentifierSerial.FooterRow.Visible = false;
                }
                Button btndeleteIdentifier = e.Row.FindControl("btnDeleteIdentifier") as Button;
                // The row index stored here is what grdPackages_RowCommand converts back to find
                // this row's nested grid.
                btndeleteIdentifier.CommandArgument = e.Row.RowIndex.ToString();

                Button undoSearch = e.Row.FindControl("btnUndoSearch") as Button;
                undoSearch.CommandArgument = e.Row.RowIndex.ToString();

                // With exactly one identifier it is shown inline as "Number / SerialNumber", for
                // example "A12 / SN9". With zero or several, the else branch hides chkSelect, so
                // such a package cannot be the target of btnAddToSelectedPackage_Click.
                if ((e.Row.DataItem as BLPackage).LstPackageIdentifier.Count == 1)
                {
                    lblSee.Visible = false;
                    Label lblIdentSerial = e.Row.FindControl("lblIdentSerial") as Label;
                    lblIdentSerial.Text = (e.Row.DataItem as BLPackage).LstPackageIdentifier[0].Number +
                        " / " + (e.Row.DataItem as BLPackage).LstPackageIdentifier[0].SerialNumber;
                    lblIdentSerial.Visible = true;
                }
                else
                {
                    chkSelect.Visible = false;
                    lnkButton.Visible = true;
                    lblSee.Visible = false;
                }

                // A positive reshipped count disables the delete, select and pack checkboxes. If
                // the call throws, the message is shown and disable stays false, so the checkboxes
                // remain enabled.
                PackageIdentifierBLL bll = new PackageIdentifierBLL(this.login());
                bool disable = false;
                try
                {
                    disable = bll.SelectPackageIdentifiersReshipped((e.Row.DataItem as BLPackage).IdBLPackage, idPackingList) > 0;
                }
                catch (Exception ex)
                {
                    // Messages starting with "1" are used as resource keys; any other message is
                    // appended with a fixed location prefix.
                    if (ex.Message.StartsWith("1"))
                    {
                        lblMessage.Text += LocRM.GetString(ex.Message) + "<br/>";
                    }
                    else
                    {
                        lblMessage.Text += "Error - Tier:BLL; Location:Pop_PackingListSettings.aspx.cs; Method:PackageIdentifierBLL.SelectPackageIdentifiersReshipped;\n"
                            + ex.Message + "<br/>";
                    }
                }

                (e.Row.FindControl("chkDelete") as CheckBox).Enabled = !disable;
                (e.Row.FindControl("chkSelect") as CheckBox).Enabled = !disable;
                (e.Row.FindControl("chkPack") as CheckBox).Enabled = !disable;
            }
        }

        /// <summary>
        /// Returns the ids of checked rows in the packageless grid, joined by commas with the
        /// trailing comma cut off; with no checked rows it returns an empty string. For example,
        /// checked rows with ids 15 and 22 give "15,22". Rows only holds the current page, so
        /// checks on other pages are not seen.
        /// </summary>
        protected string IdsIdPackingListDetail()
        {
            String ids = string.Empty;
            for (int rows = 0; rows < grdPackagelessMerchandise.Rows.Count; rows++)
            {
                CheckBox chkPack = grdPackagelessMerchandise.Rows[rows].FindControl("chkPack") as CheckBox;
                Label lblIdPackingListDetail = grdPackagelessMerchandise.Rows[rows].FindControl("lblIdPackingListDetail") as Label;
                if (chkPack.Checked)
                    ids += lblIdPackingListDetail.Text + ",";
            }
            return ids != String.Empty ? ids.Substring(0, ids.Length - 1) : ids;
        }

        /// <summary>
        /// Walks the same rows with the same chkPack test as IdsIdPackingListDetail, so the Nth
        /// package setting here belongs to the Nth detail id there.
        /// </summary>
        protected string IdsIdPackageSettings()
        {
            String ids = string.Empty;
            for (int rows = 0; rows < grdPackagelessMerchandise.Rows.Count; rows++)
            {
                CheckBox chkPack = grdPackagelessMerchandise.Rows[rows].FindControl("chkPack") as CheckBox;
                DropDownList ddlPack = grdPackagelessMerchandise.Rows[rows].FindControl("ddlPack") as DropDownList;
                if (chkPack.Checked)
                    ids += ddlPack.SelectedValue + ",";
            }
            return ids != String.Empty ? ids.Substring(0, ids.Length - 1) : ids;
        }

        /// <summary>
        /// Takes each checked row's quantity text as typed, without parsing, in the same row order
        /// as the id lists.
        /// </summary>
        protected string Quantitys()
        {
            String ids = string.Empty;
            for (int rows = 0; rows < grdPackagelessMerchandise.Rows.Count; rows++)
            {
                CheckBox chkPack = grdPackagelessMerchandise.Rows[rows].FindControl("chkPack") as CheckBox;
                TextBox txtPack = grdPackagelessMerchandise.Rows[rows].FindControl("txtPack") as TextBox;
                if (chkPack.Checked)
                    ids += txtPack.Text + ",";
            }
            return ids != String.Empty ? ids.Substring(0, ids.Length - 1) : ids;
        }

        /// <summary>
        /// Reads the rendered text of cell 3, which LoadLabes labels part/model, so this depends on
        /// that column staying at index 3.
        /// </summary>
        protected string Partes()
        {
            String ids = string.Empty;
            for (int rows = 0; rows < grdPackagelessMerchandise.Rows.Count; rows++)
            {
                CheckBox chkPack = grdPackagelessMerchandise.Rows[rows].FindControl("chkPack") as CheckBox;
                if (chkPack.Checked)
                    ids += grdPackagelessMerchandise.Rows[rows].Cells[3].Text + ",";
            }
            return ids != String.Empty ? ids.Substring(0, ids.Length - 1) : ids;
        }

        /// <summary>
        /// Uses the chkPack checkbox of the packages grid. This is not chkSelect, which picks the
        /// single target package in btnAddToSelectedPackage_Click.
        /// </summary>
        protected string IdsIdPackage()
        {
            String ids = string.Empty;
            for (int rows = 0; rows < grdPackages.Rows.Count; rows++)
            {
                Label lblBLPackage = grdPackages.Rows[rows].FindControl("lblBLPackage") as Label;
                CheckBox chkPack = grdPackages.Rows[rows].FindControl("chkPack") as CheckBox;
                if (chkPack.Checked)
                    ids += lblBLPackage.Text + ",";
            }
            return ids != String.Empty ? ids.Substring(0, ids.Length - 1) : ids;
        }

        /// <summary>
        /// All four lists must be non-empty. They share the same checked test, so they normally
        /// fill together; a single checked row with a blank quantity makes qtys empty and shows the
        /// selection message instead.
        /// </summary>
        protected void btnGenPackages_Click(object sender, EventArgs e)
        {
            Script scrip = new Script();
            string idsPLDetail = IdsIdPackingListDetail();
            string idsPackageSettings = IdsIdPackageSettings();
            string qtys = Quantitys();
            string partes = Partes();
            if (idsPLDetail != String.Empty && idsPackageSettings != String.Empty &&
                qtys != String.Empty && partes != string.Empty)
            {

                // The lists travel as URL-encoded query parameters to Pop_AddPackages.aspx.
                // reloadControlId swaps the underscores in btnReload's ClientID for $, the
                // separator used in a control's UniqueID.
                ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "OpenWindowPackageIds", scrip.OpenPopUpWindow
                    ("OpenWindowPackageIds", "Pop_AddPackages.aspx", "btnGenPackages" + "&idPackingList=" + idPackingList + "&ListaPLD=" + EncodeParam(idsPLDetail) + "&ListaPLS=" + EncodeParam(idsPackageSettings) + "&Qtys=" + EncodeParam(qtys) + "&Partes=" + EncodeParam(partes) + "&reloadControlId=" + btnReload.ClientID.Replace("_", "$"), 700, 550), true);

                // Registered through ScriptManager on udpPage so it runs after partial postbacks.
                // It calls the function registered just above, and must come after it.
                ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "Ejecucion", "OpenWindowPackageIds();", true);
            }
            else
            {
                lblMessage.Text += LocRM.GetString("SeleccionarMercancia") + "<br/>";
            }
        }

        /// <summary>
        /// Percent-encodes the value, so "15,22" becomes "15%2c22". UrlEncode leaves apostrophes as
        /// they are, and the value is embedded in generated script text, so apostrophes are
        /// replaced with %27.
        /// </summary>
        private static string EncodeParam(string value)
        {
            return HttpUtility.UrlEncode(value).Replace("'", "%27");
        }

        /// <summary>
        /// Exactly one package must have chkSelect checked, and its id is taken from the first
        /// match. count is then reused: it starts at 1 and rises for each checked merchandise row
        /// before AddToPackage is called. One package plus two checked rows gives 3, which triggers
        /// the reload even if an add failed.
        /// </summary>
        protected void btnAddToSelectedPackage_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            lblMessage.Text = string.Empty;
            BLPackageBLL bllpackage = new BLPackageBLL(login);
            int count = 0;
            int idPackage = 0;
            for (int i = 0; i < grdPackages.Rows.Count; i++)
            {
                if ((grdPackages.Rows[i].FindControl("chkSelect") as CheckBox).Checked)
                {
                    count++;
                    if (count == 1)
                        idPackage = Int32.Parse((grdPackages.Rows[i].FindControl("lblBLPackage") as Label).Text);
                }
            }
            if (count == 1)
            {
                for (int rows = 0; rows < grdPackagelessMerchandise.Rows.Count; rows++)
                {
                    TextBox txtPack = grdPackagelessMerchandise.Rows[rows].FindControl("txtPack") as TextBox;
                    Label lblIdPackingListDetail = grdPackagelessMerchandise.Rows[rows].FindControl("lblIdPackingListDetail") as Label;
                    CheckBox chkPack = grdPackagelessMerchandise.Rows[rows].FindControl("chkPack") as CheckBox;
                    if (chkPack.Checked)
                    {
                        try
                        {
                            count++;
                            // Decimal.Parse uses the current culture set in Page_Load. Text that
                            // cannot be parsed throws a FormatException, which this catch does not
                            // handle.
                            bllpackage.AddToPackage(idPackage, Int32.Parse(lblIdPackingListDetail.Text), Decimal.Parse(txtPack.Text));
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            // Assignment rather than append, so after several failures only the
                            // last message remains.
                            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                        }                        
                    }
                }
                if (count > 1)
                {
                    LoadGridPackagelessMerchandise();
                    LoadGridPackages();
                }
                else
                {
                    lblMessage.Text += LocRM.GetString("SeleccionarMercancia") + "<br/>";
                }
            }
            else
            {
                lblMessage.Text += LocRM.GetString("SeleccionarUnEmpaque") + "<br/>";
            }
        }

        /// <summary>
        /// count rises before Delete, so it reflects checked rows rather than successful deletes.
        /// When any row is checked, totals are recalculated and both grids reloaded.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            LoginInfo login = this.login();
            lblMessage.Text = string.Empty;
            BLPackageBLL bllpackage = new BLPackageBLL(login);
            int count = 0;
            for (int rows = 0; rows < grdPackages.Rows.Count; rows++)
            {
                CheckBox chkDelete = grdPackages.Rows[rows].FindControl("chkDelete") as CheckBox;
                if (chkDelete.Checked)
                {
                    Label lblBLPackage = grdPackages.Rows[rows].FindControl("lblBLPackage") as Label;
                    try
                    {
                        count++;
                        bllpackage.Delete(Int32.Parse(lblBLPackage.Text), false);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
            }
            if (count > 0)
            {
                PackingListBLL pkBLL = new PackingListBLL(login);
                pkBLL.UpdateTotals(idPackingList);

                LoadGridPackagelessMerchandise();
                LoadGridPackages();
            }
            else
            {
                lblMessage.Text += LocRM.GetString("SeleccionarUnEmpaque") + "<br/>";
            }
        }

        /// <summary>
        /// Unlike btnGenPackages_Click, either checked merchandise or checked packages is enough
        /// here; both lists are sent to Pop_AddCustomPackage.aspx.
        /// </summary>
        protected void btnNewPackage_Click(object sender, EventArgs e)
        {
            string idsPLDetail = IdsIdPackingListDetail();
            string idsPackages = IdsIdPackage();
            if (idsPLDetail != String.Empty || idsPackages != String.Empty)
            {
                Script scrip = new Script();
                ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "OpenWindowCustomPackage", scrip.OpenPopUpWindow
                    ("OpenWindowCustomPackage", "Pop_AddCustomPackage.aspx", "btnNewPackage" + "&ListaPLD=" + EncodeParam(idsPLDetail) + "&ListaBLP=" + EncodeParam(idsPackages) + "&IdPackingList=" + idPackingList + "&reloadControlId=" + btnReload.ClientID.Replace("_", "$"), 700, 550), true);
                ScriptManager.RegisterStartupScript(udpPage, this.GetType(), "Ejecucion", "OpenWindowCustomPackage();", true);
            }
            else
            {
                lblMessage.Text += LocRM.GetString("SeleccionarMercanciaEmpaque") + "<br/>";
            }
        }

        protected void grdPackages_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            LoginInfo login = this.login();
            lblMessage.Text = string.Empty;
            // Update commands are left to the RowUpdating handlers. The other commands carry the
            // package row index set in grdPackages_RowDataBound.
            if (!e.CommandName.Equals("Update"))
            {
                GridView grdIdentifierSerial = grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("grdIdentifierSerial") as GridView;
                if (e.CommandName.Equals("DeleteIdentifier"))
                {
                    int count = 0;
                    PackageIdentifierBLL pkIdentifiersBLL = new PackageIdentifierBLL(login);
                    foreach (GridViewRow row in grdIdentifierSerial.Rows)
                    {
                        CheckBox chkDelete = row.FindControl("chkDelete") as CheckBox;
                        if (chkDelete.Checked)
                        {
                            Label lblIdPackageIdentifier = row.FindControl("lblIdPackageIdentifier") as Label;
                            try
                            {
                                pkIdentifiersBLL.Delete(Int32.Parse(lblIdPackageIdentifier.Text));
                                // Here count rises only after a successful delete, so totals are
                                // recalculated only when something was actually removed.
                                count++;
                            }
                            catch (SupplyTrackValidationException ex)
                            {
                                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                            }                            
                        }
                    }
                    if (count > 0)
                    {
                        PackingListBLL pkBLL = new PackingListBLL(login);
                        pkBLL.UpdateTotals(idPackingList);

                        LoadGridPackagelessMerchandise();
                        LoadGridPackages();
                        // Refreshes the update panel in this partial postback; UpdatePanel.Update
                        // throws unless the panel's UpdateMode is Conditional.
                        udpPage.Update();

                    }
                }
                if (e.CommandName.Equals("UndoSearch"))
                {
                    // Reruns the identifier query for this package with Number set empty, rebinds
                    // the nested grid and hides the undo button, restoring the list a filter had
                    // replaced.
                    SupplyTrack.Objects.PackageIdentifierFinder finder = new SupplyTrack.Objects.PackageIdentifierFinder();
                    SupplyTrack.BLL.PackageIdentifierBLL bll = new SupplyTrack.BLL.PackageIdentifierBLL(login);
                    finder.IdBLPackage = Int32.Parse((grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("lblBLPackage") as Label).Text);
                    finder.Number = "";
                    IList<PackageIdentifier> lstpackId = new List<PackageIdentifier>();

                    try
                    {
                        grdIdentifierSerial.DataSource = bll.Select(finder);
                        grdIdentifierSerial.DataBind();
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    Button undoSearch = grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("btnUndoSearch") as Button;
                    undoSearch.Visible = false;
                }
            }
        }
                
        /// <summary>
        /// The nested grid's NamingContainer is its parent package row, whose lblBLPackage gives
        /// the package id to reload the identifiers for the new page.
        /// </summary>
        protected void grdIdentifierSerial_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView x = (GridView)sender;
            x.PageIndex = e.NewPageIndex;
            x.DataSource = BuscaLista(Int32.Parse(((x.NamingContainer as GridViewRow).FindControl("lblBLPackage") as Label).Text));
            x.DataBind();            
        }

        /// <summary>
        /// Any exception is caught here. Its raw message is shown and an empty list is returned, so
        /// the caller's DataBind still succeeds.
        /// </summary>
        protected IList<PackageIdentifier> BuscaLista(int IdBLPackage)
        {
            SupplyTrack.Objects.PackageIdentifierFinder finder = new SupplyTrack.Objects.PackageIdentifierFinder();
            finder.IdBLPackage = IdBLPackage;
            finder.IdIdentifierP = 0;
            PackageIdentifierBLL bll = new PackageIdentifierBLL(login());
            IList<PackageIdentifier> listas;
            try
            {
                listas = bll.Select(finder);
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
                listas = new List<PackageIdentifier>();
            }
            return listas;
        }

        /// <summary>
        /// Handles the footer filter of a nested identifier grid. Only the identifier text goes
        /// into the finder's Number.
        /// </summary>
        protected void grdIdentifierSerial_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            LoginInfo login = this.login();
            GridView gv = sender as GridView;
            if (e.CommandName.Equals("FilterIdentifier"))
            {
                string identifier = (gv.FooterRow.FindControl("txtIdentifier") as TextBox).Text;
                string serialNumber = (gv.FooterRow.FindControl("txtSerialNumber") as TextBox).Text;
                SupplyTrack.Objects.PackageIdentifierFinder finder = new SupplyTrack.Objects.PackageIdentifierFinder();
                SupplyTrack.BLL.PackageIdentifierBLL bll = new SupplyTrack.BLL.PackageIdentifierBLL(login);
                finder.IdBLPackage = Int32.Parse(((gv.NamingContainer as GridViewRow).FindControl("lblBLPackage") as Label).Text);
                finder.Number = identifier;
                IList<PackageIdentifier> lstpackId = new List<PackageIdentifier>();
                try
                {
                    gv.DataSource = bll.Select(finder);
                    gv.DataBind();

                    // When the filter matches nothing, the parent row's undo button is shown. Its
                    // row index matches because the nested grid sits inside that grdPackages row.
                    if (gv.Rows.Count == 0)
                    {
                        Button undoSearch = grdPackages.Rows[(gv.NamingContainer as GridViewRow).RowIndex].FindControl("btnUndoSearch") as Button;
                        undoSearch.Visible = true;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// sender is grdPackages itself. The grid is rebound from the business layer because it has
        /// no data source control, and checks made on the previous page are lost.
        /// </summary>
        protected void grdPackages_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView x = (GridView)sender;
            x.PageIndex = grdPackages.PageIndex = e.NewPageIndex;
            LoadGridPackages();
        }
        
        /// <summary>
        /// Same paging pattern for the packageless grid; the selection builders then see only the
        /// new page's rows.
        /// </summary>
        protected void grdPackagelessMerchandise_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView x = (GridView)sender;
            x.PageIndex = grdPackagelessMerchandise.PageIndex = e.NewPageIndex;
            LoadGridPackagelessMerchandise();
        }

        /// <summary>
        /// Target of the reloadControlId passed to the child popups; rebinds both grids after those
        /// popups change packages.
        /// </summary>
        protected void btnReload_Click(object sender, EventArgs e)
        {
            LoadGridPackagelessMerchandise();
            LoadGridPackages();
        }

        /// <summary>
        /// Fills each merchandise row's package-setting dropdown from the row's PackageSettings and
        /// selects its last item. It also fills the unpack-location dropdown in the same way as
        /// grdPackages_RowDataBound.
        /// </summary>
        protected void grdPackagelessMerchandise_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                SupplyTrack.Objects.LoginInfo login = SupplyTrackPage.getLoginInfo();

                WebControlsEx.DropDownListEx ddlPack = e.Row.FindControl("ddlPack") as WebControlsEx.DropDownListEx;
                ddlPack.Fill((e.Row.DataItem as Objects.PackingListDetail).PackageSettings, "FullDescription", "IdPackageSetting", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
                // Selects the last item, whatever Fill put into the list.
                ddlPack.SelectedIndex = ddlPack.Items.Count - 1;

                Label lblIdLocation = e.Row.FindControl("lblIdLocation") as Label;
                string idLocationValue = lblIdLocation.Text;
                //Llena lista de ubicaciones
                SupplyTrack.BLL.DocumentoTransporteBLL bll = new DocumentoTransporteBLL(login);
                IList<DocumentoTransporte> ubica = new List<DocumentoTransporte>();
                SupplyTrack.Objects.DocumentoTransporteFinder fnder = new DocumentoTransporteFinder();
                fnder.IdDocumentoTransporte = idTransportDocument;
                ubica = bll.SelectUbicacionesXReceptores(fnder);
                DropDownList ddlFinalLocation = e.Row.FindControl("ddlFinalLocation") as DropDownList;
                ddlFinalLocation.DataSource = ubica;
                ddlFinalLocation.DataBind();
                ddlFinalLocation.SelectedValue = idLocationValue;

                // Cross-docking rows and rows with a cargo release id above 0 cannot be checked,
                // so they never enter the selection lists built from chkPack.
                if ((e.Row.DataItem as SupplyTrack.Objects.PackingListDetail).CrossDocking || (e.Row.DataItem as SupplyTrack.Objects.PackingListDetail).IdCargoRelease > 0)
                    (e.Row.FindControl("chkPack") as CheckBox).Enabled = false;
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                PackingListBLL blla = new PackingListBLL(login());
                // Re-reads the id from the query string; it is the same value Page_Load stored in
                // idPackingList. Only validation exceptions are caught, and no message is shown on
                // success.
                blla.UpdatePackingListNumber(Int32.Parse(Request.QueryString["idPackingList"].ToString()), txtPackingListNumber.Text.Trim());
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }            
        }

        protected void grdPackagelessMerchandise_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // EditIndex is borrowed to hold the row being saved and reset to -1 afterwards.
            // int.Parse throws if the dropdown has no selected value.
            grdPackagelessMerchandise.EditIndex = e.RowIndex;
            SupplyTrack.Objects.LoginInfo login = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.PackingListDetailBLL blla = new PackingListDetailBLL(login);

            SupplyTrack.Objects.PackingListDetail pkdtl = new Objects.PackingListDetail();
            // In this grid the chosen location goes into IdLocationUnpack and is saved by
            // UpdatePackingListDetailUnpackLocation.
            pkdtl.IdLocationUnpack = int.Parse(((DropDownList)grdPackagelessMerchandise.Rows[grdPackagelessMerchandise.EditIndex].FindControl("ddlFinalLocation")).SelectedValue);
            pkdtl.IdPackingListDetail = Int32.Parse(((Label)grdPackagelessMerchandise.Rows[grdPackagelessMerchandise.EditIndex].FindControl("lblIdPackingListDetail")).Text);
            blla.UpdatePackingListDetailUnpackLocation(pkdtl);

            grdPackagelessMerchandise.EditIndex = -1;
            LoadGridPackagelessMerchandise();
        }

        /// <summary>
        /// Mirrors grdPackagelessMerchandise_RowUpdating, but saves the location as IdLocation
        /// through UpdatePackingListDetailPackLocation. The detail id comes from the package row's
        /// lblIdPackingListDetail.
        /// </summary>
        protected void grdPackages_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            grdPackages.EditIndex = e.RowIndex;
            SupplyTrack.Objects.LoginInfo login = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.PackingListDetailBLL blla = new PackingListDetailBLL(login);

            SupplyTrack.Objects.PackingListDetail pkdtl = new Objects.PackingListDetail();
            pkdtl.IdLocation = int.Parse(((DropDownList)grdPackages.Rows[grdPackages.EditIndex].FindControl("ddlFinalLocation")).SelectedValue);
            pkdtl.IdPackingListDetail = Int32.Parse(((Label)grdPackages.Rows[grdPackages.EditIndex].FindControl("lblIdPackingListDetail")).Text);
            blla.UpdatePackingListDetailPackLocation(pkdtl);

            grdPackages.EditIndex = -1;
            LoadGridPackages();
        }
    }
}
